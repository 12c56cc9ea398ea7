namespace SQLDBTool
{
    partial class WizardFormStage1
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.rBBackupMode = new System.Windows.Forms.RadioButton();
            this.rBRestoreMode = new System.Windows.Forms.RadioButton();
            this.bOK = new System.Windows.Forms.Button();
            this.bCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // rBBackupMode
            // 
            this.rBBackupMode.AutoSize = true;
            this.rBBackupMode.Checked = true;
            this.rBBackupMode.Location = new System.Drawing.Point(13, 15);
            this.rBBackupMode.Name = "rBBackupMode";
            this.rBBackupMode.TabIndex = 0;
            this.rBBackupMode.TabStop = true;
            this.rBBackupMode.Text = "Backup Mode";
            this.rBBackupMode.UseVisualStyleBackColor = true;
            // 
            // rBRestoreMode
            // 
            this.rBRestoreMode.AutoSize = true;
            this.rBRestoreMode.Location = new System.Drawing.Point(172, 15);
            this.rBRestoreMode.Name = "rBRestoreMode";
            this.rBRestoreMode.TabIndex = 1;
            this.rBRestoreMode.Text = "Restore Mode";
            this.rBRestoreMode.UseVisualStyleBackColor = true;
            // 
            // bOK
            // 
            this.bOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.bOK.Location = new System.Drawing.Point(172, 45);
            this.bOK.Name = "bOK";
            this.bOK.Size = new System.Drawing.Size(75, 23);
            this.bOK.TabIndex = 2;
            this.bOK.Text = "OK";
            this.bOK.UseVisualStyleBackColor = true;
            // 
            // bCancel
            // 
            this.bCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bCancel.Location = new System.Drawing.Point(253, 45);
            this.bCancel.Name = "bCancel";
            this.bCancel.Size = new System.Drawing.Size(75, 23);
            this.bCancel.TabIndex = 3;
            this.bCancel.Text = "Cancel";
            this.bCancel.UseVisualStyleBackColor = true;
            // 
            // WizardFormStage1
            // 
            this.AcceptButton = this.bOK;
            this.CancelButton = this.bCancel;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(340, 80);
            this.Controls.Add(this.rBBackupMode);
            this.Controls.Add(this.rBRestoreMode);
            this.Controls.Add(this.bOK);
            this.Controls.Add(this.bCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "WizardFormStage1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Wizard - Operation";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.RadioButton rBBackupMode;
        private System.Windows.Forms.RadioButton rBRestoreMode;
        private System.Windows.Forms.Button bOK;
        private System.Windows.Forms.Button bCancel;
    }
}
