/*
 * Derives a short hashed device id from hardware identifiers and decides, from the license fields
 * stored in the app configuration, whether this device is in trial, licensed, lapsed or invalid.
 * GetStatus only reads the config, except that it starts and saves the trial clock on first use.
 * Activate, Deactivate, ValidateOnline and RefreshLicenseIfDue call the license server through
 * LicenseClient, always sending the device id, and write the outcome back through
 * ConfigStore.SaveConfig. ParseUtc turns the stored ISO strings back into UTC times, and
 * DateTime.MinValue means absent or unreadable.
 */
using System;
using System.Globalization;
using System.Management;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;
using Microsoft.Win32;
using Zennovio.Core;

namespace App.Scheduling
{
    /// <summary>
    /// Trial period and online license status for this device.
    /// </summary>
    public static class LicenseManager
    {
        /// <summary>
        /// Length of the trial in whole days. GetStatus caps the days used at this value, so the
        /// trial's DaysLeft never goes negative.
        /// </summary>
        public const int TrialDays = 7;
        /// <summary>
        /// Number of days after the stored expiry during which a license still counts as Licensed
        /// before it becomes LicenseLapsed.
        /// </summary>
        public const int GraceDays = 30;
        /// <summary>
        /// When a subscription has this many days or fewer left, GetStatus sets ShowWarning.
        /// </summary>
        public const int WarningDays = 7;
        public const int CheckIntervalHours = 24;

        // ======================================================================
        // Machine fingerprint
        // ======================================================================

        private static string _cachedFp;

        /// <summary>Stable hardware fingerprint (hashed, one way).</summary>
        public static string ComputeDeviceId()
        {
            // The id is computed once per process. Later calls return the same string even if the
            // hardware queries would now answer differently.
            if (!string.IsNullOrEmpty(_cachedFp)) return _cachedFp;

            string boardId = QueryWmi("Win32_BaseBoard", "SerialNumber");
            string cpuId = QueryWmi("Win32_Processor", "ProcessorId");
            string volId = GetSystemVolumeSerial();

            // Missing parts become empty strings, so the separators keep each part in a fixed
            // position: a board serial alone gives "serial||".
            string raw = (boardId ?? string.Empty) + "|" + (cpuId ?? string.Empty) + "|" + (volId ?? string.Empty);

            // all empty: falls back to env only path
            if (string.IsNullOrEmpty(boardId) && string.IsNullOrEmpty(cpuId) && string.IsNullOrEmpty(volId))
            {
                // The registry machine id, or failing that the machine name, is used only when all
                // three hardware sources came back empty. The "env|" prefix keeps this raw string
                // apart from any hardware-derived one.
                raw = "env|" + GetEnvFallback();
            }

            byte[] hash;
            using (SHA256 sha = SHA256.Create())
            {
                hash = sha.ComputeHash(Encoding.UTF8.GetBytes(raw));
            }

            // Only the first 8 of the 32 SHA-256 bytes are used. They become 16 uppercase hex
            // digits with a dash before bytes 2, 4 and 6, giving 19 characters in the form
            // XXXX-XXXX-XXXX-XXXX.
            StringBuilder sb = new StringBuilder(19);
            for (int i = 0; i < 8; i++)
            {
                if (i > 0 && i % 2 == 0) sb.Append('-');
                sb.Append(hash[i].ToString("X2", CultureInfo.InvariantCulture));
            }

            _cachedFp = sb.ToString();
            return _cachedFp;
        }

        private static string QueryWmi(string className, string property)
        {
            try
            {
                // The class and property names come only from the constant arguments used in this
                // file, for example SELECT SerialNumber FROM Win32_BaseBoard.
                string q = "SELECT " + property + " FROM " + className;
                using (ManagementObjectSearcher searcher = new ManagementObjectSearcher(q))
                using (ManagementObjectCollection objs = searcher.Get())
                {
                    // The first instance whose value is non-blank after trimming wins. Any later
                    // instances, such as a second processor, are ignored.
                    foreach (ManagementBaseObject o in objs)
                    {
                        object v = o[property];
                        if (v != null)
                        {
                            string s = v.ToString().Trim();
                            if (s.Length > 0) return s;
                        }
                    }
                }
            }
            catch { /* ignore */ }
            // Null means no usable value, which also covers a WMI query that throws.
            return null;
        }

