/*
 * Window that lets the user pick one of three game data folders and choose which of its saves,
 * multiplayer saves and replays to back up, then checks them once a minute. Picking a game
 * rebuilds the three FileSaver objects for that folder and unchecks and disables boxes whose
 * directory does not exist. The go button toggles running. Starting locks the inputs, passes the
 * keep-count to the savers and starts a timer whose callback calls backup on each checked saver.
 * Stopping disposes the timer.
 */
using System;
using System.Windows.Forms;
using System.Timers;
using System.IO;

namespace SimpleSave
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Each base path sits under the current user's roaming application data folder.
        /// </summary>
        private static string SHOGUN_DIR = System.Environment.GetFolderPath(
            System.Environment.SpecialFolder.ApplicationData)
            + @"\The Creative Assembly\Shogun2";
        private static string NAPOLEON_DIR = System.Environment.GetFolderPath(
            System.Environment.SpecialFolder.ApplicationData)
            + @"\The Creative Assembly\Napoleon";
        private static string EMPIRE_DIR = System.Environment.GetFolderPath(
            System.Environment.SpecialFolder.ApplicationData)
            + @"\The Creative Assembly\Empire";
        private static readonly string MP_SAVE_PATH = @"\save_games_multiplayer";
        private static readonly string SP_SAVE_PATH = @"\save_games";
        private static readonly string REPLAY_SAVE_PATH = @"\replays";

        /// <summary>
        /// Read by run on each timer tick, so a tick that fires after stopping does nothing.
        /// </summary>
        private bool running = false;
        private FileSaver mpFileSaver, spFileSaver, replayFileSaver;

        /// <summary>
        /// Static and replaced on each start, so one timer exists per running session.
        /// </summary>
        private static System.Threading.Timer timer;

        public Form1()
        {
            InitializeComponent();
            // Must come before setCheckboxStates, which reads the savers' directories.
            createFileSavers(SHOGUN_DIR); 
            setCheckboxStates();
        }

        /// <summary>
        /// Unchecks and disables a box whose folder is missing, and leaves a box whose folder
        /// exists as it is.
        /// </summary>
        private void setCheckboxStates() {
            if (!Directory.Exists(mpFileSaver.directory)) {
                saveMp.Checked = false;
                saveMp.Enabled = false;
            }
            if (!Directory.Exists(spFileSaver.directory)) {
                saveSp.Checked = false;
                saveSp.Enabled = false;
            }
            if (!Directory.Exists(replayFileSaver.directory)) {
                saveReplays.Checked = false;
                saveReplays.Enabled = false;
            }
        }

        private static string getMpPath(string basePath) {
            return basePath + MP_SAVE_PATH;
        }

        private static string getSpPath(string basePath) {
            return basePath + SP_SAVE_PATH;
        }

        private static string getReplayPath(string basePath) {
            return basePath + REPLAY_SAVE_PATH; 
        }


        private void createFileSavers(string basePath) {
            // The multiplayer autosave is named autosave, while the other two use auto_save.
            mpFileSaver = new FileSaver(getMpPath(basePath), "autosave", "save_multiplayer");
            spFileSaver = new FileSaver(getSpPath(basePath), @"auto_save", "save");
            replayFileSaver = new FileSaver(getReplayPath(basePath),  @"auto_save", "replay");
        }

        /// <summary>
        /// Runs on a thread-pool thread from System.Threading.Timer, and its state argument is
        /// ignored.
        /// </summary>
        private void run(object unused)
        {
            if (running)
            {
                if (saveSp.Checked)
                {
                    spFileSaver.backup();
                }
                if (saveMp.Checked)
                {
                    mpFileSaver.backup();
                }
                if (saveReplays.Checked)
                {
                    replayFileSaver.backup();
                }
            }
        }

        private void start_Click(object sender, EventArgs e)
        {
            running = !running;
            button1.Text = (running) ? "stop" : "go";

            setAllEnabled(!running);

            if (running)
            {
                int deleteCount = 0;
                // Text that does not parse leaves 0, which turns pruning off in FileSaver; the
                // replay saver keeps its constructor value of 0.
                try { deleteCount = int.Parse(deleteAfter.Text); } catch { }
                spFileSaver.DeleteAfter = deleteCount;
                mpFileSaver.DeleteAfter = deleteCount;

                // Due time 0 runs the first check at once, then every 60000 ms, which is one
                // minute.
                timer = new System.Threading.Timer(run, "finished", 0, 60000);
                this.Text += " [active]";
            }
            else
            {
                timer.Dispose();
                // Removes the " [active]" suffix added on start by cutting the title at its first
                // " [".
                this.Text = this.Text.Substring(0, this.Text.IndexOf(" ["));
            }
        }

        private void setAllEnabled(bool enable) {
            saveMp.Enabled = enable;
            saveReplays.Enabled = enable;
            saveSp.Enabled = enable;
            stw.Enabled = enable;
            napoleon.Enabled = enable;
            empire.Enabled = enable;
            deleteAfter.Enabled = enable;
        }

        private void openSpSaves_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("explorer.exe", string.Format("\"{0}\"", spFileSaver.directory));
        }

        private void openMpSaves_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("explorer.exe", string.Format("\"{0}\"", mpFileSaver.directory));
        }

        private void openReplays_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("explorer.exe", string.Format("\"{0}\"", replayFileSaver.directory));
        }

        private void stw_CheckedChanged(object sender, EventArgs e)
        {
            createFileSavers(SHOGUN_DIR);
            setCheckboxStates();
            // After setCheckboxStates, the replay box is checked and enabled whether or not its
            // folder exists.
            saveReplays.Checked = true;
            saveReplays.Enabled = true;
        }

        private void napoleon_CheckedChanged(object sender, EventArgs e)
        {
            createFileSavers(NAPOLEON_DIR);
            setCheckboxStates();
            saveReplays.Checked = false;
            saveReplays.Enabled = false;
        }

        private void empire_CheckedChanged(object sender, EventArgs e)
        {
            createFileSavers(EMPIRE_DIR);
            // Replaces the single-player saver from createFileSavers, because this game's save
            // suffix is empire_save; it comes before setCheckboxStates, which reads it.
            spFileSaver = new FileSaver(getSpPath(EMPIRE_DIR), @"auto_save", "empire_save");
            setCheckboxStates();
            saveReplays.Checked = false;
            saveReplays.Enabled = false;
        }
    }
}
