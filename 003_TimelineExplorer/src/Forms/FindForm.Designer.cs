namespace TimelineExplorer.Forms
{
    partial class FindForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.lblTerms = new System.Windows.Forms.Label();
            this.txtTerms = new System.Windows.Forms.TextBox();
            this.btnFind = new System.Windows.Forms.Button();
            this.lvHits = new System.Windows.Forms.ListView();
            this.chFile = new System.Windows.Forms.ColumnHeader();
            this.chTerm = new System.Windows.Forms.ColumnHeader();
            this.chHits = new System.Windows.Forms.ColumnHeader();
            this.SuspendLayout();
            // 
            // lblTerms
            // 
            this.lblTerms.Location = new System.Drawing.Point(10, 8);
            this.lblTerms.Size = new System.Drawing.Size(400, 18);
            this.lblTerms.Text = "Terms to find, one a line (double-click a hit to show it):";
            // 
            // txtTerms
            // 
            this.txtTerms.Location = new System.Drawing.Point(10, 28);
            this.txtTerms.Multiline = true;
            this.txtTerms.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtTerms.Size = new System.Drawing.Size(380, 90);
            this.txtTerms.TabIndex = 0;
            // 
            // btnFind
            // 
            this.btnFind.Location = new System.Drawing.Point(400, 28);
            this.btnFind.Size = new System.Drawing.Size(80, 26);
            this.btnFind.TabIndex = 1;
            this.btnFind.Text = "&Find";
            this.btnFind.Click += new System.EventHandler(this.btnFind_Click);
            // 
            // lvHits
            // 
            this.lvHits.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {this.chFile, this.chTerm, this.chHits});
            this.lvHits.FullRowSelect = true;
            this.lvHits.Location = new System.Drawing.Point(10, 128);
            this.lvHits.MultiSelect = false;
            this.lvHits.Size = new System.Drawing.Size(470, 220);
            this.lvHits.TabIndex = 2;
            this.lvHits.View = System.Windows.Forms.View.Details;
            this.lvHits.ItemActivate += new System.EventHandler(this.lvHits_ItemActivate);
            this.chFile.Text = "File";
            this.chFile.Width = 250;
            this.chTerm.Text = "Term";
            this.chTerm.Width = 140;
            this.chHits.Text = "Hits";
            this.chHits.Width = 70;
            // 
            // FindForm
            // 
            this.ClientSize = new System.Drawing.Size(490, 358);
            this.Controls.Add(this.lblTerms);
            this.Controls.Add(this.txtTerms);
            this.Controls.Add(this.btnFind);
            this.Controls.Add(this.lvHits);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FindForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Find in all tabs";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblTerms;
        private System.Windows.Forms.TextBox txtTerms;
        private System.Windows.Forms.Button btnFind;
        private System.Windows.Forms.ListView lvHits;
        private System.Windows.Forms.ColumnHeader chFile;
        private System.Windows.Forms.ColumnHeader chTerm;
        private System.Windows.Forms.ColumnHeader chHits;
    }
}