        private static string GetSystemVolumeSerial()
        {
            try
            {
                string drive = Environment.GetFolderPath(Environment.SpecialFolder.System);
                uint serial, maxLen, flags;
                StringBuilder nameBuf = new StringBuilder(64);
                StringBuilder fsBuf = new StringBuilder(64);
                if (NativeVolumeApi.GetVolumeInformation(drive, nameBuf, nameBuf.Capacity,
                    out serial, out maxLen, out flags, fsBuf, fsBuf.Capacity))
                {
                    // The serial is formatted as 8 uppercase hex digits. When the API call returns
                    // false, the method falls through to null.
                    return serial.ToString("X8", CultureInfo.InvariantCulture);
                }
            }
            catch { /* ignore */ }
            return null;
        }

        private static string GetEnvFallback()
        {
            try
            {
                // Opens the 64-bit registry view explicitly, so the same key is read whether the
                // process runs as 32-bit or 64-bit.
                using (RegistryKey key = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64)
                                        .OpenSubKey(AppConst.RegistryPath))
                {
                    if (key != null)
                    {
                        object mid = key.GetValue("MachineId");
                        if (mid != null) return mid.ToString();
                    }
                }
            }
            catch { /* ignore */ }
            // The machine name is the last resort when the registry value is missing or cannot be
            // read.
            return Environment.MachineName;
        }

        // ======================================================================
        // Trial + License status
        // ======================================================================

        public enum LicenseState
        {
            Trial = 0,          // within the trial period
            TrialEnded = 1,     // trial over
            Licensed = 2,       // online license is valid
            LicenseLapsed = 3,  // subscription ended after the grace period
            Invalid = 4         // license marked invalid, must enter a key
        }

        /// <summary>
        /// Result of GetStatus for display. DaysLeft counts either trial or subscription days
        /// depending on Status. ExpiryLocal and a finite GraceDaysLeft are filled only for a
        /// license that has an expiry date. DeviceId is set in every case except a null config.
        /// </summary>
        public sealed class LicenseStatus
        {
            public LicenseState Status { get; set; }
            public int DaysLeft { get; set; }
            public string DeviceId { get; set; }
            public string Message { get; set; }
            public string ExpiryLocal { get; set; }
            public int GraceDaysLeft { get; set; }
            public bool ShowWarning { get; set; }
        }

        /// <summary>
        /// Runs the full GetStatus, so on a config with no trial start this also starts and saves
        /// the trial.
        /// </summary>
        public static bool IsLicensed(AppConfig cfg)
        {
            return IsActive(GetStatus(cfg));
        }

