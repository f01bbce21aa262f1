using System.Drawing;
using System.Windows.Forms;

namespace TimelineExplorer.Forms
{
    partial class FindForm
    {
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.lblTerms = new Label();
            this.txtTerms = new TextBox();
            this.btnFind = new Button();
            this.lvHits = new ListView();
            this.chFile = new ColumnHeader();
            this.chTerm = new ColumnHeader();
            this.chHits = new ColumnHeader();
            this.SuspendLayout();
            this.lblTerms.Location = new Point(10, 8);
            this.lblTerms.Size = new Size(400, 18);
            this.lblTerms.Text = "Terms to find, one a line (double-click a hit to show it):";
            this.txtTerms.Location = new Point(10, 28);
            this.txtTerms.Multiline = true;
            this.txtTerms.ScrollBars = ScrollBars.Vertical;
            this.txtTerms.Size = new Size(380, 90);
            this.txtTerms.TabIndex = 0;
            this.btnFind.Location = new Point(400, 28);
            this.btnFind.Size = new Size(80, 26);
            this.btnFind.TabIndex = 1;
            this.btnFind.Text = "&Find";
            this.btnFind.Click += new System.EventHandler(this.btnFind_Click);
            this.lvHits.Columns.AddRange(new ColumnHeader[] {this.chFile, this.chTerm, this.chHits});
            this.lvHits.FullRowSelect = true;
            this.lvHits.Location = new Point(10, 128);
            this.lvHits.MultiSelect = false;
            this.lvHits.Size = new Size(470, 220);
            this.lvHits.TabIndex = 2;
            this.lvHits.View = View.Details;
            this.lvHits.ItemActivate += new System.EventHandler(this.lvHits_ItemActivate);
            this.chFile.Text = "File";
            this.chFile.Width = 250;
            this.chTerm.Text = "Term";
            this.chTerm.Width = 140;
            this.chHits.Text = "Hits";
            this.chHits.Width = 70;
            this.ClientSize = new Size(490, 358);
            this.Controls.Add(this.lblTerms);
            this.Controls.Add(this.txtTerms);
            this.Controls.Add(this.btnFind);
            this.Controls.Add(this.lvHits);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FindForm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Find in all tabs";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private Label lblTerms;
        private TextBox txtTerms;
        private Button btnFind;
        private ListView lvHits;
        private ColumnHeader chFile;
        private ColumnHeader chTerm;
        private ColumnHeader chHits;
    }
}
