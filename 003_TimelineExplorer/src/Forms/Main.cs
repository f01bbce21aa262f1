using System.Windows.Forms;
using TimelineExplorer.Classes;

namespace TimelineExplorer.Forms
{
    public partial class Main : Form
    {
        public static Settings Settings { get; set; } = new Settings();

        public static SuperTimelineDetails DetailsForm { get; set; } = new SuperTimelineDetails();

        public Main(params string[] fileNames)
        {
            InitializeComponent();
        }
    }
}
