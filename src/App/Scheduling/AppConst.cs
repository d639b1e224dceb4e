namespace App.Scheduling
{
    /// <summary>Fixed names shared by the engine.</summary>
    public static class AppConst
    {
        /// <summary>The program's key under HKLM; LicenseManager reads a MachineId value from it.</summary>
        public const string RegistryPath = @"SOFTWARE\Zennovio";
    }
}
