/*
 * Shows a fixed list of command-line switch help.
 */
using System.Windows.Forms;

namespace PELTANIX.VUE.DeploymentManager.Windows.Main
{
    public partial class frmHelp : Form
    {
        public frmHelp()
        {
            InitializeComponent();
        }
    }
}
