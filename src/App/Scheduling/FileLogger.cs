/*
 * Appends timestamped, level-tagged lines to a log file in the cache directory, with one lock so
 * concurrent callers cannot interleave writes. Info, Warn, Error and LogException all go through
 * Write. Write rolls the file over to a single older copy once it passes the size limit, and it
 * swallows every I/O failure.
 */
using System;
using System.Globalization;
using System.IO;
using System.Text;

namespace App.Scheduling
{
    /// <summary>Application log file, rolled over when it grows too large.</summary>
    public static class FileLogger
    {
        private const long MaxSizeBytes = 1L * 1024 * 1024; // 1 MB then rolled

        public static string LogFilePath
        {
            get { return Path.Combine(ConfigStore.CacheDirectory, "zennovio.log"); }
        }

        public static void Info(string message)
        {
            Write("INFO", message);
        }

        public static void Warn(string message)
        {
            Write("WARN", message);
        }

        public static void Error(string message)
        {
            Write("ERROR", message);
        }

        /// <summary>
        /// Only the exception's type name and message are recorded, with no stack trace or inner
        /// exception. A null exception leaves the line ending in " | ".
        /// </summary>
        public static void LogException(string message, Exception ex)
        {
            string exText = ex == null ? string.Empty : (ex.GetType().Name + ": " + ex.Message);
            Write("ERROR", message + " | " + exText);
        }

        private static void Write(string level, string message)
        {
            if (string.IsNullOrEmpty(message)) return;
            string line = string.Format(CultureInfo.InvariantCulture,
                "{0:u} [{1}] {2}", DateTime.UtcNow, level, message);

            lock (Sync)
            {
                try
                {
                    // The directory is created on every write, so logging keeps working even if
                    // the cache folder was removed.
                    Directory.CreateDirectory(ConfigStore.CacheDirectory);
                    FileInfo fi = new FileInfo(LogFilePath);
                    if (fi.Exists && fi.Length > MaxSizeBytes)
                    {
                        // Only one earlier file is kept. A previous rolled copy is deleted first
                        // because File.Move throws if the destination already exists.
                        string rolled = Path.Combine(ConfigStore.CacheDirectory, "zennovio.old.log");
                        if (File.Exists(rolled)) File.Delete(rolled);
                        File.Move(LogFilePath, rolled);
                    }

                    // FileShare.ReadWrite lets other processes keep the log open during the
                    // append. The encoding omits a BOM because the file is appended to repeatedly.
                    using (FileStream fs = new FileStream(LogFilePath, FileMode.Append, FileAccess.Write, FileShare.ReadWrite))
                    using (StreamWriter sw = new StreamWriter(fs, new UTF8Encoding(false)))
                    {
                        sw.WriteLine(line);
                    }
                }
                catch { /* logging must never throw */ }
            }
        }

        /// <summary>
        /// Holds the size check, the roll-over and the append together as one step within this
        /// process.
        /// </summary>
        private static readonly object Sync = new object();
    }
}
