// Stand-in for the outside editor library (controls, repository items, header buttons), written
// from the callers in 003_TimelineExplorer/src/Controls/TabContents(.Designer).cs. Each editor is a
// plain Windows Forms control.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars.Docking2010;
using DevExpress.XtraEditors.ButtonPanel;
using DevExpress.XtraEditors.ButtonsPanelControl;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public enum RadioGroupItemsLayout { Default, Flow }
    public enum ImageLocation { Default, MiddleCenter }
    public enum FilterEditorViewMode { Visual, VisualAndText }
    public enum FilterCriteriaDisplayStyle { Text, Visual }

    public class XtraUserControl : UserControl { }

    public static class XtraMessageBox
    {
        /// <summary>
        /// Shows the plain Windows Forms message box, not the skinned dialog that DevExpress draws.
        /// </summary>
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) =>
            MessageBox.Show(text, caption, buttons, icon);
    }

    public class LabelControl : Label
    {
        public LabelControl() { AutoSize = true; }
    }

    public class SimpleButtonImageOptions
    {
        internal Button Owner;
        public Image Image { get => Owner.Image; set => Owner.Image = value; }
        /// <summary>
        /// Location is only stored in this stub and never applied to the button, whereas DevExpress
        /// places the image by it.
        /// </summary>
        public ImageLocation Location { get; set; }
    }

    public class SimpleButton : Button
    {
        public SimpleButton() { ImageOptions = new SimpleButtonImageOptions { Owner = this }; }
        public SimpleButtonImageOptions ImageOptions { get; }
        public SuperToolTip SuperTip { get; set; }
    }

    public class CustomHeaderButtonCollection : List<IBaseButton>
    {
        internal Action<IBaseButton> Added;
        /// <summary>
        /// Only AddRange makes header buttons in this stub; a button added with Add or Insert stays
        /// in the list but is never shown, unlike DevExpress.
        /// </summary>
        public new void AddRange(IEnumerable<IBaseButton> buttons) { foreach (var b in buttons) { Add(b); Added?.Invoke(b); } }
    }

    /// <summary>A group box whose header buttons raise CustomButtonClick.</summary>
    public class GroupControl : GroupBox, ISupportInitialize
    {
        public GroupControl()
        {
            CustomHeaderButtons = new CustomHeaderButtonCollection { Added = AddHeaderButton };
        }

        public CustomHeaderButtonCollection CustomHeaderButtons { get; }
        public GroupElementLocation CustomHeaderButtonsLocation { get; set; }
        public event BaseButtonEventHandler CustomButtonClick;

        private void AddHeaderButton(IBaseButton button)
        {
            var gb = button as GroupBoxButton;
            var b = new Button { Size = new Size(18, 16), Image = gb?.ImageOptions?.Image, Text = "?" };
            b.Location = new Point(TextRenderer.MeasureText(Text, Font).Width + 12 + 20 * (CustomHeaderButtons.Count - 1), 0);
            // The arguments are made without the clicked button, whereas DevExpress passes the
            // button that raised the event in them.
            b.Click += (s, e) => CustomButtonClick?.Invoke(this, new BaseButtonEventArgs());
            Controls.Add(b);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            var x = TextRenderer.MeasureText(Text, Font).Width + 12;
            foreach (var b in Controls.OfType<Button>().Where(c => c.Height == 16)) { b.Left = x; x += 20; }
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>A row of radio buttons, one for each item of Properties.Items.</summary>
    public class RadioGroup : FlowLayoutPanel
    {
        private int _selectedIndex = -1;
        private bool _building;

        public RadioGroup() { Properties = new RepositoryItemRadioGroup { Changed = Rebuild }; }

        public RepositoryItemRadioGroup Properties { get; }
        public event EventHandler SelectedIndexChanged;

        public object EditValue
        {
            get => _selectedIndex < 0 ? null : Properties.Items[_selectedIndex].Value;
            set => SelectedIndex = Properties.Items.FindIndex(i => Equals(i.Value, value));
        }

        public int SelectedIndex
        {
            get => _selectedIndex;
            set
            {
                if (value == _selectedIndex) return;
                _selectedIndex = value;
                _building = true;
                for (var i = 0; i < Controls.Count; i++) ((RadioButton) Controls[i]).Checked = i == value;
                _building = false;
                SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        private void Rebuild()
        {
            _building = true;
            Controls.Clear();
            for (var i = 0; i < Properties.Items.Count; i++)
            {
                var index = i;
                var rb = new RadioButton { Text = Properties.Items[i].Description, AutoSize = true, Checked = i == _selectedIndex };
                rb.CheckedChanged += (s, e) => { if (!_building && rb.Checked) SelectedIndex = index; };
                Controls.Add(rb);
            }
            _building = false;
        }
    }

    /// <summary>A drop-down list whose EditValue is the chosen item object.</summary>
    public class ComboBoxEdit : UserControl
    {
        /// <summary>
        /// Always a drop-down list: Properties.TextEditStyle is not read here, whereas DevExpress
        /// lets the user type into the box when it is Standard.
        /// </summary>
        private readonly ComboBox _combo = new ComboBox { Dock = DockStyle.Fill, DropDownStyle = ComboBoxStyle.DropDownList };
        private object _editValue;
        private bool _silent;

        public ComboBoxEdit()
        {
            Properties = new RepositoryItemComboBox { Changed = SyncItems };
            Controls.Add(_combo);
            _combo.SelectedIndexChanged += (s, e) =>
            {
                if (_silent) return;
                _editValue = _combo.SelectedIndex < 0 ? null : Properties.Items[_combo.SelectedIndex];
                SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
            };
        }

        public RepositoryItemComboBox Properties { get; }
        public SuperToolTip SuperTip { get; set; }
        public event EventHandler SelectedIndexChanged;

        public int SelectedIndex { get => _combo.SelectedIndex; set => _combo.SelectedIndex = value; }

        /// <summary>
        /// Setting an object that is one of the items selects it (raising SelectedIndexChanged);
        /// another object is kept and shown by its text without an event.
        /// </summary>
        public object EditValue
        {
            get => _editValue;
            set
            {
                var index = Properties.Items.IndexOf(value);
                if (index >= 0)
                {
                    _editValue = value;
                    if (_combo.SelectedIndex != index) _combo.SelectedIndex = index;
                    return;
                }
                _silent = true;
                _combo.SelectedIndex = value == null ? -1 : Properties.Items.FindIndex(i => i.ToString() == value.ToString());
                _silent = false;
                _editValue = value;
            }
        }

        private void SyncItems()
        {
            _silent = true;
            _combo.Items.Clear();
            _combo.Items.AddRange(Properties.Items.ToArray());
            _silent = false;
            // Any change to the items resets EditValue to null here; DevExpress keeps EditValue
            // when Items change.
            _editValue = null;
        }
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum ButtonPredefines { Combo }
    public enum TextEditStyles { Standard, DisableTextEditor }
    public enum FilterButtonShowMode { Default, Button, SmartTag }
    public enum EditValueChangedFiringMode { Default, Buffered }

    public class RadioGroupItem
    {
        public RadioGroupItem(object value, string description) { Value = value; Description = description; }
        public object Value { get; }
        public string Description { get; }
    }

    public class EditorButton
    {
        public EditorButton(ButtonPredefines kind) { Kind = kind; }
        public ButtonPredefines Kind { get; }
    }

    public class CheckedListBoxItem
    {
        public CheckedListBoxItem(object value, string description) { Value = value; Description = description; }
        public object Value { get; }
        public string Description { get; }
        public override string ToString() => Description ?? Value?.ToString();
    }
}

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItem : ISupportInitialize
    {
        internal Action Changed;
        private int _updates;
        public void BeginUpdate() => _updates++;
        public void EndUpdate() { if (--_updates == 0) OnChanged(); }
        internal void OnChanged() { if (_updates == 0) Changed?.Invoke(); }
        public void BeginInit() => BeginUpdate();
        public void EndInit() => EndUpdate();
    }

    public class RepositoryItemTextEdit : RepositoryItem
    {
        public EditValueChangedFiringMode EditValueChangedFiringMode { get; set; }
        public int EditValueChangedDelay { get; set; }
    }

    /// <summary>Columns with this editor show their text on several lines.</summary>
    public class RepositoryItemMemoEdit : RepositoryItemTextEdit { }

    public class ItemCollection<T> : List<T>
    {
        internal RepositoryItem Owner;
        /// <summary>
        /// Only Add, AddRange and Clear report a change to the editor; Insert, Remove or an indexer
        /// set goes through List&lt;T&gt; without notice, unlike DevExpress item collections.
        /// </summary>
        public new void Add(T item) { base.Add(item); Owner.OnChanged(); }
        public new void AddRange(IEnumerable<T> items) { base.AddRange(items); Owner.OnChanged(); }
        public new void Clear() { base.Clear(); Owner.OnChanged(); }
    }

    public class RepositoryItemRadioGroup : RepositoryItem
    {
        public RepositoryItemRadioGroup() { Items = new ItemCollection<RadioGroupItem> { Owner = this }; }
        public ItemCollection<RadioGroupItem> Items { get; }
        public RadioGroupItemsLayout ItemsLayout { get; set; }
    }

    public class RepositoryItemComboBox : RepositoryItem
    {
        public RepositoryItemComboBox() { Items = new ItemCollection<object> { Owner = this }; }
        public ItemCollection<object> Items { get; }
        public DefaultBoolean AllowNullInput { get; set; }
        public List<EditorButton> Buttons { get; } = new List<EditorButton>();
        public string NullValuePrompt { get; set; }
        public TextEditStyles TextEditStyle { get; set; }
    }
}

namespace DevExpress.XtraEditors.ButtonPanel
{
    public interface IBaseButton { }
}

namespace DevExpress.XtraEditors.ButtonsPanelControl
{
    public class ButtonImageOptions { public Image Image { get; set; } }

    public class GroupBoxButton : IBaseButton
    {
        public GroupBoxButton(string caption, bool isChecked, ButtonImageOptions imageOptions, ButtonStyle style, string toolTip,
            int width, bool enabled, SuperToolTip superTip, bool useCaption, bool isLeft, bool visible, object tag, int groupIndex)
        {
            // Only the image options are kept; caption, tooltip, width, visibility, enabled state
            // and the rest are dropped, though DevExpress applies them to the header button.
            ImageOptions = imageOptions;
        }

        public ButtonImageOptions ImageOptions { get; }
    }
}
