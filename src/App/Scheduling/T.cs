/*
 * Localizer keys that the engine refers to by constant rather than by literal. Every value equals
 * its constant's name, so a key that Get cannot find still shows as a readable identifier, and
 * each key has a row in Localizer's text table. Being consts, the values are compiled into the
 * code that references them, so changing one requires rebuilding those dependents.
 */
namespace App.Scheduling
{
    /// <summary>Localizer keys used by the engine; each constant holds its own name.</summary>
    public static class T
    {
        /// <summary>
        /// Licence-server outcomes for a key: not found, inactive, disabled, suspended, expired,
        /// limits reached, or wrong product or store.
        /// </summary>
        public const string LicenseActivationLimit = "LicenseActivationLimit";
        public const string LicenseDisabled = "LicenseDisabled";
        public const string LicenseExpiredOrRenew = "LicenseExpiredOrRenew";
        public const string LicenseInactive = "LicenseInactive";
        public const string LicenseInstanceLimit = "LicenseInstanceLimit";
        public const string LicenseNotFound = "LicenseNotFound";
        public const string LicenseRequestFailed = "LicenseRequestFailed";
        public const string LicenseSuspended = "LicenseSuspended";
        public const string LicenseWrongProduct = "LicenseWrongProduct";
        public const string LicenseWrongStore = "LicenseWrongStore";
        /// <summary>
        /// Folder-check outcomes. PathNotManagedShort, PathSourceMissing and PathTargetMissing
        /// contain a {0} and must go through Tr with an argument.
        /// </summary>
        public const string PathBothRequired = "PathBothRequired";
        public const string PathNestedAInsideB = "PathNestedAInsideB";
        public const string PathNestedBInsideA = "PathNestedBInsideA";
        public const string PathNotManagedShort = "PathNotManagedShort";
        public const string PathSameFolder = "PathSameFolder";
        public const string PathSourceMissing = "PathSourceMissing";
        public const string PathTargetMissing = "PathTargetMissing";
        /// <summary>
        /// Their texts end with a colon and a space, ready to have a name appended.
        /// </summary>
        public const string SkipNoteSource = "SkipNoteSource";
        public const string SkipNoteTarget = "SkipNoteTarget";
        /// <summary>
        /// Status lines. StatusLicenseUntil, StatusRenewBefore, StatusServerReportedMessage,
        /// StatusSubscriptionEnded and StatusTrial each hold a {0} placeholder. The English
        /// StatusCannotConnectLicenseServer ends in a space so another sentence can follow it.
        /// </summary>
        public const string StatusAppConfigMissing = "StatusAppConfigMissing";
        public const string StatusCannotConnectLicenseServer = "StatusCannotConnectLicenseServer";
        public const string StatusCheckInternet = "StatusCheckInternet";
        public const string StatusLicenseActivatedThisPc = "StatusLicenseActivatedThisPc";
        public const string StatusLicenseActivationFailed = "StatusLicenseActivationFailed";
        public const string StatusLicenseActive = "StatusLicenseActive";
        public const string StatusLicenseCheckFailed = "StatusLicenseCheckFailed";
        public const string StatusLicenseDeactivationFailed = "StatusLicenseDeactivationFailed";
        public const string StatusLicenseInvalid = "StatusLicenseInvalid";
        public const string StatusLicenseKeyInvalid = "StatusLicenseKeyInvalid";
        public const string StatusLicenseRefreshFailed = "StatusLicenseRefreshFailed";
        public const string StatusLicenseRevoked = "StatusLicenseRevoked";
        public const string StatusLicenseUntil = "StatusLicenseUntil";
        public const string StatusLicenseValid = "StatusLicenseValid";
        public const string StatusNoOnlineLicense = "StatusNoOnlineLicense";
        public const string StatusReleaseLicenseOnPc = "StatusReleaseLicenseOnPc";
        public const string StatusRenewBefore = "StatusRenewBefore";
        public const string StatusServerReportedMessage = "StatusServerReportedMessage";
        public const string StatusSubscriptionEnded = "StatusSubscriptionEnded";
        public const string StatusTrial = "StatusTrial";
        public const string StatusTrialExpired = "StatusTrialExpired";
    }
}
