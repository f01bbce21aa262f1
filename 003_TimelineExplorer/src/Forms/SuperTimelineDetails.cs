using System;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using TimelineExplorer.Controls;
using TLEFileTimelines;

namespace TimelineExplorer.Forms
{
    /// <summary>
    /// Shows every field of one super timeline line. The tab sets the line as its focus moves;
    /// closing the window only hides it, so it can be shown again.
    /// </summary>
    public partial class SuperTimelineDetails : Form
    {
        private SuperTimelineData _superTimelineEntry;

        public SuperTimelineDetails()
        {
            InitializeComponent();
        }

        public TabContents CurrentTabContents { get; set; }

        public SuperTimelineData SuperTimelineEntry
        {
            get => _superTimelineEntry;
            set
            {
                _superTimelineEntry = value;
                txtDetails.Text = value == null ? string.Empty : DescribeEntry(value, CurrentTabContents?.DateTimeFormat);
                txtDetails.Select(0, 0);
            }
        }

        /// <summary>
        /// One "Name: value" line for each field of the entry, the timestamp in the given format.
        /// </summary>
        public static string DescribeEntry(SuperTimelineData entry, string dateTimeFormat)
        {
            return string.Join(Environment.NewLine, typeof(SuperTimelineData).GetProperties().Select(p =>
            {
                var v = p.GetValue(entry);
                var text = v is DateTime dt ? dt.ToString(dateTimeFormat, CultureInfo.InvariantCulture) : v?.ToString();
                return p.Name + ": " + text;
            }));
        }

        private void SuperTimelineDetails_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                Hide();
            }
        }
    }
}
