// Stand-in for the outside grid library's utility, data, filter, export and button types, written
// from the callers in 003_TimelineExplorer/src/Controls/TabContents(.Designer).cs.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public enum DefaultBoolean { Default, True, False }
    public enum EditorShowMode { Default, MouseDown }
    public enum FormatType { None, Numeric, DateTime, Custom }
    public enum GroupElementLocation { Default, BeforeText, AfterText }

    public class AppearanceObject
    {
        public event EventHandler Changed;
        private Font _font;
        public Font Font { get => _font; set { _font = value; Changed?.Invoke(this, EventArgs.Empty); } }
    }

    public class FormatInfo
    {
        public FormatType FormatType { get; set; }
        public string FormatString { get; set; } = "";

        internal string Format(object value)
        {
            if (value == null || value == DBNull.Value) return "";
            if (FormatType == FormatType.None || string.IsNullOrEmpty(FormatString)) return value.ToString();
            if (FormatString.Contains("{0")) return string.Format(FormatString, value);
            return value is IFormattable f ? f.ToString(FormatString, null) : value.ToString();
        }
    }

    public class DXMouseEventArgs : MouseEventArgs
    {
        public DXMouseEventArgs(MouseButtons button, int clicks, int x, int y, int delta) : base(button, clicks, x, y, delta) { }
    }

    public class ToolTipItem { public string Text { get; set; } public int LeftIndent { get; set; } }
    public class ToolTipTitleItem : ToolTipItem { }

    public class SuperToolTip
    {
        public List<ToolTipItem> Items { get; } = new List<ToolTipItem>();
    }

    public class FlyoutPanelOptions
    {
        public Win.PopupToolWindowAnchor AnchorType { get; set; }
        public bool CloseOnOuterClick { get; set; }
    }

    /// <summary>A panel that stays hidden until ShowPopup shows it over its owner control.</summary>
    public class FlyoutPanel : Panel, System.ComponentModel.ISupportInitialize
    {
        public FlyoutPanel() { Visible = false; BorderStyle = BorderStyle.FixedSingle; }
        public FlyoutPanelOptions Options { get; } = new FlyoutPanelOptions();
        public Control OwnerControl { get; set; }

        /// <summary>
        /// This stub ignores Options.AnchorType and always puts the panel at the owner's top-right
        /// corner, with the offset clamped at zero, whereas the library's FlyoutPanel places the
        /// popup according to AnchorType.
        /// </summary>
        public void ShowPopup()
        {
            var owner = OwnerControl ?? Parent;
            if (owner != null && Parent != null)
            {
                var p = Parent.PointToClient(owner.PointToScreen(Point.Empty));
                Location = new Point(p.X + Math.Max(0, owner.Width - Width), p.Y);
            }
            Visible = true;
            BringToFront();
            Focus();
        }

        protected override void OnLeave(EventArgs e)
        {
            base.OnLeave(e);
            if (Options.CloseOnOuterClick) Visible = false;
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    public class FlyoutPanelControl : Panel, System.ComponentModel.ISupportInitialize
    {
        public FlyoutPanel FlyoutPanel { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace DevExpress.Utils.Win
{
    public enum PopupToolWindowAnchor { Manual, TopRight }
}

namespace DevExpress.Data
{
    public enum SummaryItemType { None, Count }
}

namespace DevExpress.Data.Filtering
{
    public enum FilterCondition { Contains, StartsWith, Like, Equals }
    public enum FindPanelBehavior { Filter, Search }
    public enum FindPanelParserKind { Mixed, Or, And, Exact }
}

namespace DevExpress.Export
{
    public enum ExportType { Default, DataAware }
}

namespace DevExpress.XtraPrinting
{
    public class XlsxExportOptionsEx
    {
        public string SheetName { get; set; } = "Sheet";
        public Export.ExportType ExportType { get; set; }
        public bool ShowGridLines { get; set; } = true;
    }

    public class CsvExportOptionsEx
    {
        public Export.ExportType ExportType { get; set; }
        public Encoding Encoding { get; set; } = Encoding.UTF8;
    }
}

namespace DevExpress.XtraBars.Docking2010
{
    public enum ButtonStyle { PushButton }

    public class BaseButtonEventArgs : EventArgs { }

    public delegate void BaseButtonEventHandler(object sender, BaseButtonEventArgs e);
}
