/*
 * Checks when FileMeta.SameContent treats two entries as equal, how ConfigStore.NormalizePath
 * trims paths, and what FileScanner.Scan lists from a real temporary folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using App.Scheduling;
using Zennovio.Core;
using Xunit;

namespace Zennovio.Tests
{
    public class FileRuleTests
    {
        private static readonly DateTime Noon = new DateTime(2026, 1, 1, 12, 0, 0, DateTimeKind.Utc);

        private static FileMeta File(long length, double secondsLater = 0, string hash = null)
        {
            return new FileMeta { Length = length, LastWriteUtc = Noon.AddSeconds(secondsLater), Hash = hash };
        }

        [Fact]
        public void SameContent_UsesHashThenLengthAndTime()
        {
            // With the flag true and a hash on both sides, the hash decides and is compared
            // without case, overriding a different length and a 60-second gap. Differing hashes
            // mean different content.
            Assert.True(FileMeta.SameContent(File(1, 0, "ab"), File(2, 60, "AB"), true));
            Assert.False(FileMeta.SameContent(File(1, 0, "ab"), File(1, 0, "cd"), true));
            // With the flag false, hashes are ignored and length and time decide: 1.5 seconds
            // apart still counts as equal, 2.5 seconds apart does not.
            Assert.True(FileMeta.SameContent(File(1, 0, "ab"), File(1, 1.5, "cd"), false));
            // A hash on only one side falls back to length and time even with the flag true.
            Assert.True(FileMeta.SameContent(File(1, 0, "ab"), File(1, 1.5), true));
            Assert.False(FileMeta.SameContent(File(1), File(1, 2.5), false));
            Assert.False(FileMeta.SameContent(File(1), File(2), false));

            var folder = new FileMeta { IsDirectory = true, LastWriteUtc = Noon };
            // Two folders are equal whatever their times, but a folder never matches a file, in
            // either order.
            Assert.True(FileMeta.SameContent(folder, new FileMeta { IsDirectory = true }, false));
            Assert.False(FileMeta.SameContent(folder, File(0), false));
            Assert.False(FileMeta.SameContent(File(0), folder, false));
        }

        [Fact]
        public void NormalizePath_TrimsSeparatorsAndKeepsABareRoot()
        {
            Assert.Equal(@"C:\data", ConfigStore.NormalizePath(@" C:\data\ "));
            Assert.Equal("/srv/data", ConfigStore.NormalizePath("/srv/data//"));
            Assert.Equal("/", ConfigStore.NormalizePath("/"));
            Assert.Null(ConfigStore.NormalizePath(null));
        }

        [Fact]
        public void Scanner_ListsFilesWithSizes_SkipsHidden_AndListsEmptyFolders()
        {
            // A fresh folder per run holds an empty subfolder, a three-byte file and a hidden
            // file, and the finally block removes it.
            string root = Path.Combine(Path.GetTempPath(), "zennovio-scan-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(root, "empty"));
            System.IO.File.WriteAllText(Path.Combine(root, "a.txt"), "abc");
            string hidden = Path.Combine(root, ".hidden");
            System.IO.File.WriteAllText(hidden, "x");
            System.IO.File.SetAttributes(hidden, FileAttributes.Hidden);
            try
            {
                // Keys are paths relative to the scanned root. This scanner skips the hidden file,
                // lists the empty folder, and records sizes but no hash.
                Dictionary<string, FileMeta> skipping = new FileScanner(true, true, false).Scan(root, CancellationToken.None);
                Assert.Equal(3, skipping["a.txt"].Length);
                Assert.Null(skipping["a.txt"].Hash);
                Assert.False(skipping.ContainsKey(".hidden"));
                Assert.True(skipping["empty"].IsDirectory);

                // With the first two arguments false, the hidden file is listed and the empty
                // folder is not.
                Dictionary<string, FileMeta> all = new FileScanner(false, false, false).Scan(root, CancellationToken.None);
                Assert.Equal(1, all[".hidden"].Length);
                Assert.False(all.ContainsKey("empty"));
            }
            finally { Directory.Delete(root, true); }
        }
    }
}
