/*
 * Checks FileSaver's backup step against a fresh temporary folder. Each test writes auto_save.save
 * with a chosen minute as its write time, calls backup one or more times, and then inspects the
 * dated copy path that Saves.Write returns. Together the tests require that a copy is made once
 * per write time, never overwrites an existing copy, is retried after a locked save, and is
 * trimmed to DeleteAfter copies.
 */
using System;
using System.IO;
using Xunit;

namespace SimpleSave.Tests
{
    public class FileSaverTests : IDisposable
    {
        private readonly string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        private readonly FileSaver saver;

        /// <summary>
        /// xUnit builds a new instance for each test, so every test gets its own empty folder and
        /// saver, and Dispose deletes the folder with all copies in it.
        /// </summary>
        public FileSaverTests()
        {
            Directory.CreateDirectory(dir);
            saver = new FileSaver(dir, "auto_save", "save");
        }

        public void Dispose()
        {
            Directory.Delete(dir, true);
        }

        private string writeSave(int minute)
        {
            return Saves.Write(dir, "auto_save", "save", minute);
        }

        [Fact]
        public void UnchangedSaveIsNotCopiedAgain()
        {
            string copy = writeSave(7);
            saver.backup();
            Assert.Equal("7", File.ReadAllText(copy));
            File.Delete(copy);

            // The save's write time has not changed, so the saver skips it even though its copy
            // was deleted.
            saver.backup();
            Assert.False(File.Exists(copy));
        }

        [Fact]
        public void ExistingBackupIsNotOverwritten()
        {
            string copy = writeSave(7);
            File.WriteAllText(copy, "older");

            saver.backup();
            Assert.Equal("older", File.ReadAllText(copy));
        }

        [Fact]
        public void SaveHeldOpenIsCopiedOnNextBackup()
        {
            string copy = writeSave(7);
            // FileShare.None makes the save unreadable during this backup, and the missed copy
            // must not be counted as done.
            using (new FileStream(Path.Combine(dir, "auto_save.save"), FileMode.Open, FileAccess.ReadWrite, FileShare.None))
            {
                saver.backup();
            }
            Assert.False(File.Exists(copy));

            saver.backup();
            Assert.True(File.Exists(copy));
        }

        [Fact]
        public void NoSaveFileMakesNothing()
        {
            saver.backup();
            Assert.Empty(Directory.GetFiles(dir));
        }

        [Theory]
        [InlineData(0, true)]
        [InlineData(2, false)]
        public void LimitDeletesOldestCopy(int limit, bool firstKept)
        {
            // With limit 2, the third backup leaves copies for minutes 1, 2 and 3, so the minute-1
            // copy is removed; limit 0 keeps all three.
            saver.DeleteAfter = limit;
            string first = writeSave(1);
            saver.backup();
            string second = writeSave(2);
            saver.backup();
            string third = writeSave(3);
            saver.backup();

            Assert.Equal(firstKept, File.Exists(first));
            Assert.True(File.Exists(second));
            Assert.True(File.Exists(third));
        }
    }
}
