using System.Drawing;
using System.Windows.Forms;

namespace TimelineExplorer.Forms
{
    partial class PowerFilterHelp
    {
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.txtHelp = new TextBox();
            this.SuspendLayout();
            this.txtHelp.Dock = DockStyle.Fill;
            this.txtHelp.Multiline = true;
            this.txtHelp.Name = "txtHelp";
            this.txtHelp.ReadOnly = true;
            this.txtHelp.ScrollBars = ScrollBars.Vertical;
            this.txtHelp.TabIndex = 0;
            this.txtHelp.Text = "Find panel syntax\r\n" +
                "\r\n" +
                "Type text in the find panel above the grid; it is applied shortly after you stop typing.\r\n" +
                "\r\n" +
                "Behavior\r\n" +
                "  Filter: only the rows that match stay visible.\r\n" +
                "  Search: every row stays; the focus moves to matching rows.\r\n" +
                "\r\n" +
                "Parser kind\r\n" +
                "  Mixed: words marked + must match, words marked - must not match, and at least one\r\n" +
                "    of the other words must match. Example: +cmd -system32 exe\r\n" +
                "  Or: a row matches when any of the words matches.\r\n" +
                "  And: a row matches when every word matches.\r\n" +
                "  Exact: the whole text, spaces included, is one term.\r\n" +
                "  A word in double quotes may hold spaces: \"run key\"\r\n" +
                "\r\n" +
                "Condition (Or, And and Exact; Mixed always uses Contains)\r\n" +
                "  Contains: the term is anywhere in a cell.\r\n" +
                "  Starts with: a cell starts with the term.\r\n" +
                "  Like: the term is a pattern; % stands for any text, _ for one character.\r\n" +
                "  Equals: a cell is exactly the term.\r\n" +
                "\r\n" +
                "A word matches a row when it matches the shown text of one of its cells. Matching\r\n" +
                "ignores case. The filter row under the column headers filters one column by " +
                "the text typed in it (contains).";
            this.ClientSize = new Size(560, 440);
            this.Controls.Add(this.txtHelp);
            this.Name = "PowerFilterHelp";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Search options help";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private TextBox txtHelp;
    }
}
