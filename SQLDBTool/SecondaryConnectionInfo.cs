using Microsoft.SqlServer.Management.Common;
using System.Windows.Forms;

namespace SQLDBTool
{
    /// <summary>
    /// Callback for status text; newline starts a line, progbarval drives progress.
    /// </summary>
    public delegate void UpdateMessagesDelegate(string msg, bool newline, int progbarval);
}
