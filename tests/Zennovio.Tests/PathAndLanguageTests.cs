/*
 * Checks SyncService.ValidateSyncPaths against real temporary folders, and checks Localizer's
 * language switching and normalization.
 */
using System;
using System.IO;
using App.Scheduling;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Zennovio.Tests
{
    public class PathAndLanguageTests : IDisposable
    {
        private readonly string _root = Path.Combine(Path.GetTempPath(), "zennovio-paths-" + Guid.NewGuid().ToString("N"));

        /// <summary>
        /// Localizer state is process-wide, so English is applied before and after each test. The
        /// assembly attribute above stops tests from running in parallel, which keeps the Chinese
        /// switch from leaking into other classes' English checks.
        /// </summary>
        public PathAndLanguageTests()
        {
            Localizer.Apply("en");
            Directory.CreateDirectory(Path.Combine(_root, "a"));
            Directory.CreateDirectory(Path.Combine(_root, "b"));
        }

        public void Dispose()
        {
            Localizer.Apply("en");
            Directory.Delete(_root, true);
        }

        [Fact]
        public void ValidateSyncPaths_AnswersEachCase()
        {
            // Only a and b exist; gone is never created.
            string a = Path.Combine(_root, "a"), b = Path.Combine(_root, "b"), gone = Path.Combine(_root, "gone");

            Assert.Equal("Choose both folder A and folder B.", SyncService.ValidateSyncPaths(" ", b));
            Assert.Equal("Folder A does not exist: " + gone, SyncService.ValidateSyncPaths(gone, b));
            // A trailing slash is trimmed before the checks, so the message shows the path without
            // it, and a with a slash counts as the same folder as a.
            Assert.Equal("Folder B does not exist: " + gone, SyncService.ValidateSyncPaths(a, gone + "/"));
            Assert.Equal("Folder A and folder B are the same folder.", SyncService.ValidateSyncPaths(a, a + "/"));
            Assert.Null(SyncService.ValidateSyncPaths(a, b));
        }

        [Fact]
        public void Language_AppliesChineseAndNormalizesVariants()
        {
            Localizer.Apply("zh");
            Assert.Equal("试用剩余 3 天", Localizer.Tr(T.StatusTrial, 3));
            Assert.Equal("zh-CN", Localizer.ResolvedCultureName());
            // Under Chinese, an unknown key still comes back as the key itself.
            Assert.Equal("No_Such_Key", Localizer.Get("No_Such_Key"));

            Assert.Equal("zh", Localizer.NormalizeLanguage("zh-CN"));
            Assert.Equal("en", Localizer.NormalizeLanguage("EN"));
            Assert.Equal("auto", Localizer.NormalizeLanguage(" "));
        }
    }
}
