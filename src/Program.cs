/*
 * Runs the application as a single instance. A named mutex is tried without waiting, and if
 * another process holds it a message box is shown and Main returns. Otherwise frmMain runs on the
 * message loop, and any exception that escapes it is shown unless its message is "Cancel". The
 * mutex is then released and closed.
 */
using System;
using System.Windows.Forms;
using System.Threading;

namespace MultiReaderSystem
{
    static class Program
    {
        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        static void Main()
        {
            var mutexName = "MultiReaderSystemUtility";
            var mutex = new Mutex(false, mutexName);

            var hasHandle = false;
            try
            {
                // A zero timeout returns at once, and false means another process owns the mutex.
                hasHandle = mutex.WaitOne(0, false);
            }
            catch (AbandonedMutexException)
            {
                // When a previous owner exited without releasing the mutex, this call still
                // acquires it, so it counts as owned.
                hasHandle = true;
            }

            if (!hasHandle)
            {
                MessageBox.Show("既に起動しています。", mutexName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            try
            {
                Application.Run(new frmMain());
            }
            catch (Exception ex)
            {
                // An exception whose message is exactly "Cancel" ends the program silently. The ??
                // "" keeps a null message out of the switch.
                switch (ex.Message ?? "")
                {
                    case "Cancel":
                        break;
                    default:
                        MessageBox.Show(ex.Message, mutexName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }
            }

            if (hasHandle)
            {
                mutex.ReleaseMutex();
            }
            mutex.Close();
        }
    }
}
