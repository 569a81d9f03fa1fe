using System;
using System.IO;
using System.Windows.Forms;

namespace IntelligentPlanning
{
    public static class Utils
    {
        private static FileStream runningLock;

        /// <summary>
        /// True when another copy started from the same folder is running: each copy holds a lock
        /// on a file in its folder for as long as it runs.
        /// </summary>
        public static bool CheckAppRunningOne()
        {
            try
            {
                runningLock = new FileStream(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "running.lock"), FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.ReadWrite);
                runningLock.Lock(0, 1);
                return false;
            }
            catch (IOException)
            {
                runningLock?.Dispose();
                runningLock = null;
                return true;
            }
        }

        public static DialogResult MessageBox(string text, bool topMost, MessageBoxIcon icon, string caption)
        {
            using (Form owner = new Form { TopMost = topMost })
            {
                return System.Windows.Forms.MessageBox.Show(owner, text, caption, MessageBoxButtons.OK, icon);
            }
        }
    }
}
