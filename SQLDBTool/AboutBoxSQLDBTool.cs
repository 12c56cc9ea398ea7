/*
 * Supplies the about dialog with the product name and version, both read from the running
 * assembly, and with the addresses of the machine's active network interfaces.
 */
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Reflection;
using System.Windows.Forms;

namespace SQLDBTool
{
    partial class AboutBoxSQLDBTool : Form
    {
        public AboutBoxSQLDBTool()
        {
            InitializeComponent();
        }

        public string AssemblyProduct
        {
            get
            {
                // Requires the assembly to carry a product attribute, because GetCustomAttribute
                // yields null without one.
                return Assembly.GetExecutingAssembly().GetCustomAttribute<AssemblyProductAttribute>().Product;
            }
        }

        public string GetVersion()
        {
            return Assembly.GetExecutingAssembly().GetName().Version.ToString();
        }//GetVersion

        /// <summary>
        /// The unicast addresses of the network interfaces that are up.
        /// </summary>
        public IPAddress[] GetAllUnicastAddresses()
        {
            // Interfaces in any state other than Up are dropped; each remaining one can add
            // several addresses, IPv4 and IPv6 alike, flattened into one array.
            return NetworkInterface.GetAllNetworkInterfaces()
                .Where(n => n.OperationalStatus == OperationalStatus.Up)
                .SelectMany(n => n.GetIPProperties().UnicastAddresses)
                .Select(a => a.Address)
                .ToArray();
        }//GetAllUnicastAddresses
    }
}
