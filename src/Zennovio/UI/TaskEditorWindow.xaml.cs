/*
 * Creates a new sync task or edits an existing one, depending on whether the constructor gets
 * null. The form is filled from the task, and the two folders can be chosen through a WinForms
 * folder browser. On Save it validates the name and paths, writes the form back into the task,
 * adds a new task to App.Config.Tasks and saves the config. Save sets DialogResult to true and
 * Cancel sets it to false.
 */
using System;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms;
using App.Scheduling;
using Zennovio.Core;
using Forms = System.Windows.Forms;

namespace Zennovio.UI
{
    public partial class TaskEditorWindow : Window
    {
        /// <summary>
        /// Null when creating a task; otherwise Save changes this same object in place instead of
        /// replacing it.
        /// </summary>
        private readonly SyncTask _editing;

        public TaskEditorWindow(SyncTask editing)
        {
            InitializeComponent();
            _editing = editing;

            if (editing != null)
            {
                TitleText.Text = Localizer.Get("Editor_Edit");
                Title = Localizer.Get("Editor_Edit");
                NameBox.Text = editing.Name;
                PathABox.Text = editing.PathA;
                PathBBox.Text = editing.PathB;
                // InitialSource Off maps to the A radio and On to the B radio; Save uses the same
                // mapping in reverse, so both places must change together.
                SourceA.IsChecked = editing.InitialSource == ToggleState.Off;
                SourceB.IsChecked = editing.InitialSource == ToggleState.On;
                SelectSchedule(editing.Schedule);
            }
        }

        private void SelectSchedule(SyncInterval mode)
        {
            for (int i = 0; i < ScheduleCombo.Items.Count; i++)
            {
                var item = ScheduleCombo.Items[i] as ComboBoxItem;
                if (item?.Tag == null) continue;
                // Matches by the numeric text of the enum, so Hourly (60) selects the item tagged 60.
                // If no tag matches, the combo keeps its default selection.
                if (item.Tag.ToString() == ((int)mode).ToString())
                {
                    ScheduleCombo.SelectedIndex = i;
                    break;
                }
            }
        }

        private void PickAButton_Click(object sender, RoutedEventArgs e)
        {
            var folder = PickFolder(PathABox.Text);
            if (folder != null) PathABox.Text = folder;
            // Runs even when the picker is cancelled, so any earlier validation message disappears
            // after any browse.
            HideError();
        }

        private void PickBButton_Click(object sender, RoutedEventArgs e)
        {
            var folder = PickFolder(PathBBox.Text);
            if (folder != null) PathBBox.Text = folder;
            HideError();
        }

        /// <summary>
        /// Returns the chosen folder, or null unless the dialog ends with OK; the current text is
        /// preselected only if it names an existing directory, so a typed but missing path opens
        /// the dialog at its default location.
        /// </summary>
        private static string PickFolder(string initial)
        {
            using (var dialog = new FolderBrowserDialog())
            {
                dialog.ShowNewFolderButton = true;
                if (!string.IsNullOrEmpty(initial) && Directory.Exists(initial))
                    dialog.SelectedPath = initial;
                return dialog.ShowDialog() == Forms.DialogResult.OK ? dialog.SelectedPath : null;
            }
        }

        private void Save_Click(object sender, RoutedEventArgs e)
        {
            // Trimming first makes a name of only spaces count as empty.
            var name  = NameBox.Text.Trim();
            var pathA = PathABox.Text.Trim();
            var pathB = PathBBox.Text.Trim();

            if (name.Length == 0)
            {
                ShowError(Localizer.Get("Editor_ErrNoName"));
                return;
            }

            // Gets an error message or null; the trimmed raw paths are checked here, and
            // normalization happens only after they pass.
            var err = SyncService.ValidateSyncPaths(pathA, pathB);
            if (err != null)
            {
                ShowError(err);
                return;
            }

            var item = ScheduleCombo.SelectedItem as ComboBoxItem;
            // Reverses SelectSchedule by parsing the Tag text back into the enum, so a tag of 60
            // gives Hourly; no selection or an untagged item gives Never.
            var mode = item?.Tag != null ? (SyncInterval)int.Parse(item.Tag.ToString()) : SyncInterval.Never;

            var task = _editing ?? new SyncTask();
            var normalizedA = ConfigStore.NormalizePath(pathA);
            var normalizedB = ConfigStore.NormalizePath(pathB);
            var initial = SourceB.IsChecked == true ? ToggleState.On : ToggleState.Off;
            // Must be computed before the assignments below, because afterwards the task always
            // equals the new values; for a new task the result is not used.
            bool pairChanged = task.PathA != normalizedA || task.PathB != normalizedB || task.InitialSource != initial;
            task.Name  = name;
            task.PathA = normalizedA;
            task.PathB = normalizedB;
            task.InitialSource = initial;
            task.Schedule = mode;

            // Only a new task is added, because an edited task is already in the list and adding
            // it again would duplicate it.
            if (_editing == null)
                App.Config.Tasks.Add(task);

            // 路径/方向可能变了，旧的同步基线已无意义。
            if (_editing != null && pairChanged)
            {
                // An edited task that now points at different folders or a different initial side
                // has a stored baseline that no longer describes the pair; dropping it and clearing
                // LastSyncUtc makes the next run behave like a first sync. A change of name or
                // schedule alone keeps the baseline.
                ConfigStore.DeleteBaseline(task.Id);
                task.LastSyncUtc = null;
            }

            // Runs after the baseline deletion, so the saved config already has LastSyncUtc
            // cleared.
            ConfigStore.SaveConfig(App.Config);
            DialogResult = true;
            Close();
        }

        private void Cancel_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
            Close();
        }

        /// <summary>
        /// Leaves the window open; every caller returns right after this, before the task is
        /// touched.
        /// </summary>
        private void ShowError(string message)
        {
            ErrorText.Text = message;
            ErrorText.Visibility = Visibility.Visible;
        }

        private void HideError()
        {
            ErrorText.Visibility = Visibility.Collapsed;
        }
    }
}
