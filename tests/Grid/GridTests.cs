/*
 * Drives the TabContents grid control through small in-memory plugins and checks what users see:
 * search and filtering, navigation, copying, tagging, pinning, saved layouts, sorting and
 * grouping, cell formats, double-click views and exports. TestSpec and its subclasses carry rows
 * in a binding list, filled with typed Row records or with expando objects. Open docks a tab in a
 * host form and shows it, and each test works on the tab it returns. Private controls such as
 * gridView2 and the radio groups are reached by reflection. Static switches on TabContents and the
 * shared settings on Main are set and read across tests.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Dynamic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using ITLEFileSpec;
using TimelineExplorer.Controls;
using TimelineExplorer.Forms;
using Main = TimelineExplorer.Forms.Main;
using TLEFileGenericCsv;
using TLEFileTimelines;
using Xunit;

namespace Tests.Grid
{
    /// <summary>
    /// The property order matters to the assertions: columns start with Line, Tag, Time and Desc
    /// (the copy output) and end with Timestomped (MoveLastColumn).
    /// </summary>
    public class Row : IFileSpecData
    {
        public int Line { get; set; }
        public bool Tag { get; set; }
        public DateTime Time { get; set; }
        public string Desc { get; set; }
        public string Macb { get; set; }
        public string Meta { get; set; }
        public DateTime? Seen { get; set; }
        public string TimeZone { get; set; }
        public string Timestomped { get; set; }
    }

    public class TestSpec : IFileSpec
    {
        /// <summary>
        /// Rows are stored as object, so typed rows and expando rows go into the same list.
        /// </summary>
        public IBindingList DataList { get; } = new BindingList<object>();
        /// <summary>
        /// Loading does nothing, so a tab shows exactly the rows a test has added.
        /// </summary>
        public void ProcessFile(string fileName) { }
    }

    /// <summary>
    /// These subclasses add nothing except a distinct type full name, which is the key for pinned
    /// columns in Main.Settings and for layout file names.
    /// </summary>
    public class PinSpec : TestSpec { }
    public class LayoutSpec : TestSpec { }

    public class GridTests
    {
        /// <summary>
        /// Layout files are written next to the entry assembly, and the tests delete the ones they
        /// create.
        /// </summary>
        private static readonly string Layouts = Path.Combine(Path.GetDirectoryName(Assembly.GetEntryAssembly().Location), "Layouts");

        /// <summary>
        /// GetField returns null for an unknown name, so a misspelled field ends in a
        /// NullReferenceException rather than a default value.
        /// </summary>
        private static T Field<T>(TabContents tab, string name) =>
            (T) typeof(TabContents).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(tab);

        private static GridView View(TabContents tab) => Field<GridView>(tab, "gridView2");
        /// <summary>
        /// Single throws unless the grid control holds exactly one DataGridView. Table row 0 is the
        /// auto-filter row, so in an ungrouped view line n sits at table row n.
        /// </summary>
        private static DataGridView Table(TabContents tab) => View(tab).GridControl.Controls.OfType<DataGridView>().Single();
        /// <summary>
        /// The cast fails when no data row has focus.
        /// </summary>
        private static int Focused(TabContents tab) => (int) View(tab).GetFocusedRowCellValue("Line");

        /// <summary>
        /// The method is looked up by the exact runtime type of e, so passing MouseEventArgs picks
        /// the MouseEventArgs overload of handlers such as OnMouseDown.
        /// </summary>
        private static void Raise(System.Windows.Forms.Control c, string method, EventArgs e) =>
            c.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { e.GetType() }, null).Invoke(c, new object[] { e });

        /// <summary>A shown tab over the plugin's rows, set up as Main sets it up.</summary>
        private static TabContents Open(Form host, IFileSpec plugin)
        {
            // The date format is what makes times appear as "2020-01-03 03:04" in the copy and
            // cell assertions, and the file name is what Find reports.
            var tab = new TabContents { Dock = DockStyle.Fill, Plugin = plugin, FileName = "/tmp/rows.csv", DateTimeFormat = "yyyy-MM-dd HH:mm" };
            tab.SetFontSize(9, "Tahoma");
            // Clearing first leaves the new tab as the host's only control when a test opens a
            // second tab in the same form.
            host.Controls.Clear();
            host.Controls.Add(tab);
            host.Show();
            // The form is shown and messages are pumped before returning, so the grid is built
            // before any test reads it.
            Application.DoEvents();
            return tab;
        }

        private static T Typed<T>(params string[] descs) where T : TestSpec, new()
        {
            var spec = new T();
            // Row i gets Line i+1, a time of 2020-01-02 03:04 plus i days, and "M..." as Macb for
            // the first two rows but ".A.." after. With three rows, grouping by Macb therefore
            // gives groups of 2 and 1.
            for (var i = 0; i < descs.Length; i++)
                spec.DataList.Add(new Row { Line = i + 1, Time = new DateTime(2020, 1, 2, 3, 4, 0).AddDays(i), Desc = descs[i], Macb = i < 2 ? "M..." : ".A..", Meta = "1-2" });
            return spec;
        }

        private static TestSpec Typed(params string[] descs) => Typed<TestSpec>(descs);

        /// <summary>
        /// Each expando row has only Line, Tag and Name, so the grid has to build its columns from
        /// dynamic members.
        /// </summary>
        private static TestSpec Expando(params string[] names)
        {
            var spec = new TestSpec();
            for (var i = 0; i < names.Length; i++)
            {
                dynamic e = new ExpandoObject();
                e.Line = i + 1;
                e.Tag = false;
                e.Name = names[i];
                spec.DataList.Add((ExpandoObject) e);
            }
            return spec;
        }

        [Fact]
        public void FindCountsRowsHoldingEachTermOverTypedAndExpandoRows()
        {
            var super = new SuperTimeline();
            super.DataList.Add(new SuperTimelineData { Line = 1, Desc = "cmd.exe" });
            super.DataList.Add(new SuperTimelineData { Line = 2, Desc = "notepad.exe" });
            foreach (var plugin in new IFileSpec[] { super, Expando("cmd.exe", "notepad.exe") })
            {
                // The tab is never shown, so Find works on the plugin data alone. Both plugins
                // expect matching that ignores case ("EXE" hits both rows), drop the term with no
                // hits, and report the file name without its folder.
                var hits = new TabContents { Plugin = plugin, FileName = "/tmp/x.csv" }.Find(new List<string> { "cmd", "EXE", "absent" });
                Assert.Equal(new[] { "cmd 1 x.csv", "EXE 2 x.csv" }, hits.Select(h => h.Term + " " + h.Hits + " " + h.FileName));
            }
        }

        [Fact]
        public void FindTextFiltersOrSearchesAsTheSearchOptionsSay()
        {
            using (var host = new Form())
            {
                var tab = Open(host, Typed("cmd.exe", "notepad.exe", "calc.exe"));
                var events = 0;
                tab.VisbleRowsChanged += (s, e) => events++;
                RadioGroup behavior = Field<RadioGroup>(tab, "rgBehavior"), parser = Field<RadioGroup>(tab, "rgParserKind"), condition = Field<RadioGroup>(tab, "rgCondition");

                // In behavior 0 the term filters the rows, and the single change raises
                // VisbleRowsChanged once.
                tab.SetSearchTerm("NOTE");
                Assert.Equal((1, 1), (tab.VisibleRows, events));
                behavior.SelectedIndex = 1;
                Assert.Equal((3, 2), (tab.VisibleRows, Focused(tab)));
                behavior.SelectedIndex = 0;

                int Rows(string term) { tab.SetSearchTerm(term); return tab.VisibleRows; }
                Assert.Equal(2, Rows("+exe -calc"));
                Assert.False(condition.Enabled);
                parser.SelectedIndex = 1;
                Assert.True(condition.Enabled);
                // The condition group is enabled only after parser 1 is chosen. Parser 1 keeps
                // rows holding either term, while parser 2 keeps rows holding both.
                Assert.Equal(2, Rows("cmd calc"));
                parser.SelectedIndex = 2;
                Assert.Equal(0, Rows("cmd calc"));
                Assert.Equal(1, Rows("cmd exe"));
                parser.SelectedIndex = 3;
                Assert.Equal(0, Rows("cmd exe"));
                // With parser 3, condition 1 keeps cmd.exe for "cmd" but nothing for "exe", so a
                // value has to begin with the term. Condition 2 treats % and _ as wildcards, and
                // condition 3 needs the whole value, ignoring case.
                condition.SelectedIndex = 1;
                Assert.Equal((1, 0), (Rows("cmd"), Rows("exe")));
                condition.SelectedIndex = 2;
                Assert.Equal((3, 1), (Rows("%.exe"), Rows("c_d%")));
                condition.SelectedIndex = 3;
                Assert.Equal((1, 0), (Rows("CALC.EXE"), Rows("calc")));

                tab.ClearFilter();
                Assert.Equal(3, tab.VisibleRows);

                tab.ShowSearchOptions();
                // The "?" button has to open exactly one PowerFilterHelp window, and closing it
                // keeps that form from lingering into later tests.
                Field<GroupControl>(tab, "gcSearchOptions").Controls.OfType<Button>().Single(b => b.Text == "?").PerformClick();
                Application.OpenForms.OfType<PowerFilterHelp>().Single().Close();
            }
        }

        [Fact]
        public void AutoFilterRowFiltersItsColumnAndClearFilterRemovesItWithTheFindText()
        {
            using (var host = new Form())
            {
                var tab = Open(host, Typed("cmd.exe", "notepad.exe", "calc.exe"));
                tab.SetSearchTerm("exe");
                // Writing "C" into the Desc cell of the auto-filter row adds a column filter on
                // top of the find text "exe", which leaves cmd.exe and calc.exe.
                Table(tab).Rows[0].Cells[View(tab).Columns["Desc"].AbsoluteIndex].Value = "C";
                Assert.Equal(2, tab.VisibleRows);
                // The 70-pixel-high window makes MoveLastRow scroll. After the window grows again,
                // the filter row must still be drawn with a nonzero height.
                host.ClientSize = new System.Drawing.Size(300, 70);
                tab.MoveLastRow();
                host.ClientSize = new System.Drawing.Size(300, 300);
                Assert.NotEqual(0, Table(tab).GetRowDisplayRectangle(0, false).Height);
                tab.ClearFilter();
                // ClearFilter removes the column filter and also empties the find text.
                Assert.Equal((3, ""), (tab.VisibleRows, View(tab).FindFilterText));
            }
        }

        [Fact]
        public void GoToLineMovesAndSelectsAsAsked()
        {
            using (var host = new Form())
            {
                var tab = Open(host, Typed("a", "b", "c"));
                var view = View(tab);
                tab.GoToLine(3);
                // A line past the end leaves focus on the last line, 3.
                tab.GoToLine(99);
                Assert.Equal(3, Focused(tab));
                tab.MovePrevious();
                Assert.Equal(2, Focused(tab));
                tab.MoveNext();
                Assert.Equal(3, Focused(tab));
                tab.MoveFirstRow();
                Assert.Equal(1, Focused(tab));
                tab.MoveLastRow();
                Assert.Equal(3, Focused(tab));
                tab.MoveLastColumn();
                Assert.Equal("Timestomped", view.FocusedColumn.FieldName);
                tab.MoveFirstColumn();
                Assert.Equal("Line", view.FocusedColumn.FieldName);
                view.FocusedColumn = view.Columns["Desc"];
                // SelectColumn selects every data row, but only cells in the focused Desc column.
                tab.SelectColumn();
                Assert.Equal(new[] { 0, 1, 2 }, view.GetSelectedRows());
                Assert.All(Table(tab).SelectedCells.Cast<DataGridViewCell>(), c => Assert.Equal(view.Columns["Desc"].AbsoluteIndex, c.ColumnIndex));
            }
        }

        [Fact]
        public void CopyPutsSelectedCellsOnTheClipboardWithOrWithoutHeaders()
        {
            using (var host = new Form())
            {
                var tab = Open(host, Typed("a", "b", "c"));
                var view = View(tab);
                view.ClearSelection();
                // Handles 1 to 2 and columns Line to Desc cover four columns, which are copied as
                // tab-separated lines ending in CRLF, with Time in the tab's format.
                view.SelectCells(1, view.Columns["Line"], 2, view.Columns["Desc"]);
                // CopyColumnHeaders and CopyOnRightClick are static, so each is set back to its
                // earlier value within the test.
                TabContents.CopyColumnHeaders = DefaultBoolean.True;
                tab.CopySelectedCells();
                Assert.Equal("Line\tTag\tTime\tDesc\r\n2\tFalse\t2020-01-03 03:04\tb\r\n3\tFalse\t2020-01-04 03:04\tc\r\n", Clipboard.GetText());

                TabContents.CopyColumnHeaders = DefaultBoolean.False;
                TabContents.CopyOnRightClick = true;
                Clipboard.Clear();
                // A right click at 5000,5000 falls outside every cell, yet it still copies the
                // existing selection, this time without headers.
                Raise(Table(tab), "OnMouseDown", new MouseEventArgs(MouseButtons.Right, 1, 5000, 5000, 0));
                TabContents.CopyOnRightClick = false;
                Assert.Equal("2\tFalse\t2020-01-03 03:04\tb\r\n3\tFalse\t2020-01-04 03:04\tc\r\n", Clipboard.GetText());
            }
        }

        [Fact]
        public void TagsFollowTagRowsTheCheckBoxAndNextTaggedWraps()
        {
            using (var host = new Form())
            {
                var spec = Typed("a", "b", "c", "d");
                var tab = Open(host, spec);
                var view = View(tab);
                var desc = view.Columns["Desc"];
                view.SelectCells(0, desc, 0, desc);
                view.SelectCells(2, desc, 2, desc);
                tab.TagRows();
                // The private list is kept and later checked again. After the checkbox edit it
                // also holds 4, so the same list instance is updated in place.
                var tagged = (List<int>) typeof(TabContents).GetMethod("GetTaggedRows", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(tab, null);
                Assert.Equal(new[] { 1, 3 }, tagged);
                Assert.Equal(new[] { true, false, true, false }, spec.DataList.Cast<Row>().Select(r => r.Tag));

                var table = Table(tab);
                table.CurrentCell = table.Rows[4].Cells[view.Columns["Tag"].AbsoluteIndex];
                table.CurrentCell.Value = true;
                Assert.True(((Row) spec.DataList[3]).Tag);
                Assert.Equal(new[] { 1, 3, 4 }, tagged);

                Assert.Equal(4, Focused(tab));
                tab.MoveToNextTagged();
                Assert.Equal(1, Focused(tab));
                tab.MoveToNextTagged();
                Assert.Equal(3, Focused(tab));

                var grouped = Typed("a", "b", "c", "d");
                tab = Open(host, grouped);
                View(tab).Columns["Macb"].GroupIndex = 0;
                tab.ToggleGroup(true);
                View(tab).ClearSelection();
                foreach (var r in new[] { 3, 4, 5 })
                    Table(tab).Rows[r].Cells[View(tab).Columns["Desc"].AbsoluteIndex].Selected = true;
                tab.TagRows();
                Assert.Equal(new[] { true, false, false, true }, grouped.DataList.Cast<Row>().Select(r => r.Tag));

                var expando = Expando("x", "y");
                tab = Open(host, expando);
                View(tab).SelectCells(1, View(tab).Columns["Name"], 1, View(tab).Columns["Name"]);
                tab.TagRows();
                // For expando rows the Tag member is set dynamically on the object.
                Assert.True(((dynamic) expando.DataList[1]).Tag);
                tab.MoveToNextTagged();
                Assert.Equal(2, Focused(tab));
            }
        }
    
        [Fact]
        public void PinnedColumnIsKeptPerPluginAndPinnedAgainInANewTab()
        {
            // Clicking the combo item Macb pins every column from Line through Macb to the left
            // edge.
            Directory.CreateDirectory(Layouts);
            using (var host = new Form())
            {
                var tab = Open(host, Typed<PinSpec>("a"));
                var combo = Field<ComboBoxEdit>(tab, "cbColumnList");
                combo.EditValue = combo.Properties.Items.Cast<CheckedListBoxItem>().Single(i => (string) i.Value == "Macb");
                string Pinned(TabContents t) => string.Join(",", View(t).Columns.Where(c => c.Fixed == FixedStyle.Left).Select(c => c.FieldName));
                Assert.Equal("Line,Tag,Time,Desc,Macb", Pinned(tab));
                host.ClientSize = new System.Drawing.Size(600, 300);
                tab.MoveLastColumn();
                Table(tab).Refresh();
                System.Drawing.Rectangle Shown(string field) => Table(tab).GetColumnDisplayRectangle(View(tab).Columns[field].AbsoluteIndex, false);
                // With pinned columns, Line stays at the left edge after scrolling to the last
                // column, and Timestomped still fits inside the 600-pixel window.
                Assert.Equal((1, true), (Shown("Line").Left, Shown("Timestomped").Width > 0 && Shown("Timestomped").Right <= 600));

                tab.SaveLayout();
                // Deleting the saved layout makes the next tab restore its pins from
                // Main.Settings, which holds the lowercase caption "macb" under the plugin's full
                // type name.
                File.Delete(Path.Combine(Layouts, typeof(PinSpec).FullName + ".layout.local"));
                Assert.Equal("macb", Main.Settings.FirstPinnedColumns[typeof(PinSpec).FullName]);
                tab = Open(host, Typed<PinSpec>("a"));
                Assert.Equal("Line,Tag,Time,Desc,Macb", Pinned(tab));
                Assert.Equal("macb", Field<ComboBoxEdit>(tab, "cbColumnList").EditValue.ToString());

                tab.ShowSearchOptions();
                // Unpin all clears every pin, and the following save removes the plugin's entry
                // from FirstPinnedColumns.
                Field<SimpleButton>(tab, "btnUnpinAll").PerformClick();
                tab.SaveLayout();
                File.Delete(Path.Combine(Layouts, typeof(PinSpec).FullName + ".layout.local"));
                Assert.Equal("", Pinned(tab));
                Assert.False(Main.Settings.FirstPinnedColumns.ContainsKey(typeof(PinSpec).FullName));
            }
        }

        [Fact]
        public void LayoutIsSavedLocallyLoadedLocalFirstAndDeletedWhenBroken()
        {
            Directory.CreateDirectory(Path.Combine(Layouts, "Default"));
            // The local file sits in Layouts, and the shipped file sits in Layouts/Default, both
            // named after the plugin type.
            string local = Path.Combine(Layouts, typeof(LayoutSpec).FullName + ".layout.local"), shipped = Path.Combine(Layouts, "Default", typeof(LayoutSpec).FullName + ".layout");
            using (var host = new Form())
            {
                try
                {
                    var tab = Open(host, Typed<LayoutSpec>("a", "b"));
                    View(tab).Columns["Desc"].VisibleIndex = 0;
                    View(tab).Columns["Desc"].Width = 123;
                    tab.SaveLayout();
                    // Moving the saved file turns it into the shipped layout.
                    File.Move(local, shipped);
                    // Another reader lets the shipped layout be read only, as a read-only install folder does.
                    using (new FileStream(shipped, FileMode.Open, FileAccess.Read, FileShare.Read))
                        tab = Open(host, Typed<LayoutSpec>("a", "b"));
                    // The shipped layout restores Desc as the first column with width 123.
                    Assert.Equal((0, 123), (View(tab).Columns["Desc"].VisibleIndex, View(tab).Columns["Desc"].Width));

                    View(tab).Columns["Meta"].VisibleIndex = 0;
                    tab.SaveLayout();
                    // A local layout now exists, and it wins over the shipped one: Meta comes
                    // first, ahead of Desc and Line.
                    tab = Open(host, Typed<LayoutSpec>("a", "b"));
                    Assert.Equal("Meta,Desc,Line", string.Join(",", View(tab).VisibleColumns.Take(3).Select(c => c.FieldName)));

                    // Text that is not a layout causes the local file to be deleted on load, and
                    // Line is first again.
                    File.WriteAllText(local, "not a layout");
                    tab = Open(host, Typed<LayoutSpec>("a", "b"));
                    Assert.False(File.Exists(local));
                    Assert.Equal("Line", View(tab).VisibleColumns[0].FieldName);

                    tab = Open(host, Expando("a"));
                    tab.Plugin = new GenericCsv();
                    tab.SaveLayout();
                    // Saving under the GenericCsv plugin writes no local layout file.
                    Assert.False(File.Exists(Path.Combine(Layouts, typeof(GenericCsv).FullName + ".layout.local")));
                }
                finally
                {
                    // File.Delete does not throw for a missing file, so the cleanup also works
                    // when the test fails early.
                    File.Delete(local);
                    File.Delete(shipped);
                }
            }
        }

        [Fact]
        public void WidthsGroupsAndSortingFollowTheColumns()
        {
            using (var host = new Form())
            {
                var spec = Typed("bb", "a", "c");
                ((Row) spec.DataList[0]).Meta = "123-128-1";
                ((Row) spec.DataList[1]).Meta = "9-1";
                ((Row) spec.DataList[2]).Meta = "45-2";
                var tab = Open(host, spec);
                var view = View(tab);
                view.Columns["Desc"].Width = 400;
                view.Columns["Line"].Width = 40;
                tab.ResetWolumnWidths();
                // After the reset, Desc is 250 wide and Line keeps its 40.
                Assert.Equal((250, 40), (view.Columns["Desc"].Width, view.Columns["Line"].Width));
                tab.SetFontSize(14, "Tahoma");
                Assert.Equal(14, Table(tab).DefaultCellStyle.Font.Size);

                int[] Lines() => Enumerable.Range(0, view.DataRowCount).Select(h => (int) view.GetRowCellValue(h, "Line")).ToArray();
                view.Columns["Desc"].SortOrder = ColumnSortOrder.Ascending;
                Assert.Equal(new[] { 2, 1, 3 }, Lines());
                view.Columns["Meta"].SortOrder = ColumnSortOrder.Ascending;
                // The Meta sort replaces the Desc sort and compares by number: 9-1, 45-2,
                // 123-128-1 orders as 9 < 45 < 123. A plain text order would put "123-128-1"
                // first.
                Assert.Equal(new[] { 2, 3, 1 }, Lines());

                view.Columns["Macb"].GroupIndex = 0;
                tab.ToggleGroup(false);
                // Collapsed, only the two group rows remain.
                Assert.Equal(2, view.RowCount);
                var text = typeof(GridView).GetMethod("GroupText", BindingFlags.NonPublic | BindingFlags.Instance);
                // Group rows have negative handles. The text shows the caption "macb", the value
                // and the count, with .A.. (1 row) before M... (2 rows).
                Assert.Equal(new object[] { "macb: .A.. (Count: 1)", "macb: M... (Count: 2)" }, new[] { -1, -2 }.Select(h => text.Invoke(view, new object[] { h })));
                tab.ToggleGroup(true);
                // Expanded, the view shows 2 group rows plus 3 data rows.
                Assert.Equal(5, view.RowCount);
            }
        }

        [Fact]
        public void ColumnsShowDatesInTheFormatZonesOnSeveralLinesAndTheirCaptions()
        {
            using (var host = new Form())
            {
                var spec = Typed("a");
                ((Row) spec.DataList[0]).Seen = new DateTime(2021, 5, 6, 7, 8, 9);
                ((Row) spec.DataList[0]).TimeZone = "UTC\nCET";
                var tab = Open(host, spec);
                var view = View(tab);
                var cells = Table(tab).Rows[1].Cells;
                // Table row 1 is the first data row. Both the DateTime column and the nullable
                // Seen column are shown in the tab's format, without seconds.
                Assert.Equal(("2020-01-02 03:04", "2021-05-06 07:08"), (cells[view.Columns["Time"].AbsoluteIndex].Value, cells[view.Columns["Seen"].AbsoluteIndex].Value));
                Assert.IsType<RepositoryItemMemoEdit>(view.Columns["TimeZone"].ColumnEdit);
                Assert.Equal(DataGridViewTriState.True, Table(tab).Columns[view.Columns["TimeZone"].AbsoluteIndex].DefaultCellStyle.WrapMode);
                // The two-line TimeZone value gets a memo editor and wrapping, so its row is
                // taller than the filter row.
                Assert.True(Table(tab).Rows[1].Height > Table(tab).Rows[0].Height);
                Assert.Equal(("macb", "SI<FN"), (view.Columns["Macb"].Caption, view.Columns["Timestomped"].Caption));
                var table = Table(tab);
                bool Edits(string field) { table.CurrentCell = table.Rows[1].Cells[view.Columns[field].AbsoluteIndex]; var e = table.BeginEdit(false); table.EndEdit(); return e; }
                // Of all the columns, only Tag can enter edit mode.
                Assert.Equal(new[] { "Tag" }, view.Columns.Select(c => c.FieldName).Where(Edits));
            }
        }

        [Fact]
        public void DoubleClickShowsTheCellOrTheDetailsOfTheLine()
        {
            using (var host = new Form())
            {
                var tab = Open(host, Typed("cmd.exe"));
                View(tab).FocusedColumn = View(tab).Columns["Desc"];
                // The double click lands outside every cell, yet with Desc focused it opens a
                // MiniView whose text holds the focused cell's value.
                Raise(Table(tab), "OnMouseDoubleClick", new MouseEventArgs(MouseButtons.Left, 2, 5000, 5000, 0));
                var mini = Application.OpenForms.OfType<MiniView>().Single();
                Assert.Contains("cmd.exe", mini.Controls.OfType<TextBox>().Single().Text);
                mini.Close();

                var super = new SuperTimeline();
                super.DataList.Add(new SuperTimelineData { Line = 1, Desc = "one" });
                super.DataList.Add(new SuperTimelineData { Line = 2, Desc = "two" });
                tab = Open(host, super);
                Raise(Table(tab), "OnMouseDoubleClick", new MouseEventArgs(MouseButtons.Left, 2, 5000, 5000, 0));
                Assert.True(Main.DetailsForm.Visible);
                tab.MoveNext();
                Assert.Equal("two", Main.DetailsForm.SuperTimelineEntry.Desc);
                // DetailsForm is shared by all tests, so it is hidden rather than closed.
                Main.DetailsForm.Hide();
            }
        }

        [Fact]
        public void ExportsWriteTheShownRowsAndColumns()
        {
            string csv = Path.Combine(Path.GetTempPath(), "grid-export.csv"), xlsx = Path.ChangeExtension(csv, ".xlsx");
            using (var host = new Form())
            {
                var tab = Open(host, Typed("cmd.exe", "say \"hi\", ok"));
                tab.SetSearchTerm("say");
                View(tab).Columns["Time"].VisibleIndex = -1;
                tab.ExportToCsv(csv);
                // The quotes in the value are doubled and the field is wrapped in quotes because
                // it holds a comma. The empty Seen, TimeZone and Timestomped fields end the line
                // as three trailing commas.
                Assert.Equal("2,False,\"say \"\"hi\"\", ok\",M...,1-2,,,", File.ReadAllLines(csv)[1]);
                tab.ExportToExcel(xlsx);
            }
            // The workbook is opened only after the host is disposed.
            using (var doc = SpreadsheetDocument.Open(xlsx, false))
            {
                var wb = doc.WorkbookPart;
                Assert.Empty(new DocumentFormat.OpenXml.Validation.OpenXmlValidator().Validate(doc));
                Assert.Equal("Timeline Explorer export", wb.Workbook.Descendants<Sheet>().Single().Name.Value);
                var cells = wb.WorksheetParts.Single().Worksheet.Descendants<Cell>().ToList();
                // The sheet holds a header row and one data row of 8 cells each. Cell 8 is the
                // data row's Line, and cell 10 is Desc, the third column now that Time is hidden.
                Assert.Equal(2 * 8, cells.Count);
                Assert.Equal(("Line", "2", "say \"hi\", ok"), (cells[0].InnerText, cells[8].InnerText, cells[10].InnerText));
            }
        }
    }
}
