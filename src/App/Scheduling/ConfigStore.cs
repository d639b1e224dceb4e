/*
 * Keeps the program's settings and one baseline per task as JSON files under the local application
 * data folder, with every path rebuilt from the environment on each read. LoadConfig and
 * SaveConfig share one lock. Every save, of config or baseline, goes through WriteAtomic, which
 * writes a temporary file and then swaps it in. Loads never throw: a missing or unreadable file
 * gives a fresh AppConfig or a null baseline, and read errors are logged. Saves log a failure and
 * then rethrow it, so callers learn that nothing was stored. NormalizePath tidies user-entered
 * folder paths.
 */
using System;
using System.IO;
using System.Text;
using System.Web.Script.Serialization;
using App.Resources;
using Zennovio.Core;
namespace App.Scheduling
{
    public static class ConfigStore
    {
        // ---- paths --------------------------------------------------------------------------

        public static string AppDataDirectory
        {
            get
            {
                // Nothing here is cached: each read joins LocalApplicationData with a folder name
                // from the string table, and the other path members build on this one.
                return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), LazyStringTable.GetString7());
            }
        }

        public static string ConfigFilePath { get { return Path.Combine(AppDataDirectory, LazyStringTable.GetString1432()); } }
        public static string BaselineDirectory { get { return Path.Combine(AppDataDirectory, LazyStringTable.GetString1433()); } }
        public static string CacheDirectory { get { return Path.Combine(AppDataDirectory, LazyStringTable.GetString1434()); } }
        /// <summary>
        /// Each task's baseline is a separate file named by the task id plus a fixed suffix. The id
        /// is used as given, so it has to be valid in a file name.
        /// </summary>
        public static string BaselineFilePath(string taskId) { return Path.Combine(BaselineDirectory, taskId + LazyStringTable.GetString1435()); }

        // ---- config -------------------------------------------------------------------------

        static readonly JavaScriptSerializer Serializer = new JavaScriptSerializer();

        /// <summary>
        /// Only LoadConfig and SaveConfig take this lock, so config reads and writes from different
        /// threads run one at a time. The baseline methods run without it.
        /// </summary>
        static readonly object SyncRoot = new object();

        public static AppConfig LoadConfig()
        {
            lock (SyncRoot)
            {
                try
                {
                    // A missing file is treated as having no settings, and defaults come back
                    // without a log entry.
                    if (!File.Exists(ConfigFilePath)) return new AppConfig();

                    string json = File.ReadAllText(ConfigFilePath);
                    AppConfig config = Serializer.Deserialize<AppConfig>(json);
                    // A null result or a null Tasks list is handled like a missing file and gives
                    // a fresh AppConfig.
                    if (config == null || config.Tasks == null) return new AppConfig();

                    // When the raw JSON text lacks a given string (searched without regard to
                    // case), MasterEnabled is set to true. This overrides whatever deserialization
                    // left in it.
                    if (json.IndexOf(LazyStringTable.GetString1436(), StringComparison.OrdinalIgnoreCase) < 0) config.MasterEnabled = true;
                    return config;
                }
                catch (Exception ex)
                {
                    // Any read or parse failure is logged and answered with defaults, so
                    // LoadConfig never throws. A later SaveConfig then overwrites the damaged
                    // file.
                    FileLogger.LogException(LazyStringTable.GetString1437(), ex);
                    return new AppConfig();
                }
            }
        }

        public static void SaveConfig(AppConfig config)
        {
            // A null config is ignored rather than written.
            if (config == null) return;
            lock (SyncRoot)
            {
                try { WriteAtomic(ConfigFilePath, Serializer.Serialize(config)); }
                catch (Exception ex)
                {
                    FileLogger.LogException(LazyStringTable.GetString1438(), ex);
                    // Unlike loading, a failed save is rethrown after logging, so the caller knows
                    // the settings were not stored.
                    throw;
                }
            }
        }

        // ---- baseline -----------------------------------------------------------------------

        public static Baseline LoadBaseline(string taskId)
        {
            // A null return means there is no usable baseline. An empty id, no file, a null
            // result, null Entries or any read error all give it, and DiffPlanner then plans every
            // path as having no history.
            if (string.IsNullOrEmpty(taskId)) return null;
            try
            {
                string path = BaselineFilePath(taskId);
                if (!File.Exists(path)) return null;
                Baseline baseline = Serializer.Deserialize<Baseline>(File.ReadAllText(path));
                if (baseline == null || baseline.Entries == null) return null;
                return baseline;
            }
            catch (Exception ex)
            {
                FileLogger.LogException(LazyStringTable.GetString1439() + taskId, ex);
                return null;
            }
        }

        public static void SaveBaseline(Baseline baseline)
        {
            // A baseline without a TaskId has no file name, so it is dropped without a log entry.
            if (baseline == null || string.IsNullOrEmpty(baseline.TaskId)) return;
            try
            {
                Directory.CreateDirectory(BaselineDirectory);
                WriteAtomic(BaselineFilePath(baseline.TaskId), Serializer.Serialize(baseline));
            }
            catch (Exception ex)
            {
                FileLogger.LogException(LazyStringTable.GetString1440() + baseline.TaskId, ex);
                // As with SaveConfig, the failure is logged and rethrown so the caller sees it.
                throw;
            }
        }

        public static void DeleteBaseline(string taskId)
        {
            // Deleting is best effort: a missing file is not an error, and other failures are only
            // logged.
            try { string path = BaselineFilePath(taskId); if (File.Exists(path)) File.Delete(path); }
            catch (Exception ex) { FileLogger.LogException(LazyStringTable.GetString1441() + taskId, ex); }
        }

        // ---- file output --------------------------------------------------------------------

        static void WriteAtomic(string path, string content)
        {
            // Creates the target's folder first, so callers need not.
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            // The temp file sits beside the target in the same folder, so the final step renames
            // within one folder.
            string tempPath = path + LazyStringTable.GetString1442();
            try
            {
                // FileShare.None keeps others out while the temp file is written, and the encoder
                // writes UTF-8 without a byte-order mark. Flush(true) pushes the bytes to disk
                // before the swap, so the target only changes to a complete file.
                using (FileStream fs = new FileStream(tempPath, FileMode.Create, FileAccess.Write, FileShare.None))
                using (StreamWriter sw = new StreamWriter(fs, new UTF8Encoding(false)))
                { sw.Write(content); sw.Flush(); fs.Flush(true); }
                // File.Move fails when the destination exists on .NET Framework, so an existing
                // file is swapped with File.Replace; if that fails the old file stays as it was.
                if (File.Exists(path)) File.Replace(tempPath, path, null);
                else File.Move(tempPath, path);
            }
            finally { if (File.Exists(tempPath)) { try { File.Delete(tempPath); } catch { } } }
        }

        public static string NormalizePath(string path)
        {
            // Null, empty or whitespace-only input comes back unchanged.
            if (string.IsNullOrWhiteSpace(path)) return path;
            // Example: " C:\data\ " is trimmed to "C:\data", with trailing separators of either
            // kind removed.
            string trimmed = path.Trim().TrimEnd('\\', '/');
            // Trimming separators from a bare root such as "C:\" or "/" leaves too little, so the
            // original root is returned instead; for "C:\" the trim gives "C:", which would name
            // the drive's current folder, so the separator is put back.
            if (trimmed.Length == 0) return Path.GetPathRoot(path);
            if (trimmed.EndsWith(":")) return trimmed + "\\";
            return trimmed;
        }
    }
}
