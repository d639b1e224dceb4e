/*
 * Walks a folder tree and builds the map of relative path to FileMeta that DiffPlanner compares;
 * keys ignore case. Scan resolves the root to a full path and recurses through ScanDirectory,
 * which handles the files at each level before the subfolders. Hidden or system entries can be
 * skipped, reparse points are never followed, and folders get entries of their own only when
 * includeDirectories is set. A folder that can't be listed or a file that can't be read does not
 * stop the walk; the problem goes into Warnings, which each Scan clears first. Cancellation is
 * checked before every folder and entry and surfaces as OperationCanceledException.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using App.Resources;
using Zennovio.Core;
namespace App.Scheduling
{
    public sealed class FileScanner
    {
        readonly bool skipHidden;
        readonly bool includeDirectories;
        readonly bool computeHashes;

        /// <summary>
        /// Keyed by relative path without regard to case. A later problem at the same path replaces
        /// the earlier message.
        /// </summary>
        public Dictionary<string, string> Warnings { get; private set; }

        public FileScanner(bool skipHidden, bool includeDirectories, bool computeHashes)
        {
            this.skipHidden = skipHidden; this.includeDirectories = includeDirectories; this.computeHashes = computeHashes;
            Warnings = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        }

        public Dictionary<string, FileMeta> Scan(string root, CancellationToken token)
        {
            Dictionary<string, FileMeta> result = new Dictionary<string, FileMeta>(StringComparer.OrdinalIgnoreCase);
            // Clearing here means Warnings only ever describes the most recent Scan on this
            // instance.
            Warnings.Clear();
            string fullRoot = Path.GetFullPath(root);
            // Relative keys start empty at the root, so a file directly under it is keyed by its
            // bare name.
            ScanDirectory(fullRoot, string.Empty, result, token);
            return result;
        }

        void ScanDirectory(string directory, string relative, Dictionary<string, FileMeta> result, CancellationToken token)
        {
            token.ThrowIfCancellationRequested();
            string[] files; string[] directories;
            try { files = Directory.GetFiles(directory); directories = Directory.GetDirectories(directory); }
            catch (Exception ex) { Warnings[NormalizeRelative(relative)] = LazyStringTable.GetString1443() + ex.Message; return; }

            for (int i = 0; i < files.Length; i++)
            {
                token.ThrowIfCancellationRequested();
                string file = files[i];
                string name = Path.GetFileName(file);
                // When attributes can't be read, the entry counts as visible and is kept.
                if (skipHidden && IsHiddenOrSystem(file)) continue;
                string relativePath = CombineRelative(relative, name);
                FileMeta meta = ReadFileMeta(file, relativePath);
                // A null meta means the file vanished or could not be read. The indexer
                // overwrites, so two names that differ only in case keep the one read last.
                if (meta != null) result[relativePath] = meta;
            }

            for (int i = 0; i < directories.Length; i++)
            {
                token.ThrowIfCancellationRequested();
                string subDirectory = directories[i];
                string name = Path.GetFileName(subDirectory);
                if (skipHidden && IsHiddenOrSystem(subDirectory)) continue;
                // Reparse points are neither followed nor listed, which keeps a link back to an
                // ancestor from looping the walk. Each one is recorded as a warning.
                if (IsReparsePoint(subDirectory)) { Warnings[CombineRelative(relative, name)] = LazyStringTable.GetString1444(); continue; }

                string relativePath = CombineRelative(relative, name);
                // Folder entries have Length 0, no hash, and DateTime.MinValue if their time can't
                // be read. The recursion runs whether or not the folder is recorded.
                if (includeDirectories) result[relativePath] = new FileMeta { Path = relativePath, IsDirectory = true, Length = 0, LastWriteUtc = GetDirectoryWriteTime(subDirectory) };
                ScanDirectory(subDirectory, relativePath, result, token);
            }
        }

        FileMeta ReadFileMeta(string file, string relativePath)
        {
            try
            {
                FileInfo info = new FileInfo(file);
                // Refresh re-reads the file's state, so a file deleted after the listing returns
                // null with no warning.
                info.Refresh();
                if (!info.Exists) return null;
                // Hashing runs only when computeHashes is set. If it or any other read throws, the
                // file is left out and a warning records the message.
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
            // A folder whose time can't be read gets DateTime.MinValue instead of an error.
            try { return Directory.GetLastWriteTimeUtc(directory); }
            catch { return DateTime.MinValue; }
        }

        static bool IsHiddenOrSystem(string path)
        {
            try
            {
                FileAttributes attributes = File.GetAttributes(path);
                return (attributes & FileAttributes.Hidden) != 0 || (attributes & FileAttributes.System) != 0;
            }
            catch { return false; }
        }

        static bool IsReparsePoint(string path)
        {
            try { return (File.GetAttributes(path) & FileAttributes.ReparsePoint) != 0; }
            catch { return false; }
        }

        /// <summary>
        /// Joins with the string table's separator. An empty parent gives the bare name, so
        /// top-level paths have no leading separator.
        /// </summary>
        internal static string CombineRelative(string parent, string name)
        { return string.IsNullOrEmpty(parent) ? name : parent + LazyStringTable.GetString1446() + name; }

        /// <summary>
        /// Null becomes empty, forward slashes turn into backslashes, and leading backslashes are
        /// removed, so "/a/b" becomes "a\b".
        /// </summary>
        internal static string NormalizeRelative(string path) { return (path ?? string.Empty).Replace('/', '\\').TrimStart('\\'); }
    }
}
