namespace TimelineExplorer.Forms
{
    partial class Main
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
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.lblRows = new System.Windows.Forms.ToolStripStatusLabel();
            this.mnuFile = new System.Windows.Forms.ToolStripMenuItem("&File");
            this.mnuEdit = new System.Windows.Forms.ToolStripMenuItem("&Edit");
            this.mnuView = new System.Windows.Forms.ToolStripMenuItem("&View");
            this.mnuGo = new System.Windows.Forms.ToolStripMenuItem("&Go");
            this.miOpen = new System.Windows.Forms.ToolStripMenuItem("&Open...", null, new System.EventHandler(this.miOpen_Click));
            this.miOpen.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O;
            this.miCloseTab = new System.Windows.Forms.ToolStripMenuItem("&Close tab", null, new System.EventHandler(this.miCloseTab_Click));
            this.miCloseTab.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.W;
            this.miExportExcel = new System.Windows.Forms.ToolStripMenuItem("Export to &Excel...", null, new System.EventHandler(this.miExportExcel_Click));
            this.miExportCsv = new System.Windows.Forms.ToolStripMenuItem("Export to C&SV...", null, new System.EventHandler(this.miExportCsv_Click));
            this.miSaveLayout = new System.Windows.Forms.ToolStripMenuItem("Save &layout", null, new System.EventHandler(this.miSaveLayout_Click));
            this.miSaveLayout.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S;
            this.miExit = new System.Windows.Forms.ToolStripMenuItem("E&xit", null, new System.EventHandler(this.miExit_Click));
            this.mnuFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.miOpen,
                this.miCloseTab,
                new System.Windows.Forms.ToolStripSeparator(),
                this.miExportExcel,
                this.miExportCsv,
                this.miSaveLayout,
                new System.Windows.Forms.ToolStripSeparator(),
                this.miExit});
            this.miCopy = new System.Windows.Forms.ToolStripMenuItem("&Copy", null, new System.EventHandler(this.miCopy_Click));
            this.miTagRows = new System.Windows.Forms.ToolStripMenuItem("&Tag/untag selected rows", null, new System.EventHandler(this.miTagRows_Click));
            this.miTagRows.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.T;
            this.miNextTagged = new System.Windows.Forms.ToolStripMenuItem("&Next tagged row", null, new System.EventHandler(this.miNextTagged_Click));
            this.miNextTagged.ShortcutKeys = System.Windows.Forms.Keys.F3;
            this.miClearFilter = new System.Windows.Forms.ToolStripMenuItem("C&lear filter", null, new System.EventHandler(this.miClearFilter_Click));
            this.miGoToLine = new System.Windows.Forms.ToolStripMenuItem("&Go to line...", null, new System.EventHandler(this.miGoToLine_Click));
            this.miGoToLine.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.G;
            this.miFind = new System.Windows.Forms.ToolStripMenuItem("&Find in all tabs...", null, new System.EventHandler(this.miFind_Click));
            this.miFind.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F;
            this.mnuEdit.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.miCopy,
                this.miTagRows,
                this.miNextTagged,
                this.miClearFilter,
                new System.Windows.Forms.ToolStripSeparator(),
                this.miGoToLine,
                this.miFind});
            this.miSearchOptions = new System.Windows.Forms.ToolStripMenuItem("&Search options", null, new System.EventHandler(this.miSearchOptions_Click));
            this.miExpandGroups = new System.Windows.Forms.ToolStripMenuItem("&Expand all groups", null, new System.EventHandler(this.miExpandGroups_Click));
            this.miCollapseGroups = new System.Windows.Forms.ToolStripMenuItem("C&ollapse all groups", null, new System.EventHandler(this.miCollapseGroups_Click));
            this.miResetWidths = new System.Windows.Forms.ToolStripMenuItem("&Reset column widths", null, new System.EventHandler(this.miResetWidths_Click));
            this.miFontSize = new System.Windows.Forms.ToolStripMenuItem("&Font size...", null, new System.EventHandler(this.miFontSize_Click));
            this.mnuView.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.miSearchOptions,
                this.miExpandGroups,
                this.miCollapseGroups,
                this.miResetWidths,
                this.miFontSize});
            this.miNextRow = new System.Windows.Forms.ToolStripMenuItem("&Next row", null, new System.EventHandler(this.miNextRow_Click));
            this.miPreviousRow = new System.Windows.Forms.ToolStripMenuItem("&Previous row", null, new System.EventHandler(this.miPreviousRow_Click));
            this.miFirstRow = new System.Windows.Forms.ToolStripMenuItem("&First row", null, new System.EventHandler(this.miFirstRow_Click));
            this.miLastRow = new System.Windows.Forms.ToolStripMenuItem("&Last row", null, new System.EventHandler(this.miLastRow_Click));
            this.miFirstColumn = new System.Windows.Forms.ToolStripMenuItem("First c&olumn", null, new System.EventHandler(this.miFirstColumn_Click));
            this.miLastColumn = new System.Windows.Forms.ToolStripMenuItem("Last colu&mn", null, new System.EventHandler(this.miLastColumn_Click));
            this.miSelectColumn = new System.Windows.Forms.ToolStripMenuItem("&Select column", null, new System.EventHandler(this.miSelectColumn_Click));
            this.mnuGo.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.miNextRow,
                this.miPreviousRow,
                this.miFirstRow,
                this.miLastRow,
                this.miFirstColumn,
                this.miLastColumn,
                new System.Windows.Forms.ToolStripSeparator(),
                this.miSelectColumn});
            this.menuStrip.SuspendLayout();
            this.statusStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip
            // 
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {this.mnuFile, this.mnuEdit, this.mnuView, this.mnuGo});
            this.menuStrip.Name = "menuStrip";
            // 
            // tabControl
            // 
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.Name = "tabControl";
            this.tabControl.ShowToolTips = true;
            this.tabControl.SelectedIndexChanged += new System.EventHandler(this.tabControl_SelectedIndexChanged);
            // 
            // statusStrip
            // 
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {this.lblRows});
            this.statusStrip.Name = "statusStrip";
            this.lblRows.Name = "lblRows";
            // 
            // Main
            // 
            this.ClientSize = new System.Drawing.Size(1100, 650);
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.menuStrip);
            this.MainMenuStrip = this.menuStrip;
            this.Name = "Main";
            this.Text = "Timeline Explorer";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Main_FormClosing);
            this.Shown += new System.EventHandler(this.Main_Shown);
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip;
        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.ToolStripStatusLabel lblRows;
        private System.Windows.Forms.ToolStripMenuItem mnuFile;
        private System.Windows.Forms.ToolStripMenuItem mnuEdit;
        private System.Windows.Forms.ToolStripMenuItem mnuView;
        private System.Windows.Forms.ToolStripMenuItem mnuGo;
        private System.Windows.Forms.ToolStripMenuItem miOpen;
        private System.Windows.Forms.ToolStripMenuItem miCloseTab;
        private System.Windows.Forms.ToolStripMenuItem miExportExcel;
        private System.Windows.Forms.ToolStripMenuItem miExportCsv;
        private System.Windows.Forms.ToolStripMenuItem miSaveLayout;
        private System.Windows.Forms.ToolStripMenuItem miExit;
        private System.Windows.Forms.ToolStripMenuItem miCopy;
        private System.Windows.Forms.ToolStripMenuItem miTagRows;
        private System.Windows.Forms.ToolStripMenuItem miNextTagged;
        private System.Windows.Forms.ToolStripMenuItem miClearFilter;
        private System.Windows.Forms.ToolStripMenuItem miGoToLine;
        private System.Windows.Forms.ToolStripMenuItem miFind;
        private System.Windows.Forms.ToolStripMenuItem miSearchOptions;
        private System.Windows.Forms.ToolStripMenuItem miExpandGroups;
        private System.Windows.Forms.ToolStripMenuItem miCollapseGroups;
        private System.Windows.Forms.ToolStripMenuItem miResetWidths;
        private System.Windows.Forms.ToolStripMenuItem miFontSize;
        private System.Windows.Forms.ToolStripMenuItem miNextRow;
        private System.Windows.Forms.ToolStripMenuItem miPreviousRow;
        private System.Windows.Forms.ToolStripMenuItem miFirstRow;
        private System.Windows.Forms.ToolStripMenuItem miLastRow;
        private System.Windows.Forms.ToolStripMenuItem miFirstColumn;
        private System.Windows.Forms.ToolStripMenuItem miLastColumn;
        private System.Windows.Forms.ToolStripMenuItem miSelectColumn;
    }
}
