// Stand-in for SQL Server's SQLDMO: a server is a folder, a database its NAME.mdf.
using System.IO;

namespace SQLDMO
{
    /// 数据库服务器
    public class SQLServer
    {
        internal string strFolder;
        public void Connect(string server, string user, string password) => strFolder = server;
    }
    /// 数据库备份
    public class Backup
    {
        public string Database, Files;
        public void SQLBackup(SQLServer oServer) => File.Copy(Path.Combine(oServer.strFolder, Database + ".mdf"), Files, true);
    }
    /// 数据库恢复
    public class Restore
    {
        public string Database, Files;
        public void SQLRestore(SQLServer oServer) => File.Copy(Files, Path.Combine(oServer.strFolder, Database + ".mdf"), true);
    }
}
