/*
 * Builds a DiffPlan for one task by comparing two scanned file maps, A and B, with the stored
 * baseline. Every relative path seen in A, B or the baseline is visited once, without regard to
 * case. Conflict copies are skipped, and each remaining path goes to PlanBoth, PlanOnlyInA or
 * PlanOnlyInB depending on where it exists now. The baseline decides which side changed. When a
 * path has no baseline entry, forceDirection and direction can pick a side for differing files.
 * AddItem clears Selected on conflicts and ignored deletions.
 */
using System;
using System.Collections.Generic;
using App.Resources;
using Zennovio.Core;
namespace App.Scheduling
{
    public sealed class DiffPlanner
    {
        /// <summary>
        /// When true and a path has no baseline entry, direction settles two differing files that
        /// would otherwise be a conflict. ToggleState.Off means A to B, and any other state means B
        /// to A.
        /// </summary>
        readonly bool forceDirection;
        readonly ToggleState direction;
        /// <summary>
        /// Passed to every FileMeta.SameContent call in this planner.
        /// </summary>
        readonly bool compareHashes;

        public DiffPlanner(bool forceDirection, ToggleState direction, bool compareHashes)
        {
            this.forceDirection = forceDirection; this.direction = direction; this.compareHashes = compareHashes;
        }

        public DiffPlan Plan(string taskId, Dictionary<string, FileMeta> sideA, Dictionary<string, FileMeta> sideB, Baseline baseline)
        {
            DiffPlan plan = new DiffPlan { TaskId = taskId };
            // With no baseline, every path counts as having no history. Otherwise the baseline's
            // own Entries dictionary is read directly.
            Dictionary<string, FileMeta> known = baseline == null
                ? new Dictionary<string, FileMeta>(StringComparer.OrdinalIgnoreCase) : baseline.Entries;

            // ---- 1. union -------------------------------------------------------------
            HashSet<string> paths = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            // The union ignores case, so "Doc.txt" in A and "doc.txt" in B are planned as one
            // path.
            foreach (string path in sideA.Keys) paths.Add(path);
            foreach (string path in sideB.Keys) paths.Add(path);
            foreach (string path in known.Keys) paths.Add(path);

            // ---- 2. walk --------------------------------------------------------------
            foreach (string path in paths)
            {
                // Paths that SyncRunner.IsConflictCopy accepts are left out of the plan on every
                // side.
                if (SyncRunner.IsConflictCopy(path)) continue;
                FileMeta metaA, metaB, metaBase;
                bool inA = sideA.TryGetValue(path, out metaA);
                bool inB = sideB.TryGetValue(path, out metaB);
                bool inBase = known.TryGetValue(path, out metaBase);

                // A path found only in the baseline was removed from both sides and gets no item.
                // The baseline entry passed on is null when the baseline does not know the path.
                if (inA && inB) PlanBoth(plan, path, metaA, metaB, inBase ? metaBase : null);
                else if (inA && !inB) PlanOnlyInA(plan, path, metaA, inBase ? metaBase : null);
                else if (!inA && inB) PlanOnlyInB(plan, path, metaB, inBase ? metaBase : null);
            }
            return plan;
        }

        void PlanBoth(DiffPlan plan, string path, FileMeta metaA, FileMeta metaB, FileMeta metaBase)
        {
            // Folders are compared by kind only: two folders are Equal whatever their times, and a
            // folder facing a file is a conflict.
            if (metaA.IsDirectory || metaB.IsDirectory)
            {
                if (metaA.IsDirectory == metaB.IsDirectory) AddItem(plan, DiffKind.Equal, path, metaA, metaB, null);
                else AddItem(plan, DiffKind.Conflict, path, metaA, metaB, Localizer.Get(LazyStringTable.GetString597()));
                return;
            }

            bool same = FileMeta.SameContent(metaA, metaB, compareHashes);
            // Files that SameContent finds equal need no action, whatever the baseline says.
            if (same) { AddItem(plan, DiffKind.Equal, path, metaA, metaB, null); return; }

            // With no baseline, both sides count as changed. Example: if the baseline entry
            // matches B but not A, changedA is true and changedB false, so the item becomes
            // CopyAToB.
            bool changedA = metaBase == null || !FileMeta.SameContent(metaA, metaBase, compareHashes);
            bool changedB = metaBase == null || !FileMeta.SameContent(metaB, metaBase, compareHashes);

            // forceDirection applies only when there is no baseline entry. With a baseline, the
            // change rules below decide even if forceDirection is set.
            if (forceDirection && metaBase == null)
            {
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
            // A path new in A with no history is always copied to B, even when direction points
            // from B to A. forceDirection changes only the note.
            if (metaBase == null) { AddItem(plan, DiffKind.CopyAToB, path, meta, null, forceDirection ? Localizer.Get(LazyStringTable.GetString646()) : Localizer.Get(LazyStringTable.GetString653())); return; }
            // The path was known before but is now missing from B. A folder, or a file changed in
            // A since the baseline, becomes a conflict. An unchanged file becomes an unselected
            // DeleteIgnored item.
            if (meta.IsDirectory || !FileMeta.SameContent(meta, metaBase, compareHashes))
                AddItem(plan, DiffKind.Conflict, path, meta, null, Localizer.Get(LazyStringTable.GetString667()));
            else
                AddItem(plan, DiffKind.DeleteIgnored, path, meta, null, Localizer.Get(LazyStringTable.GetString674()));
        }

        void PlanOnlyInB(DiffPlan plan, string path, FileMeta meta, FileMeta metaBase)
        {
            // Mirror of PlanOnlyInA for paths that now exist only in B.
            if (metaBase == null) { AddItem(plan, DiffKind.CopyBToA, path, meta, null, forceDirection ? Localizer.Get(LazyStringTable.GetString646()) : Localizer.Get(LazyStringTable.GetString660())); return; }
            if (meta.IsDirectory || !FileMeta.SameContent(meta, metaBase, compareHashes))
                AddItem(plan, DiffKind.Conflict, path, null, meta, Localizer.Get(LazyStringTable.GetString681()));
            else
                AddItem(plan, DiffKind.DeleteIgnored, path, null, meta, Localizer.Get(LazyStringTable.GetString688()));
        }

        static void AddItem(DiffPlan plan, DiffKind kind, string path, FileMeta source, FileMeta target, string note)
        {
            DiffItem item = new DiffItem { Kind = kind, Path = path, Source = source, Target = target, Note = note };
            // Conflicts and ignored deletions start unselected. Other kinds keep DiffItem's
            // default Selected value.
            if (kind == DiffKind.Conflict || kind == DiffKind.DeleteIgnored) item.Selected = false;
            plan.Items.Add(item);
        }
    }
}
