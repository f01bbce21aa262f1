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
        internal DataGridView Table = new DataGridView();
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
            GridControl.PinnedScroll.ValueChanged += (s, e) => { if (!_syncing) LayoutChanged(); };
        }

        /// <summary>
        /// Puts a new DataGridView in the place of the old one, which is dropped without Dispose:
        /// Mono's DataGridView removes its rows one at a time, far slower than making them anew.
        /// </summary>
        private void NewTable()
        {
            var old = Table;
            GridControl.Table = new DataGridView { Dock = DockStyle.Fill };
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

                var visible = VisibleColumns;
                var pinned = visible.Count(c => c.Fixed == FixedStyle.Left);
                var scroll = GridControl.PinnedScroll;
                scroll.Visible = pinned > 0 && pinned < visible.Count;
                t.ScrollBars = scroll.Visible ? ScrollBars.Vertical : ScrollBars.Both;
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

                if (Appearance.Row.Font != null) t.DefaultCellStyle.Font = Appearance.Row.Font;
                if (Appearance.HeaderPanel.Font != null) t.ColumnHeadersDefaultCellStyle.Font = Appearance.HeaderPanel.Font;
                t.AutoSizeRowsMode = OptionsView.RowAutoHeight && Columns.Any(c => c.ColumnEdit is RepositoryItemMemoEdit)
                    ? DataGridViewAutoSizeRowsMode.DisplayedCells : DataGridViewAutoSizeRowsMode.None;

                // Mono draws no cell text taller than its row, so rows follow the font.
                var rowHeight = (Appearance.Row.Font ?? t.Font).Height + 9;
                t.ColumnHeadersHeight = (Appearance.HeaderPanel.Font ?? t.Font).Height + 9;
                if (_shownTop != Top || t.Columns.Count == 0 || t.RowTemplate.Height != rowHeight)
                {
                    t.RowCount = 0;
                    t.RowTemplate.Height = rowHeight;
                    _shownTop = Top;
                }
                if (t.Columns.Count > 0) t.RowCount = _visible.Count + Top;
                ShowFocus();
                t.Invalidate();
            }
            finally
            {
                _syncing = false;
            }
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

        /// <summary>The handles of the data rows that hold selected cells, in shown order.</summary>
        public int[] GetSelectedRows() =>
            SelectedDataCells().Select(c => c.RowIndex).Distinct().OrderBy(r => r).Select(r => HandleAt(r - Top)).ToArray();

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
