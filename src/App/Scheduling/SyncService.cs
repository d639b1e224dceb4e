/*
 * Compares two folders and copies files between them, keeping the last synced state of each task
 * as a baseline. BuildDiffPlan loads the baseline, scans both sides, lets DiffPlanner choose an
 * action for each path, then appends items for entries the scanners skipped. ExecuteSync runs a
 * plan through SyncRunner, logs the run, rescans both sides and saves a fresh baseline. RunSync
 * chains the two for unattended runs, keeping only the copy actions. ValidateSyncPaths checks a
 * folder pair before it is used.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using Zennovio.Core;

namespace App.Scheduling
{
    /// <summary>Builds the sync plan for two folders and runs it.</summary>
    public sealed class SyncService
    {
        public DiffPlan BuildDiffPlan(SyncTask task, AppConfig cfg, CancellationToken token)
        {
            Baseline baseline = ConfigStore.LoadBaseline(task.Id);

            ScanResult scan = Scan(task, cfg, token);

            // The planner receives whether a baseline exists, the task's initial source setting
            // and the deep-check option.
            DiffPlanner planner = new DiffPlanner(baseline == null, task.InitialSource, cfg.DeepCheck);
            DiffPlan plan = planner.Plan(task.Id, scan.SourceFiles, scan.TargetFiles, baseline);

            // skipped files are displayed as a separate informational item
            plan.Items.AddRange(BuildSkipItems(scan));
            return plan;
        }

        /// <summary>Executes the plan and saves the new baseline.</summary>
        public RunReport ExecuteSync(SyncTask task, AppConfig cfg, DiffPlan plan, CancellationToken token)
        {
            SyncRunner runner = new SyncRunner(task.PathA, task.PathB, token);
            // Progress is attached only when the run starts, so assigning it afterwards does not
            // affect a run already in progress.
            if (Progress != null) runner.Progress += Progress;

            RunReport report = runner.Run(plan);

            // every run is written to the sync log, including scheduled ones.
            SyncLog.LogRun(task, report);

            // A canceled run keeps the old baseline, so the next plan still compares against the
            // last finished state. Otherwise both sides are rescanned, so the new baseline records
            // what is actually on disk after the run.
            if (report.Outcome != SyncOutcome.Canceled)
            {
                ScanResult scan = Scan(task, cfg, token);
                ConfigStore.SaveBaseline(SyncRunner.BuildBaseline(
                    task.Id, scan.SourceFiles, scan.TargetFiles, cfg.DeepCheck));

                // CompletedWithErrors still saves the new baseline but leaves LastSyncUtc
                // unchanged.
                if (report.Outcome == SyncOutcome.Completed || report.Outcome == SyncOutcome.NothingToSync)
                {
                    task.LastSyncUtc = DateTime.UtcNow;
                    // The time is copied to every entry in cfg.Tasks with the same Id before the
                    // config is saved, so the saved config gets it even if the passed task is not
                    // the same object as the one in the list.
                    cfg.Tasks.ForEach(delegate(SyncTask t) { if (t.Id == task.Id) t.LastSyncUtc = task.LastSyncUtc; });
                    ConfigStore.SaveConfig(cfg);
                }
            }

            return report;
        }

        public RunReport RunSync(SyncTask task, AppConfig cfg, CancellationToken token)
        {
            DiffPlan plan = BuildDiffPlan(task, cfg, token);
            // Only CopyAToB and CopyBToA items are kept; every other kind, including skip items,
            // is dropped.
            DiffPlan syncPlan = new DiffPlan { TaskId = plan.TaskId };
            foreach (DiffItem item in plan.Items)
            {
                if (item.Kind == DiffKind.CopyAToB || item.Kind == DiffKind.CopyBToA)
                    syncPlan.Items.Add(item);
            }

            // When there is nothing to copy, this returns without running, logging, or saving a
            // baseline or LastSyncUtc.
            if (syncPlan.Items.Count == 0)
            {
                return new RunReport
                {
                    TaskId = task.Id,
                    Outcome = SyncOutcome.NothingToSync,
                    EndUtc = DateTime.UtcNow
                };
            }

            return ExecuteSync(task, cfg, syncPlan, token);
        }

        private static ScanResult Scan(SyncTask task, AppConfig cfg, CancellationToken token)
        {
            // Each side gets its own scanner so that each side's warnings stay separate.
            FileScanner scannerA = new FileScanner(cfg.SkipHiddenFiles, cfg.SyncEmptyDirectories, cfg.DeepCheck);
            FileScanner scannerB = new FileScanner(cfg.SkipHiddenFiles, cfg.SyncEmptyDirectories, cfg.DeepCheck);

            ScanResult result = new ScanResult();
            result.SourceFiles = scannerA.Scan(task.PathA, token);
            result.TargetFiles = scannerB.Scan(task.PathB, token);
            result.SourceSkipped = scannerA.Warnings;
            result.TargetSkipped = scannerB.Warnings;

            return result;
        }

        private static List<DiffItem> BuildSkipItems(ScanResult scan)
        {
            List<DiffItem> items = new List<DiffItem>();

            foreach (KeyValuePair<string, string> kv in scan.SourceSkipped)
            {
                items.Add(new DiffItem
                {
                    Kind = DiffKind.Skipped,
                    Path = kv.Key,
                    Note = Localizer.Tr(T.SkipNoteSource) + kv.Value,
                    Selected = false
                });
            }

            foreach (KeyValuePair<string, string> kv in scan.TargetSkipped)
            {
                items.Add(new DiffItem
                {
                    Kind = DiffKind.Skipped,
                    Path = kv.Key,
                    Note = Localizer.Tr(T.SkipNoteTarget) + kv.Value,
                    Selected = false
                });
            }

            return items;
        }

        // ---- path safety -------------------------------------------------

        public static string ValidateSyncPaths(string a, string b)
        {
            if (string.IsNullOrWhiteSpace(a) || string.IsNullOrWhiteSpace(b))
                return Localizer.Tr(T.PathBothRequired);

            string pa = ConfigStore.NormalizePath(a);
            string pb = ConfigStore.NormalizePath(b);

            if (!Directory.Exists(pa)) return Localizer.Tr(T.PathSourceMissing, pa);
            if (!Directory.Exists(pb)) return Localizer.Tr(T.PathTargetMissing, pb);

            if (string.Equals(pa, pb, StringComparison.OrdinalIgnoreCase))
                return Localizer.Tr(T.PathSameFolder);

            try
            {
                // A trailing backslash is forced so that a folder is not taken as nested inside a
                // sibling with a longer name: "C:\Data\" is not a prefix of "C:\Data2\".
                string fa = Path.GetFullPath(pa).TrimEnd('\\') + "\\";
                string fb = Path.GetFullPath(pb).TrimEnd('\\') + "\\";

                if (fa.StartsWith(fb, StringComparison.OrdinalIgnoreCase))
                    return Localizer.Tr(T.PathNestedAInsideB);
                if (fb.StartsWith(fa, StringComparison.OrdinalIgnoreCase))
                    return Localizer.Tr(T.PathNestedBInsideA);
            }
            catch (Exception ex)
            {
                // Exceptions from GetFullPath, such as those for malformed paths, come back as a
                // message rather than being thrown.
                return Localizer.Tr(T.PathNotManagedShort, ex.Message);
            }

            // Null means the pair is acceptable. Every other return value is a localized error
            // text.
            return null; // paths look safe
        }

        private sealed class ScanResult
        {
            public Dictionary<string, FileMeta> SourceFiles;
            public Dictionary<string, FileMeta> TargetFiles;
            public Dictionary<string, string> SourceSkipped;
            public Dictionary<string, string> TargetSkipped;
        }

        public Action<int, int, string> Progress { get; set; }
    }
}
