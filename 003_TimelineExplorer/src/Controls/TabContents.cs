/*
 * Shows one loaded timeline or spreadsheet in a DevExpress grid and provides the per-tab actions:
 * searching, navigation, tagging, column pinning, layout persistence and export. Plugin and
 * DateTimeFormat are set before the control's Load event. At that point TabContents_Load binds
 * Plugin.DataList to the grid, builds columns, restores a saved layout, configures the find panel
 * and wires the grid and search-option handlers. Tagged rows are tracked as line numbers in
 * _taggedLines, kept in step by TagRows and by direct edits of the Tag cell. The pinned-column
 * choice moves between the combo box, PinCols and UnpinAll, and SaveLayout stores it in the main
 * form's settings per plugin type.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Dynamic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.Data.Filtering;
using DevExpress.Export;
using DevExpress.Utils;
using DevExpress.XtraBars.Docking2010;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.ButtonsPanelControl;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraPrinting;
using ITLEFileSpec;
using NLog;
using ServiceStack;
using TimelineExplorer.Forms;
using TLEFileTimelines;


namespace TimelineExplorer.Controls
{
    public partial class TabContents : XtraUserControl
    {
        /// <summary>
        /// Line numbers taken from each row's Line value rather than grid row handles, so they stay
        /// valid when the grid is sorted or filtered. Removal drops only the first matching entry.
        /// </summary>
        private List<int> _taggedLines;
        /// <summary>
        /// Editors shared by all string columns; both are created in TabContents_Load and assigned
        /// per column there.
        /// </summary>
        private RepositoryItemMemoEdit _memoEdit;
        private RepositoryItemTextEdit _textEdit;

        /// <summary>
        /// Current grid font; it is assigned only in SetFontSize and is reused by the double-click
        /// cell viewer.
        /// </summary>
        private Font _font;

        /// <summary>
        /// A "Layouts" folder beside the entry assembly; saved layouts go directly in it and the
        /// fallback copies sit under its Default subfolder.
        /// </summary>
        private static readonly string _layoutDirectory = Path.Combine(Path.GetDirectoryName(
                                                                           System.Reflection.Assembly
                                                                               .GetEntryAssembly().Location),
            "Layouts");

        /// <summary>
        /// Source of the rows. When it is null at load, the grid keeps whatever data source it
        /// already has, such as one set by LoadExcel, and layout loading and saving are skipped.
        /// </summary>
        public IFileSpec Plugin { get; set; }

        public TabContents()
        {
            InitializeComponent();

            _taggedLines = new List<int>();
        }

        public string FileName { get; set; }

        public string DateTimeFormat { get; set; }

        /// <summary>
        /// Row count at load: the DataList count when a plugin is set, otherwise the grid's row
        /// count. VisibleRows starts at the grid's row count and is refreshed from DataRowCount
        /// whenever a column filter changes.
        /// </summary>
        public int TotalRows { get; private set; }
        public int VisibleRows { get; private set; }


        /// <summary>
        /// Static, so one setting applies to copies from every open tab; it is read again at each
        /// copy rather than captured once.
        /// </summary>
        public static DefaultBoolean CopyColumnHeaders { get; set; }

        public static bool CopyOnRightClick { get; set; }

        /// <summary>
        /// For each term, counts the rows containing it anywhere, ignoring case under the invariant
        /// culture. An ExpandoObject row is flattened by joining its values with spaces; any other
        /// row is matched on its ToString text. A row counts once per term however often it
        /// matches. For terms "cmd" and "xyz", with three rows containing "CMD" and none with
        /// "xyz", the result holds one HitInfo with Hits 3 for "cmd". A null DataList gives an
        /// empty list.
        /// </summary>
        public List<HitInfo> Find(List<string> findVals)
        {
            var hits = new List<HitInfo>();

            if (Plugin.DataList == null)
            {
                return hits;
            }

            foreach (var fv in findVals)
            {
                var hitCount = 0;

                foreach (var o in Plugin.DataList)
                {
                    string row;
                    var item = o as ExpandoObject;
                    if (item != null)
                    {
                        var sb = new StringBuilder();

                        // The space after each value keeps adjacent values apart, so "ab" and "cd"
                        // become "ab cd " and the term "bc" finds nothing across the field
                        // boundary.
                        foreach (var pair in item.ToStringDictionary())
                        {
                            sb.Append(pair.Value + " ");
                        }

                        row = sb.ToString();
                    }
                    else
                    {
                        row = o.ToString();
                    }

                    var search = CultureInfo.InvariantCulture.CompareInfo.IndexOf(row, fv, CompareOptions.IgnoreCase);
                    if (search >= 0)
                    {
                        hitCount += 1;
                    }
                }

                if (hitCount != 0)
                {
                    hits.Add(new HitInfo
                    {
                        FileName = Path.GetFileName(FileName),
                        FullFileName = FileName,
                        Hits = hitCount,
                        Term = fv
                    });
                }
            }

            return hits;
        }

        /// <summary>
        /// Caps each column wider than 250 pixels at 250 and leaves narrower ones alone, so a
        /// 400-pixel column becomes 250 and a 120-pixel one stays 120.
        /// </summary>
        public void ResetWolumnWidths()
        {
            foreach (GridColumn gridViewColumn in gridView2.Columns)
            {
                if (gridViewColumn.Width > 250)
                {
                    gridViewColumn.Width = 250;
                }
            }
        }

        /// <summary>
        /// Opens the search-options flyout, which the designer anchors top right over the grid and
        /// closes on a click outside it.
        /// </summary>
        public void ShowSearchOptions()
        {
            flyoutPanel1.ShowPopup();
        }

        /// <summary>
        /// LocateByValue searches the Line column for the number; when no row has it, the result is
        /// int.MinValue and the focus does not move.
        /// </summary>
        public void GoToLine(int lineNumber)
        {
            var foo = gridView2.LocateByValue("Line", lineNumber);
            if (foo != int.MinValue)
            {
                gridView2.FocusedRowHandle = foo;
            }
        }

        /// <summary>
        /// Raised through OnChanged after a column filter change, once VisibleRows already holds
        /// the new count.
        /// </summary>
        public event VisibleRowsChangedEventHandler VisbleRowsChanged;

        public void ToggleGroup(bool expand)
        {
            if (expand)
            {
                gridView2.ExpandAllGroups();
            }
            else
            {
                gridView2.CollapseAllGroups();
            }
        }

        public void SetFontSize(int size, string fontName)
        {
            var newFont = new Font(fontName, size);

            // The font is kept so that the cell-contents MiniView opened on double-click can use
            // the same size and face. The font it replaces is released once the grid no longer
            // uses it.
            var oldFont = _font;
            _font = newFont;

            // BeginUpdate and EndUpdate batch the font change across every appearance object into
            // a single repaint.
            gridView2.BeginUpdate();
            foreach (AppearanceObject appeanceObject in gridView2.Appearance)
            {
                appeanceObject.Font = newFont;
            }
            gridView2.EndUpdate();
            oldFont?.Dispose();
        }

        /// <summary>
        /// Writes the grid layout, with all options and format rules, to the local layout file for
        /// the plugin type. It also records the chosen first pinned column in the main form's
        /// settings under the plugin type's full name, or removes that record when nothing is
        /// chosen. With no layout filename, as for a null plugin or the generic CSV type, nothing
        /// is written and the pinned-column record is left as it was.
        /// </summary>
        public void SaveLayout()
        {
            var layoutFile = GetLayoutFilename(true);

            if (layoutFile.Length == 0)
            {
                return;
            }

            try
            {
                // FileMode.Create truncates an existing layout file. A folder or file that may not
                // be written falls to the outer catch, which shows the permissions message.
                using (var stream = new FileStream(layoutFile, FileMode.Create))
                {
                    var options = new OptionsLayoutGrid
                    {
                        StoreAllOptions = true,
                        StoreFormatRules = true
                    };

                    // EditValue holds a CheckedListBoxItem built by UpdateColPinMenu; its
                    // Description, the column's search caption, is the text that gets stored.
                    var current = (CheckedListBoxItem) cbColumnList.EditValue;

                    if (current != null)
                    {
                        Forms.Main.Settings.FirstPinnedColumns[Plugin.GetType().FullName] = current.Description;
                    }
                    else
                    {
                        if (Forms.Main.Settings.FirstPinnedColumns.ContainsKey(Plugin.GetType().FullName))
                        {
                            Forms.Main.Settings.FirstPinnedColumns.Remove(Plugin.GetType().FullName);
                        }
                    }

                    // Errors while serialising the layout are reported here. Other failures that
                    // reach the outer Exception handler, such as those from the settings updates,
                    // pass without a message.
                    try
                    {
                        gridView2.SaveLayoutToStream(stream, options);
                    }
                    catch (UnauthorizedAccessException uae)
                    {
                        XtraMessageBox.Show(
                            "Could not save layout due to permissions issue. Check your permissions or start Timeline Explorer as an administrator. Error: " +
                            uae.Message, "Error saving layout", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    }
                    catch (Exception ex)
                    {
                        XtraMessageBox.Show(
                            "There was an error. Message: " + ex.Message, "Error saving layout", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    }
                }
            }
            catch (UnauthorizedAccessException uae)
            {
                XtraMessageBox.Show(
                    "Could not save layout due to permissions issue. Check your permissions or start Timeline Explorer as an administrator. Error: " +
                    uae.Message, "Error saving layout", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
            catch (Exception)
            {
                // ignored
            }
        }

        /// <summary>
        /// Returns the layout path for the plugin type, or an empty string when there is no plugin
        /// or the plugin is the generic CSV type, which turns off both saving and loading. Saving
        /// always targets the ".local" file; loading prefers it when it exists and otherwise falls
        /// back to the Default subfolder. For a type named A.B, saving writes
        /// Layouts/A.B.layout.local, and a load with no local file reads
        /// Layouts/Default/A.B.layout.
        /// </summary>
        private string GetLayoutFilename(bool isSave)
        {
            if (Plugin == null)
            {
                return string.Empty;
            }

            if (Plugin.GetType().FullName == "TLEFileGenericCsv.GenericCsv")
            {
                return string.Empty;
            }

            var primaryFilename = Plugin.GetType().FullName + ".layout";
            var localFilename = primaryFilename + ".local";

            if (isSave || File.Exists(Path.Combine(_layoutDirectory, localFilename)))
            {
                return Path.Combine(_layoutDirectory, localFilename);
            }

            return Path.Combine(_layoutDirectory, "Default", Plugin.GetType().FullName + ".layout");
        }

        /// <summary>
        /// Returns false only when GetLayoutFilename gives no path. A missing file or a failed
        /// restore still returns true, so the caller applies its default Line and Tag column order
        /// only for a null plugin or the generic CSV type.
        /// </summary>
        private bool LoadLayout()
        {
            var layoutFile = GetLayoutFilename(false);

            if (layoutFile.Length == 0)
            {
                return false;
            }

            if (File.Exists(layoutFile))
            {
                using (var stream = new FileStream(layoutFile, FileMode.Open, FileAccess.Read))
                {
                    var options = new OptionsLayoutGrid
                    {
                        StoreAllOptions = true,
                        StoreFormatRules = true
                    };

                    try
                    {
                        gridView2.RestoreLayoutFromStream(stream, options);
                    }
                    catch (Exception)
                    {
                        // The stream is closed before the delete because the open handle would
                        // block it. A local layout that failed to restore is removed, so the next
                        // load reads the Default copy instead; the Default copy itself is kept.
                        stream.Close();
                        if (layoutFile == GetLayoutFilename(true))
                        {
                            File.Delete(layoutFile);
                        }
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Called from the ColumnFilterChanged handler wired in TabContents_Load.
        /// </summary>
        protected virtual void OnChanged(EventArgs e)
        {
            VisbleRowsChanged?.Invoke(this, e);
        }

        /// <summary>
        /// Clears both the per-column filters, including those typed in the auto filter row, and
        /// the find panel text.
        /// </summary>
        public void ClearFilter()
        {
            gridView2.ClearColumnsFilter();
            gridView2.ClearFindFilter();
        }

        public void MoveNext()
        {
            // GetNextVisibleRow skips rows hidden by filtering; MovePrevious works the same way
            // upward.
            gridView2.FocusedRowHandle = gridView2.GetNextVisibleRow(gridView2.FocusedRowHandle);
        }

        public void MovePrevious()
        {
            gridView2.FocusedRowHandle = gridView2.GetPrevVisibleRow(gridView2.FocusedRowHandle);
        }

        /// <summary>
        /// Always returns true without loading anything; rows reach the grid through
        /// Plugin.DataList when the control loads.
        /// </summary>
        public bool LoadFile()
        {
            return true;
        }

        /// <summary>
        /// Reads the file as delimited text with the first row as headers, detecting separator,
        /// line endings and encoding. A failure while building the schema or filling is logged, and
        /// the source is still bound to the grid, so the tab opens with whatever the source holds.
        /// The method returns true in either case.
        /// </summary>
        public bool LoadExcel(string fileName)
        {
            var source = new DevExpress.DataAccess.Excel.ExcelDataSource
            {
                FileName = fileName
            };

            var csvSourceOptions = new DevExpress.DataAccess.Excel.CsvSourceOptions
            {
                UseFirstRowAsHeader = true,
                DetectValueSeparator = true,
                DetectNewlineType = true,
                DetectEncoding = true
            };

            try
            {
                source.SourceOptions = csvSourceOptions;
                source.RebuildResultSchema();
                source.Fill();
            }
            catch (Exception foo)
            {
                var l = LogManager.GetLogger("Tab");

                l.Error("Error loading Excel spreadsheet. Try using EZViewer instead as it has better Excel support. Error: " + foo.Message);
            }


            gridControl2.DataSource = source;

            return true;
        }

        /// <summary>
        /// Selects every cell of the focused column from row handle 0 through RowCount - 1; the
        /// update bracket repaints once after the whole range is selected.
        /// </summary>
        public void SelectColumn()
        {
            gridView2.BeginUpdate();

            gridView2.SelectCells(0, gridView2.FocusedColumn, gridView2.RowCount - 1, gridView2.FocusedColumn);

            gridView2.EndUpdate();
        }

        /// <summary>
        /// ClearSelection runs first so a cell-range selection does not remain after focus jumps;
        /// the other Move methods follow the same order.
        /// </summary>
        public void MoveFirstRow()
        {
            gridView2.ClearSelection();

            gridView2.MoveFirst();
        }

        public void MoveLastRow()
        {
            gridView2.ClearSelection();
            gridView2.MoveLast();
        }

        public void MoveFirstColumn()
        {
            gridView2.ClearSelection();
            // VisibleColumns is in display order, so index 0 is the leftmost shown column and the
            // last index is the rightmost.
            gridView2.FocusedColumn = gridView2.VisibleColumns[0];
        }

        public void MoveLastColumn()
        {
            gridView2.ClearSelection();
            gridView2.FocusedColumn = gridView2.VisibleColumns[gridView2.VisibleColumns.Count - 1];
        }

        /// <summary>
        /// Headers are included according to the shared CopyColumnHeaders setting. The clipboard is
        /// cleared first so nothing from an earlier copy remains when the grid writes the
        /// selection.
        /// </summary>
        public void CopySelectedCells()
        {
            gridView2.OptionsClipboard.CopyColumnHeaders = CopyColumnHeaders;

            Clipboard.Clear();
            gridView2.CopyToClipboard();
        }

        /// <summary>
        /// Flips the Tag of every row with a selected cell and adds or removes its line number in
        /// _taggedLines to match. Grid handles are mapped to DataList indexes because sorting and
        /// filtering change the handles. Typed IFileSpecData rows and ExpandoObject rows are
        /// handled; the first row of any other type ends the loop, so later selected rows are left
        /// untouched. RefreshData then redraws the Tag column.
        /// </summary>
        public void TagRows()
        {
            if (Plugin?.DataList == null)
            {
                return;
            }

            // In cell-select mode this gives the handle of each row that has at least one selected
            // cell.
            var selectedRows = gridView2.GetSelectedRows();

            foreach (var selectedRow in selectedRows)
            {
                var row = gridView2.GetDataSourceRowIndex(selectedRow);

                // A selected group row has no index in DataList.
                if (row < 0)
                {
                    continue;
                }

                if (Plugin.DataList[row] is IFileSpecData datum3)
                {
                    datum3.Tag = !datum3.Tag;

                    if (datum3.Tag)
                    {
                        _taggedLines.Add(datum3.Line);
                    }
                    else
                    {
                        _taggedLines.Remove(datum3.Line);
                    }
                }
                else if (Plugin.DataList[row] is ExpandoObject expando)
                {
                    dynamic datum4 = expando;

                    // The tag is read before it is flipped, so an untagged row is added and a
                    // tagged one removed. The typed branch above flips first and then checks the
                    // new value, which reaches the same result.
                    var tag = datum4.Tag;

                    if (!tag)
                    {
                        _taggedLines.Add(datum4.Line);
                    }
                    else
                    {
                        _taggedLines.Remove(datum4.Line);
                    }

                    datum4.Tag = !datum4.Tag;
                }
                else
                {
                    break;
                }
            }

            gridView2.RefreshData();
        }

        /// <summary>
        /// Focuses the next row whose Tag is true. The search starts one row past the focus so the
        /// current row is not found again, and it wraps to the top when nothing lies below. With
        /// tagged rows at handles 2 and 9 and focus on 5, focus moves to 9; from 9 the search below
        /// finds nothing and restarts at 0, landing on 2. A grid with no Tag column is left alone.
        /// </summary>
        public void MoveToNextTagged()
        {
            var focusedRow = gridView2.FocusedRowHandle + 1;


            if (!gridView2.Columns.Any(r => r.FieldName == "Tag"))
            {
                return;
            }

            focusedRow = gridView2.LocateByValue(focusedRow, gridView2.Columns["Tag"], true);

            if (focusedRow < 0)
            {
                focusedRow = gridView2.LocateByValue(0, gridView2.Columns["Tag"], true);
            }


            gridView2.FocusedRowHandle = focusedRow;
        }

        /// <summary>
        /// Runs when the control loads and needs Plugin and DateTimeFormat already set. The grid
        /// and view stay in update mode while the source is bound, columns are built, the layout is
        /// restored and options and handlers are applied. The saved pinned column is restored only
        /// after EndUpdate.
        /// </summary>
        private void TabContents_Load(object sender, EventArgs e)
        {
            gridControl2.BeginUpdate();
            gridView2.BeginUpdate();

            if (Plugin != null)
            {
                gridControl2.DataSource = Plugin.DataList;
                TotalRows = Plugin.DataList.Count;
            }
            else
            {
                TotalRows = gridView2.RowCount;
            }


            // Each radio group maps its index to the matching find option. These handlers are
            // attached before the switches further down set SelectedIndex, so those assignments
            // also pass through them.
            rgBehavior.SelectedIndexChanged += (ss, ee) =>
            {
                if (rgBehavior.SelectedIndex == 0)
                {
                    gridView2.OptionsFind.Behavior = FindPanelBehavior.Filter;
                }
                else
                {
                    gridView2.OptionsFind.Behavior = FindPanelBehavior.Search;
                }
            };

            rgCondition.SelectedIndexChanged += (ss, ee) =>
            {
                switch (rgCondition.SelectedIndex)
                {
                    case 0:
                        gridView2.OptionsFind.Condition = FilterCondition.Contains;
                        break;
                    case 1:
                        gridView2.OptionsFind.Condition = FilterCondition.StartsWith;
                        break;
                    case 2:
                        gridView2.OptionsFind.Condition = FilterCondition.Like;
                        break;
                    case 3:
                        gridView2.OptionsFind.Condition = FilterCondition.Equals;
                        break;
                }
            };

            rgParserKind.SelectedIndexChanged += (ss, ee) =>
            {
                switch (rgParserKind.SelectedIndex)
                {
                    case 0:
                        gridView2.OptionsFind.ParserKind = FindPanelParserKind.Mixed;
                        break;
                    case 1:
                        gridView2.OptionsFind.ParserKind = FindPanelParserKind.Or;
                        break;
                    case 2:
                        gridView2.OptionsFind.ParserKind = FindPanelParserKind.And;
                        break;
                    case 3:
                        gridView2.OptionsFind.ParserKind = FindPanelParserKind.Exact;
                        break;
                }

                // The condition choice is enabled only for Or, And and Exact parsing; the designer
                // starts the group disabled, matching the Mixed default at index 0.
                rgCondition.Enabled = rgParserKind.SelectedIndex != 0;
            };


            // The header button on the search options group opens the power filter help window;
            // each click creates a new window.
            gcSearchOptions.CustomButtonClick += new BaseButtonEventHandler((ss, ee) =>
            {
                var f = new PowerFilterHelp();
                f.Show();
                return;
            });

            // Columns are built from the bound data before the layout is restored, so the layout
            // has columns to apply to.
            gridControl2.MainView.PopulateColumns();

            gridView2.BestFitColumns();

            // Line and Tag are moved to the first two positions only when no layout path applies.
            if (!LoadLayout())
            {
                if (gridView2.Columns.ColumnByFieldName("Line") != null)
                {
                    gridView2.Columns["Line"].AbsoluteIndex = 0;
                    gridView2.Columns["Line"].VisibleIndex = 0;
                }

                if (gridView2.Columns.ColumnByFieldName("Tag") != null)
                {
                    gridView2.Columns["Tag"].AbsoluteIndex = 1;
                    gridView2.Columns["Tag"].VisibleIndex = 1;
                }
            }

            // These settings come after the layout restore, so they override anything the layout
            // stored for them. The view is made editable here, and editing is then limited per
            // column to colTag further down.
            gridView2.OptionsBehavior.EditorShowMode = EditorShowMode.MouseDown;
            gridView2.OptionsBehavior.AllowDeleteRows = DefaultBoolean.False;
            gridView2.OptionsView.EnableAppearanceEvenRow = true;
            gridView2.OptionsView.EnableAppearanceOddRow = true;

            gridView2.OptionsView.ShowAutoFilterRow = true;
            gridView2.OptionsBehavior.AllowIncrementalSearch = true;

            gridView2.OptionsMenu.ShowConditionalFormattingItem = true;
            gridView2.OptionsSelection.MultiSelect = true;
            gridView2.OptionsSelection.MultiSelectMode = GridMultiSelectMode.CellSelect;
            gridView2.OptionsBehavior.Editable = true;
            gridView2.OptionsBehavior.ReadOnly = false;

            gridView2.OptionsView.HeaderFilterButtonShowMode = FilterButtonShowMode.SmartTag;
            gridView2.OptionsFilter.DefaultFilterEditorView = FilterEditorViewMode.VisualAndText;
            gridView2.OptionsView.FilterCriteriaDisplayStyle = FilterCriteriaDisplayStyle.Visual;
            gridView2.OptionsFind.AllowFindPanel = true;
            gridView2.OptionsFind.ShowClearButton = true;
            gridView2.OptionsFind.ShowCloseButton = false;
            gridView2.OptionsFind.ShowSearchNavButtons = true;
            gridView2.OptionsFind.AlwaysVisible = true;

            gridView2.OptionsFind.FindPanelLocation = GridFindPanelLocation.Default;
            // Find panel text takes effect 1250 ms after the last keystroke.
            gridView2.OptionsFind.FindDelay = 1250; // changed from default
            gridView2.OptionsFind.ShowSearchNavButtons = true;

            gridView2.OptionsView.ColumnAutoWidth = false;
            gridView2.OptionsView.RowAutoHeight = true;

            gridView2.OptionsFilter.ColumnFilterPopupMode = ColumnFilterPopupMode.Excel;
            gridView2.OptionsFilter.AllowMRUFilterList = true;
            gridView2.OptionsFilter.AllowColumnMRUFilterList = true;
            gridView2.OptionsFilter.MRUFilterListCount = 20;
            gridView2.OptionsFilter.MRUFilterListPopupCount = 20;

            // A group-row count is added only when the restored layout brought none, so reloading
            // a saved layout does not stack a second summary. A group of 1234 rows shows " (Count:
            // 1,234)".
            if (gridView2.GroupSummary.Count == 0)
            {
                var item = new GridGroupSummaryItem
                {
                    SummaryType = DevExpress.Data.SummaryItemType.Count,
                    DisplayFormat = " (Count: {0:N0})"
                };

                gridView2.GroupSummary.Add(item);
            }

            VisibleRows = gridView2.RowCount;

            // Clears any find text that a restored layout may have carried.
            gridView2.FindFilterText = string.Empty;

            // These three switches set the radio groups from the view's find options, which the
            // layout may have restored, so the flyout shows the settings in force.
            switch (gridView2.OptionsFind.ParserKind)
            {
                case FindPanelParserKind.Mixed:
                    rgParserKind.SelectedIndex = 0;
                    break;
                case FindPanelParserKind.Or:
                    rgParserKind.SelectedIndex = 1;
                    break;
                case FindPanelParserKind.And:
                    rgParserKind.SelectedIndex = 2;
                    break;
                case FindPanelParserKind.Exact:
                    rgParserKind.SelectedIndex = 3;
                    break;
            }

            switch (gridView2.OptionsFind.Condition)
            {
                case FilterCondition.Contains:
                    rgCondition.SelectedIndex = 0;
                    break;
                case FilterCondition.StartsWith:
                    rgCondition.SelectedIndex = 1;
                    break;
                case FilterCondition.Like:
                    rgCondition.SelectedIndex = 2;
                    break;
                case FilterCondition.Equals:
                    rgCondition.SelectedIndex = 3;
                    break;
            }

            switch (gridView2.OptionsFind.Behavior)
            {
                case FindPanelBehavior.Filter:
                    rgBehavior.SelectedIndex = 0;
                    break;
                case FindPanelBehavior.Search:
                    rgBehavior.SelectedIndex = 1;
                    break;
            }

            // Buffered editors raise EditValueChanged only after 1250 ms pass with no further
            // change.
            _textEdit = new RepositoryItemTextEdit
            {
                EditValueChangedFiringMode = EditValueChangedFiringMode.Buffered,
                EditValueChangedDelay = 1250
            };

            _memoEdit = new RepositoryItemMemoEdit
            {
                EditValueChangedFiringMode = EditValueChangedFiringMode.Buffered,
                EditValueChangedDelay = 1250
            };

            // For the SuperTimeline plugin, the details form is pointed at the entry behind the
            // focused row, found by its Line value; Single requires exactly one entry with that
            // line.
            if (Plugin?.GetType().FullName == "TLEFileTimelines.SuperTimeline")
            {
                var foo = gridView2.GetFocusedRowCellValue("Line");

                if (foo != null)
                {
                    var lineNumber = (int) foo;

                    var list = Plugin.DataList as BindingList<SuperTimelineData>;

                    var ste = list.Single(t => t.Line == lineNumber);

                    Forms.Main.DetailsForm.CurrentTabContents = this;
                    Forms.Main.DetailsForm.SuperTimelineEntry = ste;
                }
            }


            // String columns whose field name contains "Zone" use the multi-line memo editor, and
            // other string columns use the single-line editor. Only colTag stays editable.
            // DateTime columns, nullable ones included, are displayed with DateTimeFormat.
            foreach (GridColumn gridColumn in gridView2.Columns)
            {
                if (gridColumn.ColumnType.Name == "String")
                {
                    if (gridColumn.FieldName.Contains("Zone"))
                    {
                        gridColumn.ColumnEdit = _memoEdit;
                    }
                    else
                    {
                        gridColumn.ColumnEdit = _textEdit;
                    }
                }

                // Custom sort mode sends colMeta comparisons to the CustomColumnSort handler
                // below.
                if (gridColumn.Name == "colMeta")
                {
                    gridColumn.SortMode = ColumnSortMode.Custom;
                }

                gridColumn.OptionsFilter.AutoFilterCondition = AutoFilterCondition.Contains;

                if (gridColumn.Name == "colTag")
                {
                    gridColumn.OptionsColumn.AllowEdit = true;
                }
                else
                {
                    gridColumn.OptionsColumn.AllowEdit = false;
                    gridColumn.OptionsColumn.ReadOnly = true;
                }

                if (gridColumn.ColumnType.Name == "DateTime")
                {
                    gridColumn.DisplayFormat.FormatType = FormatType.DateTime;
                    gridColumn.DisplayFormat.FormatString = DateTimeFormat;
                }
                else if (gridColumn.ColumnType.Name == "Nullable`1")
                {
                    // A DateTime? column reports the type name "Nullable`1", so its underlying
                    // type is checked. A nullable DateTime gets the same format; other nullable
                    // types keep theirs.
                    var tt = Nullable.GetUnderlyingType(gridColumn.ColumnType);

                    if (tt?.Name == "DateTime")
                    {
                        gridColumn.DisplayFormat.FormatType = FormatType.DateTime;
                        gridColumn.DisplayFormat.FormatString = DateTimeFormat;
                    }
                }
            }



            // Captions change only for columns present in this data; lookups by field name
            // elsewhere are unaffected.
            var macbColumn = gridView2.Columns["Macb"];

            if (macbColumn != null)
            {
                gridView2.Columns["Macb"].Caption = "macb";
            }


            var c2 = gridView2.Columns["Timestomped"];

            if (c2 != null)
            {
                gridView2.Columns["Timestomped"].Caption = "SI<FN";
            }

            // Fills the pin combo from the visible columns as they stand after the layout restore.
            UpdateColPinMenu();

            gridView2.ColumnFilterChanged += (ss, ee) =>
            {
                VisibleRows = gridView2.DataRowCount;
                OnChanged(EventArgs.Empty);
            };

            // Compares values by the integer before the first '-' in their text, so "12-3" sorts
            // after "4-1" because 12 is greater than 4. When the text has no leading integer, the
            // conversion throws, Handled stays false and the grid uses its default comparison. For
            // a plugin whose type full name is "MacTimeline", columns other than Meta are left to
            // the default sort.
            gridView2.CustomColumnSort += (ss, ee) =>
            {
                if (Plugin.GetType().FullName == "MacTimeline" && ee.Column.FieldName != "Meta")
                {
                    return;
                }

                try
                {
                    var vals1 = ee.Value1.ToString().Split('-');
                    var vals2 = ee.Value2.ToString().Split('-');

                    var f1 = Convert.ToInt32(vals1.First());
                    var f2 = Convert.ToInt32(vals2.First());

                    ee.Result = f1.CompareTo(f2);

                    ee.Handled = true;
                }

                catch
                {
                }
            };

            gridView2.MouseDown += (ss, ee) =>
            {
                // With CopyOnRightClick on, a right mouse press copies the current selection using
                // the same steps as CopySelectedCells.
                if (CopyOnRightClick)
                {
                    if (ee.Button == MouseButtons.Right)
                    {
                        gridView2.OptionsClipboard.CopyColumnHeaders = CopyColumnHeaders;

                        Clipboard.Clear();
                        gridView2.CopyToClipboard();
                    }
                }
            };

            // Double-click is skipped for group rows, which have no data source index, and for
            // clicks on the column header panel. SuperTimeline rows open the shared details form
            // on the matching entry. Other rows show the focused cell's display text in a MiniView
            // sized from _font, which is assigned only in SetFontSize. Any exception leaves the
            // double-click without effect.
            gridView2.DoubleClick += (ss, ee) =>
            {
                try
                {
                    if (gridView2.GetFocusedDataSourceRowIndex() < 0)
                    {
                        return;
                    }

                    var eee = ee as DXMouseEventArgs;
                    var info = gridView2.CalcHitInfo(eee.Location);
                    if (info.InColumnPanel)
                    {
                        return;
                    }

                    // The data kind is judged from the type of the first DataList item.
                    if (Plugin?.DataList != null && Plugin.DataList[0] is SuperTimelineData)
                    {
                        var lineNumber = (int) gridView2.GetFocusedRowCellValue("Line");

                        var list = Plugin.DataList as BindingList<SuperTimelineData>;
                        var ste = list?.Single(t => t.Line == lineNumber);

                        if (ste == null)
                        {
                            return;
                        }

                        Forms.Main.DetailsForm.CurrentTabContents = this;
                        Forms.Main.DetailsForm.SuperTimelineEntry = ste;
                        Forms.Main.DetailsForm.Show();
                        Forms.Main.DetailsForm.BringToFront();
                    }
                    else
                    {
                        var mv = new MiniView("Cell contents", gridView2.GetFocusedDisplayText());
                        mv.SetFontSize((int) _font.Size, _font.Name);
                        mv.Show();
                    }
                }
                catch (Exception)
                {
                }
            };

            // Reordering columns changes which columns lie left of a pin choice, so the pin combo
            // is rebuilt.
            gridView2.ColumnPositionChanged += (ss, ee) => { UpdateColPinMenu(); };

            // Keeps _taggedLines in step when a Tag cell is edited directly, which is possible
            // because colTag is the only editable column. Both values are read from the focused
            // row through their text form.
            gridView2.CellValueChanged += (ss, ee) =>
            {
                if (ee.Column.Name == "colTag")
                {
                    var line = int.Parse(gridView2.GetRowCellValue(gridView2.FocusedRowHandle, "Line").ToString());
                    var tagged = bool.Parse(gridView2.GetRowCellValue(gridView2.FocusedRowHandle, "Tag").ToString());

                    if (tagged)
                    {
                        _taggedLines.Add(line);
                    }
                    else
                    {
                        _taggedLines.Remove(line);
                    }
                }
            };

            // Keeps the details form's entry following the focused SuperTimeline row without
            // showing the form; negative handles, which belong to group rows, are ignored.
            gridView2.FocusedRowChanged += (ss, ee) =>
            {
                if (ee.FocusedRowHandle < 0)
                {
                    return;
                }

                if (Plugin?.DataList?[0] is SuperTimelineData)
                {
                    var lineNumber = (int) gridView2.GetFocusedRowCellValue("Line");

                    var list = Plugin?.DataList as BindingList<SuperTimelineData>;
                    var ste = list.Single(t => t.Line == lineNumber);

                    Forms.Main.DetailsForm.CurrentTabContents = this;
                    Forms.Main.DetailsForm.SuperTimelineEntry = ste;
                }
            };

            // Pins the chosen column and every visible column left of it. The field names are
            // copied before UnpinAll, which sets SelectedIndex to -1 and so re-enters this
            // handler, stopping at the -1 check. UpdateColPinMenu then clears and refills the
            // items, so the earlier selection is put back into EditValue to keep it shown. With
            // visible Line, Tag, Time and Host and Time chosen, the position is 2, and Line, Tag
            // and Time are pinned.
            cbColumnList.SelectedIndexChanged += (ss, ee) =>
            {
                if (cbColumnList.SelectedIndex == -1)
                {
                    return;
                }


                var current = (CheckedListBoxItem) cbColumnList.EditValue;

                if (current == null)
                {
                    return;
                }

                gridView2.BeginUpdate();

                var colNames = gridView2.VisibleColumns.Select(t => t.FieldName).ToList();

                var colNames2 = new List<string>();

                colNames2.AddRange(colNames);

                var colName = (string) current.Value;

                var colPos = colNames2.IndexOf(colName);

                colNames.Reverse();

                UnpinAll();


                PinCols(colPos, colNames2);

                gridView2.EndUpdate();

                UpdateColPinMenu();

                cbColumnList.EditValue = current;
            };

            btnUnpinAll.Click += (ss, ee) => { UnpinAll(); };

            gridView2.EndUpdate();
            gridControl2.EndUpdate();


            //if this plugin has a pinned column saved, pin it and set the combo to it
            if (Plugin != null && Forms.Main.Settings.FirstPinnedColumns.ContainsKey(Plugin.GetType().FullName))
            {
                // Restores the pin saved by SaveLayout once updates have ended. The stored text is
                // matched against each combo item's Description and, on a match, looked up among
                // the visible field names. When it is not found there, the position is -1 and
                // PinCols pins nothing. Only the first matching item is used.
                var pinCol = Forms.Main.Settings.FirstPinnedColumns[Plugin.GetType().FullName];

                foreach (CheckedListBoxItem checkedListBoxItem in cbColumnList.Properties.Items)
                {
                    if (checkedListBoxItem.Description == pinCol)
                    {
                        cbColumnList.EditValue = checkedListBoxItem;

                        var colNames = gridView2.VisibleColumns.Select(t => t.FieldName).ToList();

                        var colNames2 = new List<string>();

                        colNames2.AddRange(colNames);

                        var colName = pinCol;

                        var colPos = colNames2.IndexOf(colName);


                        PinCols(colPos, colNames2);

                        return;
                    }
                }
            }
        }
        
      
        /// <summary>
        /// Pins list entries 0 through colPos to the left edge; colNames must hold field names in
        /// visible order. A colPos of -1 pins nothing.
        /// </summary>
        private void PinCols(int colPos, List<string> colNames)
        {
            for (var i = 0; i <= colPos; i++)
            {
                var pinCol = colNames[i];

                gridView2.Columns[pinCol].Fixed = FixedStyle.Left;
            }
        }

        /// <summary>
        /// Clears the combo choice first, then removes the fixed style from every visible column.
        /// </summary>
        private void UnpinAll()
        {
            cbColumnList.SelectedIndex = -1;

            var colNames = gridView2.VisibleColumns.Select(t => t.FieldName).ToList();

            colNames.Reverse();

            foreach (var colName in colNames)
            {
                gridView2.Columns[colName].Fixed = FixedStyle.None;
            }
        }

        /// <summary>
        /// Rebuilds the pin combo with one item per visible column, in display order. Each item's
        /// value is the field name and its description is the column's search caption. Clearing the
        /// items drops any current selection, and the update bracket repaints once after the
        /// refill.
        /// </summary>
        private void UpdateColPinMenu()
        {
            cbColumnList.Properties.BeginUpdate();
            cbColumnList.Properties.Items.Clear();

            foreach (GridColumn gridColumn in gridView2.VisibleColumns)
            {
                var cbItem = new CheckedListBoxItem(gridColumn.FieldName, gridColumn.CustomizationSearchCaption);

                cbColumnList.Properties.Items.Add(cbItem);
            }


            cbColumnList.Properties.EndUpdate();
        }

        /// <summary>
        /// Appends without checking for duplicates, so a line already present is listed twice.
        /// </summary>
        public void SetTaggedRows(List<int> taggedRows)
        {
            _taggedLines.AddRange(taggedRows);
        }

        /// <summary>
        /// Returns the live list rather than a copy, so later tagging changes show up in what the
        /// caller holds.
        /// </summary>
        internal List<int> GetTaggedRows()
        {
            return _taggedLines;
        }

        public void SetSearchTerm(string term)
        {
            // Column filters are cleared first so only the find text decides which rows are shown.
            gridView2.ClearColumnsFilter();
            gridView2.ApplyFindFilter(term);
        }

        public void ExportToExcel(string outName)
        {
            // DataAware export writes the view's cells as data to a sheet named "Timeline Explorer
            // export", with grid lines shown.
            var options = new XlsxExportOptionsEx
            {
                SheetName = "Timeline Explorer export",
                ExportType = ExportType.DataAware,
                ShowGridLines = true
            };

            gridView2.ExportToXlsx(outName, options);
        }

        public void ExportToCsv(string outName)
        {
            // Uses the same DataAware mode as the Excel export and writes the text as UTF-8.
            var options = new CsvExportOptionsEx
            {
                ExportType = ExportType.DataAware,
                Encoding = Encoding.UTF8
            };

            gridView2.ExportToCsv(outName, options);
        }

        /// <summary>
        /// Handler type for VisbleRowsChanged; OnChanged is called with EventArgs.Empty here, so
        /// the arguments carry no data.
        /// </summary>
        public delegate void VisibleRowsChangedEventHandler(object sender, EventArgs e);
    }
}
