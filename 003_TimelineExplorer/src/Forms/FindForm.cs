/*
 * Takes the non-blank lines of the text box as terms, asks Main.FindInTabs for their hits over the
 * open tabs and lists them; activating a row shows that hit through Main.ShowHit and then closes
 * the form.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ITLEFileSpec;
using TimelineExplorer.Controls;

namespace TimelineExplorer.Forms
{
    /// <summary>
    /// Asks for terms, one a line, lists their hits over the open tabs, and shows a chosen hit.
    /// </summary>
    public partial class FindForm : Form
    {
        private readonly Main _main;
        private List<(TabContents Tab, HitInfo Hit)> _hits = new List<(TabContents Tab, HitInfo Hit)>();

        public FindForm(Main main)
        {
            InitializeComponent();

            _main = main;
        }

        private void btnFind_Click(object sender, EventArgs e)
        {
            // Lines of only spaces are dropped, but the kept terms keep their own spaces.
            var terms = txtTerms.Lines.Where(t => t.Trim().Length > 0).ToList();

            _hits = Main.FindInTabs(_main.Tabs, terms);

            lvHits.Items.Clear();
            // Rows are added in the order of _hits, so lvHits_ItemActivate can map a selected
            // index straight back to its tab and hit.
            foreach (var (_, hit) in _hits)
            {
                lvHits.Items.Add(new ListViewItem(new[] {hit.FileName, hit.Term, hit.Hits.ToString("N0")}) {ToolTipText = hit.FullFileName});
            }
        }

        private void lvHits_ItemActivate(object sender, EventArgs e)
        {
            var (tab, hit) = _hits[lvHits.SelectedIndices[0]];
            _main.ShowHit(tab, hit.Term);
            Close();
        }
    }
}
