// Stand-in for SQL Server Management Objects (SMO) and SQL Server, which can't run here (see
// README): only the members SQLDBTool calls, under SMO's namespaces and names.
// Instances are folders under SMO_STANDIN_ROOT (default ~/SqlServerStandIn): <HOST>/MSSQLSERVER
// is HOST's default instance, <HOST>/<NAME> the instance HOST\NAME. An instance folder holds
// DATA/, Backup/, catalog.txt (a database a line: name, logical name and path of its data file,
// logical name and path of its log file, tab separated) and logins.txt (SQL logins, a
// name:password a line).
namespace Microsoft.SqlServer.Management.Smo
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.IO;
    using System.Linq;
    using Microsoft.SqlServer.Management.Common;

    internal class StandInInstance
    {
        private const string DefaultInstance = "MSSQLSERVER";

        public string Name;
        public string Folder;
        public bool IsLocal;

        public static string Root
        {
            get
            {
                string root = Environment.GetEnvironmentVariable("SMO_STANDIN_ROOT");
                return string.IsNullOrEmpty(root)
                    ? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "SqlServerStandIn")
                    : root;
            }
        }

        public static List<StandInInstance> All()
        {
            // This machine's default instance is always there.
            Directory.CreateDirectory(Path.Combine(Root, Environment.MachineName, DefaultInstance));
            List<StandInInstance> list = new List<StandInInstance>();
            foreach (string host in Directory.GetDirectories(Root))
            {
                foreach (string folder in Directory.GetDirectories(host))
                {
                    StandInInstance i = new StandInInstance();
                    i.Folder = folder;
                    i.Name = Path.GetFileName(host) +
                        (Path.GetFileName(folder) == DefaultInstance ? "" : "\\" + Path.GetFileName(folder));
                    i.IsLocal = Same(Path.GetFileName(host), Environment.MachineName);
                    list.Add(i);
                }
            }
            return list;
        }

        public static StandInInstance Find(string name)
        {
            return All().Find(i => Same(i.Name, name));
        }

        public static bool Same(string a, string b)
        {
            return string.Equals(a, b, StringComparison.OrdinalIgnoreCase);
        }

        public string SubFolder(string name)
        {
            return Directory.CreateDirectory(Path.Combine(Folder, name)).FullName;
        }

        public List<string[]> ReadCatalog()
        {
            string file = Path.Combine(Folder, "catalog.txt");
            return File.Exists(file)
                ? File.ReadAllLines(file).Where(l => l != "").Select(l => l.Split('\t')).ToList()
                : new List<string[]>();
        }

        public void WriteCatalog(List<string[]> catalog)
        {
            File.WriteAllLines(Path.Combine(Folder, "catalog.txt"), catalog.Select(e => string.Join("\t", e)));
        }

        public bool HasLogin(string login, string password)
        {
            string file = Path.Combine(Folder, "logins.txt");
            return File.Exists(file) && File.ReadAllLines(file).Contains(login + ":" + password);
        }
    }

    public class FailedOperationException : Exception
    {
        public FailedOperationException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }

    public static class SmoApplication
    {
        public static DataTable EnumAvailableSqlServers(bool localOnly)
        {
            // This stub fills only Name and IsLocal, whereas SMO's table also has columns such as
            // Server, Instance, IsClustered and Version.
            DataTable dt = new DataTable();
            dt.Columns.Add("Name");
            dt.Columns.Add("IsLocal", typeof(bool));
            foreach (StandInInstance i in StandInInstance.All().Where(i => i.IsLocal || !localOnly))
            {
                dt.Rows.Add(i.Name, i.IsLocal);
            }
            return dt;
        }
    }

    public class Server
    {
        private ServerConnection connection;

        public Server(ServerConnection serverConnection)
        {
            connection = serverConnection;
        }

        /// <summary>
        /// The connected instance: its folder must exist, and a SQL login must be listed in it.
        /// </summary>
        internal StandInInstance Connect()
        {
            string failed = string.Format("Failed to connect to server {0}.", connection.ServerInstance);
            StandInInstance i = StandInInstance.Find(connection.ServerInstance);
            if (i == null)
            {
                throw new ConnectionFailureException(failed, new Exception(
                    "A network-related or instance-specific error occurred while establishing a connection to SQL Server. The server was not found or was not accessible."));
            }
            if (!connection.LoginSecure && !i.HasLogin(connection.Login, connection.Password))
            {
                throw new ConnectionFailureException(failed,
                    new Exception(string.Format("Login failed for user '{0}'.", connection.Login)));
            }
            return i;
        }

        public Version Version
        {
            get
            {
                Connect();
                // This stub gives a fixed version 10.0 for every instance, whereas SMO reports the
                // connected server's own version.
                return new Version(10, 0);
            }
        }

        public string BackupDirectory
        {
            get
            {
                return Connect().SubFolder("Backup");
            }
        }

        public DatabaseCollection Databases
        {
            get
            {
                DatabaseCollection list = new DatabaseCollection();
                // Only databases listed in catalog.txt appear in this stub, whereas SMO's
                // collection also holds the system databases master, model, msdb and tempdb.
                list.AddRange(Connect().ReadCatalog().Select(e => new Database(this, e[0])));
                return list;
            }
        }
    }

    public class DatabaseCollection : List<Database>
    {
    }

    public class Database
    {
        private Server parent;

        public Database(Server server, string name)
        {
            parent = server;
            Name = name;
        }

        public string Name { get; set; }

        /// <summary>
        /// Makes NAME.mdf and NAME_log.ldf in the instance's DATA folder and lists the database.
        /// </summary>
        public void Create()
        {
            try
            {
                StandInInstance i = parent.Connect();
                List<string[]> catalog = i.ReadCatalog();
                if (string.IsNullOrWhiteSpace(Name))
                {
                    throw new ArgumentException("The database name is empty.");
                }
                if (catalog.Exists(e => StandInInstance.Same(e[0], Name)))
                {
                    throw new InvalidOperationException(string.Format(
                        "Database '{0}' already exists. Choose a different database name.", Name));
                }
                string folder = i.SubFolder("DATA");
                string data = Path.Combine(folder, Name + ".mdf");
                string log = Path.Combine(folder, Name + "_log.ldf");
                // The data and log files start empty in this stub, whereas SQL Server creates them
                // with an initial size.
                File.WriteAllBytes(data, new byte[0]);
                File.WriteAllBytes(log, new byte[0]);
                catalog.Add(new string[] { Name, Name, data, Name + "_log", log });
                i.WriteCatalog(catalog);
            }
            catch (Exception ex)
            {
                throw new FailedOperationException(string.Format("Create failed for Database '{0}'.", Name), ex);
            }
        }
    }
}
