/*
 * Backs up two databases through the background thread and waits on an event signalled by the end
 * callback. It then restores one backup under a new name and returns the failure count as the exit
 * code.
 */
using System;
using System.IO;
using System.Threading;

namespace MvcDBSet
{
    /// 测试程序
    static class Tests
    {
        static int nPassed, nFailed;
        static void Check(string strName, bool bOk)
        {
            if (bOk) nPassed++;
            else { nFailed++; Console.WriteLine("FAILED: " + strName); }
        }
        static int Main()
        {
            // A fresh temporary folder is passed as the server and holds A.mdf and B.mdf, whose
            // contents differ so each copy can be told apart.
            string strDir = Path.GetTempPath() + Guid.NewGuid(), strEnd = null;
            Directory.CreateDirectory(strDir);
            File.WriteAllText(strDir + "/A.mdf", "a");
            File.WriteAllText(strDir + "/B.mdf", "bb");
            int nCount = 0, nPos = 0;
            ManualResetEvent oDone = new ManualResetEvent(false);
            DBBackupThread oThread = new DBBackupThread(strDir, null, null) { DBNames = "A,B", SavePath = strDir };
            oThread.dShowCount = n => nCount = n;
            oThread.dShowPos = n => nPos = n;
            oThread.dShowEnd = s => { strEnd = s; oDone.Set(); };
            oThread.Start();
            // WaitOne gives up after nine seconds. The check expects a count and final position of
            // 2 for the two names, and .bak files matching each source.
            Check("backup", oDone.WaitOne(9000) && strEnd == "完成" && nCount == 2 && nPos == 2 && File.ReadAllText(strDir + "/A.bak") == "a" && File.ReadAllText(strDir + "/B.bak") == "bb");
            new SqlDTS(strDir, null, null).Restore("D", strDir + "/B.bak");
            Check("restore", File.ReadAllText(strDir + "/D.mdf") == "bb");
            Console.WriteLine("{0} passed, {1} failed", nPassed, nFailed);
            return nFailed;
        }
    }
}
