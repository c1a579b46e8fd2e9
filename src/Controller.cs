/*
 * Runs a worker on a background thread and passes its reports to a client. Start sets Running,
 * gives the controller to the client and then to the worker, and only after that starts
 * Worker.Start on a new thread. Reports that reach the client go through Invoke, which moves them
 * onto the client's thread when the client implements ISynchronizeInvoke. Running, Percent and
 * 总完成量 are plain properties with no locking, written from whichever thread calls the setters.
 */
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System;

namespace Background
{
    public class Controller : IController
    {
        /// <summary>
        /// Receives every report. It is also tested as a possible ISynchronizeInvoke target for
        /// marshaling.
        /// </summary>
        private readonly IClient Client;

        public Controller(IClient Client)
        {
            this.Client = Client;
        }

        // Properties
        public bool Running { get; private set; }
        public int Percent { get; private set; }
        public string 总完成量 { get; private set; }

        // Methods
        public void Start(IWorker Worker)
        {
            // Running is set before the thread exists, so the worker never reads a stale false.
            Running = true;
            Client.Start(this);
            Worker.Initialize(this);
            // A background thread does not keep the process alive once the foreground threads end.
            new Thread(Worker.Start) { IsBackground = true }.Start();
        }
        /// <summary>
        /// Only clears the flag and does not stop the thread. It has an effect only where the
        /// worker reads Running.
        /// </summary>
        public void Cancel()
        {
            Running = false;
        }
        private void Invoke(Action Action)
        {
            // When no marshaling is needed, the action runs on the caller's thread. Target.Invoke
            // blocks the worker until the client's thread has run it.
            if (Client is ISynchronizeInvoke Target && Target.InvokeRequired)
            {
                Target.Invoke(Action, null);
                return;
            }
            Action();
        }
        public void Display(string Text)
        {
            Invoke(() => Client.Display(Text));
        }
        /// <summary>
        /// Not passed to the client; the value is only stored, with no range check.
        /// </summary>
        public void SetPercent(int Percent)
        {
            this.Percent = Percent;
        }
        public void 设置总完成量(string BiLi)
        {
            总完成量 = BiLi;
        }
        public void Failed(Exception e)
        {
            // Running is cleared before the client is told, so the client's handler already sees
            // false.
            Running = false;
            Invoke(() => Client.Failed(e));
        }
        public void Completed(bool Cancelled)
        {
            Running = false;
            Invoke(() => Client.Completed(Cancelled));
        }
        public void 打开的文档ListView(string doc_name, short num_doc)
        {
            Invoke(() => Client.打开的文档ListView(doc_name, num_doc));
        }
        public void 排版ListView(int ListViewCount, string ListView1, string ListView2, string ListView3, string ListView4, string ListView5, byte ListView6, Color ListView7)
        {
            Invoke(() => Client.排版ListView(ListViewCount, ListView1, ListView2, ListView3, ListView4, ListView5, ListView6, ListView7));
        }
        public void 表格ListView(int ListViewCount, string ListView1, string ListView2, string ListView3, string ListView4, string ListView5, string ListView6, Color ListView7)
        {
            Invoke(() => Client.表格ListView(ListViewCount, ListView1, ListView2, ListView3, ListView4, ListView5, ListView6, ListView7));
        }
        public void 段落ListView(int ListViewCount, string ListView1, string ListView2, string ListView3, string ListView4, string ListView5, Color ListView6)
        {
            Invoke(() => Client.段落ListView(ListViewCount, ListView1, ListView2, ListView3, ListView4, ListView5, ListView6));
        }
        public void 任意对象ListView(int ListViewCount, string ListView1, string ListView2, string ListView3, string ListView4, string ListView5, Color ListView6)
        {
            Invoke(() => Client.任意对象ListView(ListViewCount, ListView1, ListView2, ListView3, ListView4, ListView5, ListView6));
        }
        public void 批量处理ListView(int ListViewCount, string ListView1, string ListView2, string ListView3, string ListView4, string ListView5, Color ListView6)
        {
            Invoke(() => Client.批量处理ListView(ListViewCount, ListView1, ListView2, ListView3, ListView4, ListView5, ListView6));
        }
        public void 后台控制主窗口(bool 是助手, bool 即刻终止, string 助手参数1, string 助手参数2, int 关闭时间)
        {
            Invoke(() => Client.后台控制主窗口(是助手, 即刻终止, 助手参数1, 助手参数2, 关闭时间));
        }
    }
}
