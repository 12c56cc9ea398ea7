/*
 * Each test gets a fresh folder under the temp path, passed through SMO_STANDIN_ROOT before a
 * CDBConnection is initialised for this machine's name. The test then shapes what the connection
 * finds by creating folders and files there. Errors are checked by their exact text in messages,
 * which the handler fills only from reports with a negative progress value. Dispose deletes the
 * folder and everything the test left in it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using Xunit;

namespace SQLDBTool.Tests
{
    /// <summary>
    /// The rules and error paths of CDBConnection that the jobs rest on.
    /// </summary>
    public class CDBConnectionTests : IDisposable
    {
        private readonly string root = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        private readonly List<string> messages = new List<string>();
        private readonly CDBConnection dbc = new CDBConnection();

        public CDBConnectionTests()
        {
            Environment.SetEnvironmentVariable("SMO_STANDIN_ROOT", root);
            Directory.CreateDirectory(root);
            // Reports with a progress value of zero or more are dropped, so messages holds only
            // the texts the assertions search.
            dbc.InitMsgHandler((msg, newline, progbarval) => { if (progbarval < 0) { messages.Add(msg); } });
            dbc.Init(new CDBParams { serverinstance = Environment.MachineName });
        }

        public void Dispose()
        {
            Directory.Delete(root, true);
        }

        [Fact]
        public void ServerListHasNetworkedInstancesOnlyWhenAsked()
        {
            Directory.CreateDirectory(Path.Combine(root, "OTHERHOST", "MSSQLSERVER"));
            // Without networked instances the table must hold exactly one row, named after this
            // machine; the OTHERHOST folder only shows up once true is passed.
            Assert.Equal(new[] { Environment.MachineName }, dbc.ServerList(false).Rows.Cast<DataRow>().Select(r => r["Name"]));
            Assert.Contains("OTHERHOST", dbc.ServerList(true).Rows.Cast<DataRow>().Select(r => r["Name"]));
        }

        [Fact]
        public void CreateDatabaseRefusesAnEmptyOrExistingName()
        {
            Assert.True(dbc.CreateDatabase("Sales"));
            // A second create of the same name returns false rather than throwing, and reports the
            // reason through the handler.
            Assert.False(dbc.CreateDatabase("Sales"));
            Assert.Contains("Database 'Sales' already exists. Choose a different database name.", messages);
            Assert.False(dbc.CreateDatabase(""));
            Assert.Contains("The database name is empty.", messages);
        }

        [Fact]
        public void BackupOfAMissingDatabaseFailsWithTheReason()
        {
            dbc.PrepBackupRestore("Nothing", Path.Combine(root, "n.bak"));
            Assert.False(dbc.Backup());
            Assert.Contains("Database 'Nothing' does not exist. Make sure that the name is entered correctly.", messages);
        }

        [Fact]
        public void FileNamesOfAFileThatIsNoBackupAreNone()
        {
            string file = Path.Combine(root, "text.bak");
            File.WriteAllText(file, "no backup");
            Assert.Single(dbc.GetDatabaseFiles("Sales", file, false).Columns);
            Assert.Contains(messages, m => m.StartsWith("The media family on device"));
        }
    }
}
