using System.Drawing;
using System.Windows.Forms;

namespace TimelineExplorer.Forms
{
    partial class SuperTimelineDetails
    {
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.txtDetails = new TextBox();
            this.SuspendLayout();
            this.txtDetails.Dock = DockStyle.Fill;
            this.txtDetails.Multiline = true;
            this.txtDetails.Name = "txtDetails";
            this.txtDetails.ReadOnly = true;
            this.txtDetails.ScrollBars = ScrollBars.Vertical;
            this.txtDetails.TabIndex = 0;
            this.ClientSize = new Size(600, 420);
            this.Controls.Add(this.txtDetails);
            this.Name = "SuperTimelineDetails";
            this.ShowInTaskbar = false;
            this.Text = "Details";
            this.FormClosing += new FormClosingEventHandler(this.SuperTimelineDetails_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private TextBox txtDetails;
    }
}
