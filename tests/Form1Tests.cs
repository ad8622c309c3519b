/*
 * Runs Form1 against a temporary tree that the static constructor makes its application-data
 * folder. Each test creates only the game folders it needs, so a missing folder shows up as a
 * locked option. Backups are detected by polling for the dated copy paths that Saves.Write
 * returns. Each test that starts backing up clicks the button again to stop before the form is
 * disposed.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace SimpleSave.Tests
{
    /// <summary>
    /// Drives a shown Form1 through its own controls, as a user would.
    /// </summary>
    public class Form1Tests : IDisposable
    {
        /// <summary>
        /// Field initializers run before the static constructor body, so root is already set when
        /// it is exported. It is one path shared by every test in the class.
        /// </summary>
        private static readonly string root = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

        // Form1 reads its folders once per process, from ApplicationData.
        static Form1Tests()
        {
            // On Unix, .NET resolves ApplicationData from XDG_CONFIG_HOME, so this has to be set
            // before the first Form1 is built.
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", root);
        }

        /// <summary>
        /// Removes the whole tree after each test; folder recreates root as a parent, so the next
        /// test starts with only its own folders.
        /// </summary>
        public void Dispose()
        {
            Directory.Delete(root, true);
        }

        private static string folder(string game, string kind)
        {
            return Directory.CreateDirectory(Path.Combine(root, "The Creative Assembly", game, kind)).FullName;
        }

        private static Form1 showForm()
        {
            Form1 form = new Form1();
            // PerformClick does nothing on a button whose form is not visible, so the form is
            // shown first.
            form.Show();
            return form;
        }

        private static T control<T>(Form form, string name) where T : Control
        {
            // Looks only at the form's direct children by Name, and a wrong T throws
            // InvalidCastException.
            return (T)form.Controls[name];
        }

        [Fact]
        public void StartLocksMissingSaveFolders()
        {
            folder("Shogun2", "save_games");
            using (Form1 form = showForm())
            {
                Assert.True(control<RadioButton>(form, "stw").Checked);
                Assert.True(control<CheckBox>(form, "saveSp").Enabled);
                // Only save_games exists, so the multiplayer and replay options are unchecked and
                // disabled while single-player stays available.
                Assert.False(control<CheckBox>(form, "saveMp").Checked);
                Assert.False(control<CheckBox>(form, "saveMp").Enabled);
                Assert.False(control<CheckBox>(form, "saveReplays").Enabled);
            }
        }

        [Fact]
        public void EmpireBacksUpItsOwnSaveAndNoReplays()
        {
            folder("Shogun2", "save_games");
            string saves = folder("Empire", "save_games");
            folder("Empire", "replays");
            string copy = Saves.Write(saves, "auto_save", "empire_save", 1);
            using (Form1 form = showForm())
            {
                control<RadioButton>(form, "empire").Checked = true;
                // Empire's replays folder exists, yet the replay option is cleared and locked once
                // Empire is chosen.
                Assert.False(control<CheckBox>(form, "saveReplays").Checked);
                Assert.False(control<CheckBox>(form, "saveReplays").Enabled);

                control<CheckBox>(form, "saveSp").Checked = true;
                control<Button>(form, "button1").PerformClick();
                Assert.True(Saves.WaitFor(copy, 5));
                control<Button>(form, "button1").PerformClick();
            }
        }

        [Fact]
        public void GoBacksUpCheckedKindsAndStopUndoesIt()
        {
            string sp = Saves.Write(folder("Shogun2", "save_games"), "auto_save", "save", 1);
            string mp = Saves.Write(folder("Shogun2", "save_games_multiplayer"), "autosave", "save_multiplayer", 1);
            using (Form1 form = showForm())
            {
                Button button = control<Button>(form, "button1");
                control<CheckBox>(form, "saveSp").Checked = true;
                button.PerformClick();
                Assert.True(Saves.WaitFor(sp, 5));
                // The test never checks saveMp, yet its copy appears, so saveMp starts checked
                // when its folder exists.
                Assert.True(Saves.WaitFor(mp, 5));
                Assert.Equal("Backup Autosaves [active]", form.Text);
                Assert.Equal("stop", button.Text);
                Assert.False(control<RadioButton>(form, "napoleon").Enabled);

                button.PerformClick();
                Assert.Equal("Backup Autosaves", form.Text);
                Assert.Equal("go", button.Text);
                Assert.True(control<RadioButton>(form, "napoleon").Enabled);
            }
        }

        [Fact]
        public void KeepUpToOneDeletesOlderSaveBackupOnNextTickButNoReplay()
        {
            string saves = folder("Shogun2", "save_games");
            string replays = folder("Shogun2", "replays");
            string firstSave = Saves.Write(saves, "auto_save", "save", 1);
            string firstReplay = Saves.Write(replays, "auto_save", "replay", 1);
            using (Form1 form = showForm())
            {
                control<CheckBox>(form, "saveSp").Checked = true;
                control<TextBox>(form, "deleteAfter").Text = "1";
                control<Button>(form, "button1").PerformClick();
                // This copy appears within 5 seconds, well before the first 60-second tick, so go
                // backs up once right away.
                Assert.True(Saves.WaitFor(firstReplay, 5));

                // Minute 2 gives new write times and new dated paths, so the next tick makes
                // second copies instead of skipping.
                string secondSave = Saves.Write(saves, "auto_save", "save", 2);
                string secondReplay = Saves.Write(replays, "auto_save", "replay", 2);
                // The timer ticks every 60 seconds; replays are backed up last in a tick.
                Assert.True(Saves.WaitFor(secondReplay, 70));
                control<Button>(form, "button1").PerformClick();

                Assert.True(File.Exists(secondSave));
                // With a limit of 1, the second save copy removes the minute-1 copy, but replay
                // copies are not trimmed.
                Assert.False(File.Exists(firstSave));
                Assert.True(File.Exists(firstReplay));
            }
        }

        [Fact]
        public void OpenHandsTheWholeFolderToExplorer()
        {
            folder("Shogun2", "save_games");
            string bin = Directory.CreateDirectory(Path.Combine(root, "bin")).FullName;
            string explorer = Path.Combine(bin, "explorer.exe");
            string opened = Path.Combine(root, "opened");
            // The script writes its argument count and first argument to a .part file and then
            // renames it, so WaitFor never sees a half-written result.
            File.WriteAllText(explorer, string.Format("#!/bin/sh\nprintf '%s %s' \"$#\" \"$1\" > '{0}.part' && mv '{0}.part' '{0}'\n", opened));
            Process.Start("chmod", string.Format("+x '{0}'", explorer)).WaitForExit();
            string path = Environment.GetEnvironmentVariable("PATH");
            // Prepending bin makes this script the first explorer.exe found on PATH.
            Environment.SetEnvironmentVariable("PATH", bin + ":" + path);
            try
            {
                using (Form1 form = showForm())
                {
                    control<Button>(form, "openSpSaves").PerformClick();
                    Assert.True(Saves.WaitFor(opened, 5));
                }
            }
            finally
            {
                // Restoring PATH in finally keeps the original for later tests even if an
                // assertion fails.
                Environment.SetEnvironmentVariable("PATH", path);
            }
            // Expects exactly one argument: the save folder joined with backslashes, not split at
            // the spaces in The Creative Assembly.
            Assert.Equal(string.Format(@"1 {0}\The Creative Assembly\Shogun2\save_games", root), File.ReadAllText(opened));
        }
    }
}
