using System.Windows.Forms;

namespace TimelineExplorer.Forms
{
    /// <summary>
    /// Help on the find panel's syntax and the search options beside it.
    /// </summary>
    public partial class PowerFilterHelp : Form
    {
        public PowerFilterHelp()
        {
            InitializeComponent();

            txtHelp.Select(0, 0);
        }
    }
}
