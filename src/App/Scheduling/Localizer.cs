/*
 * Holds every UI text in one table of key, English and Chinese rows, and serves lookups in the
 * current language. During type initialization the table is split into two ordinal, case-sensitive
 * dictionaries. Apply points the shared _current field at one of them and records the resolved
 * code in _language, which ResolvedCultureName reads. Until Apply runs, lookups use English. Get
 * searches the current dictionary, then English, then returns the key itself, and Tr adds
 * string.Format on top. Because this state is static, a language change reaches every caller in
 * the process at once.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

namespace App.Scheduling
{
    /// <summary>
    /// UI texts in English and Chinese. "auto" follows the system's UI language. A key missing in
    /// the current language falls back to English, then to the key itself.
    /// </summary>
    public static class Localizer
    {
        /// <summary>
        /// Each entry pairs a setting code with its display name. The codes are exactly the values
        /// NormalizeLanguage can return, and LanguageName looks names up here. The names are fixed
        /// and do not go through the text table.
        /// </summary>
        public static readonly string[][] SupportedLanguages =
        {
            new[] { "auto", "Auto" },
            new[] { "en", "English" },
            new[] { "zh", "中文" },
        };

        // key, English, Chinese
        private static readonly string[,] Texts =
        {
            { "About_CheckFail", "Could not check for updates.", "无法检查更新。" },
            { "About_Checking", "Checking for updates…", "正在检查更新…" },
            { "About_HasUpdate", "Version {0} is available.", "有新版本 {0} 可用。" },
            { "About_UpToDate", "You have the latest version ({0}).", "已是最新版本（{0}）。" },
            { "About_Version", "Version {0}", "版本 {0}" },
            { "Act_Activate", "Activate", "激活" },
            { "Act_Close", "Close", "关闭" },
            { "Act_Copy", "Copy", "复制" },
            { "Act_Deactivate", "Deactivate", "停用" },
            { "Act_DeactivateConfirm", "Release the licence on this computer?", "要释放本机的许可证吗？" },
            { "Act_Fail", "Activation failed", "激活失败" },
            { "Act_InactiveDetail", "Enter your licence key and e-mail to activate this computer.", "输入许可证密钥和邮箱以激活本机。" },
            { "Act_KeyLine", "Key: {0}", "密钥：{0}" },
            { "Act_MachineCopied", "The machine ID was copied.", "机器码已复制。" },
            { "Act_Ok", "Activated", "激活成功" },
            { "Act_Reactivate", "Activate again", "重新激活" },
            { "Act_ReleaseFail", "Release failed", "释放失败" },
            { "Act_Released", "Licence released", "许可证已释放" },
            { "Act_StatusActive", "Licence active", "许可证有效" },
            { "Act_StatusInactive", "Not activated", "未激活" },
            { "Balloon_ResumedBody", "Scheduled and tray syncs run again.", "定时和托盘同步已恢复。" },
            { "Balloon_ResumedTitle", "Sync resumed", "同步已恢复" },
            { "Balloon_RunningBody", "Zennovio keeps running in the tray.", "Zennovio 仍在托盘中运行。" },
            { "Balloon_RunningTitle", "Still running", "仍在运行" },
            { "Balloon_StoppedBody", "No sync runs until you resume.", "恢复之前不会进行任何同步。" },
            { "Balloon_StoppedTitle", "Sync paused", "同步已暂停" },
            { "Dlg_DeleteTask", "Delete the task \"{0}\"?", "删除任务“{0}”？" },
            { "Dlg_DeleteTaskTitle", "Delete task", "删除任务" },
            { "Editor_Edit", "Edit task", "编辑任务" },
            { "Editor_ErrNoName", "Enter a name for the task.", "请输入任务名称。" },
            { "Kind_Conflict", "Conflict", "冲突" },
            { "Kind_CopyAToB", "A → B", "A → B" },
            { "Kind_CopyBToA", "B → A", "B → A" },
            { "Kind_DeleteIgnored", "Deletion ignored", "忽略删除" },
            { "Kind_Equal", "Same", "相同" },
            { "Kind_Skipped", "Skipped", "已跳过" },
            { "Lic_Verifying", "Verifying…", "正在验证…" },
            { "Log_AllLevels", "All levels", "全部级别" },
            { "Log_AllTasks", "All tasks", "全部任务" },
            { "Log_AllTime", "All time", "全部时间" },
            { "Log_Clear", "Clear log", "清空日志" },
            { "Log_ClearConfirm", "Delete every log entry?", "删除全部日志记录？" },
            { "Log_Close", "Close", "关闭" },
            { "Log_Count", "{0} entries", "{0} 条记录" },
            { "Log_CountLimit", "{0} entries (limit reached, narrow the filter)", "{0} 条记录（已达上限，请缩小筛选范围）" },
            { "Log_Last24h", "Last 24 hours", "最近 24 小时" },
            { "Log_Last30d", "Last 30 days", "最近 30 天" },
            { "Log_Last7d", "Last 7 days", "最近 7 天" },
            { "Log_Query", "Search", "查询" },
            { "Main_Activate", "Activate", "激活" },
            { "Main_ManageLicense", "Manage licence", "管理许可证" },
            { "Main_Offline", "works offline", "可离线使用" },
            { "Main_Pause", "Pause", "暂停" },
            { "Main_Resume", "Resume", "继续" },
            { "Main_TrialEnded", "The trial has ended. Activate a licence to keep syncing.", "试用已结束，请激活许可证以继续同步。" },
            { "Main_TrialLeft", "Trial: {0} days left", "试用剩余 {0} 天" },
            { "Main_VerifyNow", "Verify now", "立即验证" },
            { "Msg_PathTitle", "Folders", "文件夹" },
            { "Msg_ScanFailed", "The scan failed: {0}", "扫描失败：{0}" },
            { "Msg_SyncPaused", "Sync is paused. Resume it first.", "同步已暂停，请先继续。" },
            { "Msg_TrialEnded", "The trial has ended. Activate a licence to sync.", "试用已结束，请激活许可证后再同步。" },
            { "Preview_TitleOf", "Preview: {0}", "预览：{0}" },
            { "Progress_Canceled", "The sync was cancelled.", "同步已取消。" },
            { "Progress_Canceling", "Cancelling…", "正在取消…" },
            { "Progress_ConflictNote", "Conflicting files were kept on both sides as conflict copies.", "冲突文件已在两侧保存为冲突副本。" },
            { "Progress_Done", "Done: {0} synced, {1} skipped, {2} conflicts, {3} failed.", "完成：同步 {0}，跳过 {1}，冲突 {2}，失败 {3}。" },
            { "Progress_Error", "The sync failed: {0}", "同步失败：{0}" },
            { "Progress_Incomplete", "The sync did not complete.", "同步未完成。" },
            { "Progress_ResultTitle", "Sync result", "同步结果" },
            { "Progress_TitleOf", "Syncing: {0}", "正在同步：{0}" },
            { "Sched_Daily", "Daily", "每天" },
            { "Sched_Hour1", "Every hour", "每小时" },
            { "Sched_Hour4", "Every 4 hours", "每 4 小时" },
            { "Sched_Manual", "Manual", "手动" },
            { "Sched_Min30", "Every 30 minutes", "每 30 分钟" },
            { "Set_LangAuto", "Follow system", "跟随系统" },
            { "State_LicenseExpired", "Licence expired", "许可证已过期" },
            { "State_MasterOff", "Sync paused", "同步已暂停" },
            { "State_MasterOffHint", "Resume sync in the main window.", "请在主窗口中继续同步。" },
            { "State_TrialExpired", "Trial ended", "试用已结束" },
            { "State_TrialExpiredHint", "Activate a licence to keep syncing.", "请激活许可证以继续同步。" },
            { T.LicenseActivationLimit, "This key has reached its activation limit. Release it on another computer first.", "此密钥已达激活上限，请先在其他电脑上释放。" },
            { T.LicenseDisabled, "This licence has been disabled.", "此许可证已被禁用。" },
            { T.LicenseExpiredOrRenew, "This licence has expired. Renew it to continue.", "此许可证已过期，请续订后继续使用。" },
            { T.LicenseInactive, "This licence is not active.", "此许可证未启用。" },
            { T.LicenseInstanceLimit, "This key is in use on too many computers.", "此密钥使用的电脑数量已超出上限。" },
            { T.LicenseNotFound, "This licence key does not exist.", "此许可证密钥不存在。" },
            { T.LicenseRequestFailed, "The licence request failed. Try again later.", "许可证请求失败，请稍后重试。" },
            { T.LicenseSuspended, "This licence is suspended.", "此许可证已被暂停。" },
            { T.LicenseWrongProduct, "This key belongs to a different product.", "此密钥属于其他产品。" },
            { T.LicenseWrongStore, "This key was issued by a different store.", "此密钥来自其他商店。" },
            { T.PathBothRequired, "Choose both folder A and folder B.", "请选择文件夹 A 和文件夹 B。" },
            { T.PathNestedAInsideB, "Folder A lies inside folder B.", "文件夹 A 位于文件夹 B 之内。" },
            { T.PathNestedBInsideA, "Folder B lies inside folder A.", "文件夹 B 位于文件夹 A 之内。" },
            { T.PathNotManagedShort, "The folders cannot be used: {0}", "无法使用这些文件夹：{0}" },
            { T.PathSameFolder, "Folder A and folder B are the same folder.", "文件夹 A 和文件夹 B 是同一个文件夹。" },
            { T.PathSourceMissing, "Folder A does not exist: {0}", "文件夹 A 不存在：{0}" },
            { T.PathTargetMissing, "Folder B does not exist: {0}", "文件夹 B 不存在：{0}" },
            { T.SkipNoteSource, "Skipped in A: ", "A 中已跳过：" },
            { T.SkipNoteTarget, "Skipped in B: ", "B 中已跳过：" },
            { T.StatusAppConfigMissing, "The settings could not be loaded.", "无法加载设置。" },
            { T.StatusCannotConnectLicenseServer, "Cannot reach the licence server. ", "无法连接许可证服务器。" },
            { T.StatusCheckInternet, "Check your internet connection.", "请检查网络连接。" },
            { T.StatusLicenseActivatedThisPc, "The licence is activated on this computer.", "许可证已在本机激活。" },
            { T.StatusLicenseActivationFailed, "Activation failed.", "激活失败。" },
            { T.StatusLicenseActive, "Licence active", "许可证有效" },
            { T.StatusLicenseCheckFailed, "Licence check failed", "许可证验证失败" },
            { T.StatusLicenseDeactivationFailed, "The licence could not be released.", "无法释放许可证。" },
            { T.StatusLicenseInvalid, "The licence is not valid. Enter a key to continue.", "许可证无效，请输入密钥后继续。" },
            { T.StatusLicenseKeyInvalid, "The licence key is not valid. It has 20 letters and digits.", "许可证密钥无效，密钥由 20 个字母和数字组成。" },
            { T.StatusLicenseRefreshFailed, "Licence refresh failed", "许可证刷新失败" },
            { T.StatusLicenseRevoked, "The licence was revoked by the server.", "许可证已被服务器吊销。" },
            { T.StatusLicenseUntil, "The subscription has ended; syncing continues for {0} more days.", "订阅已结束，同步还可继续 {0} 天。" },
            { T.StatusLicenseValid, "The licence is valid.", "许可证有效。" },
            { T.StatusNoOnlineLicense, "No licence is activated on this computer.", "本机未激活许可证。" },
            { T.StatusReleaseLicenseOnPc, "The licence was released on this computer.", "已释放本机的许可证。" },
            { T.StatusRenewBefore, "Licence active; renew before {0}.", "许可证有效，请在 {0} 前续订。" },
            { T.StatusServerReportedMessage, "The server said: {0}", "服务器返回：{0}" },
            { T.StatusSubscriptionEnded, "The subscription ended more than {0} days ago. Renew it to keep syncing.", "订阅已结束超过 {0} 天，请续订以继续同步。" },
            { T.StatusTrial, "Trial: {0} days left", "试用剩余 {0} 天" },
            { T.StatusTrialExpired, "The trial has ended.", "试用已结束。" },
        };

        /// <summary>
        /// Static initializers run in textual order, so Texts, declared above, is already filled
        /// when Column reads it. Moving these fields above Texts would make Column see null and
        /// fail type initialization.
        /// </summary>
        private static readonly Dictionary<string, string> English = Column(1);
        private static readonly Dictionary<string, string> Chinese = Column(2);
        /// <summary>
        /// Starts as English so Get works before any Apply call. It must stay below English, or it
        /// would capture null.
        /// </summary>
        private static Dictionary<string, string> _current = English;
        /// <summary>
        /// Kept in step with _current and never holds "auto" once Apply has run. The default "en"
        /// makes ResolvedCultureName give "en-US" before Apply.
        /// </summary>
        private static string _language = "en";

        /// <summary>
        /// Builds the key-to-text map for one column of Texts: 1 for English, 2 for Chinese.
        /// Ordinal comparison makes keys case-sensitive, so "act_close" finds nothing.
        /// </summary>
        private static Dictionary<string, string> Column(int column)
        {
            var map = new Dictionary<string, string>(StringComparer.Ordinal);
            // The indexer assignment means a repeated key silently overwrites the earlier row
            // instead of throwing, so the later row wins.
            for (int i = 0; i < Texts.GetLength(0); i++) map[Texts[i, 0]] = Texts[i, column];
            return map;
        }

        /// <summary>Maps a language setting to "auto", "en" or "zh"; blank or unknown gives "auto".</summary>
        public static string NormalizeLanguage(string lang)
        {
            // Null becomes empty, then the value is trimmed and lower-cased, and only its prefix
            // is checked: "zh-CN" gives "zh" and " EN " gives "en", while " " or "fr" give "auto".
            string l = (lang ?? string.Empty).Trim().ToLowerInvariant();
            if (l.StartsWith("zh", StringComparison.Ordinal)) return "zh";
            if (l.StartsWith("en", StringComparison.Ordinal)) return "en";
            return "auto";
        }

        /// <summary>The supported language of the system's UI culture, English otherwise.</summary>
        public static string SystemLanguage()
        {
            // InstalledUICulture is the culture the operating system was installed with, not the
            // current thread's. Every Chinese variant, zh-TW included, has the two-letter name
            // "zh" and maps to "zh" here; all other languages map to English.
            return CultureInfo.InstalledUICulture.TwoLetterISOLanguageName == "zh" ? "zh" : "en";
        }

        /// <summary>
        /// Normalizes the setting, resolves "auto" through SystemLanguage and swaps the shared
        /// dictionary. For example, Apply(null) normalizes to "auto" and then follows the system,
        /// while Apply("zh-TW") picks Chinese directly. Texts that callers have already fetched are
        /// not refreshed.
        /// </summary>
        public static void Apply(string lang)
        {
            string l = NormalizeLanguage(lang);
            _language = l == "auto" ? SystemLanguage() : l;
            _current = _language == "zh" ? Chinese : English;
        }

        /// <summary>
        /// Only two culture names are possible, so any Chinese setting, traditional included,
        /// resolves to "zh-CN".
        /// </summary>
        public static string ResolvedCultureName()
        {
            return _language == "zh" ? "zh-CN" : "en-US";
        }

        /// <summary>
        /// Matches the code case-insensitively against SupportedLanguages, so "ZH" gives the
        /// Chinese name. An unknown code, null included, comes back unchanged.
        /// </summary>
        public static string LanguageName(string code)
        {
            foreach (string[] opt in SupportedLanguages)
                if (string.Equals(opt[0], code, StringComparison.OrdinalIgnoreCase)) return opt[1];
            return code;
        }

        /// <summary>
        /// A null key gives null. Otherwise the current dictionary is searched first, then English.
        /// A key found in neither is returned as is, so a missing text shows its raw key rather
        /// than failing.
        /// </summary>
        public static string Get(string key)
        {
            if (key == null) return null;
            string text;
            if (_current.TryGetValue(key, out text) || English.TryGetValue(key, out text)) return text;
            return key;
        }

        public static string Tr(string key, params object[] args)
        {
            // With no arguments, or a null array, the text is returned unformatted, so braces in
            // it stay literal. With arguments it goes through string.Format: under Chinese,
            // Tr(T.StatusTrial, 3) turns "试用剩余 {0} 天" into "试用剩余 3 天". A null key makes Get return
            // null, and string.Format then throws. A text with more placeholders than arguments
            // throws a FormatException.
            return args == null || args.Length == 0 ? Get(key) : string.Format(Get(key), args);
        }
    }
}
