/*
 * Drives frmMain as a user would: controls are looked up by name, edited and clicked, and any
 * modal box a click opens is answered by a timer that polls the open forms. Each test points
 * SMO_STANDIN_ROOT at its own temp folder, resets the saved settings and names this machine as the
 * instance. It then builds databases and backups under that folder. Database files are expected in
 * root/<machine>/MSSQLSERVER/DATA, which data holds. Start keeps the latest form in a field so
 * Dispose can close it before deleting the folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SQLDBTool.Tests
{
    /// <summary>
    /// The jobs as a user does them in the main window, on a stand-in SQL Server of their own.
    /// </summary>
    public class MainWindowTests : IDisposable
    {
        private readonly string root = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        private readonly string data;
        private frmMain form;

        public MainWindowTests()
        {
            Environment.SetEnvironmentVariable("SMO_STANDIN_ROOT", root);
            data = Path.Combine(root, Environment.MachineName, "MSSQLSERVER", "DATA");
            SQLDBTool.Properties.Settings.Default.Reset();
            SQLDBTool.Properties.Settings.Default.SQLServerInstance = Environment.MachineName;
        }

        public void Dispose()
        {
            if (form != null) { form.Dispose(); }
            Directory.Delete(root, true);
        }

        private frmMain Start()
        {
            form = new frmMain();
            form.Show();
            // Processes pending messages so what the form does on showing has run before a test
            // reads its controls.
            Application.DoEvents();
            return form;
        }

        private T Get<T>(string name) where T : Control
        {
            return (T)form.Controls.Find(name, true)[0];
        }

        private List<string> Click(string button, Action<Form> answer = null)
        {
            return Answering(() => Get<Button>(button).PerformClick(), answer);
        }

        /// <summary>
        /// Runs the action; each box or dialog that opens meanwhile gets the answer, then OK
        /// unless the answer closed it, and its caption is returned.
        /// </summary>
        private List<string> Answering(Action action, Action<Form> answer)
        {
            List<string> seen = new List<string>();
            // A Windows Forms timer ticks on the UI thread, which keeps pumping inside a modal
            // box's own message loop, so the ticks reach boxes opened while action is still
            // blocked.
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible).ToList())
                {
                    seen.Add(box.Text);
                    if (answer != null) { answer(box); }
                    // Setting DialogResult closes a modal box; OK is used only when the answer
                    // left it at None, so Say(DialogResult.No) ends a warning with No.
                    box.DialogResult = (box.DialogResult == DialogResult.None) ? DialogResult.OK : box.DialogResult;
                }
            };
            timer.Start();
            action();
            timer.Dispose();
            Application.DoEvents();
            return seen;
        }

        private static Action<Form> Say(DialogResult result)
        {
            return box => box.DialogResult = result;
        }

        private string Messages
        {
            get { return Get<TextBox>("tbMessages").Text; }
        }

        private List<string> Items(string combo)
        {
            return ((System.Data.DataTable)Get<ComboBox>(combo).DataSource).Rows
                .Cast<System.Data.DataRow>().Select(r => r[0].ToString()).ToList();
        }

        [Fact]
        public void StartShowsProductVersionAndAddressesAndSettingsComeBack()
        {
            Start();
            Assert.Contains("SQLDBTool Version 1.0.0.0", Messages);
            Assert.Contains("Active IP Addresses:", Messages);
            Get<RadioButton>("rBRestoreMode").Checked = true;
            Get<TextBox>("tBPassword").Text = "Secr3t";
            // Closing the form stores the settings; the stored password is not the typed text, yet
            // after Reload the second window shows it again.
            form.Dispose();
            Assert.DoesNotContain("Secr3t", SQLDBTool.Properties.Settings.Default.SQLServerPassword);

            SQLDBTool.Properties.Settings.Default.Reload();
            Start();
            Assert.True(Get<RadioButton>("rBRestoreMode").Checked);
            Assert.Equal("Secr3t", Get<TextBox>("tBPassword").Text);
        }

        [Fact]
        public void RefreshListsThisMachineAndNetworkedInstances()
        {
            // A named instance shows as OTHERHOST\SQLEXPRESS in the list, while a default
            // MSSQLSERVER folder shows as the host name alone, as in the ServerList test.
            Directory.CreateDirectory(Path.Combine(root, "OTHERHOST", "SQLEXPRESS"));
            Start();
            Click("bRefreshServers");
            List<string> names = Items("cBServers");
            Assert.Contains(Environment.MachineName, names);
            Assert.Contains("OTHERHOST\\SQLEXPRESS", names);
        }

        [Fact]
        public void ConnectWithASQLLoginFailsUnlessItIsListed()
        {
            Start();
            Get<RadioButton>("rBAuthSQL").Checked = true;
            Get<TextBox>("tBUsername").Text = "sa";
            Get<TextBox>("tBPassword").Text = "wrong";
            Click("bConnectandGetDB");
            Assert.Contains("Login failed for user 'sa'.", Messages);
            Assert.EndsWith("SQL Server connection failed!", Messages);
            // A failed connect leaves the button enabled for another try; success disables it, as
            // checked below.
            Assert.True(Get<Button>("bConnectandGetDB").Enabled);

            // data/.. is the instance folder; the text user:password lists sa with the password
            // typed next.
            File.WriteAllText(Path.Combine(data, "..", "logins.txt"), "sa:secret");
            Get<TextBox>("tBPassword").Text = "secret";
            Click("bConnectandGetDB");
            Assert.False(Get<Button>("bConnectandGetDB").Enabled);
            Assert.Equal(SQLDBTool.Properties.Resources.tick32.GetPixel(0, 0), ((System.Drawing.Bitmap)Get<PictureBox>("pBStatusSQL").Image).GetPixel(0, 0));
        }

        [Fact]
        public void CreateDatabaseAddsItToTheList()
        {
            Start();
            Click("bConnectandGetDB");
            // The answer types the name into the create box, then Answering presses OK.
            Click("bCreateDatabase", box => box.Controls.Find("tBDBName", true)[0].Text = "Sales");
            Assert.Contains("Sales", Items("cBDatabases"));
            Assert.True(File.Exists(Path.Combine(data, "Sales.mdf")));
        }

        /// <summary>
        /// Connects, creates Sales with bytes in its data file and backs it up to sales.bak.
        /// </summary>
        private List<string> BackupSales()
        {
            Start();
            Click("bConnectandGetDB");
            Click("bCreateDatabase", box => box.Controls.Find("tBDBName", true)[0].Text = "Sales");
            File.WriteAllBytes(Path.Combine(data, "Sales.mdf"), new byte[] { 1, 2, 3 });
            Get<ComboBox>("cBDatabases").Text = "Sales";
            Get<TextBox>("tBBackupPath").Text = Path.Combine(root, "sales.bak");
            return Click("bDoBackup");
        }

        [Fact]
        public void BackupWritesTheFileAndAsksBeforeOverwriting()
        {
            // A first backup shows one box with the plain caption; a second one to the same file
            // asks first, and No is given.
            Assert.Equal(new[] { "SQLDBTool" }, BackupSales());
            Assert.Contains("Backup completed", Messages);
            Assert.Equal(100, Get<ProgressBar>("lprogbar").Value);
            Assert.Equal(new[] { "SQLDBTool - Warning" }, Click("bDoBackup", Say(DialogResult.No)));
        }

        [Fact]
        public void RestoreIntoANewDatabaseWithEditedPaths()
        {
            BackupSales();

            Get<RadioButton>("rBRestoreMode").Checked = true;
            // Clearing the selection first makes Sales2 a typed name that is not in the list, a
            // new database to restore into.
            Get<ComboBox>("cBDatabases").SelectedIndex = -1;
            Get<ComboBox>("cBDatabases").Text = "Sales2";
            Click("bGetFilesFromBackup");
            // The logical names come from the backup of Sales, not from the new name.
            Assert.Equal("Sales", Get<TextBox>("tBDataFile").Text);
            Assert.Equal("Sales_log", Get<TextBox>("tBLogFile").Text);
            Get<TextBox>("tBDataFilePath").Text = Path.Combine(root, "s2.mdf");
            Get<TextBox>("tBLogFilePath").Text = Path.Combine(root, "s2.ldf");
            Assert.Equal(new[] { "SQLDBTool" }, Click("bDoRestore"));
            Assert.Equal(new byte[] { 1, 2, 3 }, File.ReadAllBytes(Path.Combine(root, "s2.mdf")));

            // Index 0 picks an existing database, so restoring over it warns and is refused with
            // No.
            Get<ComboBox>("cBDatabases").SelectedIndex = 0;
            Assert.Equal(new[] { "SQLDBTool - Warning" }, Click("bDoRestore", Say(DialogResult.No)));

            Get<RadioButton>("rBBackupMode").Checked = true;
            // Refresh and connect again, so the list is read anew and shows the restored Sales2.
            Click("bRefreshServers");
            Click("bConnectandGetDB");
            Assert.Contains("Sales2", Items("cBDatabases"));
        }

        [Fact]
        public void WizardDialogsSetTheModeAndServer()
        {
            Directory.CreateDirectory(Path.Combine(root, "OTHERHOST", "MSSQLSERVER"));
            SQLDBTool.Properties.Settings.Default.BackupMode = false;
            Start();
            System.Reflection.MethodInfo wizard = typeof(frmMain).GetMethod("bRunWizard_Click",
                System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
            Answering(() => wizard.Invoke(form, new object[] { null, EventArgs.Empty }), box =>
            {
                ComboBox servers = box.Controls.OfType<ComboBox>().FirstOrDefault();
                // Boxes with a combo box get OTHERHOST selected; FindStringExact gives -1 when it
                // is absent, which clears the selection.
                if (servers != null) { servers.SelectedIndex = servers.FindStringExact("OTHERHOST"); }
            });
            Assert.True(Get<RadioButton>("rBBackupMode").Checked);
            Assert.Equal("OTHERHOST", Get<ComboBox>("cBServers").Text);
        }
    }
}
