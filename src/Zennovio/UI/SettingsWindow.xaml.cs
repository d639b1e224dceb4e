/*
 * Edits the global options, the interface language and the about section. Check boxes are filled
 * from App.Config and written back only on Save. A language pick is saved and applied at once and
 * sets App.UiRebuildPending, so Cancel does not undo it. The update check runs on a background
 * task while its button is disabled, and status lines use brushes looked up by key. Web links open
 * through the shell, and failures are only logged.
 */
using System;
using System.Diagnostics;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using App.Scheduling;

namespace Zennovio.UI
{
    public partial class SettingsWindow : Window
    {
        /// <summary>
        /// True while the constructor fills the controls, so Language_Changed ignores any Checked
        /// event raised during setup.
        /// </summary>
        private bool _loading;

        public SettingsWindow()
        {
            InitializeComponent();
            _loading = true;
            SkipHiddenCheck.IsChecked = App.Config.SkipHiddenFiles;
            EmptyDirsCheck.IsChecked = App.Config.SyncEmptyDirectories;
            DeepCheckCheck.IsChecked = App.Config.DeepCheck;
            StartupCheck.IsChecked = App.Config.RunAtStartup;
            BuildLanguageOptions();
            _loading = false;
            AboutVersionText.Text = Localizer.Tr("About_Version", UpdateChecker.CurrentVersion());
        }

        /// <summary>生成语言单选（auto 跟随系统的选项标签带当前系统语言提示），并勾选当前配置。</summary>
        private void BuildLanguageOptions()
        {
            // The stored language is normalized first so it can be compared with the option codes.
            string current = Localizer.NormalizeLanguage(App.Config.Language);
            foreach (string[] opt in Localizer.SupportedLanguages)
            {
                string code = opt[0];
                // Each option is a code and a label; the "auto" option instead shows the auto text
                // plus the detected system language's name.
                string label = code == "auto" ? Localizer.Tr("Set_LangAuto") + " · " + Localizer.LanguageName(Localizer.SystemLanguage()) : opt[1];
                RadioButton rb = new RadioButton
                {
                    Content = label,
                    GroupName = "lang",
                    Tag = code,
                    Margin = new Thickness(0, 0, 18, 7),
                    IsChecked = string.Equals(code, current, StringComparison.OrdinalIgnoreCase)
                };
                // The handler is attached after IsChecked is set in the initializer.
                rb.Checked += Language_Changed;
                LangPanel.Children.Add(rb);
            }
        }

        /// <summary>切换语言：保存并应用新语言，并标记界面待重建。</summary>
        private void Language_Changed(object sender, RoutedEventArgs e)
        {
            if (_loading) return;
            RadioButton rb = sender as RadioButton;
            if (rb == null) return;
            string lang = Localizer.NormalizeLanguage(rb.Tag as string);
            // A null stored language counts as "auto", and picking the language already saved does
            // nothing.
            if (string.Equals(App.Config.Language ?? "auto", lang, StringComparison.OrdinalIgnoreCase)) return;
            App.Config.Language = lang;
            ConfigStore.SaveConfig(App.Config);
            // The new language is applied right away and the rebuild flag is left for the app to
            // act on after this dialog closes.
            Localizer.Apply(lang);
            App.UiRebuildPending = true;
        }

        private void Save_Click(object sender, RoutedEventArgs e)
        {
            // Comparing with true turns an unset (null) check box into false.
            App.Config.SkipHiddenFiles = SkipHiddenCheck.IsChecked == true;
            App.Config.SyncEmptyDirectories = EmptyDirsCheck.IsChecked == true;
            App.Config.DeepCheck = DeepCheckCheck.IsChecked == true;
            App.Config.RunAtStartup = StartupCheck.IsChecked == true;
            ConfigStore.SaveConfig(App.Config);
            // Runs after saving, so the startup registration follows the value just stored.
            StartupEntry.Apply(App.Config.RunAtStartup);
            DialogResult = true;
            Close();
        }

        private void Cancel_Click(object sender, RoutedEventArgs e)
        {
            // Discards the check box changes; a language change made in this dialog has already
            // been saved.
            DialogResult = false;
            Close();
        }

        private void OpenWebsite_Click(object sender, RoutedEventArgs e)
        {
            OpenUrl("https://site.example/zennovio");
        }

        private void Download_Click(object sender, RoutedEventArgs e)
        {
            OpenUrl("https://site.example/downloads/Zennovio.exe");
        }

        private async void CheckUpdate_Click(object sender, RoutedEventArgs e)
        {
            CheckUpdateButton.IsEnabled = false;
            ShowStatus(Localizer.Tr("About_Checking"), "MutedBrush");
            // The check runs on the thread pool so the dialog stays responsive; the button is
            // re-enabled before the result is shown.
            UpdateChecker.UpdateCheckResult result = await Task.Run(() => UpdateChecker.Check());
            CheckUpdateButton.IsEnabled = true;
            // A failed check is reported before the update flag is looked at.
            if (result.Failed)
            {
                ShowStatus(Localizer.Tr("About_CheckFail"), "DangerBrush");
                return;
            }
            if (result.UpdateAvailable)
                ShowStatus(Localizer.Tr("About_HasUpdate", result.LatestVersion), "AccentBrush");
            else
                ShowStatus(Localizer.Tr("About_UpToDate", result.CurrentVersion), "MutedBrush");
        }

        private void ShowStatus(string text, string brushKey)
        {
            UpdateStatusText.Text = text;
            // TryFindResource returns null for an unknown key, and in that case the text keeps its
            // current colour.
            Brush b = TryFindResource(brushKey) as Brush;
            if (b != null) UpdateStatusText.Foreground = b;
            UpdateStatusText.Visibility = Visibility.Visible;
        }

        private static void OpenUrl(string url)
        {
            try
            {
                // UseShellExecute is set so the address opens in the system's default handler
                // rather than being run as a program.
                Process.Start(new ProcessStartInfo(url) { UseShellExecute = true });
            }
            catch (Exception ex)
            {
                // An error opening the link is logged and not shown to the user.
                FileLogger.LogException("打开链接失败: " + url, ex);
            }
        }
    }
}
