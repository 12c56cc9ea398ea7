/*
 * Defines a callback type that takes a message, a newline flag and an integer progress value.
 */
namespace SQLDBTool
{
    public delegate void UpdateMessagesDelegate(string msg, bool newline, int progbarval);
}
