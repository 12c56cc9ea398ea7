// Stand-in for SQL Server Management Objects (SMO) and SQL Server, which can't run here (see
// README): only the members SQLDBTool calls, under SMO's namespaces and names.
// A backup file holds a mark, the database's name, then for each of its files (data before
// log) the logical name, the original path, the type (D or L), the length and the bytes.
namespace Microsoft.SqlServer.Management.Smo
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.IO;

    public delegate void PercentCompleteEventHandler(object sender, PercentCompleteEventArgs e);

    public class PercentCompleteEventArgs : EventArgs
    {
        internal PercentCompleteEventArgs(int percent)
        {
            Percent = percent;
        }

        public int Percent { get; private set; }
    }

    /// <summary>
    /// Only File is defined in this stub, whereas SMO's DeviceType also has members such as
    /// LogicalDevice, Tape and Url.
    /// </summary>
    public enum DeviceType
    {
        File
    }

    public class BackupDeviceItem
    {
        public BackupDeviceItem(string name, DeviceType deviceType)
        {
            Name = name;
            DeviceType = deviceType;
        }

        public string Name { get; set; }

        public DeviceType DeviceType { get; set; }
    }

    public class BackupDeviceList : List<BackupDeviceItem>
    {
    }

    public class RelocateFile
    {
        public RelocateFile(string logicalFileName, string physicalFileName)
        {
            LogicalFileName = logicalFileName;
            PhysicalFileName = physicalFileName;
        }

        public string LogicalFileName { get; set; }

        public string PhysicalFileName { get; set; }
    }

    public abstract class BackupRestoreBase
    {
        protected const string Mark = "SMO STAND-IN BACKUP";

        private int notified;

        public BackupRestoreBase()
        {
            Devices = new BackupDeviceList();
            PercentCompleteNotification = 10;
        }

        public string Database { get; set; }

        public BackupDeviceList Devices { get; private set; }

        public int PercentCompleteNotification { get; set; }

        public event PercentCompleteEventHandler PercentComplete;

        protected string BackupFile
        {
            get
            {
                // This stub refuses any count of devices other than one, whereas SMO can write a
                // backup striped across several devices.
                if (Devices.Count != 1)
                {
                    throw new InvalidOperationException("The stand-in takes one backup file.");
                }
                return Devices[0].Name;
            }
        }

        /// <summary>
        /// Copies count bytes, raising PercentComplete each PercentCompleteNotification percent
        /// of total.
        /// </summary>
        protected void Copy(Stream from, Stream to, long count, ref long done, long total)
        {
            byte[] buffer = new byte[65536];
            while (count > 0)
            {
                int n = from.Read(buffer, 0, (int)Math.Min(buffer.Length, count));
                if (n == 0)
                {
                    throw new EndOfStreamException("The backup file is cut short.");
                }
                to.Write(buffer, 0, n);
                count -= n;
                done += n;
                Notify((int)(done * 100 / total));
            }
        }

        protected void Notify(int percent)
        {
            if ((percent < notified + PercentCompleteNotification) && ((percent < 100) || (notified == 100)))
            {
                return;
            }
            notified = percent;
            if (PercentComplete != null)
            {
                PercentComplete(this, new PercentCompleteEventArgs(percent));
            }
        }

        protected BinaryReader OpenBackup()
        {
            BinaryReader r = new BinaryReader(File.OpenRead(BackupFile));
            string mark = null;
            try
            {
                mark = r.ReadString();
            }
            catch (EndOfStreamException)
            {
            }
            if (mark != Mark)
            {
                r.Close();
                throw new InvalidDataException(string.Format(
                    "The media family on device '{0}' is incorrectly formed. SQL Server cannot process this media family.", BackupFile));
            }
            r.ReadString();
            return r;
        }
    }

    public class Backup : BackupRestoreBase
    {
        /// <summary>
        /// True overwrites the backup file; the stand-in refuses to add to one that exists.
        /// </summary>
        public bool Initialize { get; set; }

        public void SqlBackup(Server srv)
        {
            try
            {
                string[] db = srv.Connect().ReadCatalog().Find(e => StandInInstance.Same(e[0], Database));
                if (db == null)
                {
                    throw new InvalidOperationException(string.Format(
                        "Database '{0}' does not exist. Make sure that the name is entered correctly.", Database));
                }
                if (!Initialize && File.Exists(BackupFile))
                {
                    throw new IOException(string.Format("'{0}' holds a backup already.", BackupFile));
                }
                long total = new FileInfo(db[2]).Length + new FileInfo(db[4]).Length + 1;
                long done = 0;
                using (BinaryWriter w = new BinaryWriter(File.Create(BackupFile)))
                {
                    w.Write(Mark);
                    w.Write(db[0]);
                    w.Write(2);
                    for (int f = 1; f < 5; f += 2)
                    {
                        using (FileStream s = File.OpenRead(db[f + 1]))
                        {
                            w.Write(db[f]);
                            w.Write(db[f + 1]);
                            w.Write(f == 1 ? "D" : "L");
                            w.Write(s.Length);
                            Copy(s, w.BaseStream, s.Length, ref done, total);
                        }
                    }
                }
                Notify(100);
            }
            catch (Exception ex)
            {
                throw new FailedOperationException(string.Format("Backup failed for Database '{0}'.", Database), ex);
            }
        }
    }

    public class Restore : BackupRestoreBase
    {
        public Restore()
        {
            RelocateFiles = new List<RelocateFile>();
        }

        public List<RelocateFile> RelocateFiles { get; private set; }

        public bool ReplaceDatabase { get; set; }

        public DataTable ReadFileList(Server srv)
        {
            try
            {
                srv.Connect();
                // This stub fills only three columns, whereas SMO's file list also has columns
                // such as FileGroupName and Size.
                DataTable dt = new DataTable();
                dt.Columns.Add("LogicalName");
                dt.Columns.Add("PhysicalName");
                dt.Columns.Add("Type");
                using (BinaryReader r = OpenBackup())
                {
                    for (int n = r.ReadInt32(); n > 0; n--)
                    {
                        dt.Rows.Add(r.ReadString(), r.ReadString(), r.ReadString());
                        r.BaseStream.Seek(r.ReadInt64(), SeekOrigin.Current);
                    }
                }
                return dt;
            }
            catch (Exception ex)
            {
                throw new FailedOperationException("Read file list failed.", ex);
            }
        }

        /// <summary>
        /// Writes the backup's files to their relocated (else original) paths and lists the
        /// database under Database; one that exists is replaced only with ReplaceDatabase.
        /// </summary>
        public void SqlRestore(Server srv)
        {
            try
            {
                StandInInstance i = srv.Connect();
                List<string[]> catalog = i.ReadCatalog();
                string[] existing = catalog.Find(e => StandInInstance.Same(e[0], Database));
                if ((existing != null) && !ReplaceDatabase)
                {
                    throw new InvalidOperationException(string.Format("Database '{0}' exists already.", Database));
                }
                string[] entry = { Database, "", "", "", "" };
                long done = 0;
                using (BinaryReader r = OpenBackup())
                {
                    long total = r.BaseStream.Length;
                    for (int n = r.ReadInt32(); n > 0; n--)
                    {
                        string logical = r.ReadString();
                        string original = r.ReadString();
                        RelocateFile moved = RelocateFiles.Find(m => m.LogicalFileName == logical);
                        string path = Path.GetFullPath((moved != null) ? moved.PhysicalFileName : original);
                        int at = (r.ReadString() == "L") ? 3 : 1;
                        string[] user = catalog.Find(e => (e != existing) && (StandInInstance.Same(e[2], path) || StandInInstance.Same(e[4], path)));
                        if (user != null)
                        {
                            throw new IOException(string.Format(
                                "The file '{0}' cannot be overwritten. It is being used by database '{1}'.", path, user[0]));
                        }
                        using (FileStream s = File.Create(path))
                        {
                            Copy(r.BaseStream, s, r.ReadInt64(), ref done, total);
                        }
                        entry[at] = logical;
                        entry[at + 1] = path;
                    }
                }
                Notify(100);
                catalog.Remove(existing);
                catalog.Add(entry);
                i.WriteCatalog(catalog);
            }
            catch (Exception ex)
            {
                throw new FailedOperationException(string.Format("Restore failed for Database '{0}'.", Database), ex);
            }
        }
    }
}
