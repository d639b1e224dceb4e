/*
 * Runs a confirmed sync plan on a BackgroundWorker and shows its progress. The worker thread calls
 * coordinator.ExecuteSync, which reports through the coordinator's Progress callback;
 * ReportProgress moves each report onto the UI thread to update the counter, path and bar. When
 * the run ends, a summary box is shown, DialogResult is set and the window closes. Cancel and
 * closing the window both go through the shared CancellationTokenSource.
 */
using System;
using System.ComponentModel;
using System.Threading;
using System.Windows;
using App.Scheduling;
using Zennovio.Core;

namespace Zennovio.UI
{
    public partial class ProgressWindow : Window
    {
        /// <summary>
        /// Owned by the caller, which also gave it to the preview; cancelling it stops ExecuteSync
        /// through its token.
        /// </summary>
        private readonly CancellationTokenSource _cts;

        public ProgressWindow(SyncTask task, DiffPlan plan, SyncService coordinator, CancellationTokenSource cts)
        {
            InitializeComponent();
            _cts = cts;
            Title = Localizer.Tr("Progress_TitleOf", task.Name);
            BackgroundWorker worker = new BackgroundWorker { WorkerReportsProgress = true };
            worker.DoWork += (s, e) =>
            {
                // Set inside DoWork, so the callback runs on the worker thread; the percentage
                // argument is always 0 and the data travels in UserState.
                coordinator.Progress = (done, total, path) => worker.ReportProgress(0, new ProgressInfo(done, total, path));
                e.Result = coordinator.ExecuteSync(task, App.Config, plan, _cts.Token);
            };
            worker.ProgressChanged += (s, e) =>
            {
                ProgressInfo info = (ProgressInfo)e.UserState;
                CounterText.Text = info.Done + " / " + info.Total;
                CurrentText.Text = info.Path;
                // For example, 25 of 200 gives 12.5; a total of zero shows 0 instead of dividing
                // by zero.
                Bar.Value = info.Total == 0 ? 0 : (info.Done * 100.0 / info.Total);
            };
            worker.RunWorkerCompleted += (s, e) =>
            {
                // The shared service would otherwise report later runs to this finished worker.
                coordinator.Progress = null;
                RunReport report = e.Result as RunReport;
                string detail;
                // The checks go from most to least severe: an exception, then a missing report,
                // then cancellation; only a full report shows the four counts.
                if (e.Error != null)
                {
                    detail = Localizer.Tr("Progress_Error", e.Error.Message);
                }
                else if (report == null)
                {
                    detail = Localizer.Tr("Progress_Incomplete");
                }
                else if (report.Outcome == SyncOutcome.Canceled)
                {
                    detail = Localizer.Tr("Progress_Canceled");
                }
                else
                {
                    detail = Localizer.Tr("Progress_Done", report.SuccessCount, report.SkipCount, report.ConflictCount, report.FailCount);
                    if (report.ConflictCount > 0) detail += "\n\n" + Localizer.Tr("Progress_ConflictNote");
                }
                // The warning icon appears only when the report has failed items; errors without a
                // report still use the information icon.
                MessageBox.Show(detail, Localizer.Tr("Progress_ResultTitle"), MessageBoxButton.OK, report != null && report.FailCount > 0 ? MessageBoxImage.Warning : MessageBoxImage.Information);
                // True only for the outcomes that SyncService counts as a finished sync.
                DialogResult = e.Error == null && report != null && (report.Outcome == SyncOutcome.Completed || report.Outcome == SyncOutcome.NothingToSync);
                Close();
            };
            // Closing the window during a run acts as Cancel: the window stays until the worker
            // reports, since setting DialogResult on a closed window would throw.
            Closing += (s, e) => { if (worker.IsBusy) { e.Cancel = true; Cancel_Click(s, null); } };
            // Started only after every handler is attached, so no progress or completion event is
            // missed.
            worker.RunWorkerAsync();
        }

        /// <summary>
        /// Carries the three progress values from the worker thread to the UI thread through
        /// ReportProgress's UserState.
        /// </summary>
        private sealed class ProgressInfo
        {
            public int Done { get; set; }
            public int Total { get; set; }
            public string Path { get; set; }
            public ProgressInfo(int done, int total, string path) { Done = done; Total = total; Path = path; }
        }

        private void Cancel_Click(object sender, RoutedEventArgs e)
        {
            // Only requests cancellation; the run stops when ExecuteSync observes the token, and
            // the completion handler then closes the window.
            _cts.Cancel();
            CancelButton.IsEnabled = false;
            CurrentText.Text = Localizer.Tr("Progress_Canceling");
        }
    }
}
