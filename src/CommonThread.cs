/*
 * Runs an overridable DoThread on a background thread. Callers set the delegates before Start, and
 * an exception's message becomes the end text.
 */
using System;
using System.Threading;

namespace MvcDBSet
{
    /// 通用线程
    class CommonThread
    {
        public Action<int> dShowCount, dShowPos;
        public Action<string> dShowEnd;
        protected bool bRunning;

        public void Start()
        {
            bRunning = true;
            new Thread(Run) { IsBackground = true }.Start();
        }
        /// <summary>
        /// Only clears the flag; nothing here interrupts the thread, which keeps running until
        /// DoThread returns.
        /// </summary>
        public void Stop() => bRunning = false;
        protected virtual void DoThread() => End("完成");
        private void Run()
        {
            try { DoThread(); }
            catch (Exception e) { End(e.Message); }
        }
        private void End(string strText)
        {
            bRunning = false;
            if (dShowEnd != null)
                dShowEnd(strText);
        }
    }
}
