/*
 * Summarises a diff plan before a sync: it shows counts per kind of change and the item list, and
 * reports through DialogResult whether the user confirmed. The caller reads HasConflict after the
 * dialog closes.
 */
using System.Windows;
using App.Scheduling;
using Zennovio.Core;

namespace Zennovio.UI
{
    public partial class PreviewWindow : Window
    {
        private readonly DiffPlan _plan;
        public bool HasConflict { get; private set; }

        public PreviewWindow(SyncTask task, DiffPlan plan, System.Threading.CancellationTokenSource cts)
        {
            InitializeComponent();
            _plan = plan;
            Title = Localizer.Tr("Preview_TitleOf", task.Name);
            // Copies in both directions are summed; for example 3 A-to-B and 2 B-to-A copies show
            // as 5.
            CopyCount.Text = (plan.Count(DiffKind.CopyAToB) + plan.Count(DiffKind.CopyBToA)).ToString();
            ConflictCount.Text = plan.Count(DiffKind.Conflict).ToString();
            DeleteCount.Text = plan.Count(DiffKind.DeleteIgnored).ToString();
            SkipCount.Text = plan.Count(DiffKind.Skipped).ToString();
            HasConflict = plan.Count(DiffKind.Conflict) > 0;
            DiffList.ItemsSource = plan.Items;
        }

        private void Confirm_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
            Close();
        }

        private void Cancel_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
            Close();
        }
    }
}
