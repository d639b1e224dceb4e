/*
 * Lets the user browse the sync log. The filter lists are built once. Each query reads the current
 * selections, where index 0 means no filter, and asks SyncLog for at most QueryLimit rows.
 */
using System;
using System.Windows;
using System.Windows.Input;
using App.Scheduling;

namespace Zennovio.UI
{
    public partial class LogViewerWindow : Window
    {
        /// <summary>
        /// The count text switches to the limit message when a result reaches this cap, since more
        /// entries may match.
        /// </summary>
        private const int QueryLimit = 200;

        public LogViewerWindow()
        {
            InitializeComponent();
            InitFilters();
            Query();
        }

        private void InitFilters()
        {
            TaskFilter.Items.Clear();
            TaskFilter.Items.Add(Localizer.Get("Log_AllTasks"));
            foreach (var name in SyncLog.GetTaskNames()) TaskFilter.Items.Add(name);
            TaskFilter.SelectedIndex = 0;

            LevelFilter.Items.Clear();
            LevelFilter.Items.Add(Localizer.Get("Log_AllLevels"));
            LevelFilter.Items.Add("INFO");
            LevelFilter.Items.Add("WARN");
            LevelFilter.Items.Add("ERROR");
            LevelFilter.SelectedIndex = 0;

            RangeFilter.Items.Clear();
            RangeFilter.Items.Add(Localizer.Get("Log_AllTime"));
            RangeFilter.Items.Add(Localizer.Get("Log_Last24h"));
            RangeFilter.Items.Add(Localizer.Get("Log_Last7d"));
            RangeFilter.Items.Add(Localizer.Get("Log_Last30d"));
            // Opens on the last 24 hours rather than all time.
            RangeFilter.SelectedIndex = 1;
        }

        private void Query()
        {
            DateTime? from = null;
            // The cases follow the order of the items added in InitFilters; index 0 ("all time")
            // leaves from null.
            switch (RangeFilter.SelectedIndex)
            {
                case 1: from = DateTime.UtcNow.AddHours(-24); break;
                case 2: from = DateTime.UtcNow.AddDays(-7); break;
                case 3: from = DateTime.UtcNow.AddDays(-30); break;
            }

            // Index 0 is the localized "all" entry, so it is sent as null instead of as text to
            // match.
            string taskName = TaskFilter.SelectedIndex > 0 ? TaskFilter.SelectedItem as string : null;
            string level = LevelFilter.SelectedIndex > 0 ? LevelFilter.SelectedItem as string : null;
            string keyword = string.IsNullOrWhiteSpace(KeywordBox.Text) ? null : KeywordBox.Text.Trim();

            var items = SyncLog.Query(from, null, taskName, level, keyword, QueryLimit);
            LogGrid.ItemsSource = items;
            CountText.Text = items.Count >= QueryLimit ? Localizer.Tr("Log_CountLimit", items.Count) : Localizer.Tr("Log_Count", items.Count);
        }

        private void QueryButton_Click(object sender, RoutedEventArgs e) { Query(); }

        private void KeywordBox_KeyDown(object sender, KeyEventArgs e) { if (e.Key == Key.Return) Query(); }

        /// <summary>
        /// After clearing, the grid is queried again so that it shows the emptied log.
        /// </summary>
        private void ClearButton_Click(object sender, RoutedEventArgs e)
        {
            if (MessageBox.Show(Localizer.Get("Log_ClearConfirm"), Localizer.Get("Log_Clear"), MessageBoxButton.YesNo, MessageBoxImage.Question) != MessageBoxResult.Yes)
                return;
            SyncLog.ClearLog();
            Query();
        }

        private void CloseButton_Click(object sender, RoutedEventArgs e) { Close(); }
    }
}
