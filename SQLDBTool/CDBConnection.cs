/*
 * Backs up and restores SQL Server databases through SMO. A CDBParams job holds the connection
 * details, database, backup file and target file paths, and CDBConnection keeps one such job plus
 * one Server built from it. Init must run first, because every server call goes through srv;
 * PrepBackupRestore and SetDatabaseFiles then fill in the job before Backup or Restore. Each
 * method catches its own failures and reports them as messages, so callers see only return values.
 * ProcessCommandLine runs a saved job without the GUI, and SaveToXML writes the current job for
 * that use.
 */
using System;
using System.Data;
using System.IO;
using System.ServiceProcess;
using Microsoft.SqlServer.Management.Common;
using Microsoft.SqlServer.Management.Smo;

namespace SQLDBTool
{
    /// <summary>
    /// A job: the connection, the operation and its files; SaveToXML writes it as a job file.
    /// </summary>
    public class CDBParams
    {
        public string serverinstance = "";
        public string user = "";
        public string password = "";
        /// <summary>
        /// When true, Init uses Windows integrated login and ignores user and password.
        /// </summary>
        public bool authwin = true;
        /// <summary>
        /// True makes ProcessCommandLine run Backup, false makes it run Restore.
        /// </summary>
        public bool backupmode = true;
        public string database = "";
        public string backupfile = "";
        /// <summary>
        /// Restore moves the backup's data and log files to these paths.
        /// </summary>
        public string datafilepath = "";
        public string logfilepath = "";
    }

    /// <summary>
    /// SQL Server access through SMO; every message goes to the handler set by InitMsgHandler.
    /// </summary>
    public class CDBConnection
    {
        /// <summary>
        /// Stays null until InitMsgHandler runs, and messages sent before then are dropped.
        /// </summary>
        private UpdateMessagesDelegate msghandler;
        /// <summary>
        /// Starts as a blank job so the setters work before Init; Init swaps in the caller's own
        /// object, so later changes through this class also change that object.
        /// </summary>
        private CDBParams dbp = new CDBParams();
        /// <summary>
        /// Null until Init; methods that use it then fail inside their own try block and report the
        /// error.
        /// </summary>
        private Server srv;

        public bool OperationIsBackupMode
        {
            get { return dbp.backupmode; }
            set { dbp.backupmode = value; }
        }

        public void InitMsgHandler(UpdateMessagesDelegate handler)
        {
            msghandler = handler;
        }//InitMsgHandler

        private void Msg(string msg)
        {
            // Plain messages pass true and -1, while progress updates pass false and the
            // percentage.
            if (msghandler != null) { msghandler(msg, true, -1); }
        }

        // The error, then each inner reason.
        private void MsgError(Exception ex)
        {
            // For a wrapped failure, the outer message comes first, then each nested reason down
            // to the innermost.
            for (Exception e = ex; e != null; e = e.InnerException) { Msg(e.Message); }
        }

        private void OnPercentComplete(object sender, PercentCompleteEventArgs e)
        {
            // A progress event of 40 sends the text 40%, with false and 40.
            if (msghandler != null) { msghandler(string.Format("{0}%", e.Percent), false, e.Percent); }
        }

        public void Init(CDBParams p)
        {
            dbp = p;
            // Each call builds a new connection, and the previous Server is dropped.
            ServerConnection conn = new ServerConnection(p.serverinstance);
            conn.LoginSecure = p.authwin;
            if (!p.authwin)
            {
                conn.Login = p.user;
                conn.Password = p.password;
            }
            srv = new Server(conn);
        }//Init

        public Version GetSQLVersion()
        {
            try
            {
                // Reading Version needs the server, so this also tests the connection; on any
                // failure the caller gets version 0.0 instead of an exception.
                Version v = srv.Version;
                Msg(string.Format("Connected to {0}, SQL Server version {1}", dbp.serverinstance, v));
                return v;
            }
            catch (Exception ex)
            {
                MsgError(ex);
                return new Version(0, 0);
            }
        }//GetSQLVersion

        public DataTable ServerList(bool includeNetworked)
        {
            try
            {
                // The argument means local only, hence the negation. The fallback table still has
                // a Name column, so code that binds by Name keeps working.
                return SmoApplication.EnumAvailableSqlServers(!includeNetworked);
            }
            catch (Exception ex)
            {
                MsgError(ex);
                DataTable dt = new DataTable();
                dt.Columns.Add("Name");
                return dt;
            }
        }//ServerList

