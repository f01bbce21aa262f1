using System.Drawing;
using System.Windows.Forms;

namespace TimelineExplorer.Forms
{
    partial class MiniView
    {
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.txtContents = new TextBox();
            this.SuspendLayout();
            this.txtContents.Dock = DockStyle.Fill;
            this.txtContents.Multiline = true;
            this.txtContents.Name = "txtContents";
            this.txtContents.ReadOnly = true;
            this.txtContents.ScrollBars = ScrollBars.Both;
            this.txtContents.WordWrap = true;
            this.txtContents.TabIndex = 0;
            this.ClientSize = new Size(500, 300);
            this.Controls.Add(this.txtContents);
            this.Name = "MiniView";
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private TextBox txtContents;
    }
}
