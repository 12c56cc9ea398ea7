/*
 * Asks for a new database name, which DBName returns as typed once the dialog closes.
 */
using System.Windows.Forms;

namespace SQLDBTool
{
    public partial class CreateDatabaseForm : Form
    {
        public CreateDatabaseForm()
        {
            InitializeComponent();
        }

        public string DBName
        {
            get { return tBDBName.Text; }
        }
    }
}
