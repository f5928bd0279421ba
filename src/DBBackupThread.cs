/*
 * Backs up a comma-separated list of databases, one at a time, on the thread body run by the base
 * class. Set DBNames and SavePath before the thread starts. DoThread reports the total through
 * dShowCount, reports the running position through dShowPos after each backup, and stops early
 * once bRunning is false.
 */
using System;

using SQLDMO;

namespace MvcDBSet
{
    ///
    /// 数据库备份线程
    ///
    class DBBackupThread : CommonThread
    {
        /// 
        /// 构造函数
        ///
        /// 数据库服务器
        /// 数据库用户
        /// 数据库密码
        public DBBackupThread(string server
            , string user
            , string password)
        {
            strServer           = server;
            strUserName         = user;
            strPassword         = password;
        }
        ///
        /// 线程体
        ///
        protected override void DoThread()
        {
            // For example, "Sales,HR" gives nTotal 2; an empty DBNames still yields one empty
            // entry.
            string[] strDBNameList          = strDBNames.Split(',');
            int      nTotal                 = strDBNameList.Length;
            if (nTotal > 0)
            {
                if (dShowCount != null)
                    dShowCount(nTotal);

                int nPos = 0;
                SqlDTS dts = new SqlDTS(strServer, strUserName, strPassword);
                foreach (string strDBName in strDBNameList)
                {
                    if (!bRunning) break;
                    // The target is SavePath, a backslash, then the name with .bak, so D:\Bak and
                    // Sales give D:\Bak\Sales.bak; names are not trimmed, so a space after a comma
                    // stays in the file name.
                    dts.Backup(strDBName, string.Format("{0}\\{1}.bak", strSavePath, strDBName));
                    if(dShowPos!=null)
                        dShowPos(++nPos);
                }
            }
            base.DoThread();
        }
        ///
        /// 数据库名称
        ///
        public string DBNames
        {
            get { return strDBNames; }
            set { strDBNames = value; }
        }
        ///
        /// 备份文件路径
        ///
        public string SavePath
        {
            get { return strSavePath; }
            set { strSavePath = value; }
        }

        private string strServer            = string.Empty;
        private string strUserName          = string.Empty;
        private string strPassword          = string.Empty;
        private string strDBNames           = string.Empty;
        private string strSavePath          = string.Empty;
    }
}
