using System.Drawing;
using System.Windows.Forms;

namespace TimelineExplorer.Forms
{
    partial class Main
    {
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.menuStrip = new MenuStrip();
            this.tabControl = new TabControl();
            this.statusStrip = new StatusStrip();
            this.lblRows = new ToolStripStatusLabel();
            this.mnuFile = new ToolStripMenuItem("&File");
            this.mnuEdit = new ToolStripMenuItem("&Edit");
            this.mnuView = new ToolStripMenuItem("&View");
            this.mnuGo = new ToolStripMenuItem("&Go");
            this.mnuFile.DropDownItems.AddRange(new ToolStripItem[] {
                new ToolStripMenuItem("&Open...", null, this.miOpen_Click) {ShortcutKeys = Keys.Control | Keys.O},
                new ToolStripMenuItem("&Close tab", null, this.miCloseTab_Click) {ShortcutKeys = Keys.Control | Keys.W},
                new ToolStripSeparator(),
                new ToolStripMenuItem("Export to &Excel...", null, this.miExportExcel_Click),
                new ToolStripMenuItem("Export to C&SV...", null, this.miExportCsv_Click),
                new ToolStripMenuItem("Save &layout", null, this.miSaveLayout_Click) {ShortcutKeys = Keys.Control | Keys.S},
                new ToolStripSeparator(),
                new ToolStripMenuItem("E&xit", null, this.miExit_Click)});
            this.mnuEdit.DropDownItems.AddRange(new ToolStripItem[] {
                new ToolStripMenuItem("&Copy", null, this.miCopy_Click),
                new ToolStripMenuItem("&Tag/untag selected rows", null, this.miTagRows_Click) {ShortcutKeys = Keys.Control | Keys.T},
                new ToolStripMenuItem("&Next tagged row", null, this.miNextTagged_Click) {ShortcutKeys = Keys.F3},
                new ToolStripMenuItem("C&lear filter", null, this.miClearFilter_Click),
                new ToolStripSeparator(),
                new ToolStripMenuItem("&Go to line...", null, this.miGoToLine_Click) {ShortcutKeys = Keys.Control | Keys.G},
                new ToolStripMenuItem("&Find in all tabs...", null, this.miFind_Click) {ShortcutKeys = Keys.Control | Keys.F}});
            this.mnuView.DropDownItems.AddRange(new ToolStripItem[] {
                new ToolStripMenuItem("&Search options", null, this.miSearchOptions_Click),
                new ToolStripMenuItem("&Expand all groups", null, this.miExpandGroups_Click),
                new ToolStripMenuItem("C&ollapse all groups", null, this.miCollapseGroups_Click),
                new ToolStripMenuItem("&Reset column widths", null, this.miResetWidths_Click),
                new ToolStripMenuItem("&Font size...", null, this.miFontSize_Click)});
            this.mnuGo.DropDownItems.AddRange(new ToolStripItem[] {
                new ToolStripMenuItem("&Next row", null, this.miNextRow_Click),
                new ToolStripMenuItem("&Previous row", null, this.miPreviousRow_Click),
                new ToolStripMenuItem("&First row", null, this.miFirstRow_Click),
                new ToolStripMenuItem("&Last row", null, this.miLastRow_Click),
                new ToolStripMenuItem("First c&olumn", null, this.miFirstColumn_Click),
                new ToolStripMenuItem("Last colu&mn", null, this.miLastColumn_Click),
                new ToolStripSeparator(),
                new ToolStripMenuItem("&Select column", null, this.miSelectColumn_Click)});
            this.menuStrip.SuspendLayout();
            this.statusStrip.SuspendLayout();
            this.SuspendLayout();
            this.menuStrip.Items.AddRange(new ToolStripItem[] {this.mnuFile, this.mnuEdit, this.mnuView, this.mnuGo});
            this.menuStrip.Name = "menuStrip";
            this.tabControl.Dock = DockStyle.Fill;
            this.tabControl.Name = "tabControl";
            this.tabControl.ShowToolTips = true;
            this.tabControl.SelectedIndexChanged += this.tabControl_SelectedIndexChanged;
            this.statusStrip.Items.AddRange(new ToolStripItem[] {this.lblRows});
            this.statusStrip.Name = "statusStrip";
            this.lblRows.Name = "lblRows";
            this.ClientSize = new Size(1100, 650);
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.menuStrip);
            this.MainMenuStrip = this.menuStrip;
            this.Name = "Main";
            this.Text = "Timeline Explorer";
            this.FormClosing += new FormClosingEventHandler(this.Main_FormClosing);
            this.Shown += this.Main_Shown;
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private MenuStrip menuStrip;
        private TabControl tabControl;
        private StatusStrip statusStrip;
        private ToolStripStatusLabel lblRows;
        private ToolStripMenuItem mnuFile;
        private ToolStripMenuItem mnuEdit;
        private ToolStripMenuItem mnuView;
        private ToolStripMenuItem mnuGo;
    }
}