        public static LicenseStatus GetStatus(AppConfig cfg)
        {
            LicenseStatus status = new LicenseStatus();
            // A missing config is reported as an ended trial instead of throwing.
            if (cfg == null)
            {
                status.Status = LicenseState.TrialEnded;
                status.DaysLeft = 0;
                status.Message = Localizer.Tr(T.StatusAppConfigMissing);
                return status;
            }

            // A stored key takes precedence over the trial entirely: once a key is present, the
            // trial start is never read.
            if (!string.IsNullOrWhiteSpace(cfg.LicenseKey))
            {
                status.DeviceId = ComputeDeviceId();
                // Any non-blank invalid marker wins over every expiry date. Only a successful
                // server check or a new activation clears it.
                if (!string.IsNullOrWhiteSpace(cfg.LicenseInvalidUtc))
                {
                    status.Status = LicenseState.Invalid;
                    status.DaysLeft = 0;
                    status.GraceDaysLeft = 0;
                    status.Message = Localizer.Tr(T.StatusLicenseInvalid);
                    return status;
                }

                DateTime expiresUtc = ParseUtc(cfg.LicenseExpireUtc);
                // A key with no stored expiry, or one that cannot be parsed, is treated as never
                // expiring, and both day counts are set to int.MaxValue.
                if (expiresUtc == DateTime.MinValue)
                {
                    status.Status = LicenseState.Licensed;
                    status.DaysLeft = int.MaxValue;
                    status.GraceDaysLeft = int.MaxValue;
                    status.Message = Localizer.Tr(T.StatusLicenseActive);
                    return status;
                }

                status.ExpiryLocal = expiresUtc.ToLocalTime().ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
                // Example: for an expiry at day 0 the grace period ends at day 30, so at day 31
                // the status is LicenseLapsed.
                DateTime graceEndsUtc = expiresUtc.AddDays(GraceDays);
                if (DateTime.UtcNow > graceEndsUtc)
                {
                    status.Status = LicenseState.LicenseLapsed;
                    status.DaysLeft = 0;
                    status.GraceDaysLeft = 0;
                    status.Message = Localizer.Tr(T.StatusSubscriptionEnded, GraceDays);
                    return status;
                }

                status.Status = LicenseState.Licensed;
                // Ceiling counts any partial day as a whole one. With 2.1 days left this gives 3.
                // At 1.5 days past expiry it gives -1, which is then clamped to 0.
                int subscriptionDaysLeft = (int)Math.Ceiling((expiresUtc - DateTime.UtcNow).TotalDays);
                status.DaysLeft = subscriptionDaysLeft < 0 ? 0 : subscriptionDaysLeft;
                // This is never negative here because the lapsed case has already returned.
                status.GraceDaysLeft = (int)Math.Ceiling((graceEndsUtc - DateTime.UtcNow).TotalDays);
                // Past expiry but still inside the grace period, the message shows the remaining
                // grace days and the warning is always on.
                if (status.DaysLeft > 0)
                {
                    status.Message = Localizer.Tr(T.StatusRenewBefore, status.ExpiryLocal);
                    status.ShowWarning = status.DaysLeft <= WarningDays;
                }
                else
                {
                    status.Message = Localizer.Tr(T.StatusLicenseUntil, status.GraceDaysLeft);
                    status.ShowWarning = true;
                }
                return status;
            }

            DateTime start = GetOrStartTrial(cfg);
            // Floor counts a day only once it has fully elapsed: 6.9 days since the start is 6
            // days used, leaving 1.
            int usedDays = (int)Math.Floor((DateTime.UtcNow - start).TotalDays);
            // A start time in the future counts as zero days used. More than TrialDays is capped,
            // so trialDaysLeft never drops below 0.
            if (usedDays < 0) usedDays = 0;
            if (usedDays > TrialDays) usedDays = TrialDays;
            int trialDaysLeft = TrialDays - usedDays;

            status.DeviceId = ComputeDeviceId();
            if (trialDaysLeft > 0)
            {
                status.Status = LicenseState.Trial;
                status.DaysLeft = trialDaysLeft;
                status.Message = Localizer.Tr(T.StatusTrial, trialDaysLeft);
            }
            else
            {
                status.Status = LicenseState.TrialEnded;
                status.DaysLeft = 0;
                status.Message = Localizer.Tr(T.StatusTrialExpired);
            }
            return status;
        }

        public static bool IsActive(LicenseStatus status)
        {
            // A null status counts as inactive. Only Licensed and Trial are active.
            return status != null && (status.Status == LicenseState.Licensed || status.Status == LicenseState.Trial);
        }

        public static bool ValidateOnline(AppConfig cfg, out string message)
        {
            message = null;
            if (cfg == null || string.IsNullOrWhiteSpace(cfg.LicenseKey))
            {
                message = Localizer.Tr(T.StatusNoOnlineLicense);
                return false;
            }

            try
            {
                var result = LicenseClient.SendLicenseQuery(cfg, cfg.LicenseKey, ComputeDeviceId());
                // A network failure returns before any config field changes, so a temporary outage
                // never marks the license invalid.
                if (result.IsNetworkError)
                {
                    message = Localizer.Tr(T.StatusCannotConnectLicenseServer) + (string.IsNullOrWhiteSpace(result.Body) ? Localizer.Tr(T.StatusCheckInternet) : Localizer.Tr(T.StatusServerReportedMessage, result.Body));
                    return false;
                }

                // The check time is stamped for every reply that reached the server, before the
                // valid or invalid branch is chosen. Both branches save it.
                cfg.LicenseLastCheckUtc = DateTime.UtcNow.ToString("o", CultureInfo.InvariantCulture);
                // A reply counts as valid only when Success and IsRetryable are both set. The
                // reply's Message, if present, replaces the stored expiry string that GetStatus
                // later parses.
                if (result.Success && result.IsRetryable)
                {
                    if (!string.IsNullOrWhiteSpace(result.Message))
                    {
                        cfg.LicenseExpireUtc = result.Message;
                    }
                    cfg.LicenseInvalidUtc = null;
                    ConfigStore.SaveConfig(cfg);
                    message = Localizer.Tr(T.StatusLicenseValid);
                    return true;
                }

                // Any other reply sets the invalid marker, so GetStatus reports Invalid until a
                // later successful check clears it.
                cfg.LicenseInvalidUtc = DateTime.UtcNow.ToString("o", CultureInfo.InvariantCulture);
                ConfigStore.SaveConfig(cfg);
                message = string.IsNullOrWhiteSpace(result.Body) ? Localizer.Tr(T.StatusLicenseInvalid) : FriendlyLicenseMessage(result.Body);
                return false;
            }
            catch (Exception ex)
            {
                // Exceptions from the client call or from saving are logged and reported to the
                // caller as a connection problem.
                FileLogger.LogException(Localizer.Tr(T.StatusLicenseCheckFailed), ex);
                message = Localizer.Tr(T.StatusCannotConnectLicenseServer);
                return false;
            }
        }

