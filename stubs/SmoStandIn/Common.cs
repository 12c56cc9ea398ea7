// Stand-in for SQL Server Management Objects (SMO) and SQL Server, which can't run here (see
// README): only the members SQLDBTool calls, under SMO's namespaces and names.
namespace Microsoft.SqlServer.Management.Common
{
    using System;

    public class ServerConnection
    {
        public ServerConnection(string serverInstance)
        {
            ServerInstance = serverInstance;
            LoginSecure = true;
        }

        public string ServerInstance { get; set; }

        public bool LoginSecure { get; set; }

        public string Login { get; set; }

        public string Password { get; set; }
    }

    public class ConnectionFailureException : Exception
    {
        public ConnectionFailureException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