        public bool TestSQLBrowserLocal()
        {
            try
            {
                using (ServiceController sc = new ServiceController("SQLBrowser"))
                {
                    // Checks only the local service named SQLBrowser; a missing service or missing
                    // rights also give false, the same as a stopped service.
                    return sc.Status == ServiceControllerStatus.Running;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }//TestSQLBrowserLocal

        public DataTable DatabaseList()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("Name");
            try
            {
                // If enumeration fails partway, the rows already added are kept.
                foreach (Database db in srv.Databases) { dt.Rows.Add(db.Name); }
            }
            catch (Exception ex)
            {
                MsgError(ex);
            }
            return dt;
        }//DatabaseList

        public bool TestFileAccess()
        {
            try
            {
                // BackupDirectory is a path on the server, so the probe succeeds only when this
                // process can reach that same path. The random name avoids overwriting an existing
                // file.
                string tempfile = Path.Combine(srv.BackupDirectory, Path.GetRandomFileName());
                File.WriteAllText(tempfile, "test");
                // The probe file is removed at once; if the delete fails, the check still reports
                // failure.
                File.Delete(tempfile);
                return true;
            }
            catch (Exception ex)
            {
                Msg("Server file access check failed:");
                MsgError(ex);
                return false;
            }
        }//TestFileAccess

        public bool CreateDatabase(string name)
        {
            try
            {
                // Uses server defaults for files and options; if the database cannot be created,
                // the method returns false after reporting why.
                new Database(srv, name).Create();
                Msg("Database " + name + " created");
                return true;
            }
            catch (Exception ex)
            {
                MsgError(ex);
                return false;
            }
        }//CreateDatabase

        /// <summary>
        /// Only stores the values; nothing is checked until Backup or Restore runs.
        /// </summary>
        public void PrepBackupRestore(string database, string backupfile)
        {
            dbp.database = database;
            dbp.backupfile = backupfile;
        }//PrepBackupRestore

        public void SetDatabaseFiles(string datafilepath, string logfilepath)
        {
            dbp.datafilepath = datafilepath;
            dbp.logfilepath = logfilepath;
        }//SetDatabaseFiles

        public bool Backup()
        {
            try
            {
                Msg("Backup of " + dbp.database + " to " + dbp.backupfile);
                Backup bk = new Backup();
                bk.Database = dbp.database;
                bk.Devices.Add(new BackupDeviceItem(dbp.backupfile, DeviceType.File));
                // Initialize overwrites the backup sets already in the file instead of appending
                // to them.
                bk.Initialize = true;
                bk.PercentComplete += new PercentCompleteEventHandler(OnPercentComplete);
                // Runs synchronously, and PercentComplete events reach the handler during this
                // call.
                bk.SqlBackup(srv);
                Msg("Backup completed");
                return true;
            }
            catch (Exception ex)
            {
                MsgError(ex);
                return false;
            }
        }//Backup

        /// <summary>
        /// The backup's files: logical name in column 0, path in column 1, data file first. On
        /// failure a table of one column. showfiles lists them in the messages too.
        /// </summary>
        public DataTable GetDatabaseFiles(string database, string backupfile, bool showfiles)
        {
            try
            {
                Restore rs = new Restore();
                rs.Devices.Add(new BackupDeviceItem(backupfile, DeviceType.File));
                // Reads only the list of files stored in the backup; nothing is restored.
                DataTable dt = rs.ReadFileList(srv);
                if (showfiles)
                {
                    // Column 0 holds the logical name and column 1 the physical path recorded in
                    // the backup.
                    foreach (DataRow r in dt.Rows) { Msg(string.Format("{0}: {1} in {2}", database, r[0], r[1])); }
                }
                return dt;
            }
            catch (Exception ex)
            {
                MsgError(ex);
                DataTable dt = new DataTable();
                dt.Columns.Add("Error");
                return dt;
            }
        }//GetDatabaseFiles

        public bool Restore()
        {
            try
            {
                Msg("Restore of " + dbp.database + " from " + dbp.backupfile);
                Restore rs = new Restore();
                rs.Database = dbp.database;
                rs.Devices.Add(new BackupDeviceItem(dbp.backupfile, DeviceType.File));
                // Allows the restore to overwrite an existing database of the same name.
                rs.ReplaceDatabase = true;
                DataTable files = rs.ReadFileList(srv);
                // Takes row 0 as the data file and row 1 as the log file. A backup listing fewer
                // than two files throws here and is reported as a failed restore, and any further
                // files keep their recorded paths.
                rs.RelocateFiles.Add(new RelocateFile(files.Rows[0][0].ToString(), dbp.datafilepath));
                rs.RelocateFiles.Add(new RelocateFile(files.Rows[1][0].ToString(), dbp.logfilepath));
                rs.PercentComplete += new PercentCompleteEventHandler(OnPercentComplete);
                rs.SqlRestore(srv);
                Msg("Restore completed");
                return true;
            }
            catch (Exception ex)
            {
                MsgError(ex);
                return false;
            }
        }//Restore

        public void SaveToXML(string file)
        {
            try
            {
                // If the path cannot be written, the result is error messages, not an exception.
                File.WriteAllText(file, XMLMethods.SerializeObjectToXML(dbp));
                Msg("Job saved to " + file);
            }
            catch (Exception ex)
            {
                MsgError(ex);
            }
        }//SaveToXML

        /// <summary>
        /// "" without a job file argument; else runs the job and returns the log file to write
        /// beside it, or "GUI" when the file is no job.
        /// </summary>
        public string ProcessCommandLine()
        {
            // Element 0 is the program itself, so the job path is element 1 and any later
            // arguments are ignored.
            string[] args = Environment.GetCommandLineArgs();
            if (args.Length < 2)
            {
                return "";
            }
            try
            {
                Msg("Job " + args[1]);
                // A file that is not a job either throws or yields null; both cases end in the
                // catch, which returns GUI.
                CDBParams job = (CDBParams)XMLMethods.DeserializeXMLToObject(File.ReadAllText(args[1]), typeof(CDBParams));
                if (job == null)
                {
                    throw new InvalidDataException(args[1] + " is empty");
                }
                Init(job);
                // The result of Backup or Restore is not checked, so a failed run still returns a
                // log path; its errors have already gone out as messages.
                if (job.backupmode) { Backup(); } else { Restore(); }
                // The name is SQLDBTOOL followed by 14 digits of local year, month, day, hour,
                // minute and second, placed in the job file's folder; this method does not write
                // the file.
                return Path.Combine(Path.GetDirectoryName(Path.GetFullPath(args[1])),
                    string.Format("SQLDBTOOL{0:yyyyMMddHHmmss}.log", DateTime.Now));
            }
            catch (Exception ex)
            {
                MsgError(ex);
                return "GUI";
            }
        }//ProcessCommandLine
    }
}