        /// <summary>
        /// Checks only that the key normalizes to exactly 20 letters or digits. No server call is
        /// made.
        /// </summary>
        public static bool IsWellFormedKey(string licenseKey, string email)
        {
            if (string.IsNullOrWhiteSpace(licenseKey)) return false;
            return FormatLicenseKey(licenseKey) != null;
        }

        public static DateTime GetOrStartTrial(AppConfig cfg)
        {
            // With a null config this returns the current time without saving, so the result
            // always reads as zero days used.
            if (cfg == null) return DateTime.UtcNow;

            DateTime start;
            // The first call on a config with no trial start records the current UTC time and
            // saves it immediately. Every later call reuses that same start.
            if (!cfg.TrialStartUtc.HasValue)
            {
                start = DateTime.UtcNow;
                cfg.TrialStartUtc = start;
                ConfigStore.SaveConfig(cfg);
                FileLogger.Info("Trial started: " + start.ToString("o"));
            }
            else
            {
                start = cfg.TrialStartUtc.Value;
            }
            return start;
        }

        /// <summary>
        /// For licensed states this returns subscription days rather than trial days, and
        /// int.MaxValue for a key with no expiry.
        /// </summary>
        public static int GetTrialDaysLeft(AppConfig cfg)
        {
            return GetStatus(cfg).DaysLeft;
        }

        public static bool Activate(AppConfig cfg, string licenseKey, string email, out string message)
        {
            message = null;
            if (cfg == null)
            {
                message = Localizer.Tr(T.StatusAppConfigMissing);
                return false;
            }

            // The key is normalized before it is sent, so the server and the stored config both
            // see the dashed uppercase form.
            string normalized = FormatLicenseKey(licenseKey);
            if (normalized == null)
            {
                message = Localizer.Tr(T.StatusLicenseKeyInvalid);
                return false;
            }

            var result = LicenseClient.SendLicenseRequest(cfg, normalized, ComputeDeviceId(), email);
            if (result.IsNetworkError)
            {
                message = Localizer.Tr(T.StatusCannotConnectLicenseServer) + (string.IsNullOrWhiteSpace(result.Body) ? Localizer.Tr(T.StatusCheckInternet) : Localizer.Tr(T.StatusServerReportedMessage, result.Body));
                return false;
            }

            // Both Success and IsValid must be set. Otherwise the server text, if any, is mapped
            // to a friendlier message.
            if (!result.Success || !result.IsValid)
            {
                message = string.IsNullOrWhiteSpace(result.Body) ? Localizer.Tr(T.StatusLicenseActivationFailed) : FriendlyLicenseMessage(result.Body);
                return false;
            }

            // Message is stored as the expiry string and Token as the plan key. Clearing the
            // invalid marker lets GetStatus report Licensed straight away.
            cfg.LicenseKey = normalized;
            cfg.LicenseExpireUtc = result.Message;
            cfg.LicensePlanKey = result.Token;
            cfg.LicenseLastCheckUtc = DateTime.UtcNow.ToString("o", CultureInfo.InvariantCulture);
            cfg.LicenseInvalidUtc = null;
            // The email is overwritten only when one is given, so reactivating without an email
            // keeps the earlier one.
            if (!string.IsNullOrWhiteSpace(email)) cfg.LicenseEmail = email.Trim();
            ConfigStore.SaveConfig(cfg);
            message = Localizer.Tr(T.StatusLicenseActivatedThisPc);
            return true;
        }

