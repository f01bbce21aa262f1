// Stand-in for the outside grid library's view, written from the callers in
// 003_TimelineExplorer/src/Controls/TabContents(.Designer).cs. The view computes rows, filters,
// sorting, groups and focus from the bound list; GridControl shows them in a DataGridView.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.Data.Filtering;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid.Views.Base
{
    public class BaseView : Component, ISupportInitialize
    {
        private GridControl _grid;
        public string Name { get; set; }
        public GridControl GridControl { get => _grid; set { if (_grid == value) return; _grid = value; OnGridControlChanged(); } }
        protected virtual void OnGridControlChanged() { }
        internal virtual void SetDataSource(object dataSource) { }
        public virtual void PopulateColumns() { }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class CustomColumnSortEventArgs : EventArgs
    {
        public GridColumn Column { get; internal set; }
        public object Value1 { get; internal set; }
        public object Value2 { get; internal set; }
        public int Result { get; set; }
        public bool Handled { get; set; }
    }

    public class CellValueChangedEventArgs : EventArgs
    {
        public CellValueChangedEventArgs(GridColumn column) { Column = column; }
        public GridColumn Column { get; }
    }

    public class FocusedRowChangedEventArgs : EventArgs
    {
        public FocusedRowChangedEventArgs(int focusedRowHandle) { FocusedRowHandle = focusedRowHandle; }
        public int FocusedRowHandle { get; }
    }

    public delegate void CustomColumnSortEventHandler(object sender, CustomColumnSortEventArgs e);
    public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);
    public delegate void FocusedRowChangedEventHandler(object sender, FocusedRowChangedEventArgs e);
}

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    /// <summary>
    /// Only InColumnPanel is given in this stub; the library's hit info also reports the row
    /// handle, the column and the hit area.
    /// </summary>
    public class GridHitInfo
    {
        public bool InColumnPanel { get; internal set; }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public enum GridMultiSelectMode { RowSelect, CellSelect }
    public enum GridFindPanelLocation { Default, Panel }

    public class GridOptionsBehavior
    {
        internal Action Changed;
        private bool _editable = true, _readOnly;
        public bool Editable { get => _editable; set { _editable = value; Changed(); } }
        public bool ReadOnly { get => _readOnly; set { _readOnly = value; Changed(); } }
        public EditorShowMode EditorShowMode { get; set; }
        public DefaultBoolean AllowDeleteRows { get; set; }
        public bool AllowIncrementalSearch { get; set; }
    }

    public class GridOptionsFilter
    {
        public ColumnFilterPopupMode ColumnFilterPopupMode { get; set; }
        public XtraEditors.FilterEditorViewMode DefaultFilterEditorView { get; set; }
        public bool UseNewCustomFilterDialog { get; set; }
        public bool AllowMRUFilterList { get; set; }
        public bool AllowColumnMRUFilterList { get; set; }
        public int MRUFilterListCount { get; set; }
        public int MRUFilterListPopupCount { get; set; }
    }

    /// <summary>Changing Behavior, Condition or ParserKind applies the find text again.</summary>
    public class GridOptionsFind
    {
        internal Action Changed;
        private FindPanelBehavior _behavior;
        private FilterCondition _condition;
        private FindPanelParserKind _parserKind;
        public FindPanelBehavior Behavior { get => _behavior; set { _behavior = value; Changed(); } }
        public FilterCondition Condition { get => _condition; set { _condition = value; Changed(); } }
        public FindPanelParserKind ParserKind { get => _parserKind; set { _parserKind = value; Changed(); } }
        public bool AlwaysVisible { get; set; }
        public bool AllowFindPanel { get; set; } = true;
        public bool ShowClearButton { get; set; }
        public bool ShowCloseButton { get; set; }
        public bool ShowSearchNavButtons { get; set; }
        public GridFindPanelLocation FindPanelLocation { get; set; }
        public int FindDelay { get; set; } = 1000;
    }

    public class GridOptionsSelection
    {
        public bool MultiSelect { get; set; }
        public GridMultiSelectMode MultiSelectMode { get; set; }
    }

    public class GridOptionsView
    {
        internal Action Changed;
        private bool _autoFilterRow, _rowAutoHeight;
        public bool ShowAutoFilterRow { get => _autoFilterRow; set { _autoFilterRow = value; Changed(); } }
        public bool RowAutoHeight { get => _rowAutoHeight; set { _rowAutoHeight = value; Changed(); } }
        public bool ColumnAutoWidth { get; set; }
        public XtraEditors.Controls.FilterButtonShowMode HeaderFilterButtonShowMode { get; set; }
        public bool EnableAppearanceEvenRow { get; set; }
        public bool EnableAppearanceOddRow { get; set; }
        public XtraEditors.FilterCriteriaDisplayStyle FilterCriteriaDisplayStyle { get; set; }
    }

    public class GridOptionsMenu { public bool ShowConditionalFormattingItem { get; set; } }
    public class GridOptionsClipboard { public DefaultBoolean CopyColumnHeaders { get; set; } }

    public class GridViewAppearances : IEnumerable
    {
        public AppearanceObject Row { get; } = new AppearanceObject();
        public AppearanceObject HeaderPanel { get; } = new AppearanceObject();
        public AppearanceObject GroupRow { get; } = new AppearanceObject();
        /// <summary>
        /// Enumerates only Row, HeaderPanel and GroupRow, the three appearances this stub has; the
        /// library's view has many more, such as the focused row and the even and odd rows.
        /// </summary>
        public IEnumerator GetEnumerator() => new[] { Row, HeaderPanel, GroupRow }.GetEnumerator();
    }

    public partial class GridView : BaseView
    {
        private class Group { public string Key; public string Text; public int Start, Count; }

        private IList _list = new object[0];
        private List<int> _rows = new List<int>();
        private List<Group> _groups = new List<Group>();
        private readonly HashSet<string> _expanded = new HashSet<string>();
        private List<int> _visible = new List<int>();
        private int[] _dataPos = new int[0];
        private int _focused = int.MinValue;
        private GridColumn _focusedColumn;
        private int _updates;
        private string _findText = "";

        internal readonly List<GridColumn> Order = new List<GridColumn>();

        public GridView()
        {
            OptionsBehavior.Changed = LayoutChanged;
            OptionsFind.Changed = () => { if (_findText.Length > 0) FilterChanged(); };
            OptionsView.Changed = LayoutChanged;
            foreach (AppearanceObject a in Appearance) a.Changed += (s, e) => LayoutChanged();
        }

        public GridOptionsBehavior OptionsBehavior { get; } = new GridOptionsBehavior();
        public GridOptionsFilter OptionsFilter { get; } = new GridOptionsFilter();
        public GridOptionsFind OptionsFind { get; } = new GridOptionsFind();
        public GridOptionsSelection OptionsSelection { get; } = new GridOptionsSelection();
        public GridOptionsView OptionsView { get; } = new GridOptionsView();
        public GridOptionsMenu OptionsMenu { get; } = new GridOptionsMenu();
        public GridOptionsClipboard OptionsClipboard { get; } = new GridOptionsClipboard();
        public GridViewAppearances Appearance { get; } = new GridViewAppearances();
        public List<GridGroupSummaryItem> GroupSummary { get; } = new List<GridGroupSummaryItem>();
        public GridColumnCollection Columns { get; } = new GridColumnCollection();

        /// <summary>The shown columns in display order, pinned (Fixed Left) ones first.</summary>
        public List<GridColumn> VisibleColumns =>
            Order.Where(c => c.Fixed == FixedStyle.Left).Concat(Order.Where(c => c.Fixed != FixedStyle.Left)).ToList();

        public event EventHandler ColumnFilterChanged;
        public event EventHandler ColumnPositionChanged;
        public event CustomColumnSortEventHandler CustomColumnSort;
        public event CellValueChangedEventHandler CellValueChanged;
        public event FocusedRowChangedEventHandler FocusedRowChanged;
        public event MouseEventHandler MouseDown;
        public event EventHandler DoubleClick;

        /// <summary>Rows shown: group rows plus the data rows of expanded groups.</summary>
        public int RowCount => _visible.Count;

        /// <summary>Data rows left after the filters.</summary>
        public int DataRowCount => _rows.Count;

        public void BeginUpdate() => _updates++;

        public void EndUpdate()
        {
            if (_updates > 0 && --_updates == 0) SyncGrid();
        }

        internal void LayoutChanged() { if (_updates == 0) SyncGrid(); }

        internal override void SetDataSource(object dataSource)
        {
            _list = dataSource == null ? new object[0] : ListBindingHelper.GetList(dataSource) as IList ?? new object[0];
            if (Columns.Count == 0) PopulateColumns();
            RefreshData();
        }

        /// <summary>
        /// Makes a column for each property of the item type, each key of an ExpandoObject row
        /// or each column of a DataView. Column names are "col" + field name.
        /// </summary>
        public override void PopulateColumns()
        {
            Columns.Clear();
            Order.Clear();
            if (_list.Count > 0 && _list[0] is IDictionary<string, object> first)
            {
                foreach (var key in first.Keys)
                {
                    var k = key;
                    AddColumn(k, first[k]?.GetType() ?? typeof(object), o => ((IDictionary<string, object>) o).TryGetValue(k, out var v) ? v : null,
                        (o, v) => ((IDictionary<string, object>) o)[k] = v);
                }
            }
            else
            {
                foreach (PropertyDescriptor p in ListBindingHelper.GetListItemProperties(_list))
                {
                    var prop = p;
                    AddColumn(p.Name, p.PropertyType, prop.GetValue, prop.IsReadOnly ? null : (Action<object, object>) prop.SetValue);
                }
            }
            LayoutChanged();
        }

        private void AddColumn(string field, Type type, Func<object, object> getter, Action<object, object> setter)
        {
            var c = new GridColumn { View = this, FieldName = field, Name = "col" + field, ColumnType = type, Getter = getter, Setter = setter };
            Columns.Add(c);
            Order.Add(c);
        }

        internal void MoveColumn(GridColumn column, int index)
        {
            var visible = VisibleColumns;
            visible.Remove(column);
            if (index >= 0) visible.Insert(Math.Min(index, visible.Count), column);
            Order.Clear();
            Order.AddRange(visible);
            LayoutChanged();
            ColumnPositionChanged?.Invoke(this, EventArgs.Empty);
        }

        internal object GetValue(int dataIndex, GridColumn column)
        {
            var v = column.Getter(_list[dataIndex]);
            return v == DBNull.Value ? null : v;
        }

        internal string GetText(int dataIndex, GridColumn column) => column.DisplayFormat.Format(GetValue(dataIndex, column));

        /// <summary>
        /// Filters (auto-filter row texts, then the find text when Behavior is Filter), sorts and
        /// groups the rows again, keeping the focus on the same item when it is still shown.
        /// </summary>
        public void RefreshData()
        {
            var focusedItem = IsDataRow(_focused) ? _rows[_focused] : -1;
            var filters = Columns.Where(c => c.FilterText.Length > 0).ToList();
            var find = OptionsFind.Behavior == FindPanelBehavior.Filter ? MakeFindMatcher() : null;
            _rows = Enumerable.Range(0, _list.Count)
                .Where(i => filters.All(c => MatchesAutoFilter(GetText(i, c), c)) && (find == null || find(i))).ToList();

            // Only the first grouped column and the first sorted column in Columns are used, so
            // there is one group level and at most one sort key after the group key; the library
            // nests groups by every column with a GroupIndex and sorts by all sorted columns in
            // turn.
            var group = Columns.FirstOrDefault(c => c.GroupIndex >= 0);
            var sort = Columns.FirstOrDefault(c => c.SortOrder != ColumnSortOrder.None);
            if (group != null || sort != null)
            {
                var keys = new List<KeyValuePair<GridColumn, int>>();
                if (group != null) keys.Add(new KeyValuePair<GridColumn, int>(group, group.SortOrder == ColumnSortOrder.Descending ? -1 : 1));
                if (sort != null && sort != group) keys.Add(new KeyValuePair<GridColumn, int>(sort, sort.SortOrder == ColumnSortOrder.Descending ? -1 : 1));
                _rows.Sort((a, b) =>
                {
                    foreach (var k in keys)
                    {
                        var r = Compare(k.Key, a, b) * k.Value;
                        if (r != 0) return r;
                    }
                    return a.CompareTo(b);
                });
            }

            _groups = new List<Group>();
            if (group != null)
            {
                for (var i = 0; i < _rows.Count; i++)
                {
                    if (i > 0 && Compare(group, _rows[i - 1], _rows[i]) == 0) { _groups[_groups.Count - 1].Count++; continue; }
                    var text = GetText(_rows[i], group);
                    _groups.Add(new Group { Key = text, Text = group.Caption + ": " + text, Start = i, Count = 1 });
                }
            }

            BuildVisible();
            var handle = focusedItem < 0 ? -1 : _rows.IndexOf(focusedItem);
            SetFocus(handle >= 0 && _dataPos[handle] < 0 ? GroupOf(handle) : handle >= 0 ? handle : (_visible.Count > 0 ? _visible[0] : int.MinValue));
            LayoutChanged();
        }

        private void BuildVisible()
        {
            _visible = new List<int>();
            _dataPos = Enumerable.Repeat(-1, _rows.Count).ToArray();
            if (_groups.Count == 0)
            {
                for (var i = 0; i < _rows.Count; i++) { _dataPos[i] = i; _visible.Add(i); }
                return;
            }
            for (var g = 0; g < _groups.Count; g++)
            {
                _visible.Add(-g - 1);
                if (!_expanded.Contains(_groups[g].Key)) continue;
                for (var i = _groups[g].Start; i < _groups[g].Start + _groups[g].Count; i++) { _dataPos[i] = _visible.Count; _visible.Add(i); }
            }
        }

        private int GroupOf(int handle) => -_groups.FindIndex(g => handle >= g.Start && handle < g.Start + g.Count) - 1;

        private int Compare(GridColumn column, int a, int b)
        {
            object v1 = GetValue(a, column), v2 = GetValue(b, column);
            if (column.SortMode == ColumnSortMode.Custom && CustomColumnSort != null)
            {
                var e = new CustomColumnSortEventArgs { Column = column, Value1 = v1, Value2 = v2 };
                CustomColumnSort(this, e);
                if (e.Handled) return e.Result;
            }
            if (v1 == null || v2 == null) return (v1 == null ? 0 : 1) - (v2 == null ? 0 : 1);
            if (v1.GetType() == v2.GetType() && v1 is IComparable c) return c.CompareTo(v2);
            return string.Compare(v1.ToString(), v2.ToString(), StringComparison.CurrentCultureIgnoreCase);
        }

        internal void SetSort(GridColumn column, ColumnSortOrder order)
        {
            foreach (var c in Columns) if (c.GroupIndex < 0 || c == column) c.SetSortOrder(ColumnSortOrder.None);
            column.SetSortOrder(order);
            RefreshData();
        }

        /// <summary>
        /// Every other column is ungrouped here, so only one group level can exist, unlike the
        /// library, where several columns can group at once.
        /// </summary>
        internal void SetGroup(GridColumn column)
        {
            foreach (var c in Columns) c.SetGroupIndex(c == column ? 0 : -1);
            RefreshData();
        }

        public void ExpandAllGroups()
        {
            foreach (var g in _groups) _expanded.Add(g.Key);
            RebuildVisible();
        }

        public void CollapseAllGroups()
        {
            _expanded.Clear();
            RebuildVisible();
        }

        private void ToggleGroup(int handle)
        {
            var key = _groups[-handle - 1].Key;
            if (!_expanded.Remove(key)) _expanded.Add(key);
            RebuildVisible();
        }

        private void RebuildVisible()
        {
            BuildVisible();
            if (IsDataRow(_focused) && _dataPos[_focused] < 0) _focused = GroupOf(_focused);
            LayoutChanged();
        }

        /// <summary>
        /// Only Count summaries add to the group text in this stub; the library also computes Sum,
        /// Min, Max and Average group summaries.
        /// </summary>
        internal string GroupText(int handle)
        {
            var g = _groups[-handle - 1];
            return g.Text + string.Concat(GroupSummary.Where(s => s.SummaryType == Data.SummaryItemType.Count)
                       .Select(s => string.Format(s.DisplayFormat, g.Count)));
        }

        // Find panel and auto-filter row

        public string FindFilterText { get => _findText; set => ApplyFindFilter(value); }

        /// <summary>
        /// With Behavior Filter the find text hides the rows that don't match; with Search all
        /// rows stay and the focus moves to the first row that matches.
        /// </summary>
        public void ApplyFindFilter(string text)
        {
            text = text ?? "";
            if (text == _findText) return;
            _findText = text;
            if (Grid != null && Grid.FindBox.Text != text) Grid.FindBox.Text = text;
            FilterChanged();
        }

        public void ClearFindFilter() => ApplyFindFilter("");

        public void ClearColumnsFilter()
        {
            if (Columns.All(c => c.FilterText.Length == 0)) return;
            foreach (var c in Columns) c.FilterText = "";
            FilterChanged();
        }

        internal void SetAutoFilter(GridColumn column, string text)
        {
            column.FilterText = text ?? "";
            FilterChanged();
        }

        private void FilterChanged()
        {
            RefreshData();
            if (OptionsFind.Behavior == FindPanelBehavior.Search) FindNext(-1);
            ColumnFilterChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>Moves the focus to the next row after the given handle that matches the find text, wrapping to the top.</summary>
        internal void FindNext(int after)
        {
            var find = MakeFindMatcher();
            if (find == null || _rows.Count == 0) return;
            var start = IsDataRow(after) ? after + 1 : 0;
            for (var n = 0; n < _rows.Count; n++)
            {
                var h = (start + n) % _rows.Count;
                if (find(_rows[h])) { ExpandTo(h); FocusedRowHandle = h; return; }
            }
        }

        private void ExpandTo(int handle)
        {
            if (_dataPos[handle] >= 0) return;
            _expanded.Add(_groups[-GroupOf(handle) - 1].Key);
            RebuildVisible();
        }

        private static bool MatchesAutoFilter(string text, GridColumn column) =>
            column.OptionsFilter.AutoFilterCondition == AutoFilterCondition.Contains
                ? text.IndexOf(column.FilterText, StringComparison.OrdinalIgnoreCase) >= 0
                : text.StartsWith(column.FilterText, StringComparison.OrdinalIgnoreCase);

        /// <summary>
        /// The find text as a row test. Exact: the whole text is one term. Or: any word matches.
        /// And: every word matches. Mixed: words marked + must match, words marked - must not,
        /// and of the other words at least one must. A word in quotes may hold spaces. A word
        /// matches a row when it matches the shown text of one of its shown cells by Condition
        /// (Mixed always uses Contains).
        /// </summary>
        private Func<int, bool> MakeFindMatcher()
        {
            var text = _findText.Trim();
            if (text.Length == 0) return null;
            var kind = OptionsFind.ParserKind;
            var words = kind == FindPanelParserKind.Exact
                ? new List<string> { text }
                : Regex.Matches(text, "([+-]?)\"([^\"]*)\"|(\\S+)").Cast<Match>()
                    .Select(m => m.Groups[3].Success ? m.Groups[3].Value : m.Groups[1].Value + m.Groups[2].Value).Where(w => w.Length > 0).ToList();
            var condition = kind == FindPanelParserKind.Mixed ? FilterCondition.Contains : OptionsFind.Condition;
            var columns = VisibleColumns;

            Func<string, Func<string, bool>> cell = w =>
            {
                switch (condition)
                {
                    case FilterCondition.StartsWith: return t => t.StartsWith(w, StringComparison.OrdinalIgnoreCase);
                    case FilterCondition.Equals: return t => string.Equals(t, w, StringComparison.OrdinalIgnoreCase);
                    case FilterCondition.Like:
                        var re = new Regex("^" + Regex.Escape(w).Replace("%", ".*").Replace("_", ".") + "$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
                        return re.IsMatch;
                    default: return t => t.IndexOf(w, StringComparison.OrdinalIgnoreCase) >= 0;
                }
            };
            Func<string, Func<int, bool>> row = w => { var m = cell(w); return i => columns.Any(c => m(GetText(i, c))); };

            switch (kind)
            {
                case FindPanelParserKind.Or:
                    var any = words.Select(row).ToList();
                    return i => any.Any(m => m(i));
                case FindPanelParserKind.Mixed:
                    var must = words.Where(w => w.Length > 1 && w[0] == '+').Select(w => row(w.Substring(1))).ToList();
                    var not = words.Where(w => w.Length > 1 && w[0] == '-').Select(w => row(w.Substring(1))).ToList();
                    var some = words.Where(w => w.Length == 1 || (w[0] != '+' && w[0] != '-')).Select(row).ToList();
                    return i => must.All(m => m(i)) && !not.Any(m => m(i)) && (some.Count == 0 || some.Any(m => m(i)));
                default:
                    var all = words.Select(row).ToList();
                    return i => all.All(m => m(i));
            }
        }

        // Rows and focus

        private bool IsDataRow(int handle) => handle >= 0 && handle < _rows.Count;
        private bool IsGroupRow(int handle) => handle < 0 && handle != int.MinValue && -handle - 1 < _groups.Count;

        /// <summary>The position of a row handle among the shown rows, -1 when it is not shown.</summary>
        internal int PositionOf(int handle) =>
            IsDataRow(handle) ? _dataPos[handle] : IsGroupRow(handle) ? _visible.IndexOf(handle) : -1;

        internal int HandleAt(int position) => position >= 0 && position < _visible.Count ? _visible[position] : int.MinValue;

        /// <summary>Setting a handle that is not shown leaves the focus where it is.</summary>
        public int FocusedRowHandle
        {
            get => _focused;
            set { if (PositionOf(value) >= 0) SetFocus(value); }
        }

        public GridColumn FocusedColumn
        {
            get => _focusedColumn;
            set { _focusedColumn = value; ShowFocus(); }
        }

        internal void SetFocus(int handle)
        {
            var old = _focused;
            _focused = handle;
            ShowFocus();
            if (old != handle) FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs(handle));
        }

        public int GetNextVisibleRow(int rowHandle) => HandleAt(PositionOf(rowHandle) + 1);
        public int GetPrevVisibleRow(int rowHandle) => PositionOf(rowHandle) <= 0 ? int.MinValue : HandleAt(PositionOf(rowHandle) - 1);
        public void MoveFirst() => FocusedRowHandle = HandleAt(0);
        public void MoveLast() => FocusedRowHandle = HandleAt(_visible.Count - 1);

        public int GetDataSourceRowIndex(int rowHandle) => IsDataRow(rowHandle) ? _rows[rowHandle] : -1;
        public int GetFocusedDataSourceRowIndex() => GetDataSourceRowIndex(_focused);

        public object GetRowCellValue(int rowHandle, string fieldName)
        {
            var column = Columns[fieldName];
            return IsDataRow(rowHandle) && column != null ? GetValue(_rows[rowHandle], column) : null;
        }

        public object GetFocusedRowCellValue(string fieldName) => GetRowCellValue(_focused, fieldName);

        public string GetFocusedDisplayText() =>
            IsDataRow(_focused) && _focusedColumn != null ? GetText(_rows[_focused], _focusedColumn) : "";

        /// <summary>The first data row whose value in the field equals the value; int.MinValue if none.</summary>
        public int LocateByValue(string fieldName, object value) => LocateByValue(0, Columns[fieldName], value);

        /// <summary>The first data row from startRowHandle on whose value equals the value; int.MinValue if none.</summary>
        public int LocateByValue(int startRowHandle, GridColumn column, object value)
        {
            if (column == null) return int.MinValue;
            for (var h = Math.Max(0, startRowHandle); h < _rows.Count; h++)
            {
                var v = GetValue(_rows[h], column);
                if (Equals(v, value) || (v != null && value != null && v.ToString() == value.ToString())) return h;
            }
            return int.MinValue;
        }

        internal void OnCellValueChanged(GridColumn column) => CellValueChanged?.Invoke(this, new CellValueChangedEventArgs(column));

        internal void OnMouseDown(MouseEventArgs e) => MouseDown?.Invoke(this, e);
        internal void OnDoubleClick(MouseEventArgs e) => DoubleClick?.Invoke(this, new DXMouseEventArgs(e.Button, e.Clicks, e.X, e.Y, e.Delta));
        internal void OnColumnPositionChanged() => ColumnPositionChanged?.Invoke(this, EventArgs.Empty);
    }
}
