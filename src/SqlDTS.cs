/*
 * Connects once in the constructor and reuses that server object for each backup or restore, which
 * copies between the named database and the given file.
 */
using SQLDMO;

namespace MvcDBSet
{
    /// 数据库备份与恢复
    class SqlDTS
    {
        public SqlDTS(string server, string user, string password) => oServer.Connect(server, user, password);
        public void Backup(string database, string file) => new Backup { Database = database, Files = file }.SQLBackup(oServer);
        public void Restore(string database, string file) => new Restore { Database = database, Files = file }.SQLRestore(oServer);

        private SQLServer oServer = new SQLServer();
    }
}
