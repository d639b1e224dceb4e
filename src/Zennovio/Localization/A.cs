using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Web.Script.Serialization;
using System.Windows.Markup;
using App.Resources;
using Zennovio.Core;
namespace Zennovio.Localization
{
    [MarkupExtensionReturnType(typeof(string))]
    public sealed class Tr : MarkupExtension
    {
        public Tr() { }
        public Tr(string key) { Key = key; }

        [ConstructorArgument("key")]
        public string Key { get; set; }

        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            return global::App.Scheduling.Localizer.Get(Key);
        }
    }
}

namespace App.Scheduling
{
    public static class ConfigStore
    {
        // ---- paths --------------------------------------------------------------------------

        public static string AppDataDirectory
        {
            get
            {
                return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), LazyStringTable.GetString7());
            }
        }

        public static string ConfigFilePath { get { return Path.Combine(AppDataDirectory, LazyStringTable.GetString1432()); } }
        public static string BaselineDirectory { get { return Path.Combine(AppDataDirectory, LazyStringTable.GetString1433()); } }
        public static string CacheDirectory { get { return Path.Combine(AppDataDirectory, LazyStringTable.GetString1434()); } }
        public static string BaselineFilePath(string taskId) { return Path.Combine(BaselineDirectory, taskId + LazyStringTable.GetString1435()); }

        // ---- config -------------------------------------------------------------------------

        static readonly JavaScriptSerializer Serializer = new JavaScriptSerializer();

        static readonly object SyncRoot = new object();

        public static AppConfig LoadConfig()
        {
            // Load and save share SyncRoot so a save cannot replace the file while it is being
            // read. Baseline methods do not take this lock.
            lock (SyncRoot)
            {
                try
                {
                    if (!File.Exists(ConfigFilePath)) return new AppConfig();

                    string json = File.ReadAllText(ConfigFilePath);
                    AppConfig config = Serializer.Deserialize<AppConfig>(json);
                    // A file that parses but has no task list is treated like a missing file and
                    // replaced by defaults rather than returned half-filled.
                    if (config == null || config.Tasks == null) return new AppConfig();

                    // Files that do not mention the master switch key at all get MasterEnabled
                    // forced on, so configs saved before that setting existed behave as enabled;
                    // an explicit false in the JSON is kept.
                    if (json.IndexOf(LazyStringTable.GetString1436(), StringComparison.OrdinalIgnoreCase) < 0) config.MasterEnabled = true;
                    return config;
                }
                catch (Exception ex)
                {
                    // Any read or parse failure falls back to defaults, so a corrupt config never
                    // blocks startup, but the next SaveConfig overwrites it.
                    FileLogger.LogException(LazyStringTable.GetString1437(), ex);
                    return new AppConfig();
                }
            }
        }

        public static void SaveConfig(AppConfig config)
        {
            if (config == null) return;
            lock (SyncRoot)
            {
                // Unlike loading, save failures are logged and rethrown so the caller can tell the
                // user the settings were not stored.
                try { WriteAtomic(ConfigFilePath, Serializer.Serialize(config)); }
                catch (Exception ex)
                {
                    FileLogger.LogException(LazyStringTable.GetString1438(), ex);
                    throw;
                }
            }
        }

        // ---- baseline -----------------------------------------------------------------------

        public static Baseline LoadBaseline(string taskId)
        {
            // A null result means "no baseline", which the planner treats as every file being new;
            // read and parse errors are swallowed into that same result.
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
            // Baselines without a task id are silently skipped because the id names the file.
            if (baseline == null || string.IsNullOrEmpty(baseline.TaskId)) return;
            try
            {
                Directory.CreateDirectory(BaselineDirectory);
                WriteAtomic(BaselineFilePath(baseline.TaskId), Serializer.Serialize(baseline));
            }
            catch (Exception ex)
            {
                FileLogger.LogException(LazyStringTable.GetString1440() + baseline.TaskId, ex);
                throw;
            }
        }

        public static void DeleteBaseline(string taskId)
        {
            try { string path = BaselineFilePath(taskId); if (File.Exists(path)) File.Delete(path); }
            catch (Exception ex) { FileLogger.LogException(LazyStringTable.GetString1441() + taskId, ex); }
        }

        // ---- file output --------------------------------------------------------------------

        static void WriteAtomic(string path, string content)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            string tempPath = path + LazyStringTable.GetString1442();
            try
            {
                // The temp file is fully written and flushed to disk with fs.Flush(true) before it
                // replaces the target, so a reader never sees a half-written config or baseline.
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
            // Null and whitespace come back unchanged, not as an empty string.
            if (string.IsNullOrWhiteSpace(path)) return path;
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

namespace App.Scheduling
{
    public sealed class DiffPlanner
    {
        readonly bool forceDirection;
        readonly ToggleState direction;
        readonly bool compareHashes;

        public DiffPlanner(bool forceDirection, ToggleState direction, bool compareHashes)
        {
            this.forceDirection = forceDirection; this.direction = direction; this.compareHashes = compareHashes;
        }

        /// <summary>
        /// Keys are relative paths compared case-insensitively. The walk covers every path seen on
        /// either side or in the baseline, so a path present only in the baseline is visited but
        /// adds no item.
        /// </summary>
        public DiffPlan Plan(string taskId, Dictionary<string, FileMeta> sideA, Dictionary<string, FileMeta> sideB, Baseline baseline)
        {
            DiffPlan plan = new DiffPlan { TaskId = taskId };
            Dictionary<string, FileMeta> known = baseline == null
                ? new Dictionary<string, FileMeta>(StringComparer.OrdinalIgnoreCase) : baseline.Entries;

            // ---- 1. union -------------------------------------------------------------
            HashSet<string> paths = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            foreach (string path in sideA.Keys) paths.Add(path);
            foreach (string path in sideB.Keys) paths.Add(path);
            foreach (string path in known.Keys) paths.Add(path);

            // ---- 2. walk --------------------------------------------------------------
            foreach (string path in paths)
            {
                // Conflict copies made by earlier runs are left out of planning so they are never
                // synced back or flagged again.
                if (SyncRunner.IsConflictCopy(path)) continue;
                FileMeta metaA, metaB, metaBase;
                bool inA = sideA.TryGetValue(path, out metaA);
                bool inB = sideB.TryGetValue(path, out metaB);
                bool inBase = known.TryGetValue(path, out metaBase);

                if (inA && inB) PlanBoth(plan, path, metaA, metaB, inBase ? metaBase : null);
                else if (inA && !inB) PlanOnlyInA(plan, path, metaA, inBase ? metaBase : null);
                else if (!inA && inB) PlanOnlyInB(plan, path, metaB, inBase ? metaBase : null);
            }
            return plan;
        }

        void PlanBoth(DiffPlan plan, string path, FileMeta metaA, FileMeta metaB, FileMeta metaBase)
        {
            if (metaA.IsDirectory || metaB.IsDirectory)
            {
                // A directory on both sides counts as equal whatever its timestamps; a directory
                // on one side and a file on the other is a conflict.
                if (metaA.IsDirectory == metaB.IsDirectory) AddItem(plan, DiffKind.Equal, path, metaA, metaB, null);
                else AddItem(plan, DiffKind.Conflict, path, metaA, metaB, Localizer.Get(LazyStringTable.GetString597()));
                return;
            }

            bool same = Zennovio.Core.FileMeta.SameContent(metaA, metaB, compareHashes);
            if (same) { AddItem(plan, DiffKind.Equal, path, metaA, metaB, null); return; }

            // With no baseline entry both sides count as changed, so differing files end up as a
            // conflict unless forceDirection decides.
            bool changedA = metaBase == null || !Zennovio.Core.FileMeta.SameContent(metaA, metaBase, compareHashes);
            bool changedB = metaBase == null || !Zennovio.Core.FileMeta.SameContent(metaB, metaBase, compareHashes);

            // forceDirection only applies when there is no history for the path; once a baseline
            // entry exists, the change detection below wins.
            if (forceDirection && metaBase == null)
            {
                // ToggleState.Off means A to B; any other state copies B to A.
                if (direction == ToggleState.Off) AddItem(plan, DiffKind.CopyAToB, path, metaA, metaB, Localizer.Get(LazyStringTable.GetString604()));
                else AddItem(plan, DiffKind.CopyBToA, path, metaA, metaB, Localizer.Get(LazyStringTable.GetString611()));
                return;
            }

            if (changedA && !changedB) AddItem(plan, DiffKind.CopyAToB, path, metaA, metaB, Localizer.Get(LazyStringTable.GetString618()));
            else if (changedB && !changedA) AddItem(plan, DiffKind.CopyBToA, path, metaA, metaB, Localizer.Get(LazyStringTable.GetString625()));
            else if (changedA && changedB) AddItem(plan, DiffKind.Conflict, path, metaA, metaB, Localizer.Get(LazyStringTable.GetString632()));
            else AddItem(plan, DiffKind.Conflict, path, metaA, metaB, Localizer.Get(LazyStringTable.GetString639()));
        }

        void PlanOnlyInA(DiffPlan plan, string path, FileMeta meta, FileMeta metaBase)
        {
            // A path absent from the baseline is a new file and is copied. A path known before but
            // now missing on B counts as a deletion on B: it is ignored if A is unchanged, or
            // becomes a conflict if A was edited or is a directory.
            if (metaBase == null) { AddItem(plan, DiffKind.CopyAToB, path, meta, null, forceDirection ? Localizer.Get(LazyStringTable.GetString646()) : Localizer.Get(LazyStringTable.GetString653())); return; }
            if (meta.IsDirectory || !Zennovio.Core.FileMeta.SameContent(meta, metaBase, compareHashes))
                AddItem(plan, DiffKind.Conflict, path, meta, null, Localizer.Get(LazyStringTable.GetString667()));
            else
                AddItem(plan, DiffKind.DeleteIgnored, path, meta, null, Localizer.Get(LazyStringTable.GetString674()));
        }

        void PlanOnlyInB(DiffPlan plan, string path, FileMeta meta, FileMeta metaBase)
        {
            // Mirror of PlanOnlyInA. Note that the item keeps meta in Target, not Source, for the
            // conflict and ignored-delete cases.
            if (metaBase == null) { AddItem(plan, DiffKind.CopyBToA, path, meta, null, forceDirection ? Localizer.Get(LazyStringTable.GetString646()) : Localizer.Get(LazyStringTable.GetString660())); return; }
            if (meta.IsDirectory || !Zennovio.Core.FileMeta.SameContent(meta, metaBase, compareHashes))
                AddItem(plan, DiffKind.Conflict, path, null, meta, Localizer.Get(LazyStringTable.GetString681()));
            else
                AddItem(plan, DiffKind.DeleteIgnored, path, null, meta, Localizer.Get(LazyStringTable.GetString688()));
        }

        static void AddItem(DiffPlan plan, DiffKind kind, string path, FileMeta source, FileMeta target, string note)
        {
            DiffItem item = new DiffItem { Kind = kind, Path = path, Source = source, Target = target, Note = note };
            // Conflicts and ignored deletions start unselected so a run never acts on them without
            // the user opting in; all other kinds keep DiffItem's default selection.
            if (kind == DiffKind.Conflict || kind == DiffKind.DeleteIgnored) item.Selected = false;
            plan.Items.Add(item);
        }
    }
}

namespace App.Scheduling
{
    public sealed class FileScanner
    {
        readonly bool skipHidden;
        readonly bool includeDirectories;
        readonly bool computeHashes;

        public Dictionary<string, string> Warnings { get; private set; }

        public FileScanner(bool skipHidden, bool includeDirectories, bool computeHashes)
        {
            this.skipHidden = skipHidden; this.includeDirectories = includeDirectories; this.computeHashes = computeHashes;
            Warnings = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        }

        public Dictionary<string, FileMeta> Scan(string root, CancellationToken token)
        {
            Dictionary<string, FileMeta> result = new Dictionary<string, FileMeta>(StringComparer.OrdinalIgnoreCase);
            Warnings.Clear();
            // The root is made absolute once so relative keys do not depend on the current
            // directory.
            string fullRoot = Path.GetFullPath(root);
            ScanDirectory(fullRoot, string.Empty, result, token);
            return result;
        }

        void ScanDirectory(string directory, string relative, Dictionary<string, FileMeta> result, CancellationToken token)
        {
            token.ThrowIfCancellationRequested();
            string[] files; string[] directories;
            // An unreadable directory becomes a warning keyed by its relative path, with "" for
            // the root, and its subtree is skipped instead of failing the whole scan.
            try { files = Directory.GetFiles(directory); directories = Directory.GetDirectories(directory); }
            catch (Exception ex) { Warnings[NormalizeRelative(relative)] = LazyStringTable.GetString1443() + ex.Message; return; }

            for (int i = 0; i < files.Length; i++)
            {
                token.ThrowIfCancellationRequested();
                string file = files[i];
                string name = Path.GetFileName(file);
                if (skipHidden && IsHiddenOrSystem(file)) continue;
                string relativePath = CombineRelative(relative, name);
                FileMeta meta = ReadFileMeta(file, relativePath);
                if (meta != null) result[relativePath] = meta;
            }

            for (int i = 0; i < directories.Length; i++)
            {
                token.ThrowIfCancellationRequested();
                string subDirectory = directories[i];
                string name = Path.GetFileName(subDirectory);
                if (skipHidden && IsHiddenOrSystem(subDirectory)) continue;
                // Reparse points such as junctions and symlinks are not descended, which avoids
                // cycles and scanning outside the root; they are recorded only as warnings.
                if (IsReparsePoint(subDirectory)) { Warnings[CombineRelative(relative, name)] = LazyStringTable.GetString1444(); continue; }

                string relativePath = CombineRelative(relative, name);
                // Directory entries have Length 0 and a UTC write time, or DateTime.MinValue when
                // it cannot be read.
                if (includeDirectories) result[relativePath] = new FileMeta { Path = relativePath, IsDirectory = true, Length = 0, LastWriteUtc = GetDirectoryWriteTime(subDirectory) };
                ScanDirectory(subDirectory, relativePath, result, token);
            }
        }

        FileMeta ReadFileMeta(string file, string relativePath)
        {
            try
            {
                FileInfo info = new FileInfo(file);
                // Refresh rereads the attributes, and a file removed since listing is skipped
                // silently without a warning.
                info.Refresh();
                if (!info.Exists) return null;
                return new FileMeta
                {
                    Path = relativePath, Length = info.Length, LastWriteUtc = info.LastWriteTimeUtc,
                    IsDirectory = false, Hash = computeHashes ? FileHasher.ComputeSha256(file) : null
                };
            }
            catch (Exception ex)
            {
                Warnings[relativePath] = LazyStringTable.GetString1445() + ex.Message;
                return null;
            }
        }

        static DateTime GetDirectoryWriteTime(string directory)
        {
            try { return Directory.GetLastWriteTimeUtc(directory); }
            catch { return DateTime.MinValue; }
        }

        static bool IsHiddenOrSystem(string path)
        {
            try
            {
                FileAttributes attributes = File.GetAttributes(path);
                // Attribute read failures count as not hidden, so the item is still scanned.
                return (attributes & FileAttributes.Hidden) != 0 || (attributes & FileAttributes.System) != 0;
            }
            catch { return false; }
        }

        static bool IsReparsePoint(string path)
        {
            try { return (File.GetAttributes(path) & FileAttributes.ReparsePoint) != 0; }
            catch { return false; }
        }

        internal static string CombineRelative(string parent, string name)
        { return string.IsNullOrEmpty(parent) ? name : parent + LazyStringTable.GetString1446() + name; }

        internal static string NormalizeRelative(string path) { return (path ?? string.Empty).Replace('/', '\\').TrimStart('\\'); }
    }
}

namespace App.Scheduling
{
    public static class FileHasher
    {
        public static string ComputeSha256(string path)
        {
            try
            {
                using (SHA256 sha = SHA256.Create())
                using (FileStream stream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    byte[] hash = sha.ComputeHash(stream);
                    StringBuilder sb = new StringBuilder(64);
                    // Each of the 32 hash bytes is formatted separately into the preallocated 64
                    // characters.
                    for (int i = 0; i < hash.Length; i++) sb.Append(hash[i].ToString(LazyStringTable.GetString1447()));
                    return sb.ToString();
                }
            }
            catch { return null; }
        }
    }
}

namespace App.Scheduling
{
    public sealed class ServerResponse
    {
        public bool Success { get; set; }

        public bool IsNetworkError { get; set; }

        public bool IsValid { get; set; }

        public bool IsRetryable { get; set; }

        public string Body { get; set; }
        public string Message { get; set; }
        public string Token { get; set; }
        public int StatusCode { get; set; }
        public int RetryCount { get; set; }
    }
}

namespace App.Scheduling
{
    public static class LicenseClient
    {
        public const string ServerUrl = "https://license-server.example";
        public const string ProductCode = "mirra";
        const int RequestTimeoutMs = 10000;

        static LicenseClient()
        {
            // .NET Framework 4.7.2 may not offer TLS 1.2 by default, so it is OR-ed into the
            // allowed protocols; failure is ignored, leaving the default set.
            try { ServicePointManager.SecurityProtocol |= SecurityProtocolType.Tls12; }
            catch { }
        }

        // == requests ============================================================================

        public static ServerResponse SendLicenseRequest(AppConfig config, string licenseKey, string machineId, string extra)
        {
            Dictionary<string, object> payload = new Dictionary<string, object>
            {
                { LazyStringTable.GetString1448(), licenseKey }, { LazyStringTable.GetString1449(), machineId }, { LazyStringTable.GetString1450(), LazyStringTable.GetString1451() }
            };
            if (!string.IsNullOrWhiteSpace(extra)) payload[LazyStringTable.GetString1452()] = extra.Trim();
            return Post(config, LazyStringTable.GetString1453(), payload);
        }

        public static ServerResponse SendLicenseQuery(AppConfig config, string licenseKey, string machineId)
        {
            Dictionary<string, object> payload = new Dictionary<string, object>
            {
                { LazyStringTable.GetString1448(), licenseKey }, { LazyStringTable.GetString1449(), machineId }, { LazyStringTable.GetString1450(), LazyStringTable.GetString1451() }
            };
            return Post(config, LazyStringTable.GetString1454(), payload);
        }

        public static ServerResponse SendLicenseAction(AppConfig config, string licenseKey, string machineId, string extra)
        {
            Dictionary<string, object> payload = new Dictionary<string, object>
            {
                { LazyStringTable.GetString1448(), licenseKey }, { LazyStringTable.GetString1449(), machineId }, { LazyStringTable.GetString1450(), LazyStringTable.GetString1451() }
            };
            if (!string.IsNullOrWhiteSpace(extra)) payload[LazyStringTable.GetString1452()] = extra.Trim();
            return Post(config, LazyStringTable.GetString1455(), payload);
        }

        // == internals ===========================================================================

        static string ResolveBaseUrl(AppConfig config)
        {
            string url = config == null ? null : config.LicenseServerUrl;
            // A configured server URL overrides the built-in one. The trailing slash is trimmed
            // because the request paths are appended directly.
            if (!string.IsNullOrWhiteSpace(url)) return url.Trim().TrimEnd('/');
            return LazyStringTable.GetString1456();
        }

        static ServerResponse Post(AppConfig config, string path, Dictionary<string, object> payload)
        {
            ServerResponse response = new ServerResponse();
            string url = ResolveBaseUrl(config) + path;
            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
                request.Method = LazyStringTable.GetString1457();
                request.ContentType = LazyStringTable.GetString1458();
                request.Accept = LazyStringTable.GetString1458();
                request.Timeout = RequestTimeoutMs;
                request.ReadWriteTimeout = RequestTimeoutMs;
                request.KeepAlive = false;
                request.UserAgent = LazyStringTable.GetString1459() + typeof(LicenseClient).Assembly.GetName().Version?.ToString();

                byte[] body = Encoding.UTF8.GetBytes(new JavaScriptSerializer().Serialize(payload));
                request.ContentLength = body.Length;
                using (Stream requestStream = request.GetRequestStream())
                    requestStream.Write(body, 0, body.Length);

                // GetResponse throws WebException for non-success HTTP statuses, so error bodies
                // are read in the catch below.
                using (HttpWebResponse httpResponse = (HttpWebResponse)request.GetResponse())
                using (StreamReader reader = new StreamReader(httpResponse.GetResponseStream(), Encoding.UTF8))
                {
                    response.Body = reader.ReadToEnd();
                    response.Success = true;
                }
            }
            catch (WebException ex)
            {
                HttpWebResponse errorResponse = ex.Response as HttpWebResponse;
                // No response object means the server was never reached, for example DNS, timeout
                // or TLS failure; only this case and the generic catch set IsNetworkError.
                if (errorResponse == null)
                {
                    response.Success = false;
                    response.IsNetworkError = true;
                    response.Body = ex.Message;
                    return response;
                }
                using (errorResponse)
                {
                    try
                    {
                        using (StreamReader reader = new StreamReader(errorResponse.GetResponseStream(), Encoding.UTF8))
                            response.Body = reader.ReadToEnd();
                    }
                    catch { response.Body = null; }
                }
                // An HTTP error status with a body still goes through ParseBody, so
                // server-supplied fields like the retry flags are kept even on failure.
                response.Success = false;
                response.IsNetworkError = false;
            }
            catch (Exception ex)
            {
                response.Success = false;
                response.IsNetworkError = true;
                response.Body = ex.Message;
                return response;
            }
            return ParseBody(response);
        }

        static ServerResponse ParseBody(ServerResponse response)
        {
            // An empty body or one that is not a JSON object leaves the response as the transport
            // layer set it.
            if (string.IsNullOrWhiteSpace(response.Body)) return response;

            Dictionary<string, object> json;
            try { json = new JavaScriptSerializer().DeserializeObject(response.Body) as Dictionary<string, object>; }
            catch { return response; }
            if (json == null) return response;

            object value;
            if (json.TryGetValue(LazyStringTable.GetString1460(), out value) && value != null)
            {
                // An error field in the body overrides HTTP success: the call is reported as
                // failed and invalid, with the error text as Body.
                response.Success = false;
                response.IsValid = false;
                response.Body = value.ToString();
                return response;
            }
            if (json.TryGetValue(LazyStringTable.GetString1461(), out value) && value != null) response.Body = value.ToString();
            // Flags are taken only when they are real JSON booleans; strings like "true" are
            // ignored. Numeric fields accept anything whose text parses as an int.
            if (json.TryGetValue(LazyStringTable.GetString1462(), out value) && value is bool) response.IsValid = (bool)value;
            if (json.TryGetValue(LazyStringTable.GetString1463(), out value) && value is bool) response.IsRetryable = (bool)value;
            if (json.TryGetValue(LazyStringTable.GetString1464(), out value) && value != null) response.Message = value.ToString();
            if (json.TryGetValue(LazyStringTable.GetString1465(), out value) && value != null) response.Token = value.ToString();
            int statusCode;
            if (json.TryGetValue(LazyStringTable.GetString1466(), out value) && value != null && int.TryParse(value.ToString(), out statusCode)) response.StatusCode = statusCode;
            int retryCount;
            if (json.TryGetValue(LazyStringTable.GetString1467(), out value) && value != null && int.TryParse(value.ToString(), out retryCount)) response.RetryCount = retryCount;
            return response;
        }
    }
}
