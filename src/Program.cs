/*
 * Starts the WinForms app. A first argument of -backup, in any case, opens the backup form; any
 * other first argument goes to the restore form, and no arguments open the restore form with an
 * empty string.
 */
using System;
using System.Windows.Forms;

namespace MvcDBSet
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main(string[] strArgs)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            if (strArgs.Length > 0)
            {
                if (strArgs[0].Equals("-backup", StringComparison.CurrentCultureIgnoreCase))
                    Application.Run(new DBBackup());
                else
                    Application.Run(new DBRestore(strArgs[0]));
            }
            else
                Application.Run(new DBRestore(""));
        }
    }
}
