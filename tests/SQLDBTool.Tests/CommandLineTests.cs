/*
 * Saves backup and restore jobs with SaveToXML, then runs SQLDBTool.exe under mono on each job
 * file as a separate process and reads its log. The child inherits SMO_STANDIN_ROOT from the
 * constructor, because ProcessStartInfo starts from the current environment. That way the child
 * works on the same folders the test prepared. A job that runs must exit within 60 seconds; a file
 * that is no job must keep the process alive past 10 seconds.
 */
using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace SQLDBTool.Tests
{
    /// <summary>
    /// Save As Job as frmMain does it, then SQLDBTool.exe run on the job file.
    /// </summary>
    public class CommandLineTests : IDisposable
    {
        private readonly string root = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

        public CommandLineTests()
        {
            Environment.SetEnvironmentVariable("SMO_STANDIN_ROOT", root);
            Directory.CreateDirectory(root);
        }

        public void Dispose()
        {
            Directory.Delete(root, true);
        }

        private Process Run(string job)
        {
            ProcessStartInfo start = new ProcessStartInfo("mono", string.Format("\"{0}\" \"{1}\"", Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SQLDBTool.exe"), job));
            start.UseShellExecute = false;
            // Points the child's data home into the temp root too, so whatever mono keeps there is
            // removed by Dispose.
            start.EnvironmentVariables["XDG_DATA_HOME"] = root;
            return Process.Start(start);
        }

        private string RunAndReadLog(string job)
        {
            using (Process p = Run(job))
            {
                Assert.True(p.WaitForExit(60000));
            }
            // Takes the first SQLDBTOOL*.log in the job's folder; the backup and restore jobs live
            // in separate folders so each run finds only its own log.
            return File.ReadAllText(Directory.GetFiles(Path.GetDirectoryName(job), "SQLDBTOOL*.log")[0]);
        }

        [Fact]
        public void SavedBackupAndRestoreJobsRunWithoutAClick()
        {
            Directory.CreateDirectory(Path.Combine(root, "backup"));
            Directory.CreateDirectory(Path.Combine(root, "restore"));
            string bak = Path.Combine(root, "sales.bak");
            CDBConnection dbc = new CDBConnection();
            dbc.Init(new CDBParams { serverinstance = Environment.MachineName });
            dbc.CreateDatabase("Sales");
            // Two known bytes in the data file let the restore be checked by content at the end.
            File.WriteAllBytes(Path.Combine(root, Environment.MachineName, "MSSQLSERVER", "DATA", "Sales.mdf"), new byte[] { 7, 8 });

            dbc.OperationIsBackupMode = true;
            dbc.PrepBackupRestore("Sales", bak);
            dbc.SaveToXML(Path.Combine(root, "backup", "job.xml"));
            string log = RunAndReadLog(Path.Combine(root, "backup", "job.xml"));
            Assert.Contains("Backup completed", log);
            Assert.Contains("Current state:", log);
            Assert.Contains("ProgramBits = ", log);

            dbc.OperationIsBackupMode = false;
            // Set before saving, so the job carries the new file paths, as the datafilepath check
            // shows.
            dbc.SetDatabaseFiles(Path.Combine(root, "s2.mdf"), Path.Combine(root, "s2.ldf"));
            dbc.PrepBackupRestore("Sales2", bak);
            dbc.SaveToXML(Path.Combine(root, "restore", "job.xml"));
            Assert.Contains("<datafilepath>" + Path.Combine(root, "s2.mdf") + "</datafilepath>", File.ReadAllText(Path.Combine(root, "restore", "job.xml")));
            Assert.Contains("Restore completed", RunAndReadLog(Path.Combine(root, "restore", "job.xml")));
            Assert.Equal(new byte[] { 7, 8 }, File.ReadAllBytes(Path.Combine(root, "s2.mdf")));
        }

        [Fact]
        public void AFileThatIsNoJobLeavesTheWindowOpen()
        {
            using (Process p = Run(Path.Combine(root, "missing.xml")))
            {
                Assert.False(p.WaitForExit(10000));
                p.Kill();
            }
        }
    }
}
