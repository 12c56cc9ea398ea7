namespace SQLDBTool
{
    partial class frmMain
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            this.bRefreshServers = new System.Windows.Forms.Button();
            this.cBServers = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rBAuthWin = new System.Windows.Forms.RadioButton();
            this.rBAuthSQL = new System.Windows.Forms.RadioButton();
            this.label3 = new System.Windows.Forms.Label();
            this.tBPassword = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.tBUsername = new System.Windows.Forms.TextBox();
            this.bDoBackup = new System.Windows.Forms.Button();
            this.bDoRestore = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.rBRestoreMode = new System.Windows.Forms.RadioButton();
            this.rBBackupMode = new System.Windows.Forms.RadioButton();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.pBStatusFile = new System.Windows.Forms.PictureBox();
            this.label8 = new System.Windows.Forms.Label();
            this.pBStatusSQL = new System.Windows.Forms.PictureBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cBDatabases = new System.Windows.Forms.ComboBox();
            this.bConnectandGetDB = new System.Windows.Forms.Button();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.bSelectOutputFile = new System.Windows.Forms.Button();
            this.lFileExists = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.tBBackupPath = new System.Windows.Forms.TextBox();
            this.bGetFilesFromBackup = new System.Windows.Forms.Button();
            this.gbDatabaseFiles = new System.Windows.Forms.GroupBox();
            this.tBLogFilePath = new System.Windows.Forms.TextBox();
            this.tBDataFilePath = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.tBLogFile = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.tBDataFile = new System.Windows.Forms.TextBox();
            this.tbMessages = new System.Windows.Forms.TextBox();
            this.cBIncSQLNet = new System.Windows.Forms.CheckBox();
            this.bSaveAsJob = new System.Windows.Forms.Button();
            this.bSaveLog = new System.Windows.Forms.Button();
            this.bRunWizard = new System.Windows.Forms.Button();
            this.bCreateDatabase = new System.Windows.Forms.Button();
            this.lprogbar = new LabeledProgressBarTool.LabeledProgressBar();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pBStatusFile)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBStatusSQL)).BeginInit();
            this.groupBox4.SuspendLayout();
            this.gbDatabaseFiles.SuspendLayout();
            this.SuspendLayout();
            // 
            // bRefreshServers
            // 
            this.bRefreshServers.Location = new System.Drawing.Point(305, 3);
            this.bRefreshServers.Name = "bRefreshServers";
            this.bRefreshServers.Size = new System.Drawing.Size(81, 21);
            this.bRefreshServers.TabIndex = 2;
            this.bRefreshServers.Text = "Refresh";
            this.bRefreshServers.UseVisualStyleBackColor = true;
            this.bRefreshServers.Click += new System.EventHandler(this.bRefreshServers_Click);
            // 
            // cBServers
            // 
            this.cBServers.DropDownHeight = 200;
            this.cBServers.DropDownWidth = 400;
            this.cBServers.FormattingEnabled = true;
            this.cBServers.IntegralHeight = false;
            this.cBServers.Location = new System.Drawing.Point(111, 4);
            this.cBServers.Name = "cBServers";
            this.cBServers.Size = new System.Drawing.Size(189, 21);
            this.cBServers.Sorted = true;
            this.cBServers.TabIndex = 3;
            this.cBServers.SelectedIndexChanged += new System.EventHandler(this.cBServers_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(13, 7);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(92, 13);
            this.label1.TabIndex = 4;
            this.label1.Text = "Available Servers:";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rBAuthWin);
            this.groupBox1.Controls.Add(this.rBAuthSQL);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.tBPassword);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.tBUsername);
            this.groupBox1.Location = new System.Drawing.Point(4, 40);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(382, 101);
            this.groupBox1.TabIndex = 13;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Authentication";
            // 
            // rBAuthWin
            // 
            this.rBAuthWin.AutoSize = true;
            this.rBAuthWin.Checked = true;
            this.rBAuthWin.Location = new System.Drawing.Point(13, 73);
            this.rBAuthWin.Name = "rBAuthWin";
            this.rBAuthWin.Size = new System.Drawing.Size(69, 17);
            this.rBAuthWin.TabIndex = 14;
            this.rBAuthWin.TabStop = true;
            this.rBAuthWin.Text = "Windows";
            this.rBAuthWin.UseVisualStyleBackColor = true;
            this.rBAuthWin.CheckedChanged += new System.EventHandler(this.rBAuthSQL_CheckedChanged);
            // 
            // rBAuthSQL
            // 
            this.rBAuthSQL.AutoSize = true;
            this.rBAuthSQL.Location = new System.Drawing.Point(13, 19);
            this.rBAuthSQL.Name = "rBAuthSQL";
            this.rBAuthSQL.Size = new System.Drawing.Size(46, 17);
            this.rBAuthSQL.TabIndex = 13;
            this.rBAuthSQL.Text = "SQL";
            this.rBAuthSQL.UseVisualStyleBackColor = true;
            this.rBAuthSQL.CheckedChanged += new System.EventHandler(this.rBAuthSQL_CheckedChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(66, 48);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(77, 13);
            this.label3.TabIndex = 12;
            this.label3.Text = "SQL Password";
            // 
            // tBPassword
            // 
            this.tBPassword.Location = new System.Drawing.Point(164, 45);
            this.tBPassword.Name = "tBPassword";
            this.tBPassword.Size = new System.Drawing.Size(189, 20);
            this.tBPassword.TabIndex = 11;
            this.tBPassword.UseSystemPasswordChar = true;
            this.tBPassword.TextChanged += new System.EventHandler(this.tBPassword_TextChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(66, 22);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(79, 13);
            this.label2.TabIndex = 10;
            this.label2.Text = "SQL Username";
            // 
            // tBUsername
            // 
            this.tBUsername.Location = new System.Drawing.Point(164, 19);
            this.tBUsername.Name = "tBUsername";
            this.tBUsername.Size = new System.Drawing.Size(189, 20);
            this.tBUsername.TabIndex = 9;
            this.tBUsername.TextChanged += new System.EventHandler(this.tBUsername_TextChanged);
            // 
            // bDoBackup
            // 
            this.bDoBackup.Location = new System.Drawing.Point(12, 545);
            this.bDoBackup.Name = "bDoBackup";
            this.bDoBackup.Size = new System.Drawing.Size(105, 29);
            this.bDoBackup.TabIndex = 17;
            this.bDoBackup.Text = "Backup Database";
            this.bDoBackup.UseVisualStyleBackColor = true;
            this.bDoBackup.Click += new System.EventHandler(this.bDoBackup_Click);
            // 
            // bDoRestore
            // 
            this.bDoRestore.Location = new System.Drawing.Point(132, 545);
            this.bDoRestore.Name = "bDoRestore";
            this.bDoRestore.Size = new System.Drawing.Size(105, 29);
            this.bDoRestore.TabIndex = 22;
            this.bDoRestore.Text = "Restore Database";
            this.bDoRestore.UseVisualStyleBackColor = true;
            this.bDoRestore.Click += new System.EventHandler(this.bDoRestore_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.rBRestoreMode);
            this.groupBox2.Controls.Add(this.rBBackupMode);
            this.groupBox2.Location = new System.Drawing.Point(11, 269);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(375, 47);
            this.groupBox2.TabIndex = 23;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Operation";
            // 
            // rBRestoreMode
            // 
            this.rBRestoreMode.AutoSize = true;
            this.rBRestoreMode.Location = new System.Drawing.Point(267, 19);
            this.rBRestoreMode.Name = "rBRestoreMode";
            this.rBRestoreMode.Size = new System.Drawing.Size(92, 17);
            this.rBRestoreMode.TabIndex = 1;
            this.rBRestoreMode.TabStop = true;
            this.rBRestoreMode.Text = "Restore Mode";
            this.rBRestoreMode.UseVisualStyleBackColor = true;
            this.rBRestoreMode.CheckedChanged += new System.EventHandler(this.rBRestoreMode_CheckedChanged);
            // 
            // rBBackupMode
            // 
            this.rBBackupMode.AutoSize = true;
            this.rBBackupMode.Location = new System.Drawing.Point(13, 19);
            this.rBBackupMode.Name = "rBBackupMode";
            this.rBBackupMode.Size = new System.Drawing.Size(92, 17);
            this.rBBackupMode.TabIndex = 0;
            this.rBBackupMode.TabStop = true;
            this.rBBackupMode.Text = "Backup Mode";
            this.rBBackupMode.UseVisualStyleBackColor = true;
            this.rBBackupMode.CheckedChanged += new System.EventHandler(this.rBRestoreMode_CheckedChanged);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.label10);
            this.groupBox3.Controls.Add(this.label9);
            this.groupBox3.Controls.Add(this.pBStatusFile);
            this.groupBox3.Controls.Add(this.label8);
            this.groupBox3.Controls.Add(this.pBStatusSQL);
            this.groupBox3.Controls.Add(this.label4);
            this.groupBox3.Controls.Add(this.cBDatabases);
            this.groupBox3.Controls.Add(this.bConnectandGetDB);
            this.groupBox3.Location = new System.Drawing.Point(7, 144);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(379, 123);
            this.groupBox3.TabIndex = 24;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Database";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(105, 105);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(215, 13);
            this.label10.TabIndex = 34;
            this.label10.Text = "( type in a name above for a new database )";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.Location = new System.Drawing.Point(207, 55);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(93, 16);
            this.label9.TabIndex = 33;
            this.label9.Text = "File Access:";
            // 
            // pBStatusFile
            // 
            this.pBStatusFile.Location = new System.Drawing.Point(330, 47);
            this.pBStatusFile.Name = "pBStatusFile";
            this.pBStatusFile.Size = new System.Drawing.Size(32, 32);
            this.pBStatusFile.TabIndex = 32;
            this.pBStatusFile.TabStop = false;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new System.Drawing.Point(14, 55);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(96, 16);
            this.label8.TabIndex = 31;
            this.label8.Text = "SQL Access:";
            // 
            // pBStatusSQL
            // 
            this.pBStatusSQL.Location = new System.Drawing.Point(137, 47);
            this.pBStatusSQL.Name = "pBStatusSQL";
            this.pBStatusSQL.Size = new System.Drawing.Size(32, 32);
            this.pBStatusSQL.TabIndex = 31;
            this.pBStatusSQL.TabStop = false;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(7, 84);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(90, 13);
            this.label4.TabIndex = 15;
            this.label4.Text = "Target Database:";
            // 
            // cBDatabases
            // 
            this.cBDatabases.FormattingEnabled = true;
            this.cBDatabases.Location = new System.Drawing.Point(108, 81);
            this.cBDatabases.Name = "cBDatabases";
            this.cBDatabases.Size = new System.Drawing.Size(265, 21);
            this.cBDatabases.Sorted = true;
            this.cBDatabases.TabIndex = 14;
            // 
            // bConnectandGetDB
            // 
            this.bConnectandGetDB.Location = new System.Drawing.Point(10, 19);
            this.bConnectandGetDB.Name = "bConnectandGetDB";
            this.bConnectandGetDB.Size = new System.Drawing.Size(363, 26);
            this.bConnectandGetDB.TabIndex = 12;
            this.bConnectandGetDB.Text = "Connect and get databases";
            this.bConnectandGetDB.UseVisualStyleBackColor = true;
            this.bConnectandGetDB.Click += new System.EventHandler(this.bConnectandGetDB_Click);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.bSelectOutputFile);
            this.groupBox4.Controls.Add(this.lFileExists);
            this.groupBox4.Controls.Add(this.label5);
            this.groupBox4.Controls.Add(this.tBBackupPath);
            this.groupBox4.Location = new System.Drawing.Point(11, 319);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(861, 59);
            this.groupBox4.TabIndex = 25;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "SQL Backup";
            // 
            // bSelectOutputFile
            // 
            this.bSelectOutputFile.Location = new System.Drawing.Point(829, 24);
            this.bSelectOutputFile.Name = "bSelectOutputFile";
            this.bSelectOutputFile.Size = new System.Drawing.Size(26, 22);
            this.bSelectOutputFile.TabIndex = 25;
            this.bSelectOutputFile.Text = "...";
            this.bSelectOutputFile.UseVisualStyleBackColor = true;
            this.bSelectOutputFile.Click += new System.EventHandler(this.bSelectOutputFile_Click);
            // 
            // lFileExists
            // 
            this.lFileExists.AutoSize = true;
            this.lFileExists.ForeColor = System.Drawing.Color.Red;
            this.lFileExists.Location = new System.Drawing.Point(168, 10);
            this.lFileExists.Name = "lFileExists";
            this.lFileExists.Size = new System.Drawing.Size(79, 13);
            this.lFileExists.TabIndex = 24;
            this.lFileExists.Text = "FILE EXISTS !!";
            this.lFileExists.Visible = false;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label5.Location = new System.Drawing.Point(3, 29);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(100, 13);
            this.label5.TabIndex = 23;
            this.label5.Text = "Path to Backup File";
            // 
            // tBBackupPath
            // 
            this.tBBackupPath.Location = new System.Drawing.Point(104, 26);
            this.tBBackupPath.Name = "tBBackupPath";
            this.tBBackupPath.ReadOnly = true;
            this.tBBackupPath.Size = new System.Drawing.Size(719, 20);
            this.tBBackupPath.TabIndex = 22;
            this.tBBackupPath.TabStop = false;
            this.tBBackupPath.TextChanged += new System.EventHandler(this.tBBackupPath_TextChanged);
            // 
            // bGetFilesFromBackup
            // 
            this.bGetFilesFromBackup.Location = new System.Drawing.Point(104, 16);
            this.bGetFilesFromBackup.Name = "bGetFilesFromBackup";
            this.bGetFilesFromBackup.Size = new System.Drawing.Size(234, 23);
            this.bGetFilesFromBackup.TabIndex = 27;
            this.bGetFilesFromBackup.Text = "Retrieve file names from backup";
            this.bGetFilesFromBackup.UseVisualStyleBackColor = true;
            this.bGetFilesFromBackup.Click += new System.EventHandler(this.bGetFilesFromBackup_Click);
            // 
            // gbDatabaseFiles
            // 
            this.gbDatabaseFiles.Controls.Add(this.tBLogFilePath);
            this.gbDatabaseFiles.Controls.Add(this.tBDataFilePath);
            this.gbDatabaseFiles.Controls.Add(this.bGetFilesFromBackup);
            this.gbDatabaseFiles.Controls.Add(this.label7);
            this.gbDatabaseFiles.Controls.Add(this.tBLogFile);
            this.gbDatabaseFiles.Controls.Add(this.label6);
            this.gbDatabaseFiles.Controls.Add(this.tBDataFile);
            this.gbDatabaseFiles.Location = new System.Drawing.Point(11, 384);
            this.gbDatabaseFiles.Name = "gbDatabaseFiles";
            this.gbDatabaseFiles.Size = new System.Drawing.Size(861, 155);
            this.gbDatabaseFiles.TabIndex = 26;
            this.gbDatabaseFiles.TabStop = false;
            this.gbDatabaseFiles.Text = "Database Files";
            // 
            // tBLogFilePath
            // 
            this.tBLogFilePath.Location = new System.Drawing.Point(104, 123);
            this.tBLogFilePath.Name = "tBLogFilePath";
            this.tBLogFilePath.Size = new System.Drawing.Size(752, 20);
            this.tBLogFilePath.TabIndex = 29;
            // 
            // tBDataFilePath
            // 
            this.tBDataFilePath.Location = new System.Drawing.Point(104, 71);
            this.tBDataFilePath.Name = "tBDataFilePath";
            this.tBDataFilePath.Size = new System.Drawing.Size(751, 20);
            this.tBDataFilePath.TabIndex = 28;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label7.Location = new System.Drawing.Point(2, 100);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(47, 13);
            this.label7.TabIndex = 27;
            this.label7.Text = "Log File:";
            // 
            // tBLogFile
            // 
            this.tBLogFile.Location = new System.Drawing.Point(103, 97);
            this.tBLogFile.Name = "tBLogFile";
            this.tBLogFile.ReadOnly = true;
            this.tBLogFile.Size = new System.Drawing.Size(752, 20);
            this.tBLogFile.TabIndex = 26;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label6.Location = new System.Drawing.Point(2, 48);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(52, 13);
            this.label6.TabIndex = 25;
            this.label6.Text = "Data File:";
            // 
            // tBDataFile
            // 
            this.tBDataFile.Location = new System.Drawing.Point(103, 45);
            this.tBDataFile.Name = "tBDataFile";
            this.tBDataFile.ReadOnly = true;
            this.tBDataFile.Size = new System.Drawing.Size(752, 20);
            this.tBDataFile.TabIndex = 24;
            // 
            // tbMessages
            // 
            this.tbMessages.Location = new System.Drawing.Point(405, 31);
            this.tbMessages.Multiline = true;
            this.tbMessages.Name = "tbMessages";
            this.tbMessages.ReadOnly = true;
            this.tbMessages.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.tbMessages.Size = new System.Drawing.Size(467, 291);
            this.tbMessages.TabIndex = 27;
            this.tbMessages.TabStop = false;
            // 
            // cBIncSQLNet
            // 
            this.cBIncSQLNet.AutoSize = true;
            this.cBIncSQLNet.Location = new System.Drawing.Point(111, 26);
            this.cBIncSQLNet.Name = "cBIncSQLNet";
            this.cBIncSQLNet.Size = new System.Drawing.Size(175, 17);
            this.cBIncSQLNet.TabIndex = 31;
            this.cBIncSQLNet.Text = "Include networked SQL servers";
            this.cBIncSQLNet.UseVisualStyleBackColor = true;
            this.cBIncSQLNet.CheckedChanged += new System.EventHandler(this.cBIncSQLNet_CheckedChanged);
            // 
            // bSaveAsJob
            // 
            this.bSaveAsJob.Location = new System.Drawing.Point(252, 545);
            this.bSaveAsJob.Name = "bSaveAsJob";
            this.bSaveAsJob.Size = new System.Drawing.Size(105, 29);
            this.bSaveAsJob.TabIndex = 32;
            this.bSaveAsJob.Text = "Save As Job";
            this.bSaveAsJob.UseVisualStyleBackColor = true;
            this.bSaveAsJob.Click += new System.EventHandler(this.bSaveAsJob_Click);
            // 
            // bSaveLog
            // 
            this.bSaveLog.Location = new System.Drawing.Point(766, 545);
            this.bSaveLog.Name = "bSaveLog";
            this.bSaveLog.Size = new System.Drawing.Size(105, 29);
            this.bSaveLog.TabIndex = 33;
            this.bSaveLog.Text = "Save Log";
            this.bSaveLog.UseVisualStyleBackColor = true;
            this.bSaveLog.Click += new System.EventHandler(this.bSaveLog_Click);
            // 
            // bRunWizard
            // 
            this.bRunWizard.Enabled = false;
            this.bRunWizard.Location = new System.Drawing.Point(655, 545);
            this.bRunWizard.Name = "bRunWizard";
            this.bRunWizard.Size = new System.Drawing.Size(105, 29);
            this.bRunWizard.TabIndex = 34;
            this.bRunWizard.Text = "Run Wizard";
            this.bRunWizard.UseVisualStyleBackColor = true;
            this.bRunWizard.Click += new System.EventHandler(this.bRunWizard_Click);
            // 
            // bCreateDatabase
            // 
            this.bCreateDatabase.Location = new System.Drawing.Point(544, 545);
            this.bCreateDatabase.Name = "bCreateDatabase";
            this.bCreateDatabase.Size = new System.Drawing.Size(105, 29);
            this.bCreateDatabase.TabIndex = 35;
            this.bCreateDatabase.Text = "Create Database";
            this.bCreateDatabase.UseVisualStyleBackColor = true;
            this.bCreateDatabase.Click += new System.EventHandler(this.bCreateDatabase_Click);
            // 
            // lprogbar
            // 
            this.lprogbar.LabelText = null;
            this.lprogbar.Location = new System.Drawing.Point(405, 7);
            this.lprogbar.Name = "lprogbar";
            this.lprogbar.Size = new System.Drawing.Size(467, 25);
            this.lprogbar.TabIndex = 30;
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(884, 581);
            this.Controls.Add(this.lprogbar);
            this.Controls.Add(this.bCreateDatabase);
            this.Controls.Add(this.bRunWizard);
            this.Controls.Add(this.bSaveLog);
            this.Controls.Add(this.bSaveAsJob);
            this.Controls.Add(this.cBIncSQLNet);
            this.Controls.Add(this.tbMessages);
            this.Controls.Add(this.gbDatabaseFiles);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.bDoRestore);
            this.Controls.Add(this.bDoBackup);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cBServers);
            this.Controls.Add(this.bRefreshServers);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.Name = "frmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "SQL Server 2005 / 2008 Backup/Restore Tool";
            this.Shown += new System.EventHandler(this.frmMain_Shown);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pBStatusFile)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBStatusSQL)).EndInit();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.gbDatabaseFiles.ResumeLayout(false);
            this.gbDatabaseFiles.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button bRefreshServers;
        private System.Windows.Forms.ComboBox cBServers;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton rBAuthWin;
        private System.Windows.Forms.RadioButton rBAuthSQL;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox tBPassword;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox tBUsername;
        private System.Windows.Forms.Button bDoBackup;
        private System.Windows.Forms.Button bDoRestore;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.RadioButton rBRestoreMode;
        private System.Windows.Forms.RadioButton rBBackupMode;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cBDatabases;
        private System.Windows.Forms.Button bConnectandGetDB;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Button bSelectOutputFile;
        private System.Windows.Forms.Label lFileExists;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox tBBackupPath;
        private System.Windows.Forms.GroupBox gbDatabaseFiles;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox tBLogFile;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox tBDataFile;
        private System.Windows.Forms.Button bGetFilesFromBackup;
        private System.Windows.Forms.TextBox tbMessages;
        private System.Windows.Forms.TextBox tBDataFilePath;
        private System.Windows.Forms.TextBox tBLogFilePath;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.PictureBox pBStatusFile;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.PictureBox pBStatusSQL;
        private System.Windows.Forms.CheckBox cBIncSQLNet;
        private System.Windows.Forms.Button bSaveAsJob;
        private System.Windows.Forms.Button bSaveLog;
        private System.Windows.Forms.Button bRunWizard;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Button bCreateDatabase;
        private LabeledProgressBarTool.LabeledProgressBar lprogbar;
    }
}
