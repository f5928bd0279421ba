/*
 * A form that collects server, login, database and path, then starts a backup thread. The thread's
 * progress and end callbacks are marshalled onto the UI thread to drive the progress bar and reset
 * the button. The same button stops a running backup, and DoRun is virtual so a subclass can
 * replace the action.
 */
using System;
using System.Windows.Forms;

namespace MvcDBSet
{
    /// 数据库备份窗口
    class DBBackup : Form
    {
        public DBBackup()
        {
            Text = "数据库备份";
            txtServer = AddBox("服务器");
            txtUser = AddBox("用户");
            txtPassword = AddBox("密码");
            txtPassword.PasswordChar = '*';
            txtDBNames = AddBox("数据库");
            txtPath = AddBox("路径");
            btnRun.Click += btnRun_Click;
            Controls.Add(btnRun);
            Controls.Add(pbPos);
        }
        private TextBox AddBox(string strLabel)
        {
            // Each call adds a label and a box, so Controls.Count grows by two and boxes sit 28
            // pixels apart: the first at 10, the fifth at 122.
            int nTop = 10 + Controls.Count * 14;
            TextBox txtBox = new TextBox { Left = 70, Top = nTop, Width = 200 };
            Controls.Add(new Label { Text = strLabel, Left = 10, Top = nTop + 3, Width = 60 });
            Controls.Add(txtBox);
            return txtBox;
        }
        private void btnRun_Click(object sender, EventArgs e)
        {
            try { DoRun(); }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
        }
        protected virtual void DoRun()
        {
            // A live thread means the button currently reads 停止, so a click asks it to stop
            // instead of starting a second one.
            if (oThread != null)
            {
                oThread.Stop();
                return;
            }
            oThread = new DBBackupThread(txtServer.Text, txtUser.Text, txtPassword.Text) { DBNames = txtDBNames.Text, SavePath = txtPath.Text };
            oThread.dShowCount = n => Invoke((Action)(() => pbPos.Maximum = n));
            oThread.dShowPos = n => Invoke((Action)(() => pbPos.Value = n));
            // Clearing oThread here, on the UI thread, is what lets the next click start a new
            // backup.
            oThread.dShowEnd = s => Invoke((Action)(() => { oThread = null; btnRun.Text = "备份"; MessageBox.Show(s); }));
            btnRun.Text = "停止";
            oThread.Start();
        }

        protected TextBox txtServer, txtUser, txtPassword, txtDBNames, txtPath;
        protected Button btnRun = new Button { Text = "备份", Left = 100, Top = 150 };
        private ProgressBar pbPos = new ProgressBar { Left = 10, Top = 185, Width = 260 };
        private DBBackupThread oThread;
    }
}
