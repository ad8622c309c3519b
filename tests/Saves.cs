using System;
using System.IO;
using System.Threading;

namespace SimpleSave.Tests
{
    /// <summary>
    /// Writes game saves with a chosen write time and waits for the backups the program makes.
    /// </summary>
    static class Saves
    {
        /// <summary>
        /// Returns the path of the dated copy that a backup of this save makes.
        /// </summary>
        public static string Write(string dir, string name, string suffix, int minute)
        {
            DateTime time = new DateTime(2026, 3, 5, 14, minute, 0);
            string save = Path.Combine(dir, string.Format("{0}.{1}", name, suffix));
            File.WriteAllText(save, minute.ToString());
            File.SetLastWriteTime(save, time);
            return Path.Combine(dir, string.Format("{0}-{1}.{2}", name, time.ToString("dd-MM-HH-mm"), suffix));
        }

        public static bool WaitFor(string path, int seconds)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!File.Exists(path) && DateTime.Now < end)
            {
                Thread.Sleep(100);
            }
            return File.Exists(path);
        }
    }
}
