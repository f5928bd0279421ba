/*
 * Reuses the backup form but restores synchronously on the UI thread. The file path is prefilled,
 * and errors reach the base click handler's message box.
 */
using System.Windows.Forms;

namespace MvcDBSet
{
    /// 数据库恢复窗口
    class DBRestore : DBBackup
    {
        public DBRestore(string strFile)
        {
            Text = "数据库恢复";
            btnRun.Text = "恢复";
            txtPath.Text = strFile;
        }
        protected override void DoRun()
        {
            new SqlDTS(txtServer.Text, txtUser.Text, txtPassword.Text).Restore(txtDBNames.Text, txtPath.Text);
            MessageBox.Show("完成");
        }
    }
}
