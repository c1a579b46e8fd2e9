using System.Diagnostics;
using System.CodeDom.Compiler;
using System.ComponentModel;
using Microsoft.VisualBasic.ApplicationServices;

namespace Background.My
{
    [GeneratedCode("MyTemplate", "8.0.0.0")]
    [EditorBrowsable(EditorBrowsableState.Never)]
    internal class MyApplication : ApplicationBase
    {
        [DebuggerNonUserCode()]
        public MyApplication()
        {
        }
    }
}
