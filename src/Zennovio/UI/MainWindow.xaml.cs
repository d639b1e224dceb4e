/*
 * Shows the sync tasks from App.Config, a pause/resume master switch and a licence status bar, and
 * launches the modal dialogs that edit them. Each button opens its dialog with ShowDialog and then
 * calls ReloadUiIfNeeded and/or Refresh, so the list and status bar are rebuilt from the shared
 * configuration afterwards. A manual sync passes several gates in order: master switch, licence,
 * then path check. It then builds a diff plan and shows PreviewWindow and ProgressWindow, which
 * share one CancellationTokenSource, before setting the tray status. Settings changed here are
 * written through ConfigStore.SaveConfig right away. Closing the window hides it to the tray
 * unless AllowClose was called first.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using App.Scheduling;
using Zennovio.Core;
using LicenseManager = App.Scheduling.LicenseManager;

namespace Zennovio.UI
{
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Replaced on every manual sync and handed to the preview and progress windows, so a
        /// cancel in the progress window stops that run.
        /// </summary>
        private CancellationTokenSource _cts;
        /// <summary>
        /// False until AllowClose sets it, so by default OnClosing hides the window instead of
        /// closing it.
        /// </summary>
        private bool _allowClose;

        public MainWindow()
        {
            InitializeComponent();
            // The title reuses the version label, giving "Zennovio v" followed by the current
            // version.
            VersionText.Text = "v" + UpdateChecker.CurrentVersion();
            Title = "Zennovio " + VersionText.Text;
            // Called after InitializeComponent because Refresh writes to named controls that only
            // exist once the XAML is loaded.
            Refresh();
        }

        /// <summary>允许窗口真正关闭，而不是隐藏到托盘。</summary>
        public void AllowClose()
        {
            _allowClose = true;
        }

        /// <summary>刷新总开关 / 列表 / 试用状态栏。</summary>
        public void Refresh()
        {
            RefreshMasterToggle();
            // Clearing ItemsSource first forces the list to rebind, so edits made in dialogs
            // appear even when the task collection is the same object.
            TaskList.ItemsSource = null;
            TaskList.ItemsSource = App.Config.Tasks;
            LicenseManager.LicenseStatus lic = LicenseManager.GetStatus(App.Config);
            // The licence state sets the status text, the button caption and both colours; each
            // case sets all four.
            switch (lic.Status)
            {
                case LicenseManager.LicenseState.Licensed:
                    TrialText.Text = lic.Message + " · " + Localizer.Tr("Main_Offline");
                    ActivateButton.Content = Localizer.Tr("Main_ManageLicense");
                    // A licensed copy switches to the warning brushes only when ShowWarning is
                    // set, otherwise it keeps a neutral background.
                    TrialBar.Background = lic.ShowWarning ? (Brush)FindResource("WarnSoftBrush") : Brushes.WhiteSmoke;
                    TrialText.Foreground = lic.ShowWarning ? (Brush)FindResource("WarnBrush") : new SolidColorBrush(Color.FromRgb(0x1E, 0x40, 0xAF));
                    break;

                case LicenseManager.LicenseState.Trial:
                    TrialText.Text = Localizer.Tr("Main_TrialLeft", lic.DaysLeft);
                    ActivateButton.Content = Localizer.Tr("Main_Activate");
                    TrialBar.Background = (Brush)FindResource("AccentSoftBrush");
                    TrialText.Foreground = new SolidColorBrush(Color.FromRgb(0x1E, 0x40, 0xAF));
                    break;

                case LicenseManager.LicenseState.LicenseLapsed:
                    TrialText.Text = lic.Message;
                    // In the lapsed state the button reads "verify now", and ActivateButton_Click
                    // then checks the licence online instead of opening the activation dialog.
                    ActivateButton.Content = Localizer.Tr("Main_VerifyNow");
                    TrialBar.Background = (Brush)FindResource("DangerSoftBrush");
                    TrialText.Foreground = (Brush)FindResource("DangerBrush");
                    break;

                default:
                    // The default branch covers Invalid, which shows the manager's message, and
                    // every other state, such as an ended trial, which shows fixed text.
                    TrialText.Text = lic.Status == LicenseManager.LicenseState.Invalid ? lic.Message : Localizer.Tr("Main_TrialEnded");
                    ActivateButton.Content = Localizer.Tr("Main_Activate");
                    TrialBar.Background = (Brush)FindResource("DangerSoftBrush");
                    TrialText.Foreground = (Brush)FindResource("DangerBrush");
                    break;
            }

            // The button stays visible in every licence state; only its caption changes.
            ActivateButton.Visibility = Visibility.Visible;
        }

        /// <summary>主面板「暂停 / 继续」按钮：文字与样式反映当前是否处于暂停。</summary>
        private void RefreshMasterToggle()
        {
            bool on = App.Config.MasterEnabled;
            // MasterEnabled true means syncing is running, so the button offers Pause in the
            // primary style; false offers Resume in the danger style.
            MasterToggle.Content = on ? Localizer.Tr("Main_Pause") : Localizer.Tr("Main_Resume");
            MasterToggle.Style = (Style)FindResource(on ? "PrimaryButton" : "DangerButton");
        }

        private void MasterToggle_Click(object sender, RoutedEventArgs e)
        {
            // The flip is saved before the button, tray icon and balloon are updated, so the new
            // state persists even if the UI steps fail.
            App.Config.MasterEnabled = !App.Config.MasterEnabled;
            ConfigStore.SaveConfig(App.Config);
            RefreshMasterToggle();
            App.Tray.SetStatus(App.Config.MasterEnabled ? "idle" : "paused");
            App.Tray.ShowBalloon(Localizer.Tr(App.Config.MasterEnabled ? "Balloon_ResumedTitle" : "Balloon_StoppedTitle"),
                Localizer.Tr(App.Config.MasterEnabled ? "Balloon_ResumedBody" : "Balloon_StoppedBody"));
            FileLogger.Info("总开关: " + (App.Config.MasterEnabled ? "on" : "off"));
        }

        private void LogsButton_Click(object sender, RoutedEventArgs e)
        {
            // After each modal dialog, ReloadUiIfNeeded runs once the dialog has closed, so a
            // rebuild the dialog asked for, such as a language change, takes effect there.
            new LogViewerWindow { Owner = this }.ShowDialog();
            ((App)Application.Current).ReloadUiIfNeeded();
        }

        private void AddButton_Click(object sender, RoutedEventArgs e)
        {
            // Passes null instead of an existing task, unlike EditTask_Click, which passes the
            // row's task.
            new TaskEditorWindow(null) { Owner = this }.ShowDialog();
            ((App)Application.Current).ReloadUiIfNeeded();
            Refresh();
        }

        private void EditTask_Click(object sender, RoutedEventArgs e)
        {
            // The row button's Tag carries its SyncTask; a missing or different Tag makes the
            // handler do nothing.
            SyncTask task = (sender as Button)?.Tag as SyncTask;
            if (task == null) return;
            new TaskEditorWindow(task) { Owner = this }.ShowDialog();
            ((App)Application.Current).ReloadUiIfNeeded();
            Refresh();
        }

        private void DeleteTask_Click(object sender, RoutedEventArgs e)
        {
            SyncTask task = (sender as Button)?.Tag as SyncTask;
            if (task == null) return;
            if (MessageBox.Show(Localizer.Tr("Dlg_DeleteTask", task.Name), Localizer.Tr("Dlg_DeleteTaskTitle"),
                MessageBoxButton.YesNo, MessageBoxImage.Question) != MessageBoxResult.Yes) return;
            // The task is removed from the list and its baseline is deleted by Id before the
            // configuration is saved, so the saved file no longer lists the task.
            App.Config.Tasks.Remove(task);
            ConfigStore.DeleteBaseline(task.Id);
            ConfigStore.SaveConfig(App.Config);
            Refresh();
        }

        private void TaskToggle_Changed(object sender, RoutedEventArgs e)
        {
            // Only writes the whole configuration to disk; this handler changes no task field
            // itself.
            ConfigStore.SaveConfig(App.Config);
        }

        private void SyncTask_Click(object sender, RoutedEventArgs e)
        {
            SyncTask task = (sender as Button)?.Tag as SyncTask;
            if (task == null) return;
            // A paused master switch stops the sync before any licence or path check and before
            // any scan.
            if (!App.Config.MasterEnabled) { MessageBox.Show(Localizer.Tr("Msg_SyncPaused"), "Zennovio", MessageBoxButton.OK, MessageBoxImage.Information); return; }
            if (!LicenseManager.IsLicensed(App.Config))
            {
                LicenseManager.LicenseStatus stopLic = LicenseManager.GetStatus(App.Config);
                // An ended trial gets fixed localized text; any other unlicensed state shows the
                // licence manager's own message.
                MessageBox.Show(stopLic.Status == LicenseManager.LicenseState.TrialEnded ? Localizer.Tr("Msg_TrialEnded") : stopLic.Message, "Zennovio", MessageBoxButton.OK, MessageBoxImage.Information);
                return;
            }

            // A null result means both paths are usable; any other value is the message shown to
            // the user.
            string pathError = SyncService.ValidateSyncPaths(task.PathA, task.PathB);
            if (pathError != null)
            {
                MessageBox.Show(pathError, Localizer.Tr("Msg_PathTitle"), MessageBoxButton.OK, MessageBoxImage.Warning);
                return;
            }

            _cts = new CancellationTokenSource();
            DiffPlan plan;
            try
            {
                // The scan runs synchronously on the UI thread. A cancellation returns silently,
                // while any other exception is shown with its message and no preview opens.
                plan = App.Coordinator.BuildDiffPlan(task, App.Config, _cts.Token);
            }
            catch (OperationCanceledException)
            {
                return;
            }
            catch (Exception ex)
            {
                MessageBox.Show(Localizer.Tr("Msg_ScanFailed", ex.Message), "Zennovio", MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }

            PreviewWindow preview = new PreviewWindow(task, plan, _cts) { Owner = this };
            // Any result other than true, whether Cancel or closing the preview, refreshes the
            // window and ends without syncing.
            if (preview.ShowDialog() != true)
            {
                Refresh();
                return;
            }

            // ShowDialog returns true only when ProgressWindow counts the run as finished.
            bool synced = new ProgressWindow(task, plan, App.Coordinator, _cts) { Owner = this }.ShowDialog() == true;
            Refresh();
            // A canceled or failed run, or conflicts in the preview, leave the tray in the warning state.
            App.Tray.SetStatus(synced && !preview.HasConflict ? "ok" : "warn");
        }

        private async void ActivateButton_Click(object sender, RoutedEventArgs e)
        {
            // A lapsed licence is re-checked online in place; every other state opens the
            // activation dialog.
            if (LicenseManager.GetStatus(App.Config).Status == LicenseManager.LicenseState.LicenseLapsed)
            {
                // The button is disabled while the check runs so a second click cannot start
                // another one.
                ActivateButton.IsEnabled = false;
                ActivateButton.Content = Localizer.Tr("Lic_Verifying");
                bool ok;
                try
                {
                    string message = null;
                    // ValidateOnline runs on the thread pool and its out message is captured by
                    // the lambda, so it is read only after the await completes.
                    ok = await System.Threading.Tasks.Task.Run(() => LicenseManager.ValidateOnline(App.Config, out message));
                    // Refresh resets the button caption and status bar before the result dialog
                    // appears.
                    Refresh();
                    MessageBox.Show(message ?? string.Empty, "Zennovio", MessageBoxButton.OK, ok ? MessageBoxImage.Information : MessageBoxImage.Warning);
                }
                finally
                {
                    // Re-enabled in finally so the button works again even if validation or the
                    // dialog throws.
                    ActivateButton.IsEnabled = true;
                }
                return;
            }
            new ActivateWindow { Owner = this }.ShowDialog();
            Refresh();
        }

        private void SettingsButton_Click(object sender, RoutedEventArgs e)
        {
            new SettingsWindow { Owner = this }.ShowDialog();
            ((App)Application.Current).ReloadUiIfNeeded();
        }

        protected override void OnClosing(CancelEventArgs e)
        {
            // When AllowClose has been called, the normal close path runs and the window really
            // closes.
            if (_allowClose)
            {
                base.OnClosing(e);
                return;
            }
            // Otherwise the close is cancelled, the window is hidden and a tray balloon tells the
            // user the app is still running.
            e.Cancel = true;
            Hide();
            App.Tray.ShowBalloon(Localizer.Tr("Balloon_RunningTitle"), Localizer.Tr("Balloon_RunningBody"));
            base.OnClosing(e);
        }
    }
}
