/*
 * Runs a WPF tray application that syncs a configured list of tasks. OnStartup loads the config
 * and applies any language given by a --lang argument, saving it when it differs. It then sets the
 * UI culture and starts or reads the trial, and only after that creates the sync service, tray
 * icon and repeating timer and shows the main window. Tray menu events and timer ticks both work
 * on the shared static Config and Coordinator. UiRebuildPending is a flag that callers check once
 * a dialog closes, to rebuild the tray menu and main window.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Threading;
using App.Scheduling;
using Zennovio.Core;
using Zennovio.UI;

namespace Zennovio
{
    public partial class App : System.Windows.Application
    {
        private MainWindow _mainWindow;

        public static AppConfig Config { get; private set; }
        public static SyncService Coordinator { get; private set; }
        public static RepeatingTimer Scheduler { get; private set; }
        public static TrayIcon Tray { get; private set; }

        public static bool UiRebuildPending { get; set; }

        protected override void OnStartup(StartupEventArgs e)
        {
            base.OnStartup(e);

            Config = ConfigStore.LoadConfig();
            // A language from the command line overrides the stored one and is saved, so it also
            // applies on later starts without the argument.
            var langFromArgs = ReadLangArgument(e.Args);
            if (!string.IsNullOrWhiteSpace(langFromArgs))
            {
                var normalized = Localizer.NormalizeLanguage(langFromArgs);
                if (!string.Equals(Config.Language, normalized, StringComparison.OrdinalIgnoreCase))
                {
                    Config.Language = normalized;
                    ConfigStore.SaveConfig(Config);
                }
            }
            // Language and culture are set before the tray and main window are created below.
            Localizer.Apply(Config.Language);
            ApplyUiCulture();
            LicenseManager.GetOrStartTrial(Config);

            Coordinator = new SyncService();

            // The license refresh runs on a thread-pool thread, with 24 passed to
            // RefreshLicenseIfDue. The window refresh is posted through the Dispatcher because WPF
            // objects may only be touched on the UI thread, and _mainWindow may be null by then if
            // the window was closed.
            var licenseRefresh = new WaitCallback(_ =>
            {
                LicenseManager.RefreshLicenseIfDue(Config, 24);
                Dispatcher.BeginInvoke(new Action(() => _mainWindow?.Refresh()));
            });
            ThreadPool.QueueUserWorkItem(licenseRefresh);

            Tray = new TrayIcon();
            Tray.Open += () => ShowMain();
            Tray.Sync += () => SyncAllFromTray();
            Tray.Settings += () => ShowSettings();
            Tray.Log += () => ShowLogs();
            Tray.Exit += () => ShutdownApp();

            // The master-off status is set only when syncing is switched off; otherwise the tray
            // keeps whatever status it starts with.
            if (!Config.MasterEnabled) Tray.SetStatus("State_MasterOff");

            Scheduler = new RepeatingTimer();
            Scheduler.Tick += OnSchedulerTick;
            Scheduler.Start();

            ShowMain();

            FileLogger.Info("Zennovio started");
        }

        /// <summary>
        /// Accepts both "--lang=xx" and "--lang xx", case-insensitively, and the first match wins.
        /// For example, ["--lang", " de "] returns "de". A trailing "--lang" with no next argument
        /// is skipped, and null elements count as empty.
        /// </summary>
        private static string ReadLangArgument(string[] args)
        {
            if (args == null) return null;
            for (int i = 0; i < args.Length; i++)
            {
                var a = args[i] ?? string.Empty;
                if (a.StartsWith("--lang=", StringComparison.OrdinalIgnoreCase))
                    return a.Substring("--lang=".Length).Trim();
                if (string.Equals(a, "--lang", StringComparison.OrdinalIgnoreCase) && i + 1 < args.Length)
                    return (args[i + 1] ?? string.Empty).Trim();
            }
            return null;
        }

        /// <summary>
        /// The CultureInfo constructor throws for an unknown name; that error is swallowed, so the
        /// current UI culture stays in place.
        /// </summary>
        private static void ApplyUiCulture()
        {
            try
            {
                var culture = new CultureInfo(Localizer.ResolvedCultureName());
                Thread.CurrentThread.CurrentUICulture = culture;
                CultureInfo.DefaultThreadCurrentUICulture = culture;
            }
            catch { }
        }

        /// <summary>
        /// Creates a new window only when none exists or the previous one is no longer loaded;
        /// otherwise it reuses the window, restores it from minimized and brings it to the front.
        /// </summary>
        public void ShowMain()
        {
            if (_mainWindow == null || !_mainWindow.IsLoaded)
            {
                var created = new MainWindow();
                _mainWindow = created;
                // Cleared only while it still points at this window, as in ReloadUi.
                _mainWindow.Closed += (s, e) => { if (ReferenceEquals(_mainWindow, created)) _mainWindow = null; };
            }

            _mainWindow.Show();
            if (_mainWindow.WindowState == WindowState.Minimized)
                _mainWindow.WindowState = WindowState.Normal;
            _mainWindow.Activate();
        }

        /// <summary>
        /// The pending flag is cleared first. The new window is shown before the old one is closed,
        /// and _mainWindow is switched to it beforehand, so the old window's Closed handler sees a
        /// different reference and leaves the field alone.
        /// </summary>
        public void ReloadUi()
        {
            UiRebuildPending = false;
            Tray?.BuildMenu();
            if (!Config.MasterEnabled)
                Tray?.SetStatus("State_MasterOff");

            if (_mainWindow == null || !_mainWindow.IsLoaded)
            {
                ShowMain();
                return;
            }

            var old = _mainWindow;
            old.AllowClose();
            var fresh = new MainWindow();
            // Position and size are copied only from a window in the Normal state; otherwise the
            // fresh window keeps its default placement.
            if (old.WindowState == WindowState.Normal)
            {
                fresh.WindowStartupLocation = WindowStartupLocation.Manual;
                fresh.Left = old.Left;
                fresh.Top = old.Top;
                fresh.Width = old.Width;
                fresh.Height = old.Height;
            }
            fresh.Closed += (s, e) =>
            {
                if (ReferenceEquals(_mainWindow, fresh)) _mainWindow = null;
            };
            _mainWindow = fresh;
            fresh.Show();
            old.Close();
        }

        public void ReloadUiIfNeeded()
        {
            if (UiRebuildPending) ReloadUi();
        }

        /// <summary>
        /// Dispatcher.Invoke runs the tray callback on the UI thread. ShowDialog blocks until the
        /// dialog closes, and any rebuild that the dialog flagged is applied afterwards.
        /// </summary>
        private void ShowSettings()
        {
            Dispatcher.Invoke(() =>
            {
                new SettingsWindow().ShowDialog();
                ReloadUiIfNeeded();
                _mainWindow?.Refresh();
            });
        }

        private void ShowLogs()
        {
            Dispatcher.Invoke(() =>
            {
                new LogViewerWindow().ShowDialog();
                ReloadUiIfNeeded();
            });
        }

        /// <summary>
        /// The master switch and the license are checked first. An unlicensed state shows a balloon
        /// and opens the main window instead of syncing. Enabled tasks then run one after another
        /// on the calling thread, and a failure is logged without stopping the remaining tasks.
        /// </summary>
        private void SyncAllFromTray()
        {
            if (!Config.MasterEnabled)
            {
                Tray.ShowBalloon(Localizer.Get("State_MasterOff"), Localizer.Get("State_MasterOffHint"));
                return;
            }
            if (!LicenseManager.IsLicensed(Config))
            {
                var status = LicenseManager.GetStatus(Config);
                // An ended trial gets the trial title and hint; any other unlicensed state gets
                // the license-expired title with the status's own message.
                var trialEnded = status.Status == LicenseManager.LicenseState.TrialEnded;
                Tray.ShowBalloon(trialEnded ? Localizer.Get("State_TrialExpired") : Localizer.Get("State_LicenseExpired"),
                    trialEnded ? Localizer.Get("State_TrialExpiredHint") : status.Message);
                ShowMain();
                return;
            }
            foreach (var t in Config.Tasks)
            {
                if (!t.Enabled) continue;
                try { if (Coordinator.RunSync(t, Config, CancellationToken.None).Outcome == SyncOutcome.Completed) Tray.SetStatus("State_AllSynced"); }
                catch (Exception ex) { FileLogger.LogException("Msg_SyncFailLog" + t.Name, ex); Tray.SetStatus("State_LastFailed"); }
            }
        }

        /// <summary>
        /// Skips tasks that are disabled, set to Never, or never synced (no LastSyncUtc). The
        /// Schedule enum's numeric value is compared as minutes: with a value of 60, a task last
        /// synced 45 minutes ago is skipped, while one synced 61 minutes ago runs.
        /// </summary>
        private void OnSchedulerTick()
        {
            if (!Config.MasterEnabled) return;
            if (!LicenseManager.IsLicensed(Config)) return;
            var now = DateTime.UtcNow;
            foreach (var t in Config.Tasks)
            {
                if (!t.Enabled || t.Schedule == SyncInterval.Never) continue;
                if (!t.LastSyncUtc.HasValue || (now - t.LastSyncUtc.Value).TotalMinutes < (int)t.Schedule) continue;
                try { Coordinator.RunSync(t, Config, CancellationToken.None); }
                catch (Exception ex) { FileLogger.LogException("Msg_ScheduleSyncFailLog" + t.Name, ex); }
            }
        }

        /// <summary>
        /// After disposing and saving, Shutdown raises OnExit, which repeats the same steps behind
        /// null checks.
        /// </summary>
        public void ShutdownApp()
        {
            Scheduler?.Dispose();
            Tray?.Dispose();
            ConfigStore.SaveConfig(Config);
            Shutdown();
        }

        /// <summary>
        /// A failing save is swallowed here, so the exit message is still logged and base.OnExit
        /// still runs.
        /// </summary>
        protected override void OnExit(ExitEventArgs e)
        {
            if (Scheduler != null) Scheduler.Dispose();
            if (Tray != null) Tray.Dispose();
            if (Config != null) { try { ConfigStore.SaveConfig(Config); } catch { } }
            FileLogger.Info("Zennovio exited");
            base.OnExit(e);
        }
    }
}
