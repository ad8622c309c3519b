/*
 * Copies one file, directory\fileToSave.suffix, to a timestamped copy beside it whenever its
 * last-write time changes, and can prune the oldest copies. Each backup call rebuilds the path and
 * compares the file's write time with the last one copied. If the time is new and the target name
 * is free, it copies to name-dd-MM-HH-mm.suffix. When DeleteAfter is positive, each copy made
 * since DeleteAfter was last set joins an ordered list, and the oldest is deleted once the list
 * grows past the limit.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace SimpleSave
{
    class FileSaver
    {
        public string directory { get; set; }
        public string fileToSave { get; set; }
        public string suffix { get; set; }
        public int DeleteAfter {
            get { return deleteAfter;  }
            set { 
                deleteAfter = value;
                Console.WriteLine("will delete after {0} files", deleteAfter);
                savedFiles.Clear();
            }
        }
        private int deleteAfter;
        /// <summary>
        /// Starts at the default DateTime, so the first existing file found counts as new.
        /// </summary>
        private DateTime lastSaved = new DateTime();

        private List<string> savedFiles = new List<string>();

        public FileSaver(string dir, string name, string suf)
        {
            directory = dir;
            fileToSave = name;
            suffix = suf;
            deleteAfter = 0;
        }

        public void backup()
        {
            string savePath = string.Format(@"{0}\{1}.{2}", directory, fileToSave, suffix);
            Console.WriteLine("looking for {0}", savePath);
            
            
            if (File.Exists(savePath))
            {
                DateTime LastSaveDate = File.GetLastWriteTime(savePath);
                // The name has no year or seconds, so two writes in the same minute map to one
                // name, and the later one is skipped by the Exists test below.
                string DateString = LastSaveDate.ToString("dd-MM-HH-mm");
                string newFileName = string.Format(@"{0}\{1}-{2}.{3}", directory, fileToSave, DateString, suffix);
                Console.WriteLine("found file, renaming to {0}", newFileName);

                // The first test skips a file already copied; the second never overwrites an
                // existing copy.
                if (DateTime.Compare(LastSaveDate, lastSaved) != 0 && !File.Exists(newFileName))
                {
                    try
                    {
                        File.Copy(savePath, newFileName);
                    }
                    catch (IOException)
                    {
                        // The game may still be writing or holding the save; it is not marked as
                        // saved, so the next tick copies it.
                        return;
                    }
                    lastSaved = LastSaveDate;

                    if (deleteAfter > 0)
                    {
                        savedFiles.Add(newFileName);
                        Console.WriteLine("saved {0} files up to now", savedFiles.Count);

                        // Example: with DeleteAfter 3, the fourth copy makes Count 4, which is
                        // more than 3, so the first copy is deleted and 3 remain; at most one file
                        // is removed per call.
                        if (savedFiles.Count > deleteAfter)
                        {
                            // If the delete throws, the entry stays at index 0 and is tried again
                            // after the next copy.
                            try
                            {
                                Console.WriteLine("deleting file {0}", savedFiles[0]);
                                File.Delete(savedFiles[0]);
                                savedFiles.RemoveAt(0);
                            }
                            catch {}
                        }
                    }
                }
            }
            
        }
    }
}
