namespace TimelineExplorer.Controls
{
    partial class TabContents
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            DevExpress.XtraEditors.ButtonsPanelControl.ButtonImageOptions buttonImageOptions1 = new DevExpress.XtraEditors.ButtonsPanelControl.ButtonImageOptions();
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem1 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TabContents));
            DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem2 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem2 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip3 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem3 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem3 = new DevExpress.Utils.ToolTipItem();
            this.gridControl2 = new DevExpress.XtraGrid.GridControl();
            this.gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.flyoutPanel1 = new DevExpress.Utils.FlyoutPanel();
            this.flyoutPanelControl1 = new DevExpress.Utils.FlyoutPanelControl();
            this.gcSearchOptions = new DevExpress.XtraEditors.GroupControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.rgParserKind = new DevExpress.XtraEditors.RadioGroup();
            this.btnUnpinAll = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.cbColumnList = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.rgBehavior = new DevExpress.XtraEditors.RadioGroup();
            this.rgCondition = new DevExpress.XtraEditors.RadioGroup();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.flyoutPanel1)).BeginInit();
            this.flyoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.flyoutPanelControl1)).BeginInit();
            this.flyoutPanelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcSearchOptions)).BeginInit();
            this.gcSearchOptions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rgParserKind.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbColumnList.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgBehavior.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgCondition.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // gridControl2
            // 
            this.gridControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl2.Location = new System.Drawing.Point(0, 0);
            this.gridControl2.MainView = this.gridView2;
            this.gridControl2.Name = "gridControl2";
            this.gridControl2.Size = new System.Drawing.Size(823, 536);
            this.gridControl2.TabIndex = 1;
            this.gridControl2.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView2});
            // 
            // gridView2
            // 
            this.gridView2.GridControl = this.gridControl2;
            this.gridView2.Name = "gridView2";
            this.gridView2.OptionsBehavior.Editable = false;
            this.gridView2.OptionsBehavior.EditorShowMode = DevExpress.Utils.EditorShowMode.MouseDown;
            this.gridView2.OptionsBehavior.ReadOnly = true;
            this.gridView2.OptionsFilter.ColumnFilterPopupMode = DevExpress.XtraGrid.Columns.ColumnFilterPopupMode.Excel;
            this.gridView2.OptionsFilter.DefaultFilterEditorView = DevExpress.XtraEditors.FilterEditorViewMode.VisualAndText;
            this.gridView2.OptionsFilter.UseNewCustomFilterDialog = true;
            this.gridView2.OptionsFind.AlwaysVisible = true;
            this.gridView2.OptionsFind.Condition = DevExpress.Data.Filtering.FilterCondition.Contains;
            this.gridView2.OptionsSelection.MultiSelect = true;
            this.gridView2.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CellSelect;
            this.gridView2.OptionsView.ColumnAutoWidth = false;
            this.gridView2.OptionsView.HeaderFilterButtonShowMode = DevExpress.XtraEditors.Controls.FilterButtonShowMode.Button;
            this.gridView2.OptionsView.RowAutoHeight = true;
            this.gridView2.OptionsView.ShowAutoFilterRow = true;
            // 
            // flyoutPanel1
            // 
            this.flyoutPanel1.Controls.Add(this.flyoutPanelControl1);
            this.flyoutPanel1.Location = new System.Drawing.Point(3, 208);
            this.flyoutPanel1.Name = "flyoutPanel1";
            this.flyoutPanel1.Options.AnchorType = DevExpress.Utils.Win.PopupToolWindowAnchor.TopRight;
            this.flyoutPanel1.Options.CloseOnOuterClick = true;
            this.flyoutPanel1.OwnerControl = this.gridControl2;
            this.flyoutPanel1.Size = new System.Drawing.Size(807, 121);
            this.flyoutPanel1.TabIndex = 3;
            // 
            // flyoutPanelControl1
            // 
            this.flyoutPanelControl1.AutoSize = true;
            this.flyoutPanelControl1.Controls.Add(this.gcSearchOptions);
            this.flyoutPanelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flyoutPanelControl1.FlyoutPanel = this.flyoutPanel1;
            this.flyoutPanelControl1.Location = new System.Drawing.Point(0, 0);
            this.flyoutPanelControl1.Name = "flyoutPanelControl1";
            this.flyoutPanelControl1.Size = new System.Drawing.Size(807, 121);
            this.flyoutPanelControl1.TabIndex = 0;
            // 
            // gcSearchOptions
            // 
            this.gcSearchOptions.Controls.Add(this.labelControl4);
            this.gcSearchOptions.Controls.Add(this.rgParserKind);
            this.gcSearchOptions.Controls.Add(this.btnUnpinAll);
            this.gcSearchOptions.Controls.Add(this.labelControl3);
            this.gcSearchOptions.Controls.Add(this.cbColumnList);
            this.gcSearchOptions.Controls.Add(this.labelControl2);
            this.gcSearchOptions.Controls.Add(this.labelControl1);
            this.gcSearchOptions.Controls.Add(this.rgBehavior);
            this.gcSearchOptions.Controls.Add(this.rgCondition);
            buttonImageOptions1.Image = ((System.Drawing.Image)(resources.GetObject("buttonImageOptions1.Image")));
            toolTipTitleItem1.Text = "Power filter";
            toolTipItem1.LeftIndent = 6;
            toolTipItem1.Text = "Click here for filter syntax and general usage";
            superToolTip1.Items.Add(toolTipTitleItem1);
            superToolTip1.Items.Add(toolTipItem1);
            this.gcSearchOptions.CustomHeaderButtons.AddRange(new DevExpress.XtraEditors.ButtonPanel.IBaseButton[] {
            new DevExpress.XtraEditors.ButtonsPanelControl.GroupBoxButton("Button", false, buttonImageOptions1, DevExpress.XtraBars.Docking2010.ButtonStyle.PushButton, "", -1, true, superToolTip1, true, false, true, null, -1)});
            this.gcSearchOptions.CustomHeaderButtonsLocation = DevExpress.Utils.GroupElementLocation.AfterText;
            this.gcSearchOptions.Location = new System.Drawing.Point(5, 5);
            this.gcSearchOptions.Name = "gcSearchOptions";
            this.gcSearchOptions.Size = new System.Drawing.Size(793, 109);
            this.gcSearchOptions.TabIndex = 1;
            this.gcSearchOptions.Text = "Search options";
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(331, 36);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(64, 13);
            this.labelControl4.TabIndex = 5;
            this.labelControl4.Text = "Match criteria";
            // 
            // rgParserKind
            // 
            this.rgParserKind.EditValue = ((short)(0));
            this.rgParserKind.Location = new System.Drawing.Point(401, 26);
            this.rgParserKind.Name = "rgParserKind";
            this.rgParserKind.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(((short)(0)), "Mixed"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(((short)(1)), "Or"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(((short)(2)), "And"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(((short)(3)), "Exact")});
            this.rgParserKind.Properties.ItemsLayout = DevExpress.XtraEditors.RadioGroupItemsLayout.Flow;
            this.rgParserKind.Size = new System.Drawing.Size(203, 33);
            this.rgParserKind.TabIndex = 1;
            // 
            // btnUnpinAll
            // 
            this.btnUnpinAll.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnUnpinAll.ImageOptions.Image")));
            this.btnUnpinAll.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnUnpinAll.Location = new System.Drawing.Point(762, 78);
            this.btnUnpinAll.Name = "btnUnpinAll";
            this.btnUnpinAll.Size = new System.Drawing.Size(20, 20);
            toolTipTitleItem2.Text = "Unpin all columns";
            toolTipItem2.LeftIndent = 6;
            toolTipItem2.Text = "Remove all columns from being pinned to left side";
            superToolTip2.Items.Add(toolTipTitleItem2);
            superToolTip2.Items.Add(toolTipItem2);
            this.btnUnpinAll.SuperTip = superToolTip2;
            this.btnUnpinAll.TabIndex = 4;
            this.btnUnpinAll.TabStop = false;
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(610, 36);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(42, 13);
            this.labelControl3.TabIndex = 3;
            this.labelControl3.Text = "Behavior";
            // 
            // cbColumnList
            // 
            this.cbColumnList.Location = new System.Drawing.Point(541, 78);
            this.cbColumnList.Name = "cbColumnList";
            this.cbColumnList.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.cbColumnList.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbColumnList.Properties.NullValuePrompt = "Select a column to pin";
            this.cbColumnList.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbColumnList.Size = new System.Drawing.Size(215, 20);
            toolTipTitleItem3.Text = "First scrollable column";
            toolTipItem3.LeftIndent = 6;
            toolTipItem3.Text = "Selecting a column from the list will \"pin\" that column and every column above it to the left side of the interface, making them visible when scrolling using the horizontal scrollbar.";
            superToolTip3.Items.Add(toolTipTitleItem3);
            superToolTip3.Items.Add(toolTipItem3);
            this.cbColumnList.SuperTip = superToolTip3;
            this.cbColumnList.TabIndex = 3;
            this.cbColumnList.TabStop = false;
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(419, 81);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(103, 13);
            this.labelControl2.TabIndex = 2;
            this.labelControl2.Text = "First scrollable column";
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(5, 36);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(44, 13);
            this.labelControl1.TabIndex = 2;
            this.labelControl1.Text = "Condition";
            // 
            // rgBehavior
            // 
            this.rgBehavior.EditValue = ((short)(0));
            this.rgBehavior.Location = new System.Drawing.Point(659, 26);
            this.rgBehavior.Name = "rgBehavior";
            this.rgBehavior.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(((short)(0)), "Filter"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(((short)(1)), "Search")});
            this.rgBehavior.Properties.ItemsLayout = DevExpress.XtraEditors.RadioGroupItemsLayout.Flow;
            this.rgBehavior.Size = new System.Drawing.Size(123, 33);
            this.rgBehavior.TabIndex = 2;
            // 
            // rgCondition
            // 
            this.rgCondition.EditValue = ((short)(0));
            this.rgCondition.Enabled = false;
            this.rgCondition.Location = new System.Drawing.Point(64, 26);
            this.rgCondition.Name = "rgCondition";
            this.rgCondition.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(((short)(0)), "Contains"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(((short)(1)), "Starts with"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(((short)(2)), "Like"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(((short)(3)), "Equals")});
            this.rgCondition.Properties.ItemsLayout = DevExpress.XtraEditors.RadioGroupItemsLayout.Flow;
            this.rgCondition.Size = new System.Drawing.Size(261, 33);
            this.rgCondition.TabIndex = 0;
            // 
            // TabContents
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.flyoutPanel1);
            this.Controls.Add(this.gridControl2);
            this.Name = "TabContents";
            this.Size = new System.Drawing.Size(823, 536);
            this.Load += new System.EventHandler(this.TabContents_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.flyoutPanel1)).EndInit();
            this.flyoutPanel1.ResumeLayout(false);
            this.flyoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.flyoutPanelControl1)).EndInit();
            this.flyoutPanelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcSearchOptions)).EndInit();
            this.gcSearchOptions.ResumeLayout(false);
            this.gcSearchOptions.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rgParserKind.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbColumnList.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgBehavior.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgCondition.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraGrid.GridControl gridControl2;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        private DevExpress.Utils.FlyoutPanel flyoutPanel1;
        private DevExpress.Utils.FlyoutPanelControl flyoutPanelControl1;
        private DevExpress.XtraEditors.GroupControl gcSearchOptions;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.RadioGroup rgParserKind;
        private DevExpress.XtraEditors.SimpleButton btnUnpinAll;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.ComboBoxEdit cbColumnList;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.RadioGroup rgBehavior;
        private DevExpress.XtraEditors.RadioGroup rgCondition;
    }
}
