/*
 * Wizard step that lets the user pick a SQL Server from a table of server names.
 */
using System.Data;
using System.Windows.Forms;

namespace SQLDBTool
{
    public partial class WizardFormStage2 : Form
    {
        public WizardFormStage2()
        {
            InitializeComponent();
        }

        public void SetSQLServerList(DataTable servers)
        {
            // The table must have a Name column; GetSQLServer returns the shown text, which is
            // empty when the list is empty.
            cBServers.DataSource = servers;
            cBServers.DisplayMember = "Name";
            cBServers.ValueMember = "Name";
        }//SetSQLServerList

        public string GetSQLServer
        {
            get { return cBServers.Text; }
        }
    }
}
