/*
 * Reads and writes key/value settings in one INI file through the Win32 private-profile API. The
 * file path is computed once, when the class is first touched, as the local application-data
 * folder plus company and product names. That folder is created if it is absent. Read and Write
 * pass section and key straight through, and a missing value reads back as an empty string.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Runtime.InteropServices;


namespace MultiReaderSystem
{
    class clsIniFile
    {
        /// <summary>
        /// Because Name is a static initializer, the folder creation in _getFileSystemPath runs
        /// during type initialization, before the first Read or Write reaches the API.
        /// </summary>
        static public string Name = _getFileSystemPath(Environment.SpecialFolder.LocalApplicationData) + "\\MultiReaderSystemUtility.ini";

        /// <summary>
        /// 取得
        /// </summary>
        [DllImport("KERNEL32.DLL")]
        public static extern uint
           GetPrivateProfileString(string lpAppName,
             string lpKeyName, string lpDefault,
             StringBuilder lpReturnedString,
             uint nSize, string lpFileName);

        /// <summary>
        /// 設定
        /// </summary>
        [DllImport("KERNEL32.DLL")]
        public static extern uint WritePrivateProfileString(string lpAppName,
            string lpKeyName, string lpString, string lpFileName);

        #region 公開メソッド
        /// <summary>
        /// Read
        /// </summary>
        /// <param name="key1">[key1]</param>
        /// <param name="key2">key2=value</param>
        public static string Read(string key1, string key2)
        {
            // The 1024-character capacity bounds the value read; longer values come back
            // truncated.
            var strret = new StringBuilder(1024);

            // The "" default makes a missing section or key return an empty string, which callers
            // test for instead of checking the return count.
            GetPrivateProfileString(key1, key2, "", strret, (uint)strret.Capacity, Name);

            return strret.ToString();
        }

        /// <summary>
        /// Write
        /// </summary>
        /// <param name="key1">[key1]</param>
        /// <param name="key2">key2=value</param>
        /// <param name="value">value</param>
        public static void Write(string key1, string key2, string value)
        {
            WritePrivateProfileString(key1, key2, value, Name);
        }
        #endregion

        #region 共通
        /// <summary>
        /// _getFileSystemPath
        /// </summary>
        private static string _getFileSystemPath(Environment.SpecialFolder folder)
        {
            // C:\Users\(ユーザー名)\AppData\Local\(CompanyName)\(ProductName)
            var path = string.Format("{0}\\{1}\\{2}",
                Environment.GetFolderPath(folder),
                Application.CompanyName,
                Application.ProductName);

            // The lock serializes the exists-then-create check within this process;
            // CreateDirectory also creates any missing parent folders.
            lock (typeof(Application))
            {
                if (!Directory.Exists(path))
                {
                    Directory.CreateDirectory(path);
                }
            }

            return path;
        }
        #endregion
    }
}
