/*
 * Plain data types shared by scanning, planning and running a sync, plus the config and report
 * shapes that are saved or shown. FileMeta describes one entry and decides whether two entries
 * hold the same content. A Baseline maps paths to FileMeta, a DiffPlan lists DiffItems, and a
 * RunReport collects per-item results together with an overall SyncOutcome.
 */
using System;
using System.Collections.Generic;
using App.Scheduling;

namespace Zennovio.Core
{
    /// <summary>One file or directory in the snapshot.</summary>
    public class FileMeta
    {
        public string Path { get; set; }
        public long Length { get; set; }
        public DateTime LastWriteUtc { get; set; }
        public bool IsDirectory { get; set; }
        public string Hash { get; set; }

        /// <summary>
        /// Two directories always match, and a file never matches a directory. Hashes are compared
        /// only when asked for and when both are present. Otherwise two files match when their
        /// lengths are equal and their write times are less than 2 seconds apart: 1.5 seconds apart
        /// matches, 2.0 does not.
        /// </summary>
        public static bool SameContent(FileMeta a, FileMeta b, bool useHash)
        {
            if (a == null || b == null) return false;
            if (a.IsDirectory || b.IsDirectory) return a.IsDirectory == b.IsDirectory;
            if (useHash && a.Hash != null && b.Hash != null)
                return string.Equals(a.Hash, b.Hash, StringComparison.OrdinalIgnoreCase);
            if (a.Length != b.Length) return false;
            return Math.Abs((a.LastWriteUtc - b.LastWriteUtc).TotalSeconds) < 2.0;
        }

        /// <summary>
        /// Copies every property. All of them are strings or value types, so the copy shares
        /// nothing mutable with the original.
        /// </summary>
        public FileMeta Clone()
        {
            return new FileMeta
            {
                Path = Path,
                Length = Length,
                LastWriteUtc = LastWriteUtc,
                IsDirectory = IsDirectory,
                Hash = Hash
            };
        }
    }

    public class SyncTask
    {
        public string Id { get; set; }
        public string Name { get; set; }
        public string PathA { get; set; }
        public string PathB { get; set; }
        public ToggleState InitialSource { get; set; }
        public SyncInterval Schedule { get; set; }
        public bool Enabled { get; set; }
        public DateTime? LastSyncUtc { get; set; }
        public DateTime CreatedUtc { get; set; }

        /// <summary>
        /// A new task gets a fresh GUID as its Id and starts enabled, with no schedule and
        /// InitialSource off. The Id links the task to its stored baseline and to its entry in the
        /// config.
        /// </summary>
        public SyncTask()
        {
            Id = Guid.NewGuid().ToString("D");
            CreatedUtc = DateTime.UtcNow;
            Enabled = true;
            Schedule = SyncInterval.Never;
            InitialSource = ToggleState.Off;
        }
    }

    public class AppConfig
    {
        public List<SyncTask> Tasks { get; set; }
        public DateTime? TrialStartUtc { get; set; }

        // online license fields
        public string LicenseKey { get; set; }
        /// <summary>
        /// Expiry and check times are kept as strings and read through LicenseManager.ParseUtc,
        /// where a blank value means absent.
        /// </summary>
        public string LicenseExpireUtc { get; set; }
        public string LicensePlanKey { get; set; }
        public string LicenseLastCheckUtc { get; set; }
        /// <summary>
        /// A non-blank value marks the license invalid whatever the expiry says.
        /// </summary>
        public string LicenseInvalidUtc { get; set; }
        public string LicenseEmail { get; set; }         // email used during activation
        public string LicenseServerUrl { get; set; }

        public bool SkipHiddenFiles { get; set; }
        public bool SyncEmptyDirectories { get; set; }
        public bool DeepCheck { get; set; }
        public bool RunAtStartup { get; set; }
        public bool MasterEnabled { get; set; }

        public string Language { get; set; }

        /// <summary>
        /// A new config skips hidden files, syncs empty directories, has hash comparison off and
        /// has the master switch on.
        /// </summary>
        public AppConfig()
        {
            Tasks = new List<SyncTask>();
            SkipHiddenFiles = true;
            SyncEmptyDirectories = true;
            DeepCheck = false;
            RunAtStartup = false;
            MasterEnabled = true;
        }
    }

    /// <summary>Last confirmed file list for one task.</summary>
    public class Baseline
    {
        public string TaskId { get; set; }
        public DateTime CreatedUtc { get; set; }
        public Dictionary<string, FileMeta> Entries { get; set; }

        public Baseline()
        {
            // Paths are compared case-insensitively, so two entries that differ only in case use
            // the same key.
            Entries = new Dictionary<string, FileMeta>(StringComparer.OrdinalIgnoreCase);
            CreatedUtc = DateTime.UtcNow;
        }
    }

    /// <summary>One planned action for a path.</summary>
    public class DiffItem
    {
        public DiffKind Kind { get; set; }
        public string Path { get; set; }
        public FileMeta Source { get; set; }
        public FileMeta Target { get; set; }
        public string Note { get; set; }
        public bool Selected { get; set; }

        /// <summary>
        /// New items start selected. The skip items built in SyncService set this back to false.
        /// </summary>
        public DiffItem()
        {
            Selected = true;
        }
    }

    /// <summary>All planned actions for one task.</summary>
    public class DiffPlan
    {
        public string TaskId { get; set; }
        public List<DiffItem> Items { get; set; }
        public DateTime ScanUtc { get; set; }

        public DiffPlan()
        {
            Items = new List<DiffItem>();
            ScanUtc = DateTime.UtcNow;
        }

        /// <summary>
        /// Counts the items of one kind by scanning the list, for example all CopyAToB items.
        /// </summary>
        public int Count(DiffKind kind)
        {
            int count = 0;
            for (int i = 0; i < Items.Count; i++)
            {
                if (Items[i].Kind == kind) count++;
            }
            return count;
        }
    }

    public class SyncResultItem
    {
        public string Path { get; set; }
        public DiffKind Kind { get; set; }
        public bool Ok { get; set; }
        public string Message { get; set; }
    }

    public enum SyncOutcome
    {
        Completed = 0,
        Canceled = 1,
        CompletedWithErrors = 2,
        NothingToSync = 3,
    }

    public class RunReport
    {
        public string TaskId { get; set; }
        public SyncOutcome Outcome { get; set; }
        public DateTime StartUtc { get; set; }
        public DateTime EndUtc { get; set; }
        public List<SyncResultItem> Items { get; set; }
        public int SuccessCount { get; set; }
        public int SkipCount { get; set; }
        public int ConflictCount { get; set; }
        public int FailCount { get; set; }

        /// <summary>
        /// StartUtc is set at construction, so a report built only to say NothingToSync has start
        /// and end times almost equal.
        /// </summary>
        public RunReport()
        {
            Items = new List<SyncResultItem>();
            StartUtc = DateTime.UtcNow;
        }
    }
}
