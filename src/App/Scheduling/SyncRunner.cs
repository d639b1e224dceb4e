/*
 * Applies a DiffPlan to two folder roots and produces a RunReport. Run first sorts the plan: Equal
 * items are dropped, conflicts are always queued, and other kinds are queued only when Selected.
 * It then works through the queue in order, raising Progress and checking the cancellation token
 * before each item. ExecuteItem dispatches by kind to CopyFile or ResolveConflict and turns
 * exceptions other than cancellation into a failed item, and Tally adds each result to the report
 * counts. BuildBaseline and IsConflictCopy are static helpers that derive the agreed state of both
 * sides from scan results.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Threading;
using App.Resources;
using Zennovio.Core;

namespace App.Scheduling
{
    /// <summary>把一次“差异结果” + 用户选择，真正落盘为 A/B 文件操作。</summary>
    public sealed class SyncRunner
    {
        private const string ConflictLabel = " (冲突 ";

        public event Action<int, int, string> Progress;

        /// <summary>
        /// Both roots are normalized at construction. SaveConflictCopy finds the other side by
        /// comparing a root string with _rootA.
        /// </summary>
        private readonly string _rootA;
        private readonly string _rootB;
        /// <summary>
        /// The token is checked only between items, so an item that has started finishes before
        /// cancellation takes effect.
        /// </summary>
        private readonly CancellationToken _cancel;

        public SyncRunner(string pathA, string pathB, CancellationToken cancel)
        {
            _rootA = ConfigStore.NormalizePath(pathA);
            _rootB = ConfigStore.NormalizePath(pathB);
            _cancel = cancel;
        }

        /// <summary>
        /// Outcome is decided in order: cancellation gives Canceled, any failure without
        /// cancellation gives CompletedWithErrors, nothing pending gives NothingToSync, otherwise
        /// Completed stays. Conflicts never count as failures here.
        /// </summary>
        public RunReport Run(DiffPlan plan)
        {
            var report = new RunReport
            {
                TaskId = plan.TaskId,
                Outcome = SyncOutcome.Completed,
                StartUtc = DateTime.UtcNow,
            };

            // Only executed items go into pending, so progress totals and the NothingToSync check
            // use it rather than plan.Items.
            var pending = new List<DiffItem>();
            foreach (var diff in plan.Items)
            {
                if (diff.Kind == DiffKind.Equal)
                    continue;
                if (diff.Kind == DiffKind.Conflict)
                {
                    // 冲突无论勾选与否都处理。
                    pending.Add(diff);
                    continue;
                }
                // Selection applies to every non-Equal, non-Conflict kind, including Skipped and
                // DeleteIgnored. Unselected items only raise SkipCount and get no result item.
                if (diff.Selected)
                    pending.Add(diff);
                else
                    report.SkipCount++;
            }

            for (var index = 0; index < pending.Count; index++)
            {
                // After cancellation, the remaining items get no result and no count. For example,
                // with 10 pending items and cancellation seen before the 4th, 3 items are reported
                // and index 3 is logged.
                if (_cancel.IsCancellationRequested)
                {
                    report.Outcome = SyncOutcome.Canceled;
                    FileLogger.Info(LazyStringTable.oE() + index.ToString() + LazyStringTable.oe());
                    break;
                }

                var diff = pending[index];
                // Progress is raised before the item runs, with a 1-based position, for example
                // (1, 5, path) for the first of five.
                Progress?.Invoke(index + 1, pending.Count, diff.Path);

                var item = ExecuteItem(diff);
                report.Items.Add(item);
                Tally(report, item);
            }

            report.EndUtc = DateTime.UtcNow;
            if (report.FailCount > 0 && report.Outcome == SyncOutcome.Completed)
                report.Outcome = SyncOutcome.CompletedWithErrors;
            if (pending.Count == 0 && report.Outcome == SyncOutcome.Completed)
                report.Outcome = SyncOutcome.NothingToSync;

            FileLogger.Info(string.Format(CultureInfo.InvariantCulture, LazyStringTable.oF(), plan.TaskId, report.Outcome, report.SuccessCount, report.SkipCount, report.ConflictCount, report.FailCount));
            return report;
        }

        private SyncResultItem ExecuteItem(DiffItem diff)
        {
            // Ok starts false, so an exception in any branch leaves the item failed, with the
            // exception type and message as its text.
            var item = new SyncResultItem
            {
                Path = diff.Path,
                Kind = diff.Kind,
                Ok = false,
            };

            try
            {
                switch (diff.Kind)
                {
                    case DiffKind.CopyAToB:
                        item.Ok = CopyFile(_rootA, _rootB, diff.Path, diff.Source);
                        item.Message = item.Ok ? Localizer.Get(LazyStringTable.gj()) : Localizer.Get(LazyStringTable.gq());
                        break;
                    case DiffKind.CopyBToA:
                        item.Ok = CopyFile(_rootB, _rootA, diff.Path, diff.Source);
                        item.Message = item.Ok ? Localizer.Get(LazyStringTable.gN()) : Localizer.Get(LazyStringTable.gq());
                        break;
                    case DiffKind.Conflict:
                        item.Ok = ResolveConflict(diff);
                        item.Message = item.Ok ? Localizer.Get(LazyStringTable.gU()) : Localizer.Get(LazyStringTable.gx());
                        break;
                    // Ignored deletions and skipped entries touch no files and count as successes,
                    // carrying the plan's Note as the message.
                    case DiffKind.DeleteIgnored:
                        item.Ok = true;
                        item.Message = diff.Note;
                        break;
                    case DiffKind.Skipped:
                        item.Ok = true;
                        item.Message = diff.Note;
                        break;
                    // Any other kind also succeeds without a file operation.
                    default:
                        item.Ok = true;
                        item.Message = Localizer.Get(LazyStringTable.HB());
                        break;
                }
            }
            catch (OperationCanceledException)
            {
                // Cancellation is rethrown instead of being recorded as an item failure, so it
                // propagates out of Run.
                throw;
            }
            catch (Exception ex)
            {
                item.Message = ex.GetType().Name + LazyStringTable.oa() + ex.Message;
                FileLogger.LogException(LazyStringTable.of() + diff.Path, ex);
            }

            if (!item.Ok)
                FileLogger.Warn(LazyStringTable.oG() + diff.Path + LazyStringTable.og() + item.Message);

            return item;
        }

        /// <summary>先写临时文件再替换目标，保留源文件的修改时间。</summary>
        private bool CopyFile(string fromRoot, string toRoot, string relPath, FileMeta meta)
        {
            var source = Path.Combine(fromRoot, relPath);
            var target = Path.Combine(toRoot, relPath);

            // A directory entry is created on the target side and counts as success without
            // copying. A null meta is handled as a file.
            if (meta != null && meta.IsDirectory)
            {
                Directory.CreateDirectory(target);
                return true;
            }

            // A source that has disappeared since the scan fails the item with a warning rather
            // than an exception.
            if (!File.Exists(source))
            {
                FileLogger.Warn(LazyStringTable.oH() + source);
                return false;
            }

            var targetDir = Path.GetDirectoryName(target);
            Directory.CreateDirectory(targetDir);
            // The temp file sits in the target directory and includes the first 8 characters of a
            // fresh GUID, so parallel copies of one file get distinct temp names. Because the temp
            // is in the same directory, the final Move does not cross folders.
            var temp = Path.Combine(targetDir, LazyStringTable.oh() + Path.GetFileName(target) + LazyStringTable.oI() + Guid.NewGuid().ToString(LazyStringTable.oc()).Substring(0, 8));

            try
            {
                // The source is shared ReadWrite so it can be read while another process has it
                // open for writing. CreateNew on the temp throws rather than overwrite an existing
                // file of that name.
                using (var input = new FileStream(source, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                using (var output = new FileStream(temp, FileMode.CreateNew, FileAccess.Write, FileShare.None, 81920))
                {
                    input.CopyTo(output);
                    // Flush(true) pushes the data to disk before the old target is removed.
                    output.Flush(true);
                }

                // The time is set on the temp before the move, so the target has the source's time
                // as soon as it appears.
                File.SetLastWriteTimeUtc(temp, File.GetLastWriteTimeUtc(source));
                // File.Move does not overwrite, so the old target is deleted first. Between the
                // two calls the target path is briefly absent.
                if (File.Exists(target))
                    File.Delete(target);
                File.Move(temp, target);
                return true;
            }
            finally
            {
                // The temp file only remains if a step before Move failed. Its removal is
                // best-effort and ignores errors, so the original exception still propagates.
                if (File.Exists(temp))
                {
                    try
                    {
                        File.Delete(temp);
                    }
                    catch
                    {
                    }
                }
            }
        }

        /// <summary>冲突：两侧各保留一份对方版本的副本。</summary>
        private bool ResolveConflict(DiffItem diff)
        {
            // A side with no metadata, or with a directory, succeeds without a copy because its
            // flag stays true.
            var okA = true;
            var okB = true;
            // Source metadata decides the copy stored under root A, and Target metadata the copy
            // under root B. Each copy holds the other side's file.
            if (diff.Source != null && !diff.Source.IsDirectory)
                okA = SaveConflictCopy(_rootA, diff.Path, diff.Source, LazyStringTable.oi());
            if (diff.Target != null && !diff.Target.IsDirectory)
                okB = SaveConflictCopy(_rootB, diff.Path, diff.Target, LazyStringTable.oJ());
            return okA & okB;
        }

        private bool SaveConflictCopy(string root, string relPath, FileMeta meta, string label)
        {
            // The file copied comes from the opposite root, so root A receives B's version and
            // root B receives A's.
            var otherFile = Path.Combine(root == _rootA ? _rootB : _rootA, relPath);
            var dir = Path.GetDirectoryName(Path.Combine(root, relPath));
            var fileName = Path.GetFileName(relPath);
            // The timestamp uses local time, formatted with oj() in the invariant culture so it
            // does not vary with the user's locale.
            var stamp = DateTime.Now.ToString(LazyStringTable.oj(), CultureInfo.InvariantCulture);
            var ext = Path.GetExtension(fileName);
            // The name is split so the extension stays last. For example, report.txt gives base
            // "report" and ext ".txt", and a name without an extension keeps ext empty.
            var baseName = ext.Length > 0 ? fileName.Substring(0, fileName.Length - ext.Length) : fileName;

            var copyPath = Path.Combine(dir, baseName + LazyStringTable.oK() + label + LazyStringTable.oB() + stamp + LazyStringTable.Ok() + ext);
            var counter = 2;
            // If the name is taken, a counter starting at 2 is inserted and increased until the
            // name is free. With File.Copy called with overwrite false as well, an existing copy
            // is never replaced.
            while (File.Exists(copyPath))
            {
                copyPath = Path.Combine(dir, baseName + LazyStringTable.oK() + label + LazyStringTable.oB() + stamp + LazyStringTable.ok() + counter.ToString() + LazyStringTable.Ok() + ext);
                counter++;
            }

            try
            {
                Directory.CreateDirectory(dir);
                File.Copy(otherFile, copyPath, false);
                File.SetLastWriteTimeUtc(copyPath, File.GetLastWriteTimeUtc(otherFile));
                FileLogger.Info(LazyStringTable.oL() + copyPath);
                return true;
            }
            catch (Exception ex)
            {
                FileLogger.LogException(LazyStringTable.ol() + copyPath, ex);
                return false;
            }
        }

        private static void Tally(RunReport report, SyncResultItem item)
        {
            // Kind is checked before Ok, so each item lands in exactly one count.
            if (item.Kind == DiffKind.Conflict)
            {
                report.ConflictCount++;
                return;
            }
            if (item.Ok)
            {
                report.SuccessCount++;
                return;
            }
            report.FailCount++;
        }

        /// <summary>由两侧扫描结果生成基线：内容一致的，或只在一侧且不是冲突副本的条目。</summary>
        public static Baseline BuildBaseline(string taskId, Dictionary<string, FileMeta> sideA, Dictionary<string, FileMeta> sideB, bool strictCompare)
        {
            var baseline = new Baseline
            {
                TaskId = taskId,
                CreatedUtc = DateTime.UtcNow,
            };

            // Paths from both sides are merged case-insensitively, so Foo.txt and foo.txt become
            // one entry. The lookups below still use each dictionary's own comparer.
            var paths = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            foreach (var path in sideA.Keys)
                paths.Add(path);
            foreach (var path in sideB.Keys)
                paths.Add(path);

            foreach (var path in paths)
            {
                FileMeta metaA, metaB;
                var inA = sideA.TryGetValue(path, out metaA);
                var inB = sideB.TryGetValue(path, out metaB);
                // Paths that exist on both sides with different content, and conflict copies found
                // on only one side, are left out of the baseline.
                if (inA && inB && FileMeta.SameContent(metaA, metaB, strictCompare))
                    baseline.Entries[path] = metaA.Clone();
                else if (inA && !inB && !IsConflictCopy(path))
                    baseline.Entries[path] = metaA.Clone();
                else if (!inA && inB && !IsConflictCopy(path))
                    baseline.Entries[path] = metaB.Clone();
            }

            return baseline;
        }

        /// <summary>
        /// A path counts as a conflict copy when its file name contains the oK() marker, which
        /// SaveConflictCopy places after the base name. A null file name counts as not a copy.
        /// </summary>
        internal static bool IsConflictCopy(string path)
        {
            var name = Path.GetFileName(path);
            return name != null && name.Contains(LazyStringTable.oK());
        }
    }
}
