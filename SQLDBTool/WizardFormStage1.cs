/*
 * Wizard step that chooses backup or restore; the backup option starts checked.
 */
using System.Windows.Forms;

namespace SQLDBTool
{
    public partial class WizardFormStage1 : Form
    {
        public WizardFormStage1()
        {
            InitializeComponent();
        }

        public bool BackupMode
        {
            get { return rBBackupMode.Checked; }
        }
    }
}