        public static bool Deactivate(AppConfig cfg, out string message)
        {
            message = null;
            if (cfg == null || string.IsNullOrWhiteSpace(cfg.LicenseKey))
            {
                message = Localizer.Tr(T.StatusNoOnlineLicense);
                return false;
            }

            // Sends the key, the device id and the email stored at activation.
            var result = LicenseClient.SendLicenseAction(cfg, cfg.LicenseKey, ComputeDeviceId(), cfg.LicenseEmail);
            if (result.IsNetworkError)
            {
                message = Localizer.Tr(T.StatusCannotConnectLicenseServer);
                return false;
            }

            if (!result.Success || !result.IsValid)
            {
                message = string.IsNullOrWhiteSpace(result.Body) ? Localizer.Tr(T.StatusLicenseDeactivationFailed) : FriendlyLicenseMessage(result.Body);
                return false;
            }

            // Clears every license field except the email. GetStatus then falls back to the trial,
            // which keeps its original start date.
            cfg.LicenseKey = null;
            cfg.LicenseExpireUtc = null;
            cfg.LicensePlanKey = null;
            cfg.LicenseLastCheckUtc = null;
            cfg.LicenseInvalidUtc = null;
            ConfigStore.SaveConfig(cfg);
            message = Localizer.Tr(T.StatusReleaseLicenseOnPc);
            return true;
        }

        /// <summary>
        /// Throttled by the last check time. With the default of 24, a check made 23 hours ago
        /// returns without contacting the server, while a missing or unparseable time forces a
        /// check.
        /// </summary>
        public static void RefreshLicenseIfDue(AppConfig cfg, int olderThanHours = 24)
        {
            if (cfg == null || string.IsNullOrWhiteSpace(cfg.LicenseKey)) return;

            try
            {
                DateTime lastCheck = ParseUtc(cfg.LicenseLastCheckUtc);
                if (lastCheck != DateTime.MinValue && (DateTime.UtcNow - lastCheck).TotalHours < olderThanHours)
                {
                    return;
                }

                var result = LicenseClient.SendLicenseQuery(cfg, cfg.LicenseKey, ComputeDeviceId());
                if (result.IsNetworkError)
                {
                    // Do not invalidate the app when internet is temporarily unavailable.
                    return;
                }

                // Uses the same valid or invalid rule as ValidateOnline but reports nothing to the
                // caller; results go only to the config and the log.
                if (result.Success && result.IsRetryable)
                {
                    if (!string.IsNullOrWhiteSpace(result.Message))
                    {
                        cfg.LicenseExpireUtc = result.Message;
                    }
                    cfg.LicenseInvalidUtc = null;
                    cfg.LicenseLastCheckUtc = DateTime.UtcNow.ToString("o", CultureInfo.InvariantCulture);
                    ConfigStore.SaveConfig(cfg);
                }
                else
                {
                    cfg.LicenseInvalidUtc = DateTime.UtcNow.ToString("o", CultureInfo.InvariantCulture);
                    // The check time is also stamped on the invalid path, so an invalid key is not
                    // queried again until the interval has passed.
                    cfg.LicenseLastCheckUtc = DateTime.UtcNow.ToString("o", CultureInfo.InvariantCulture);
                    ConfigStore.SaveConfig(cfg);
                    FileLogger.Warn(Localizer.Tr(T.StatusLicenseRevoked));
                }
            }
            catch (Exception ex)
            {
                FileLogger.LogException(Localizer.Tr(T.StatusLicenseRefreshFailed), ex);
            }
        }

