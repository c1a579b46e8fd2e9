/*
 * Declares what a client must accept: Start gives it a Controller, after which text, an exception,
 * a completion flag, open-document entries, list rows and main-window settings arrive through the
 * other methods.
 */
using System.Drawing;
using System;

namespace Background
{
    public interface IClient
    {
        // Methods
        void Start(Controller Controller);
        void Display(string Text);
        void Failed(Exception e);
        void Completed(bool Cancelled);
        void 打开的文档ListView(string doc_name, short num_doc);
        /// <summary>
        /// Each row method takes a count, several strings and a final Color; this one carries a
        /// byte where 表格ListView has a sixth string.
        /// </summary>
        void 排版ListView(int ListViewCount, string ListView1, string ListView2, string ListView3, string ListView4, string ListView5, byte ListView6, Color ListView7);
        void 表格ListView(int ListViewCount, string ListView1, string ListView2, string ListView3, string ListView4, string ListView5, string ListView6, Color ListView7);
        void 段落ListView(int ListViewCount, string ListView1, string ListView2, string ListView3, string ListView4, string ListView5, Color ListView6);
        void 任意对象ListView(int ListViewCount, string ListView1, string ListView2, string ListView3, string ListView4, string ListView5, Color ListView6);
        void 批量处理ListView(int ListViewCount, string ListView1, string ListView2, string ListView3, string ListView4, string ListView5, Color ListView6);
        void 后台控制主窗口(bool 是助手, bool 即刻终止, string 助手参数1, string 助手参数2, int 关闭时间);
    }
}
