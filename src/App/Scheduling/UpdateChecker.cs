using System;
using System.IO;
using System.Net;
using System.Text;

namespace App.Scheduling
{
    /// <summary>Compares the running version with the latest one published on the program's site.</summary>
    public static class UpdateChecker
    {
        /// <summary>A plain-text file on the site that holds the latest version, such as "1.2.0".</summary>
        public static string VersionUrl { get; set; } = "https://site.example/zennovio/version.txt";

        public sealed class UpdateCheckResult
        {
            public bool Failed { get; set; }
            public bool UpdateAvailable { get; set; }
            public string LatestVersion { get; set; }
            public string CurrentVersion { get; set; }
        }

        /// <summary>The assembly version as major.minor.build, as the main window shows it.</summary>
        public static string CurrentVersion()
        {
            Version v = typeof(UpdateChecker).Assembly.GetName().Version;
            return v == null ? "0.0.0" : v.Major + "." + v.Minor + "." + v.Build;
        }

        /// <summary>Any failure, from the request to an unreadable version, gives Failed.</summary>
        public static UpdateCheckResult Check()
        {
            var result = new UpdateCheckResult { CurrentVersion = CurrentVersion() };
            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(VersionUrl);
                request.Timeout = 10000;
                request.ReadWriteTimeout = 10000;
                string latest;
                using (WebResponse response = request.GetResponse())
                using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
                    latest = reader.ReadToEnd().Trim();

                result.LatestVersion = latest;
                result.UpdateAvailable = Version.Parse(latest) > Version.Parse(result.CurrentVersion);
            }
            catch (Exception)
            {
                result.Failed = true;
            }
            return result;
        }
    }
}
