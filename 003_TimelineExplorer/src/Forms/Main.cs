/*
 * Hosts one TabContents per opened file, each as the only control of its own tab page, and routes
 * the menu commands to the selected one. The constructor loads the settings file and publishes it
 * through ApplySettings; files named at start open once the window is shown. OpenFile builds a tab
 * through CreateTab, which picks a reader with ChoosePlugin, and hooks the tab's row events to
 * UpdateStatus. FindInTabs and ShowHit serve FindForm; on closing, every tab saves its layout and
 * the settings are written back.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.Utils;
using ITLEFileSpec;
using TimelineExplorer.Classes;
using TimelineExplorer.Controls;
using TLEFileGenericCsv;
using TLEFileTimelines;

namespace TimelineExplorer.Forms
{
    /// <summary>
    /// The main window: a tab for each opened file, with menus reaching each tab's jobs.
    /// </summary>
    public partial class Main : Form
    {
        /// <summary>
        /// Settings and layouts live beside the running executable, found from the entry assembly's
        /// location, not the working directory.
        /// </summary>
        public static readonly string ProgramDirectory = Path.GetDirectoryName(Assembly.GetEntryAssembly().Location);

        public static readonly string SettingsFile = Path.Combine(ProgramDirectory, "TimelineExplorer.settings.json");

        /// <summary>
        /// Replaced by ApplySettings; these defaults hold only until the constructor loads the
        /// file, and miFontSize_Click changes it in place so closing saves the new size.
        /// </summary>
        public static Settings Settings { get; set; } = new Settings();

        /// <summary>
        /// One details window shared by the program; the constructor makes the main window its
        /// owner.
        /// </summary>
        public static SuperTimelineDetails DetailsForm { get; set; } = new SuperTimelineDetails();

        private readonly string[] _fileNames;

        public Main(params string[] fileNames)
        {
            InitializeComponent();

            _fileNames = fileNames;
            // Load gives defaults when the file is missing, so a first run works without one.
            ApplySettings(Settings.Load(SettingsFile));

            // TabContents saves layouts into this folder beside the program.
            Directory.CreateDirectory(Path.Combine(ProgramDirectory, "Layouts"));
            DetailsForm.Owner = this;
        }

        /// <summary>
        /// Makes the settings current and hands the copy options to every tab.
        /// </summary>
        public static void ApplySettings(Settings settings)
        {
            Settings = settings;
            // TabContents keeps the copy options as static members, so one assignment reaches
            // every tab, open now or opened later.
            TabContents.CopyColumnHeaders = settings.CopyColumnHeaders ? DefaultBoolean.True : DefaultBoolean.False;
            TabContents.CopyOnRightClick = settings.CopyOnRightClick;
        }

        /// <summary>
        /// The plugin that reads the file: SuperTimeline for a .csv whose header is the super
        /// timeline header, GenericCsv for any other .csv, none (null) for other files.
        /// </summary>
        public static IFileSpec ChoosePlugin(string fileName)
        {
            // The extension test ignores case, so "log.CSV" counts; any other extension gets no
            // plugin and CreateTab loads the file as a spreadsheet instead.
            if (!string.Equals(Path.GetExtension(fileName), ".csv", StringComparison.OrdinalIgnoreCase))
            {
                return null;
            }

            string header;
            // Only the first line is read; an empty file gives an empty header and so falls
            // through to GenericCsv.
            using (var reader = new StreamReader(fileName))
            {
                header = reader.ReadLine() ?? string.Empty;
            }

            // Surrounding spaces and letter case are ignored when comparing the header to the
            // super timeline header.
            if (string.Equals(header.Trim(), SuperTimeline.Header, StringComparison.OrdinalIgnoreCase))
            {
                return new SuperTimeline();
            }

            return new GenericCsv();
        }

        /// <summary>
        /// A tab for the file, its data read, ready to be shown.
        /// </summary>
        public static TabContents CreateTab(string fileName)
        {
            var tab = new TabContents
            {
                Dock = DockStyle.Fill,
                DateTimeFormat = Settings.DateTimeFormat,
                FileName = fileName,
                Plugin = ChoosePlugin(fileName)
            };

            // A plugin reads the file itself; without one the tab loads it through LoadExcel. Any
            // exception here passes up to OpenFile.
            if (tab.Plugin != null)
            {
                tab.Plugin.ProcessFile(fileName);
            }
            else
            {
                tab.LoadExcel(fileName);
            }

            tab.SetFontSize(Settings.FontSize, Settings.FontName);

            return tab;
        }

        /// <summary>
        /// Every hit of the terms in the tabs that have a plugin, tab by tab.
        /// </summary>
        public static List<(TabContents Tab, HitInfo Hit)> FindInTabs(IEnumerable<TabContents> tabs, List<string> terms)
        {
            // Tabs without a plugin are skipped. Each hit keeps its tab so ShowHit can bring it
            // up; the order is tab order, then the order Find gives.
            return tabs.Where(t => t.Plugin != null).SelectMany(t => t.Find(terms).Select(h => (t, h))).ToList();
        }

        /// <summary>
        /// Each page's first control is its TabContents, as OpenFile adds it; the cast relies on
        /// that.
        /// </summary>
        public IEnumerable<TabContents> Tabs => tabControl.TabPages.Cast<TabPage>().Select(p => (TabContents) p.Controls[0]);

        private TabContents CurrentTab => (TabContents) tabControl.SelectedTab?.Controls[0];

        public void OpenFile(string fileName)
        {
            TabContents tab;
            try
            {
                // A failure to read the file shows a message and leaves no tab behind.
                tab = CreateTab(fileName);
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, "Could not open " + fileName + ": " + ex.Message, "Open", MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
                return;
            }

            var page = new TabPage(Path.GetFileName(fileName)) {ToolTipText = fileName};
            // The status line follows the tab's row counts as it loads and as the visible rows
            // change.
            tab.Load += (s, e) => UpdateStatus();
            tab.VisbleRowsChanged += (s, e) => UpdateStatus();
            page.Controls.Add(tab);
            tabControl.TabPages.Add(page);
            tabControl.SelectedTab = page;
        }

        /// <summary>
        /// Shows a hit: selects its tab and searches it for the term.
        /// </summary>
        public void ShowHit(TabContents tab, string term)
        {
            tabControl.SelectedTab = (TabPage) tab.Parent;
            tab.SetSearchTerm(term);
        }

        private void UpdateStatus()
        {
            var tab = CurrentTab;
            // N0 groups thousands by the current culture: 12345 rows show as "12,345" in English.
            lblRows.Text = tab == null ? string.Empty : $"Total rows: {tab.TotalRows:N0}    Visible rows: {tab.VisibleRows:N0}";
        }

        /// <summary>
        /// Asks for a number; null when cancelled or not a number.
        /// </summary>
        private int? AskNumber(string title, string value)
        {
            using (var form = new Form {Text = title, ClientSize = new Size(260, 70), FormBorderStyle = FormBorderStyle.FixedDialog, StartPosition = FormStartPosition.CenterParent})
            {
                var box = new TextBox {Text = value, Left = 10, Top = 10, Width = 240};
                var ok = new Button {Text = "OK", DialogResult = DialogResult.OK, Left = 175, Top = 38};
                form.Controls.AddRange(new Control[] {box, ok});
                form.AcceptButton = ok;
                // Enter presses OK through AcceptButton; closing the window gives Cancel, and text
                // such as "abc" fails TryParse, both returning null.
                return form.ShowDialog(this) == DialogResult.OK && int.TryParse(box.Text, out var n) ? n : (int?) null;
            }
        }

        private void Main_Shown(object sender, EventArgs e)
        {
            // Runs once the window is shown, so a failed file's message box has the main window as
            // owner.
            foreach (var fileName in _fileNames)
            {
                OpenFile(fileName);
            }
        }

        private void Main_FormClosing(object sender, FormClosingEventArgs e)
        {
            foreach (var tab in Tabs)
            {
                // Every open tab saves its layout; the settings then go to disk, including a font
                // size changed through the menu.
                tab.SaveLayout();
            }

            Settings.Save(SettingsFile);
        }

        private void tabControl_SelectedIndexChanged(object sender, EventArgs e) => UpdateStatus();

        private void miOpen_Click(object sender, EventArgs e)
        {
            using (var dialog = new OpenFileDialog {Multiselect = true, Filter = "CSV files (*.csv)|*.csv|All files (*.*)|*.*"})
            {
                if (dialog.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }

                foreach (var fileName in dialog.FileNames)
                {
                    OpenFile(fileName);
                }
            }
        }

        private void miCloseTab_Click(object sender, EventArgs e)
        {
            var tab = CurrentTab;
            if (tab == null)
            {
                return;
            }

            // The layout is saved before the page is disposed, which also disposes the tab inside
            // it.
            tab.SaveLayout();
            var page = tabControl.SelectedTab;
            tabControl.TabPages.Remove(page);
            page.Dispose();
            // Removing the page can leave none selected, so the status is recomputed and may
            // become empty.
            UpdateStatus();
        }

        private void Export(string filter, Action<TabContents, string> export)
        {
            var tab = CurrentTab;
            if (tab == null)
            {
                return;
            }

            // The save dialog proposes the open file's name without its extension; the export runs
            // only when the user confirms.
            using (var dialog = new SaveFileDialog {Filter = filter, FileName = Path.GetFileNameWithoutExtension(tab.FileName)})
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    export(tab, dialog.FileName);
                }
            }
        }

        private void miExportExcel_Click(object sender, EventArgs e) => Export("Excel files (*.xlsx)|*.xlsx", (t, f) => t.ExportToExcel(f));
        private void miExportCsv_Click(object sender, EventArgs e) => Export("CSV files (*.csv)|*.csv", (t, f) => t.ExportToCsv(f));
        private void miSaveLayout_Click(object sender, EventArgs e) => CurrentTab?.SaveLayout();
        private void miExit_Click(object sender, EventArgs e) => Close();

        private void miCopy_Click(object sender, EventArgs e) => CurrentTab?.CopySelectedCells();
        private void miTagRows_Click(object sender, EventArgs e) => CurrentTab?.TagRows();
        private void miNextTagged_Click(object sender, EventArgs e) => CurrentTab?.MoveToNextTagged();
        private void miClearFilter_Click(object sender, EventArgs e) => CurrentTab?.ClearFilter();

        private void miGoToLine_Click(object sender, EventArgs e)
        {
            // No prompt without a current tab; a cancelled or non-numeric entry gives null and
            // nothing moves.
            var line = CurrentTab == null ? null : AskNumber("Go to line", string.Empty);
            if (line != null)
            {
                CurrentTab.GoToLine(line.Value);
            }
        }

        private void miFind_Click(object sender, EventArgs e)
        {
            // The find dialog is modal and gets this window so it can reach Tabs and ShowHit.
            using (var form = new FindForm(this))
            {
                form.ShowDialog(this);
            }
        }

        private void miSearchOptions_Click(object sender, EventArgs e) => CurrentTab?.ShowSearchOptions();
        private void miExpandGroups_Click(object sender, EventArgs e) => CurrentTab?.ToggleGroup(true);
        private void miCollapseGroups_Click(object sender, EventArgs e) => CurrentTab?.ToggleGroup(false);
        private void miResetWidths_Click(object sender, EventArgs e) => CurrentTab?.ResetWolumnWidths();

        private void miFontSize_Click(object sender, EventArgs e)
        {
            var size = AskNumber("Font size", Settings.FontSize.ToString());
            // A lifted comparison: null (cancel or not a number) is false, as are 0 and negatives;
            // entering "12" sets 12 in the settings and in every tab.
            if (size > 0)
            {
                Settings.FontSize = size.Value;
                foreach (var tab in Tabs)
                {
                    tab.SetFontSize(size.Value, Settings.FontName);
                }
            }
        }

        private void miNextRow_Click(object sender, EventArgs e) => CurrentTab?.MoveNext();
        private void miPreviousRow_Click(object sender, EventArgs e) => CurrentTab?.MovePrevious();
        private void miFirstRow_Click(object sender, EventArgs e) => CurrentTab?.MoveFirstRow();
        private void miLastRow_Click(object sender, EventArgs e) => CurrentTab?.MoveLastRow();
        private void miFirstColumn_Click(object sender, EventArgs e) => CurrentTab?.MoveFirstColumn();
        private void miLastColumn_Click(object sender, EventArgs e) => CurrentTab?.MoveLastColumn();
        private void miSelectColumn_Click(object sender, EventArgs e) => CurrentTab?.SelectColumn();
    }
}
