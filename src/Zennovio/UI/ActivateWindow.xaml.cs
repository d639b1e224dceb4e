/*
 * Shows the device id and the license state in a dialog. It lets the user activate with a key and
 * an optional email, or release the current activation, all through LicenseManager on the shared
 * App.Config. RefreshStatus redraws the title, detail text and buttons after each successful
 * change. Setting DialogResult to true closes the dialog when it is shown with ShowDialog.
 */
using System;
using System.Windows;
using App.Scheduling;

namespace Zennovio.UI
{
    public partial class ActivateWindow : Window
    {
        public ActivateWindow()
        {
            InitializeComponent();
            MachineBox.Text = LicenseManager.ComputeDeviceId();
            EmailBox.Text = App.Config.LicenseEmail ?? string.Empty;
            RefreshStatus();
        }

        private void RefreshStatus()
        {
            var status = LicenseManager.GetStatus(App.Config);
            var active = status.Status == LicenseManager.LicenseState.Licensed;
            StatusTitle.Text = active ? Localizer.Get("Act_StatusActive") : Localizer.Get("Act_StatusInactive");
            // Only an active license shows the status message together with the masked key; an
            // inactive one shows a fixed hint.
            StatusDetail.Text = active
                ? status.Message + "\n" + Localizer.Tr("Act_KeyLine", MaskKey(App.Config.LicenseKey))
                : Localizer.Get("Act_InactiveDetail");
            DeactivateButton.Visibility = active ? Visibility.Visible : Visibility.Collapsed;
            ActivateButton.Content = active ? Localizer.Get("Act_Reactivate") : Localizer.Get("Act_Activate");
        }

        /// <summary>
        /// Removes dashes and keeps only the first and last four characters, so
        /// "ABCD-EFGH-IJKL-MNOP" becomes "ABCD-****-****-****-MNOP". A key shorter than 8
        /// characters is fully masked, and a blank key shows a dash.
        /// </summary>
        private static string MaskKey(string key)
        {
            if (string.IsNullOrWhiteSpace(key)) return "—";
            var plain = key.Replace("-", "");
            if (plain.Length < 8) return "****";
            return plain.Substring(0, 4) + "-****-****-****-" + plain.Substring(plain.Length - 4);
        }

        private void CopyButton_Click(object sender, RoutedEventArgs e)
        {
            Clipboard.SetText(MachineBox.Text);
            MessageBox.Show(Localizer.Get("Act_MachineCopied"), "Zennovio", MessageBoxButton.OK, MessageBoxImage.Information);
        }

        /// <summary>
        /// A blank email is passed as null. The button is re-enabled in finally, even if Activate
        /// throws or the window has closed.
        /// </summary>
        private void Activate_Click(object sender, RoutedEventArgs e)
        {
            var key = KeyBox.Text.Trim();
            var email = string.IsNullOrWhiteSpace(EmailBox.Text) ? null : EmailBox.Text.Trim();
            ActivateButton.IsEnabled = false;
            try
            {
                string message;
                var ok = LicenseManager.Activate(App.Config, key, email, out message);
                MessageBox.Show(message, Localizer.Get(ok ? "Act_Ok" : "Act_Fail"), MessageBoxButton.OK,
                    ok ? MessageBoxImage.Information : MessageBoxImage.Warning);
                if (ok)
                {
                    RefreshStatus();
                    DialogResult = true;
                    Close();
                }
            }
            finally { ActivateButton.IsEnabled = true; }
        }

        /// <summary>
        /// Asks for confirmation first. A failed release only shows the message and leaves the
        /// status and dialog as they are.
        /// </summary>
        private void Deactivate_Click(object sender, RoutedEventArgs e)
        {
            if (MessageBox.Show(Localizer.Get("Act_DeactivateConfirm"), Localizer.Get("Act_Deactivate"),
                MessageBoxButton.YesNo, MessageBoxImage.Question) != MessageBoxResult.Yes) return;
            string message;
            var ok = LicenseManager.Deactivate(App.Config, out message);
            MessageBox.Show(message, Localizer.Get(ok ? "Act_Released" : "Act_ReleaseFail"), MessageBoxButton.OK,
                ok ? MessageBoxImage.Information : MessageBoxImage.Warning);
            if (ok) { RefreshStatus(); DialogResult = true; }
        }

        private void Close_Click(object sender, RoutedEventArgs e) { DialogResult = false; Close(); }
    }
}
