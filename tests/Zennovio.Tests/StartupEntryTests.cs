/*
 * Checks that StartupEntry writes the quoted assembly path under the current user's Run key and
 * removes it again.
 */
using App.Scheduling;
using Microsoft.Win32;
using Xunit;

namespace Zennovio.Tests
{
    public class StartupEntryTests
    {
        private static object RunValue()
        {
            // A missing key gives null through the null-conditional call.
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(StartupEntry.RunKeyPath))
                return key?.GetValue(StartupEntry.ValueName);
        }

        [Fact]
        public void RunAtStartup_WritesTheExecutablePath_AndRemovesIt()
        {
            // The finally block removes the value even when an assertion fails.
            try
            {
                StartupEntry.Apply(true);
                Assert.Equal("\"" + typeof(SyncService).Assembly.Location + "\"", RunValue());
                Assert.EndsWith("Zennovio.exe\"", (string)RunValue());

                StartupEntry.Apply(false);
                Assert.Null(RunValue());
            }
            finally { StartupEntry.Apply(false); }
        }
    }
}
