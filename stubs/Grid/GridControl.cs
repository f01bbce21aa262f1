// Stand-in for the outside grid control, written from the callers in
// 003_TimelineExplorer/src/Controls/TabContents(.Designer).cs: a find box over a DataGridView in
// virtual mode whose first row is the auto-filter row, showing what the GridView computes.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraGrid
{
    public class GridControl : UserControl, ISupportInitialize
    {
        internal DataGridView Table = new GridTable();
        internal readonly TextBox FindBox = new TextBox { Dock = DockStyle.Fill };
        internal readonly Panel FindPanel = new Panel { Dock = DockStyle.Top, Height = 24, Padding = new Padding(2) };
        /// <summary>Scrolls the columns right of the pinned ones, column by column, while some are pinned.</summary>
        internal readonly HScrollBar PinnedScroll = new HScrollBar { Dock = DockStyle.Bottom, Visible = false, LargeChange = 1 };
        private BaseView _mainView;
        private object _dataSource;

        public GridControl()
        {
            Table.Dock = DockStyle.Fill;
            FindPanel.Controls.Add(FindBox);
            FindPanel.Controls.Add(new Label { Text = "Find", Dock = DockStyle.Left, Width = 36, TextAlign = ContentAlignment.MiddleLeft });
            Controls.Add(Table);
            Controls.Add(PinnedScroll);
            Controls.Add(FindPanel);
        }

        public BaseView MainView
        {
            get => _mainView;
            set { _mainView = value; if (value != null) value.GridControl = this; }
        }

        public List<BaseView> ViewCollection { get; } = new List<BaseView>();

        /// <summary>A list, an IBindingList or an IListSource (such as a DataTable or ExcelDataSource).</summary>
        public object DataSource
        {
            get => _dataSource;
            set { _dataSource = value; _mainView?.SetDataSource(value); }
        }

        public void BeginUpdate() => (_mainView as GridView)?.BeginUpdate();
        public void EndUpdate() => (_mainView as GridView)?.EndUpdate();
        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>
    /// A DataGridView that scrolls back to the start where Mono keeps an offset it scrolled to
    /// while smaller, or on an axis whose scroll bar it hides, so the first rows or columns stay out of view.
    /// </summary>
    internal class GridTable : DataGridView
    {
        /// <summary>Rows down to the current one that fit once the table has grown show from the top.</summary>
        protected override void OnResize(EventArgs e)
        {
            var height = ColumnHeadersHeight + (HorizontalScrollBar.Visible ? HorizontalScrollBar.Height : 0);
            for (var r = 0; r <= CurrentCellAddress.Y && height <= ClientSize.Height; r++) height += Rows.SharedRow(r).Height;
            if (CurrentCellAddress.Y >= 0 && height <= ClientSize.Height) VerticalScrollBar.Value = 0;
            base.OnResize(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var stale = false;
            foreach (var bar in new[] { VerticalScrollBar, HorizontalScrollBar })
            {
                if (bar.Visible || bar.Value == 0) continue;
                bar.Value = 0;
                stale = true;
            }
            // Mono takes the offsets from its scroll bars again on a resize.
            if (stale) OnResize(EventArgs.Empty);
        }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public partial class GridView
    {
        private readonly Timer _findTimer = new Timer();
        private bool _syncing;
        private int _shownTop;

        internal GridControl Grid => GridControl;
        private DataGridView Table => GridControl.Table;
        private int Top => OptionsView.ShowAutoFilterRow ? 1 : 0;

        protected override void OnGridControlChanged()
        {
            SetUpTable(Table);
            _findTimer.Tick += (s, e) => { _findTimer.Stop(); ApplyFindFilter(GridControl.FindBox.Text); };
            GridControl.FindBox.TextChanged += (s, e) =>
            {
                if (GridControl.FindBox.Text == _findText) return;
                _findTimer.Stop();
                _findTimer.Interval = Math.Max(1, OptionsFind.FindDelay);
                _findTimer.Start();
            };
            GridControl.FindBox.KeyDown += (s, e) =>
            {
                if (e.KeyCode != Keys.Enter) return;
                _findTimer.Stop();
                ApplyFindFilter(GridControl.FindBox.Text);
                if (OptionsFind.Behavior == Data.Filtering.FindPanelBehavior.Search) FindNext(_focused);
            };
            GridControl.PinnedScroll.ValueChanged += (s, e) =>
            {
                if (_syncing) return;
                _syncing = true;
                ShowColumns();
                _syncing = false;
            };
        }

        /// <summary>
        /// Puts a new DataGridView in the place of the old one, which is dropped without Dispose:
        /// Mono's DataGridView removes its rows one at a time, far slower than making them anew.
        /// </summary>
        private void NewTable()
        {
            var old = Table;
            GridControl.Table = new GridTable { Dock = DockStyle.Fill };
            GridControl.Controls.Add(Table);
            Table.BringToFront();
            GridControl.Controls.Remove(old);
            SetUpTable(Table);
        }

        private void SetUpTable(DataGridView t)
        {
            t.VirtualMode = true;
            t.AllowUserToAddRows = t.AllowUserToDeleteRows = t.AllowUserToResizeRows = false;
            t.AllowUserToOrderColumns = true;
            t.RowHeadersVisible = false;
            t.BackgroundColor = SystemColors.Window;
            t.SelectionMode = DataGridViewSelectionMode.CellSelect;
            t.MultiSelect = true;
            t.CellValueNeeded += (s, e) => e.Value = CellValue(e.RowIndex, Col(e.ColumnIndex));
            t.CellValuePushed += (s, e) => PushValue(e.RowIndex, Col(e.ColumnIndex), e.Value);
            t.CellBeginEdit += (s, e) => e.Cancel = !(e.RowIndex < Top || (IsDataRow(HandleAt(e.RowIndex - Top)) && Col(e.ColumnIndex).Editable));
            t.CurrentCellDirtyStateChanged += (s, e) => { if (t.CurrentCell is DataGridViewCheckBoxCell) t.CommitEdit(DataGridViewDataErrorContexts.Commit); };
            t.CellFormatting += (s, e) => { if (e.RowIndex < Top) e.CellStyle.BackColor = Color.LightYellow; };
            t.RowPostPaint += PaintGroupRow;
            t.CellClick += (s, e) => { if (e.RowIndex >= Top && IsGroupRow(HandleAt(e.RowIndex - Top))) ToggleGroup(HandleAt(e.RowIndex - Top)); };
            t.CurrentCellChanged += (s, e) =>
            {
                if (_syncing || t.CurrentCell == null || t.CurrentCell.RowIndex < Top) return;
                _focusedColumn = Col(t.CurrentCell.ColumnIndex);
                SetFocus(HandleAt(t.CurrentCell.RowIndex - Top));
            };
            t.ColumnHeaderMouseClick += (s, e) => HeaderClick(Col(e.ColumnIndex), e);
            t.ColumnDisplayIndexChanged += (s, e) =>
            {
                if (_syncing) return;
                var shown = t.Columns.Cast<DataGridViewColumn>().OrderBy(c => c.DisplayIndex).Select(c => (GridColumn) c.Tag).Where(Order.Contains).ToList();
                Order.Clear();
                Order.AddRange(shown);
                OnColumnPositionChanged();
            };
            t.ColumnWidthChanged += (s, e) => { if (!_syncing) Col(e.Column.Index).Width = e.Column.Width; };
            t.MouseDown += (s, e) => OnMouseDown(e);
            t.MouseDoubleClick += (s, e) => { if (t.HitTest(e.X, e.Y).RowIndex >= Top || t.HitTest(e.X, e.Y).RowIndex < 0) OnDoubleClick(e); };
            t.DataError += (s, e) => e.ThrowException = false;
            t.RowHeightInfoNeeded += (s, e) => e.Height = RowHeight(e.RowIndex);
        }

        private GridColumn Col(int index) => index < 0 ? null : (GridColumn) Table.Columns[index].Tag;

        private object CellValue(int row, GridColumn column)
        {
            // A check box in the auto-filter row keeps only the checked rows.
            if (row < Top) return column.GridColumnControl is DataGridViewCheckBoxColumn ? (object) (column.FilterText == "True") : column.FilterText;
            var h = HandleAt(row - Top);
            if (!IsDataRow(h)) return null;
            return column.GridColumnControl is DataGridViewCheckBoxColumn ? GetValue(_rows[h], column) : GetText(_rows[h], column);
        }

        private void PushValue(int row, GridColumn column, object value)
        {
            if (row < Top)
            {
                // An edit that ends in the grid applies its filter after the grid is done with the cell.
                Action apply = () => SetAutoFilter(column, Equals(value, false) ? "" : value?.ToString());
                // Unchecking a check box in the auto-filter row clears that column's filter here,
                // whereas the DevExpress filter check box keeps only unchecked rows then and
                // clears the filter in its grayed state.
                if (Table.IsCurrentCellInEditMode) Table.BeginInvoke(apply); else apply();
                return;
            }
            var h = HandleAt(row - Top);
            if (!IsDataRow(h) || column.Setter == null || !column.Editable) return;
            var type = Nullable.GetUnderlyingType(column.ColumnType) ?? column.ColumnType;
            var v = value == null || type == typeof(object) || type.IsInstanceOfType(value) ? value : Convert.ChangeType(value, type);
            column.Setter(_list[_rows[h]], v);
            OnCellValueChanged(column);
        }

        private void PaintGroupRow(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            var h = e.RowIndex < Top ? int.MinValue : HandleAt(e.RowIndex - Top);
            if (!IsGroupRow(h)) return;
            var r = e.RowBounds;
            e.Graphics.FillRectangle(SystemBrushes.Control, r);
            var text = (_expanded.Contains(_groups[-h - 1].Key) ? "[-] " : "[+] ") + GroupText(h);
            TextRenderer.DrawText(e.Graphics, text, Appearance.GroupRow.Font ?? Table.Font, r, SystemColors.ControlText,
                TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.NoPrefix);
        }

        /// <summary>A left click on a header sorts by that column; a right click offers grouping.</summary>
        private void HeaderClick(GridColumn column, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                column.SortOrder = column.SortOrder == ColumnSortOrder.Ascending ? ColumnSortOrder.Descending : ColumnSortOrder.Ascending;
            }
            else if (e.Button == MouseButtons.Right)
            {
                // A menu of grouping commands only, in place of the DevExpress column header menu
                // with its sorting, column chooser and best-fit commands.
                var menu = new ContextMenuStrip();
                menu.Items.Add("Group by " + column.Caption, null, (s, a) => column.GroupIndex = 0);
                menu.Items.Add("Ungroup", null, (s, a) => column.GroupIndex = -1);
                menu.Show(Table, Table.PointToClient(Cursor.Position));
            }
        }

        /// <summary>Shows the columns, rows and focus of the view in the DataGridView.</summary>
        private void SyncGrid()
        {
            if (GridControl == null) return;
            _syncing = true;
            try
            {
                // Here the find panel is visible only while both AllowFindPanel and AlwaysVisible
                // are true; in DevExpress, AllowFindPanel alone lets the user open it with Ctrl+F.
                GridControl.FindPanel.Visible = OptionsFind.AllowFindPanel && OptionsFind.AlwaysVisible;
                var rebuild = Table.Columns.Count != Columns.Count || Columns.Any(c => c.GridColumnControl == null || c.GridColumnControl.DataGridView != Table);
                if (Table.RowCount > _visible.Count + Top + 100 || (rebuild && Table.RowCount > 100))
                {
                    NewTable();
                    rebuild = true;
                }
                var t = Table;
                if (rebuild)
                {
                    t.RowCount = 0;
                    t.Columns.Clear();
                    foreach (var c in Columns)
                    {
                        var bool_ = (Nullable.GetUnderlyingType(c.ColumnType) ?? c.ColumnType) == typeof(bool);
                        c.GridColumnControl = bool_ ? (DataGridViewColumn) new DataGridViewCheckBoxColumn() : new DataGridViewTextBoxColumn();
                        c.GridColumnControl.Tag = c;
                        c.GridColumnControl.SortMode = DataGridViewColumnSortMode.Programmatic;
                        t.Columns.Add(c.GridColumnControl);
                    }
                }

                ShowColumns();
                if (Appearance.Row.Font != null) t.DefaultCellStyle.Font = Appearance.Row.Font;
                if (Appearance.HeaderPanel.Font != null) t.ColumnHeadersDefaultCellStyle.Font = Appearance.HeaderPanel.Font;

                // Mono draws no cell text taller than its row, so rows follow the font.
                var rowHeight = (Appearance.Row.Font ?? t.Font).Height + 9;
                t.ColumnHeadersHeight = (Appearance.HeaderPanel.Font ?? t.Font).Height + 9;
                if (_shownTop != Top || t.Columns.Count == 0 || t.RowTemplate.Height != rowHeight)
                {
                    t.RowCount = 0;
                    t.RowTemplate.Height = rowHeight;
                    _shownTop = Top;
                }
                var kept = t.RowCount;
                if (t.Columns.Count > 0) t.RowCount = _visible.Count + Top;
                // Rows made anew ask their heights; rows kept may now show other data rows.
                for (var r = Top; r < Math.Min(kept, t.RowCount); r++) t.UpdateRowHeightInfo(r, false);
                ShowFocus();
                t.Invalidate();
            }
            finally
            {
                _syncing = false;
            }
        }

        /// <summary>
        /// Shows the visible columns in order, the pinned ones first; while some are pinned the
        /// others show from the view's own scroll position on.
        /// </summary>
        private void ShowColumns()
        {
            var visible = VisibleColumns;
            var pinned = visible.Count(c => c.Fixed == FixedStyle.Left);
            var scroll = GridControl.PinnedScroll;
            scroll.Visible = pinned > 0 && pinned < visible.Count;
            Table.ScrollBars = scroll.Visible ? ScrollBars.Vertical : ScrollBars.Both;
            scroll.Maximum = Math.Max(0, visible.Count - pinned - 1);
            var skip = scroll.Visible ? scroll.Value : 0;
            var index = 0;
            foreach (var c in visible.Concat(Columns.Except(visible)))
            {
                var dc = c.GridColumnControl;
                dc.Visible = visible.IndexOf(c) >= 0 && (c.Fixed == FixedStyle.Left || visible.IndexOf(c) - pinned >= skip);
                dc.DisplayIndex = index++;
                dc.HeaderText = c.Caption;
                dc.Width = Math.Max(c.Width, 5);
                dc.DefaultCellStyle.WrapMode = c.ColumnEdit is RepositoryItemMemoEdit ? DataGridViewTriState.True : DataGridViewTriState.False;
                dc.HeaderCell.SortGlyphDirection = c.SortOrder == ColumnSortOrder.Ascending ? SortOrder.Ascending
                    : c.SortOrder == ColumnSortOrder.Descending ? SortOrder.Descending : SortOrder.None;
            }
        }

        /// <summary>The scroll position nearest the current one at which the focused column shows whole beside the pinned ones.</summary>
        private int ScrollToFocus()
        {
            var visible = VisibleColumns;
            var pinned = visible.Count(c => c.Fixed == FixedStyle.Left);
            var skip = GridControl.PinnedScroll.Value;
            var i = visible.IndexOf(_focusedColumn) - pinned;
            if (i < 0) return skip;
            var room = Table.ClientSize.Width - SystemInformation.VerticalScrollBarWidth - visible.Take(pinned).Sum(c => c.Width);
            for (skip = Math.Min(skip, i); skip < i && visible.Skip(pinned + skip).Take(i - skip + 1).Sum(c => c.Width) > room; skip++) { }
            return skip;
        }

        /// <summary>A data row is as tall as the most lines in its memo cells while RowAutoHeight is on; other rows hold one line.</summary>
        private int RowHeight(int row)
        {
            var h = HandleAt(row - Top);
            // Lines are counted by line breaks alone, so text that wraps at the column width gets
            // no extra height, whereas DevExpress sizes auto-height rows by the wrapped text.
            var lines = row < Top || !IsDataRow(h) || !OptionsView.RowAutoHeight ? 1
                : Columns.Where(c => c.ColumnEdit is RepositoryItemMemoEdit).Select(c => GetText(_rows[h], c).Split('\n').Length).DefaultIfEmpty(1).Max();
            return lines * (Appearance.Row.Font ?? Table.Font).Height + 9;
        }

        internal void ShowFocus()
        {
            var pos = PositionOf(_focused);
            if (_focusedColumn == null || !_focusedColumn.Visible) _focusedColumn = VisibleColumns.FirstOrDefault();
            if (GridControl == null || _updates > 0 || pos < 0 || _focusedColumn == null || pos + Top >= Table.RowCount) return;
            var was = _syncing;
            _syncing = true;
            try
            {
                var skip = GridControl.PinnedScroll.Visible ? ScrollToFocus() : GridControl.PinnedScroll.Value;
                if (skip != GridControl.PinnedScroll.Value)
                {
                    GridControl.PinnedScroll.Value = skip;
                    ShowColumns();
                }
                var cell = Table.Rows[pos + Top].Cells[_focusedColumn.GridColumnControl.Index];
                if (Table.CurrentCell != cell) Table.CurrentCell = cell;
            }
            catch (InvalidOperationException) { }
            finally { _syncing = was; }
        }

        /// <summary>Sets each column's width to its widest text (header and the first 2000 rows).</summary>
        public void BestFitColumns()
        {
            var font = Appearance.Row.Font ?? Table.Font;
            var headerFont = Appearance.HeaderPanel.Font ?? Table.ColumnHeadersDefaultCellStyle.Font ?? font;
            foreach (var c in Columns)
            {
                var width = TextRenderer.MeasureText(c.Caption, headerFont).Width + 20;
                foreach (var i in _rows.Take(2000)) width = Math.Max(width, TextRenderer.MeasureText(GetText(i, c), font).Width + 10);
                c.Width = width;
            }
        }

        /// <summary>
        /// Only InColumnPanel is set here; the row handle, column and hit location that DevExpress
        /// reports in the hit info are not filled in.
        /// </summary>
        public GridHitInfo CalcHitInfo(Point point) =>
            new GridHitInfo { InColumnPanel = GridControl != null && Table.HitTest(point.X, point.Y).Type == DataGridViewHitTestType.ColumnHeader };

        // Selection and clipboard

        /// <summary>Selects the cells between two rows and two columns (inclusive), as shown.</summary>
        public void SelectCells(int startRowHandle, GridColumn startColumn, int endRowHandle, GridColumn endColumn)
        {
            if (_visible.Count == 0 || startColumn == null || endColumn == null) return;
            int r1 = PositionOf(startRowHandle), r2 = PositionOf(endRowHandle);
            if (r1 < 0) r1 = 0;
            if (r2 < 0) r2 = _visible.Count - 1;
            var visible = VisibleColumns;
            int c1 = visible.IndexOf(startColumn), c2 = visible.IndexOf(endColumn);
            for (var r = Math.Min(r1, r2); r <= Math.Max(r1, r2); r++)
            for (var c = Math.Min(c1, c2); c <= Math.Max(c1, c2); c++)
                if (IsDataRow(_visible[r])) Table.Rows[r + Top].Cells[visible[c].GridColumnControl.Index].Selected = true;
        }

        private List<DataGridViewCell> SelectedDataCells() =>
            Table.SelectedCells.Cast<DataGridViewCell>().Where(c => c.RowIndex >= Top && IsDataRow(HandleAt(c.RowIndex - Top))).ToList();

        /// <summary>The handles of the rows (group rows too) that hold selected cells, in shown order.</summary>
        public int[] GetSelectedRows() =>
            Table.SelectedCells.Cast<DataGridViewCell>().Where(c => c.RowIndex >= Top).Select(c => c.RowIndex).Distinct().OrderBy(r => r).Select(r => HandleAt(r - Top)).ToArray();

        public void ClearSelection() => Table.ClearSelection();

        /// <summary>
        /// Puts the selected cells on the clipboard as tab-separated lines (unselected cells
        /// between them empty), after a line of captions unless CopyColumnHeaders is False.
        /// </summary>
        public void CopyToClipboard()
        {
            var cells = SelectedDataCells();
            if (cells.Count == 0) return;
            var selected = new HashSet<long>(cells.Select(c => (long) c.RowIndex << 32 | (uint) c.ColumnIndex));
            var columns = VisibleColumns.Where(c => cells.Any(x => x.ColumnIndex == c.GridColumnControl.Index)).ToList();
            var sb = new StringBuilder();
            if (OptionsClipboard.CopyColumnHeaders != DefaultBoolean.False) sb.Append(string.Join("\t", columns.Select(c => c.Caption))).Append("\r\n");
            foreach (var r in cells.Select(c => c.RowIndex).Distinct().OrderBy(r => r))
            {
                var i = _rows[HandleAt(r - Top)];
                sb.Append(string.Join("\t", columns.Select(c => selected.Contains((long) r << 32 | (uint) c.GridColumnControl.Index) ? GetText(i, c) : ""))).Append("\r\n");
            }
            Clipboard.SetText(sb.ToString());
        }
    }
}
