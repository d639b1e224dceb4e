using Microsoft.Win32;

namespace App.Scheduling
{
    /// <summary>Run at startup: the program's value under the current user's Run key.</summary>
    public static class StartupEntry
    {
        public const string RunKeyPath = @"Software\Microsoft\Windows\CurrentVersion\Run";
        public const string ValueName = "Zennovio";

        /// <summary>Writes the quoted path of the running executable, or removes the value.</summary>
        public static void Apply(bool enabled)
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(RunKeyPath))
            {
                if (enabled) key.SetValue(ValueName, "\"" + typeof(StartupEntry).Assembly.Location + "\"");
                else key.DeleteValue(ValueName, false);
            }
        }
    }
}
