// Stand-in for the outside grid library's column types, written from the callers in
// 003_TimelineExplorer/src/Controls/TabContents(.Designer).cs.
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid
{
    public enum ColumnSortMode { Default, Custom }
    public enum ColumnSortOrder { None, Ascending, Descending }

    public class GridGroupSummaryItem
    {
        public Data.SummaryItemType SummaryType { get; set; }
        public string DisplayFormat { get; set; } = "";
    }

    public class OptionsLayoutGrid
    {
        public bool StoreAllOptions { get; set; }
        public bool StoreFormatRules { get; set; }
    }
}

namespace DevExpress.XtraGrid.Columns
{
    public enum FixedStyle { None, Left }
    public enum ColumnFilterPopupMode { Default, Excel }
    /// <summary>Default matches cells starting with the auto-filter text, Contains anywhere in them.</summary>
    public enum AutoFilterCondition { Default, Contains }

    public class OptionsColumnFilter { public AutoFilterCondition AutoFilterCondition { get; set; } }

    public class OptionsColumn
    {
        public bool AllowEdit { get; set; } = true;
        public bool ReadOnly { get; set; }
    }

    public class GridColumn
    {
        internal GridView View;
        internal Func<object, object> Getter;
        internal Action<object, object> Setter;
        internal DataGridViewColumn GridColumnControl;
        internal string FilterText = "";
        private string _caption;
        private int _width = 75;
        private FixedStyle _fixed;
        private RepositoryItem _edit;
        private ColumnSortOrder _sortOrder;
        private int _groupIndex = -1;

        public string FieldName { get; internal set; }
        public string Name { get; set; }
        public Type ColumnType { get; internal set; }
        public ColumnSortMode SortMode { get; set; }
        public OptionsColumnFilter OptionsFilter { get; } = new OptionsColumnFilter();
        public OptionsColumn OptionsColumn { get; } = new OptionsColumn();
        public FormatInfo DisplayFormat { get; } = new FormatInfo();

        public string Caption { get => _caption ?? FieldName; set { _caption = value; View?.LayoutChanged(); } }
        public string CustomizationSearchCaption => Caption;
        public RepositoryItem ColumnEdit { get => _edit; set { _edit = value; View?.LayoutChanged(); } }
        public int Width { get => _width; set { _width = value; View?.LayoutChanged(); } }
        public FixedStyle Fixed { get => _fixed; set { _fixed = value; View?.LayoutChanged(); } }

        /// <summary>Sorting one column clears the sort of the others.</summary>
        public ColumnSortOrder SortOrder { get => _sortOrder; set { View?.SetSort(this, value); } }
        internal void SetSortOrder(ColumnSortOrder order) => _sortOrder = order;

        /// <summary>0 groups the rows by this column (one level), -1 ungroups.</summary>
        public int GroupIndex { get => _groupIndex; set => View?.SetGroup(value < 0 ? null : this); }
        /// <summary>
        /// GroupIndex above treats any value of 0 or more alike and groups by this column alone,
        /// whereas DevExpress nests groups under several columns in GroupIndex order.
        /// </summary>
        internal void SetGroupIndex(int index) => _groupIndex = index;

        public bool Visible { get => View.Order.Contains(this); set { if (value != Visible) VisibleIndex = value ? View.Order.Count : -1; } }

        /// <summary>The position among the shown columns; setting it moves the column, -1 hides it.</summary>
        public int VisibleIndex
        {
            get => View.VisibleColumns.IndexOf(this);
            set => View.MoveColumn(this, value);
        }

        public int AbsoluteIndex
        {
            get => View.Columns.IndexOf(this);
            set
            {
                View.Columns.Remove(this);
                View.Columns.Insert(Math.Max(0, Math.Min(value, View.Columns.Count)), this);
            }
        }

        internal bool Editable => View.OptionsBehavior.Editable && !View.OptionsBehavior.ReadOnly && OptionsColumn.AllowEdit && !OptionsColumn.ReadOnly;
    }

    public class GridColumnCollection : List<GridColumn>
    {
        public GridColumn this[string fieldName] => ColumnByFieldName(fieldName);
        public GridColumn ColumnByFieldName(string fieldName) => Find(c => c.FieldName == fieldName);
    }
}
