/*
 * Runs the main window of a SQL Server backup and restore tool. The form gathers the server,
 * credentials, database and backup path, hands them to a CDBConnection, and receives its progress
 * through UpdateMessages. UpdateGUI is the single place that decides which buttons are enabled. It
 * does this from a numeric stage and three status flags, which the connect, path-check and
 * file-retrieval handlers set before calling it. Most inputs are written back to application
 * settings as soon as they change, and frmMain_Shown reloads them once the server list has been
 * filled. A command line that names a job runs without the user, writes a log and closes the form.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using Microsoft.Win32;

namespace SQLDBTool
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// Shared by every operation; it is given the connection parameters in TestConnection and
        /// the database and backup path in PrepBackupRestore just before each backup, restore or
        /// job save.
        /// </summary>
        private CDBConnection dbc = new CDBConnection();
        private string apptitle = "SQL Server 2008 Backup/Restore Tool";
        /// <summary>
        /// Workflow stage read by UpdateGUI: 1 is not connected, 2 is connected in backup mode, 5
        /// is connected in restore mode, and 6 is restore file names retrieved. 0 is never stored;
        /// passing it means keep the current stage.
        /// </summary>
        int stage = 0;

        /// <summary>
        /// Status flags behind the two tick/cross icons: SQL version check passed, the server's
        /// file access test passed, and the backup path is usable.
        /// </summary>
        bool statussql = false;
        bool statusfilesvr = false;
        bool statusfilebak = false;

        /// <summary>
        /// Path last checked for access, so the temp-file probe and settings save run only when the
        /// path really changes.
        /// </summary>
        private string lastbakfilepath = "";

        /// <summary>
        /// True until frmMain_Shown has finished restoring settings, so that selections made while
        /// loading are not saved back over the stored instance.
        /// </summary>
        private bool startup=true;//shown event prevention

        /// <summary>
        /// Set when the command line ran a job; frmMain_Shown then closes the form.
        /// </summary>
        private bool autoclose = false;

        /// <summary>
        /// Message sink handed to the connection object. A progbarval of 0 or more shows msg as the
        /// progress bar label with that value; -1 or less appends msg to the log box instead, after
        /// a line break when newline is true. Each branch forces an immediate repaint so that
        /// output appears while the caller is still busy on the UI thread.
        /// </summary>
        public void UpdateMessages(string msg, bool newline, int progbarval)
        {
            if (progbarval > -1)
            {
                lprogbar.LabelText = msg;
                lprogbar.Value = progbarval;
                lprogbar.Invalidate();
                lprogbar.Update();
            }
            else
            {
                tbMessages.AppendText((newline ? System.Environment.NewLine : "") + msg );
                tbMessages.Invalidate();
                tbMessages.Update();
            }
            this.Invalidate();
            this.Update();

        }

        /// <summary>
        /// Derives the enabled controls from the stage and the mode radio buttons. For example,
        /// when connected in backup mode (stage 2) and the user switches to restore, UpdateGUI(0)
        /// turns stage 2 into 5. Switching back from 5 or 6 returns it to 2. Stage 1 is left alone
        /// by both rules.
        /// </summary>
        private void UpdateGUI(int newstage)
        {
            if (newstage > 0) { stage = newstage; } //0=resume last stage
            //compensate for backup/restore options
            if ((stage == 2)&&(rBRestoreMode.Checked)){stage = 5;}
            if ((stage >= 5)&&(!rBRestoreMode.Checked)){stage = 2;}

            // Refreshes the file-exists label and, if the path changed, the backup access flag
            // before the icons are drawn.
            tBBackupPath_TextChanged(this, null);

            switch (stage)
            {
                // Clearing the database list and the file boxes ensures that nothing from a
                // previous server can be used for a later operation.
                case 1 : //init
                   bConnectandGetDB.Enabled = true;

                   bGetFilesFromBackup.Enabled = false;
                   bDoBackup.Enabled = false;

                    bDoRestore.Enabled = false;
                    gbDatabaseFiles.Enabled = false;
                    cBDatabases.DataSource = null;

                    lprogbar.LabelText = "";
                    lprogbar.Value = 0;
                    tBDataFile.Text = "";
                    tBLogFile.Text = "";
                    tBDataFilePath.Text = "";
                    tBLogFilePath.Text = "";
                    bSaveAsJob.Enabled = false;
                    bCreateDatabase.Enabled = false;
                    break;
                // Backup is enabled only outside restore mode; restore stays disabled until file
                // names have been retrieved (stage 6).
                case 2 : //db connected
                    bConnectandGetDB.Enabled = false;

                    bGetFilesFromBackup.Enabled = true;
                    bDoBackup.Enabled = !rBRestoreMode.Checked;

                    gbDatabaseFiles.Enabled = false;
                    
                    tBBackupPath_TextChanged(this, null);
                    
                    bDoRestore.Enabled = false;

                    tBDataFile.Text = "";
                    tBLogFile.Text = "";
                    tBDataFilePath.Text = "";
                    tBLogFilePath.Text = "";

                    bSaveAsJob.Enabled = true;
                    bCreateDatabase.Enabled = true;
                    
                    break;
                // The file path boxes become editable here so the user can change where the
                // restored files will go.
                case 5 : //restore mode selected
                    gbDatabaseFiles.Enabled = true;

                    bGetFilesFromBackup.Enabled = true;
                    bDoBackup.Enabled = false;

                    bDoRestore.Enabled = false;

                    tBDataFile.Text = "";
                    tBLogFile.Text = "";
                    tBDataFilePath.Text = "";
                    tBLogFilePath.Text = "";

                    bSaveAsJob.Enabled = false;
                    bCreateDatabase.Enabled = false;
                    break;
                // Only the restore and job buttons change; the other controls keep the state they
                // had in stage 5.
                case 6 : //files retrieved
                    bDoRestore.Enabled = rBRestoreMode.Checked;

                    bSaveAsJob.Enabled = true;
                    bCreateDatabase.Enabled = false;
                    break;
            }//switch..

            

            // In restore mode the backup file must already exist. Backup mode marks the file as
            // usable, which replaces the result of the write probe for the icon.
            if (rBRestoreMode.Checked) { statusfilebak = System.IO.File.Exists(tBBackupPath.Text); }
            if (rBBackupMode.Checked) { statusfilebak = true; }

            pBStatusSQL.Image = (statussql) ? SQLDBTool.Properties.Resources.tick32 : SQLDBTool.Properties.Resources.cross32;

            pBStatusFile.Image =
                ((statusfilebak) && (statusfilesvr)) ? SQLDBTool.Properties.Resources.tick32 : SQLDBTool.Properties.Resources.cross32;

        }//UpdateGUI

        /// <summary>
        /// Writes the product name, version and every unicast IP address of the machine into the
        /// log box; it runs before any connection is made.
        /// </summary>
        private void DisplaySysInfo()
        {
            AboutBoxSQLDBTool about = new AboutBoxSQLDBTool();
            tbMessages.AppendText(about.AssemblyProduct);
            tbMessages.AppendText(string.Format(" Version {0}", about.GetVersion()));
            tbMessages.AppendText(System.Environment.NewLine + "Active IP Addresses:" + System.Environment.NewLine);
            System.Net.IPAddress[] addresses = about.GetAllUnicastAddresses();
            foreach (System.Net.IPAddress address in addresses)
            {
                tbMessages.AppendText(address + System.Environment.NewLine);
            }
        }//DisplaySysInfo

        /// <summary>
        /// Wires the message handler before the command line is processed, so any output from a
        /// command-line job reaches the log box.
        /// </summary>
        public frmMain()
        {
            InitializeComponent();
            DisplaySysInfo();
            this.Update();
            this.Invalidate();

            dbc = new CDBConnection();
            dbc.InitMsgHandler(new UpdateMessagesDelegate(UpdateMessages));
            cBIncSQLNet.Checked = SQLDBTool.Properties.Settings.Default.SQLServerIncludeNetworked;

            // An empty result or "GUI" means interactive use. Any other result is used as the log
            // file name, and the form is marked to close once it has been shown.
            string cmdresult = dbc.ProcessCommandLine();
            if ((cmdresult != "") && (cmdresult != "GUI"))
            {
                SaveLog(cmdresult);
                autoclose = true;
            }
            UpdateGUI(1);
        }//frmMain

        /// <summary>
        /// Fills the server list and then reselects the saved instance. FindString returns -1 when
        /// the instance is not listed, which leaves nothing selected.
        /// </summary>
        private void RefreshServers()
        {
            // When the local browser test fails, networked servers are included, since otherwise
            // the list could be empty; the checkbox handler stores this choice.
            if (!dbc.TestSQLBrowserLocal() && !cBIncSQLNet.Checked)
            {
                cBIncSQLNet.Checked = true;
            }
            this.Update();
            this.Invalidate();

            // Binding the list selects its first item, which the selection handler saves as the
            // instance, so the saved one is read first.
            string savedinstance = SQLDBTool.Properties.Settings.Default.SQLServerInstance;
            this.Text = apptitle + " - Working...";
            cBServers.DataSource = dbc.ServerList(cBIncSQLNet.Checked);
            cBServers.DisplayMember = "Name";
            cBServers.ValueMember = "Name";
            this.Text = apptitle;

            UpdateGUI(1);
            cBServers.SelectedIndex = cBServers.FindString(savedinstance);
        }

        /// <summary>
        /// Binds the database list to the connection's table by its Name column; only the name is
        /// used later.
        /// </summary>
        private void RefreshDBs()
        {
            this.Text = apptitle + " - Working...";
            cBDatabases.DataSource = dbc.DatabaseList();
            cBDatabases.DisplayMember = "Name";
            cBDatabases.ValueMember = "Name";
            this.Text = apptitle;
        }

        /// <summary>
        /// Initialises the shared connection from the form fields, then requires a major version of
        /// 9 or above. The result sets statussql for the SQL icon.
        /// </summary>
        private bool TestConnection()
        {
            //get objectlist test
            CDBParams p = new CDBParams();
            p.serverinstance = cBServers.Text;
            p.user = tBUsername.Text;
            p.password = tBPassword.Text;
            p.authwin = rBAuthWin.Checked;
            dbc.Init(p);
            
            //test version to see if 2005 and windows created files will cause problems
            if (dbc.GetSQLVersion().Major >= 9)
            {
                statussql = true;
                return true;
            }
            else
            {
                statussql = false;
                return false;
            }
        }//TestConnection

        //http://support.microsoft.com/kb/323256/
        private void doBackup()
        {
            this.Text = apptitle + " - Working...";
            dbc.PrepBackupRestore(cBDatabases.Text, tBBackupPath.Text);
            if (dbc.Backup())
            {
                MessageBox.Show("Backup completed OK", SQLDBTool.Properties.Resources.AppName);
            }
            else
            {
                MessageBox.Show("Backup FAILED !\n\nSee log window for details.", SQLDBTool.Properties.Resources.AppName);
            }
            this.Text = apptitle;
        }//doBackup

        /// <summary>
        /// The file-exists label is refreshed first because the file may have been created since
        /// the path was last checked. Answering No cancels the backup.
        /// </summary>
        private void bDoBackup_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            tBBackupPath_TextChanged(this, null);
            if (lFileExists.Visible)
            {
                System.Windows.Forms.DialogResult res = MessageBox.Show("Overwrite existing backup file ?",
                SQLDBTool.Properties.Resources.AppName + " - Warning",
                MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (res == DialogResult.No)
                {
                    return;
                }
            }
            doBackup();
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Arrow;
            return;
        }

        /// <summary>
        /// Backup mode uses a save dialog that starts from the current path, so a file that does
        /// not yet exist can be named. Restore mode uses an open dialog, which needs an existing
        /// file. The explicit refresh also covers the case where the path did not change.
        /// </summary>
        private void bSelectOutputFile_Click(object sender, EventArgs e)
        {
            if (rBBackupMode.Checked)
            {
                System.Windows.Forms.SaveFileDialog fsd = new SaveFileDialog();
                fsd.Filter = "SQL Server Backup Files (*.bak) | *.BAK";
                fsd.FileName = tBBackupPath.Text;
                if (fsd.ShowDialog() == DialogResult.OK)
                {
                    tBBackupPath.Text = fsd.FileName;
                }
            }
            else
            {
                System.Windows.Forms.OpenFileDialog fsd = new OpenFileDialog();
                fsd.Filter = "SQL Server Backup Files (*.bak) | *.BAK";
                if (fsd.ShowDialog() == DialogResult.OK)
                {
                    tBBackupPath.Text = fsd.FileName;
                }
            }
            tBBackupPath_TextChanged(this, null);
            UpdateGUI(0);
            return;
        }

        /// <summary>
        /// Called both as an event handler and directly from other methods, so sender and e are
        /// never read. The exists warning matters only when a backup could overwrite a file.
        /// </summary>
        private void tBBackupPath_TextChanged(object sender, EventArgs e)
        {
            if (rBBackupMode.Checked)
            {
                lFileExists.Visible = System.IO.File.Exists(tBBackupPath.Text);
            }
            else
            {
                lFileExists.Visible = false;
            }

            //only check access rights to output folder if path has changed
            if (lastbakfilepath != tBBackupPath.Text)
            {
                SQLDBTool.Properties.Settings.Default.OutputPath = tBBackupPath.Text;
                SQLDBTool.Properties.Settings.Default.Save();
                statusfilebak = TestBAKFileAccess();
                lastbakfilepath = tBBackupPath.Text;
            }
        }

        /// <summary>
        /// Proves write access by creating, writing, closing and deleting a file whose name is the
        /// path text followed by a random name. For example, C:\bak\db.bak becomes C:\bak\db.bak
        /// plus the random part, in the same folder. Any exception is logged and reported as false.
        /// </summary>
        private bool TestBAKFileAccess()
        {
            try
            {
                string TempFileName = tBBackupPath.Text + System.IO.Path.GetRandomFileName();
                System.IO.StreamWriter sw = System.IO.File.CreateText(TempFileName);
                sw.WriteLine("test");
                sw.Close();
                System.IO.File.Delete(TempFileName);
            }
            catch (Exception ex)
            {
                tbMessages.AppendText(System.Environment.NewLine + "BAK File acccess check failed: " + ex.Message);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Asks before overwriting only when the target is chosen from the list (SelectedIndex
        /// above -1). A typed name that matches no entry restores as a new database without asking.
        /// </summary>
        private void doRestore()
        {
            //get the data and log file paths and names before doing this.
            dbc.SetDatabaseFiles(tBDataFilePath.Text, tBLogFilePath.Text);

            this.Text = apptitle + " - Working...";
            if (cBDatabases.SelectedIndex > -1)
            {
                System.Windows.Forms.DialogResult res = MessageBox.Show("Overwrite existing database ?",
                SQLDBTool.Properties.Resources.AppName + " - Warning",
                MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (res == DialogResult.No)
                {
                    this.Text = apptitle;
                    return;
                }
            }
            dbc.PrepBackupRestore(cBDatabases.Text, tBBackupPath.Text);
            if (dbc.Restore())
            {
                MessageBox.Show("Restore completed OK", SQLDBTool.Properties.Resources.AppName);
            }
            else
            {
                MessageBox.Show("Restore FAILED !\n\nSee log window for details.", SQLDBTool.Properties.Resources.AppName);
            }
            this.Text = apptitle;
        }//doRestore

        /// <summary>
        /// Attached to both mode radio buttons, so a single switch runs it once for the button
        /// being unchecked and once for the one being checked. Both runs store the backup button's
        /// state and recompute the stage.
        /// </summary>
        private void rBRestoreMode_CheckedChanged(object sender, EventArgs e)
        {
            SQLDBTool.Properties.Settings.Default.BackupMode = rBBackupMode.Checked;
            SQLDBTool.Properties.Settings.Default.Save();
            UpdateGUI(0);
        }//rBRestoreMode_CheckedChanged

        /// <summary>
        /// On success it loads the database list, records the server's file access result, and
        /// moves to stage 2; UpdateGUI turns that into 5 in restore mode. On failure the stage does
        /// not change.
        /// </summary>
        private void bConnectandGetDB_Click(object sender, EventArgs e)
        {
             if (TestConnection())
            {
                RefreshDBs();
                //test write access before going for backup/restore
                if (!dbc.TestFileAccess())
                {
                    MessageBox.Show("You do not have Windows folder/file access permissions to backup/restore to this server!\n \nThis is NOT a SQL access problem!",
                        SQLDBTool.Properties.Resources.AppName);
                    statusfilesvr = false;
                }
                else
                {
                    statusfilesvr = true;
                }
                UpdateGUI(2);
            }
            else
            {
                tbMessages.AppendText("SQL Server connection failed!");
            }
        }

        private void bDoRestore_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            doRestore();
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Arrow;
        }//bDoRestore_Click

        /// <summary>
        /// The boxes are cleared, and UpdateGUI(0) recomputes statusfilebak (in restore mode,
        /// whether the backup file exists) before both file flags are checked.
        /// </summary>
        private void bGetFilesFromBackup_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            tBDataFile.Text = "";
            tBLogFile.Text = "";
            tBDataFilePath.Text = "";
            tBLogFilePath.Text = "";
            UpdateGUI(0);
            if ((statusfilebak)&&(statusfilesvr))
            {
                DataTable dt = dbc.GetDatabaseFiles(cBDatabases.Text, tBBackupPath.Text,false);
                // The table is read as two rows, data file then log file. Column 0 holds the
                // logical name and column 1 the physical path. A table with one column leaves the
                // boxes empty but still moves to stage 6.
                if (dt.Columns.Count > 1)
                {
                    tBDataFile.Text = dt.Rows[0][0].ToString();  //data file name
                    tBLogFile.Text = dt.Rows[1][0].ToString();   //log file name
                    tBDataFilePath.Text = dt.Rows[0][1].ToString(); //data file path
                    tBLogFilePath.Text = dt.Rows[1][1].ToString(); //log file path
                }
                UpdateGUI(6);
            }
            else
            {
                MessageBox.Show("The backup file does not exist or file access to server gone away, please resolve and try again.",SQLDBTool.Properties.Resources.AppName);
            }
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Arrow;
        }//bGetFilesFromBackup_Click

        private void bRefreshServers_Click(object sender, EventArgs e)
        {
            RefreshServers();
        }

        /// <summary>
        /// After startup, picking a server saves it as the instance and drops back to stage 1,
        /// because the existing connection and database list belong to the previous server.
        /// </summary>
        private void cBServers_SelectedIndexChanged(object sender, EventArgs e)
        {
            //refreshservers() does not trigger this event properly on startup
            if (!startup)
            {
                SQLDBTool.Properties.Settings.Default.SQLServerInstance = cBServers.Text;
                SQLDBTool.Properties.Settings.Default.Save();
                UpdateGUI(1);
            }
        }

        /// <summary>
        /// Settings are restored only after RefreshServers, because binding the server list fires
        /// selection changes. Assigning each control raises its change handler, which saves the
        /// value back; startup stays true until this is done.
        /// </summary>
        private void frmMain_Shown(object sender, EventArgs e)
        {
            this.Update();
            this.Invalidate();
            RefreshServers();

            tBUsername.Text = SQLDBTool.Properties.Settings.Default.SQLServerUserName;
            // The password is kept encrypted for this Windows user; one saved before that is read
            // as it stands, and its change handler saves it encrypted.
            try
            {
                tBPassword.Text = Encoding.UTF8.GetString(ProtectedData.Unprotect(Convert.FromBase64String(SQLDBTool.Properties.Settings.Default.SQLServerPassword), null, DataProtectionScope.CurrentUser));
            }
            catch (Exception)
            {
                tBPassword.Text = SQLDBTool.Properties.Settings.Default.SQLServerPassword;
            }
            // Both radio buttons are set explicitly, because setting one of them to false does not
            // check the other.
            rBAuthWin.Checked = SQLDBTool.Properties.Settings.Default.SQLServerAuthWin;
            rBAuthSQL.Checked = !(SQLDBTool.Properties.Settings.Default.SQLServerAuthWin);
            tBBackupPath.Text = SQLDBTool.Properties.Settings.Default.OutputPath;
            rBBackupMode.Checked = SQLDBTool.Properties.Settings.Default.BackupMode;
            rBRestoreMode.Checked = !(SQLDBTool.Properties.Settings.Default.BackupMode);

            UpdateGUI(1);
            startup = false;

            // Closing here, rather than in the constructor, lets the form finish showing after a
            // command-line job has run.
            if (autoclose)
            {
                Close();
            }

        }//frmMain_Shown

        private void cBIncSQLNet_CheckedChanged(object sender, EventArgs e)
        {
            SQLDBTool.Properties.Settings.Default.SQLServerIncludeNetworked = cBIncSQLNet.Checked;
            SQLDBTool.Properties.Settings.Default.Save();
        }

        private void tBUsername_TextChanged(object sender, EventArgs e)
        {
            SQLDBTool.Properties.Settings.Default.SQLServerUserName = tBUsername.Text;
            SQLDBTool.Properties.Settings.Default.Save();
        }

        /// <summary>
        /// Stored as Base64 of the DPAPI-protected UTF-8 bytes under the current Windows user
        /// scope. frmMain_Shown reverses this, so the stored value can be decrypted only for this
        /// same Windows user.
        /// </summary>
        private void tBPassword_TextChanged(object sender, EventArgs e)
        {
            SQLDBTool.Properties.Settings.Default.SQLServerPassword = Convert.ToBase64String(ProtectedData.Protect(Encoding.UTF8.GetBytes(tBPassword.Text), null, DataProtectionScope.CurrentUser));
            SQLDBTool.Properties.Settings.Default.Save();
        }

        /// <summary>
        /// Attached to both authentication radio buttons; either event stores whether Windows
        /// authentication is now selected.
        /// </summary>
        private void rBAuthSQL_CheckedChanged(object sender, EventArgs e)
        {
            SQLDBTool.Properties.Settings.Default.SQLServerAuthWin = rBAuthWin.Checked;
            SQLDBTool.Properties.Settings.Default.Save();
        }

        /// <summary>
        /// Loads the current mode, file paths (restore only), database and backup path into the
        /// shared connection, and lets it write them as an XML job. The job uses only what is
        /// prepared here, not the enabled state of the form.
        /// </summary>
        private void bSaveAsJob_Click(object sender, EventArgs e)
        {
            //save current settings to file
            SaveFileDialog fsd = new SaveFileDialog();
            fsd.Filter = "SQLDBTOOL Job File (*.xml) | *.xml";
            fsd.FileName = "sqljob.xml";
            if (fsd.ShowDialog() == DialogResult.OK)
            {
                if (rBRestoreMode.Checked)
                {
                    dbc.OperationIsBackupMode = false;
                    dbc.SetDatabaseFiles(tBDataFilePath.Text, tBLogFilePath.Text);
                }
                else
                {
                    dbc.OperationIsBackupMode = true;
                }
                dbc.PrepBackupRestore(cBDatabases.Text, tBBackupPath.Text);
                dbc.SaveToXML(fsd.FileName);
            }
        }//bSaveAsJob_Click

        private void bSaveLog_Click(object sender, EventArgs e)
        {
            SaveLog("");
        }

        /// <summary>
        /// An empty name opens a save dialog with a default name ending in a 14-digit timestamp;
        /// cancelling writes nothing. A name passed in, as from the command line, is written
        /// without a prompt. The log holds the message box contents, the current form state with
        /// the password masked, and system details.
        /// </summary>
        private void SaveLog(string lfn)
        {
            //save current settings to file
            if (lfn == "")
            {
                SaveFileDialog fsd = new SaveFileDialog();
                fsd.Filter = "SQLDBTOOL Log file (*.log) | *.LOG";
                fsd.FileName = string.Format("SQLDBTOOL{0:yyyyMMddHHmmss}", DateTime.Now);
                if (fsd.ShowDialog() == DialogResult.OK)
                {
                    lfn = fsd.FileName;
                }
                else
                {
                    return;
                }
            }

            System.IO.StreamWriter sw = System.IO.File.CreateText(lfn);

            //output environment log info first...
            sw.WriteLine(string.Format("Log created at : {0:R}", DateTime.Now));
            foreach (string s in tbMessages.Lines)
            {
                sw.WriteLine(s);
            }

            sw.WriteLine();
            sw.WriteLine("Current state:");
            sw.WriteLine("Server instance= " + cBServers.Text);
            sw.WriteLine("SQL username= " + tBUsername.Text);
            sw.WriteLine("SQL password= " + (string.IsNullOrEmpty(tBPassword.Text) ? "" : "********"));
            if (rBAuthSQL.Checked) { sw.WriteLine("Auth mode= SQL"); }
            if (rBAuthWin.Checked) { sw.WriteLine("Auth mode= Windows"); }
            if (statusfilebak) { sw.WriteLine("BAK File Access= OK"); } else { sw.WriteLine("BAK File Access= Not OK"); }
            if (statusfilesvr) { sw.WriteLine("Server File Access= OK"); } else { sw.WriteLine("Server File Access= Not OK"); }
            if (statussql) { sw.WriteLine("SQL Server Access= OK"); } else { sw.WriteLine("SQL Server  Access= Not OK"); }
            if (rBBackupMode.Checked) { sw.WriteLine("Operation = Backup"); }
            if (rBRestoreMode.Checked) { sw.WriteLine("Operation = Restore"); }
            sw.WriteLine("Target database= " + cBDatabases.Text);
            sw.WriteLine("Data file = [" + tBDataFile.Text + "] in [" + tBDataFilePath.Text + "]");
            sw.WriteLine("Log file = [" + tBLogFile.Text + "] in [" + tBLogFilePath.Text + "]");

            //system info
            sw.WriteLine();
            sw.WriteLine("System:");
            sw.WriteLine("Computer name = " + System.Windows.Forms.SystemInformation.ComputerName);
            sw.WriteLine("User domain name = " + System.Windows.Forms.SystemInformation.UserDomainName);
            sw.WriteLine("User  name = " + System.Windows.Forms.SystemInformation.UserName);
            sw.WriteLine(OSVersionInfo.Name + " " + OSVersionInfo.Edition + " ");
            if (OSVersionInfo.ServicePack != String.Empty) { sw.WriteLine(string.Format("Service Pack = {0}", OSVersionInfo.ServicePack)); }
            sw.WriteLine(string.Format("Version = {0}", OSVersionInfo.VersionString));
            sw.WriteLine(string.Format("ProcessorBits = {0}", OSVersionInfo.ProcessorBits));
            sw.WriteLine(string.Format("OSBits = {0}", OSVersionInfo.OSBits));
            sw.WriteLine(string.Format("ProgramBits = {0}", OSVersionInfo.ProgramBits));

            sw.Close();
            tbMessages.AppendText(System.Environment.NewLine + "Log Saved to " + lfn);
        }//SaveLog

        /// <summary>
        /// The first step sets only the operation mode. The second step is offered the currently
        /// bound server table and selects the chosen server, which through the selection handler
        /// saves it and resets to stage 1. Cancelling either step stops the wizard, and each dialog
        /// is disposed on every path.
        /// </summary>
        private void bRunWizard_Click(object sender, EventArgs e)
        {
            //get parameters from the operator and then populate the form before backup/restore
            WizardFormStage1 f = new WizardFormStage1();
            if (f.ShowDialog() == DialogResult.OK)
            {
                rBBackupMode.Checked = f.BackupMode;
            }
            else
            {
                f.Dispose();
                return;
            }
            f.Dispose();

            WizardFormStage2 f2 = new WizardFormStage2();
            f2.SetSQLServerList((DataTable)cBServers.DataSource);
            if (f2.ShowDialog() == DialogResult.OK)
            {
                cBServers.SelectedIndex = cBServers.FindString(f2.GetSQLServer);
            }
            else
            {
                f2.Dispose();
                return;
            }
             f2.Dispose();
        }

        /// <summary>
        /// After a successful create, the connect handler is run again so that the database list
        /// and status icons include the new database.
        /// </summary>
        private void bCreateDatabase_Click(object sender, EventArgs e)
        {
            CreateDatabaseForm f = new CreateDatabaseForm();
            if (f.ShowDialog() == DialogResult.OK)
            {
                if (dbc.CreateDatabase(f.DBName))
                {
                    bConnectandGetDB_Click(null, null);
                }
            }

            f.Dispose();
        }//bCreateDatabase_Click

    }//Class

}//namespace
