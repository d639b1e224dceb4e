/*
 * Checks LicenseManager's local rules: trial days, key expiry with its warning and grace period,
 * the invalid mark, and the refusals that need no server.
 */
using System;
using App.Scheduling;
using Zennovio.Core;
using Xunit;
using static App.Scheduling.LicenseManager;

namespace Zennovio.Tests
{
    public class LicenseTests
    {
        // A trial start is always set, so GetStatus never starts a trial and saves the config.
        private static AppConfig Config(double trialStartedDaysAgo = 1, string key = null, double? expiresInDays = null)
        {
            // A key without expiry leaves LicenseExpireUtc null; otherwise the date is written in
            // round-trip "o" form.
            return new AppConfig
            {
                TrialStartUtc = DateTime.UtcNow.AddDays(-trialStartedDaysAgo),
                LicenseKey = key,
                LicenseExpireUtc = expiresInDays.HasValue ? DateTime.UtcNow.AddDays(expiresInDays.Value).ToString("o") : null,
            };
        }

        /// <summary>
        /// Five dash-separated groups of four, the form FormatLicenseKey produces.
        /// </summary>
        private const string Key = "ABCD-1234-EFGH-5678-IJKL";

        [Fact]
        public void Trial_CountsDaysLeft_AndEndsAfterSevenDays()
        {
            // 2.5 days into a seven-day trial leaves 4.5 days, reported as 5, so days left round
            // up.
            AppConfig cfg = Config(trialStartedDaysAgo: 2.5);
            LicenseStatus trial = GetStatus(cfg);
            Assert.Equal(LicenseState.Trial, trial.Status);
            Assert.Equal(5, trial.DaysLeft);
            Assert.True(IsLicensed(cfg));

            cfg = Config(trialStartedDaysAgo: 7.1);
            Assert.Equal(LicenseState.TrialEnded, GetStatus(cfg).Status);
            Assert.Equal(0, GetStatus(cfg).DaysLeft);
            Assert.False(IsLicensed(cfg));
        }

        [Fact]
        public void Key_StatesFollowExpiryWarningAndGraceDays()
        {
            // A key with no expiry stays Licensed however old the trial is, with int.MaxValue days
            // left.
            LicenseStatus open = GetStatus(Config(trialStartedDaysAgo: 30, key: Key));
            Assert.Equal(LicenseState.Licensed, open.Status);
            Assert.Equal(int.MaxValue, open.DaysLeft);

            // Days left round up here too: 20.5 gives 21 with no warning, while 2.5 gives 3 with a
            // warning.
            LicenseStatus far = GetStatus(Config(key: Key, expiresInDays: 20.5));
            Assert.Equal(21, far.DaysLeft);
            Assert.False(far.ShowWarning);

            LicenseStatus soon = GetStatus(Config(key: Key, expiresInDays: 2.5));
            Assert.Equal(LicenseState.Licensed, soon.Status);
            Assert.Equal(3, soon.DaysLeft);
            Assert.True(soon.ShowWarning);

            // Five days past expiry the key is still Licensed, with 0 days left and 25 grace days,
            // so grace lasts 30 days; at 31 days past, the state is LicenseLapsed.
            AppConfig inGrace = Config(key: Key, expiresInDays: -5);
            LicenseStatus grace = GetStatus(inGrace);
            Assert.Equal(LicenseState.Licensed, grace.Status);
            Assert.Equal(0, grace.DaysLeft);
            Assert.Equal(25, grace.GraceDaysLeft);
            Assert.True(grace.ShowWarning);
            Assert.True(IsLicensed(inGrace));

            AppConfig lapsed = Config(key: Key, expiresInDays: -31);
            Assert.Equal(LicenseState.LicenseLapsed, GetStatus(lapsed).Status);
            Assert.False(IsLicensed(lapsed));

            // A recorded invalid time overrides an expiry still 100 days away.
            AppConfig invalid = Config(key: Key, expiresInDays: 100);
            invalid.LicenseInvalidUtc = DateTime.UtcNow.ToString("o");
            Assert.Equal(LicenseState.Invalid, GetStatus(invalid).Status);
            Assert.False(IsLicensed(invalid));
        }

        [Fact]
        public void Activation_RefusesWhatNeedsNoServer()
        {
            string message;
            // A three-group key is rejected before any server contact. The expected texts hold
            // only while Localizer is on English, which PathAndLanguageTests restores after each
            // of its tests.
            Assert.False(Activate(Config(), "ABCD-1234-EFGH", "me@example.org", out message));
            Assert.Equal("The licence key is not valid. It has 20 letters and digits.", message);

            Assert.False(Deactivate(Config(), out message));
            Assert.Equal("No licence is activated on this computer.", message);
            Assert.False(ValidateOnline(Config(), out message));
            Assert.Equal("No licence is activated on this computer.", message);

            // Spaces and dashes are stripped, letters upper-cased and the rest regrouped in fours;
            // 19 characters give null.
            Assert.Equal(Key, FormatLicenseKey(" abcd1234 efgh-5678ijkl "));
            Assert.Null(FormatLicenseKey("ABCD-1234-EFGH-5678-IJK"));
        }
    }
}