        /// <summary>
        /// Maps server text to localized messages by case-insensitive substring match. The first
        /// match in the order below wins, so text containing both "disabled" and "expired" is
        /// reported as disabled.
        /// </summary>
        private static string FriendlyLicenseMessage(string serverMessage)
        {
            if (string.IsNullOrWhiteSpace(serverMessage)) return Localizer.Tr(T.StatusLicenseActivationFailed);
            string msg = serverMessage.Trim().ToLowerInvariant();

            if (msg.Contains("activation limit"))
                return Localizer.Tr(T.LicenseActivationLimit);
            if (msg.Contains("does not exist"))
                return Localizer.Tr(T.LicenseNotFound);
            if (msg.Contains("different store"))
                return Localizer.Tr(T.LicenseWrongStore);
            if (msg.Contains("different product"))
                return Localizer.Tr(T.LicenseWrongProduct);
            if (msg.Contains("disabled"))
                return Localizer.Tr(T.LicenseDisabled);
            // Several English and non-English fragments all map to the same expired-or-renew
            // message.
            if (msg.Contains("expired") || msg.Contains("expire") || msg.Contains("süresi") || msg.Contains("doldu") || msg.Contains("renew") || msg.Contains("yenile"))
                return Localizer.Tr(T.LicenseExpiredOrRenew);
            if (msg.Contains("inactive"))
                return Localizer.Tr(T.LicenseInactive);
            if (msg.Contains("instance limit") || msg.Contains("limit aş"))
                return Localizer.Tr(T.LicenseInstanceLimit);
            if (msg.Contains("suspended") || msg.Contains("askıya"))
                return Localizer.Tr(T.LicenseSuspended);
            // Long bodies or HTML documents are replaced by a generic failure message instead of
            // being shown raw. The length test uses the untrimmed text.
            if (serverMessage.Length > 300 || serverMessage.StartsWith("<!DOCTYPE", StringComparison.Ordinal))
                return Localizer.Tr(T.LicenseRequestFailed);

            // Any other text is shown as the server sent it, trimmed but not lowercased.
            return serverMessage.Trim();
        }

        /// <summary>
        /// Uppercases the key, drops everything except ASCII letters and digits, and requires
        /// exactly 20 characters. For example, "abcd efgh-ijkl_mnop qrst" becomes
        /// ABCD-EFGH-IJKL-MNOP-QRST, while 19 or 21 characters give null.
        /// </summary>
        public static string FormatLicenseKey(string raw)
        {
            if (string.IsNullOrWhiteSpace(raw)) return null;
            StringBuilder sb = new StringBuilder(20);
            string upper = raw.Trim().ToUpperInvariant();
            for (int i = 0; i < upper.Length; i++)
            {
                char c = upper[i];
                if ((c >= 'A' && c <= 'Z') || (c >= '0' && c <= '9')) sb.Append(c);
            }
            if (sb.Length != 20) return null;
            string clean = sb.ToString();
            return string.Format(CultureInfo.InvariantCulture, "{0}-{1}-{2}-{3}-{4}",
                clean.Substring(0, 4),
                clean.Substring(4, 4),
                clean.Substring(8, 4),
                clean.Substring(12, 4),
                clean.Substring(16, 4));
        }

        /// <summary>
        /// Blank or unparseable text gives DateTime.MinValue, which callers treat as absent.
        /// AssumeUniversal reads a string without an offset as UTC, and AdjustToUniversal converts
        /// one that has an offset, so a parsed result is always UTC.
        /// </summary>
        internal static DateTime ParseUtc(string s)
        {
            if (string.IsNullOrWhiteSpace(s)) return DateTime.MinValue;
            DateTime d;
            if (DateTime.TryParse(s, CultureInfo.InvariantCulture,
                    DateTimeStyles.AdjustToUniversal | DateTimeStyles.AssumeUniversal, out d))
                return d;
            return DateTime.MinValue;
        }

        /// <summary>
        /// Binds Win32 GetVolumeInformation. CharSet.Unicode makes the marshaller use the
        /// wide-character entry point and pass the buffers as UTF-16.
        /// </summary>
        private static class NativeVolumeApi
        {
            [DllImport("kernel32.dll", EntryPoint = "GetVolumeInformation", CharSet = CharSet.Unicode)]
            internal static extern bool GetVolumeInformation(string rootPathName, StringBuilder volumeNameBuffer, int volumeNameSize,
                out uint volumeSerialNumber, out uint maximumComponentLength, out uint fileSystemFlags,
                StringBuilder fileSystemNameBuffer, int fileSystemNameSize);
        }
    }
}
