/*
 * Checks UpdateChecker.Check against a one-shot local HTTP server that publishes a chosen version,
 * and also with no server at all. The shared static VersionUrl is pointed at the local port for
 * each check and restored afterwards.
 */
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using App.Scheduling;
using Xunit;

namespace Zennovio.Tests
{
    public class UpdateCheckerTests
    {
        private static int FreePort()
        {
            // Port 0 lets the operating system pick a free port. The probe stops right away so the
            // listener can take that port.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        private static UpdateChecker.UpdateCheckResult CheckAgainst(string published)
        {
            string saved = UpdateChecker.VersionUrl;
            int port = FreePort();
            UpdateChecker.VersionUrl = "http://127.0.0.1:" + port + "/version.txt";
            try
            {
                // With nothing listening on the port, the request cannot connect, and the test
                // expects Check to report Failed.
                if (published == null) return UpdateChecker.Check();
                using (var listener = new HttpListener())
                {
                    listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
                    listener.Start();
                    // Answers exactly one request with the version plus a newline, then closes the
                    // response.
                    Task serve = Task.Run(() =>
                    {
                        HttpListenerContext ctx = listener.GetContext();
                        byte[] body = Encoding.UTF8.GetBytes(published + "\n");
                        ctx.Response.OutputStream.Write(body, 0, body.Length);
                        ctx.Response.Close();
                    });
                    UpdateChecker.UpdateCheckResult result = UpdateChecker.Check();
                    // Waits up to five seconds for the server task so the listener is not disposed
                    // in the middle of a response.
                    serve.Wait(5000);
                    return result;
                }
            }
            finally { UpdateChecker.VersionUrl = saved; }
        }

        [Fact]
        public void Check_ComparesThePublishedVersion_AndFailsWithoutAServer()
        {
            UpdateChecker.UpdateCheckResult newer = CheckAgainst("99.1.0");
            Assert.False(newer.Failed);
            Assert.True(newer.UpdateAvailable);
            Assert.Equal("99.1.0", newer.LatestVersion);

            UpdateChecker.UpdateCheckResult same = CheckAgainst(UpdateChecker.CurrentVersion());
            Assert.False(same.Failed);
            Assert.False(same.UpdateAvailable);
            Assert.Equal("1.0.0", same.CurrentVersion);

            Assert.True(CheckAgainst(null).Failed);
        }
    }
}
