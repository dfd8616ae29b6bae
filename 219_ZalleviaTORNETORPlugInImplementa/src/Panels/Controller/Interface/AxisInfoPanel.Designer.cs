namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Panels.Controller.Interface
{
    using SourceLibrary.Drawing;
    using System.Windows.Forms;
    using Zallevia.EditorSDK.Forms.Grid;

    public partial class AxisInfoPanel : Zallevia.TORNETOR.PlugInImplementation.CmmpAs.CmmpAsMainPage
    {
        private System.Windows.Forms.ColumnHeader columnHeaderValue;
        private System.Windows.Forms.ColumnHeader columnHeaderUnit;
        private System.Windows.Forms.ColumnHeader columnHeaderName;
        private SDataGrid sDataGrid;
        private EditorSDK.Forms.Grid.TextBoxColumnStyle textBoxColumnStyle1;
        private EditorSDK.Forms.Grid.TextBoxColumnStyle textBoxColumnStyle2;
        private Zallevia.EditorSDK.Forms.ComboPanel cBMotionController;

        private void InitializeComponent()
        {
            this.cBMotionController = new Zallevia.EditorSDK.Forms.ComboPanel();
            this.columnHeaderValue = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderUnit = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderName = new System.Windows.Forms.ColumnHeader();
            this.sDataGrid = new Zallevia.EditorSDK.Forms.Grid.SDataGrid();
            this.textBoxColumnStyle1 = new EditorSDK.Forms.Grid.TextBoxColumnStyle();
            this.textBoxColumnStyle2 = new EditorSDK.Forms.Grid.TextBoxColumnStyle();
            ((System.ComponentModel.ISupportInitialize)(this.sDataGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // cBMotionController
            // 
            this.cBMotionController.ComboBoxFilter = null;
            this.cBMotionController.Command = null;
            this.cBMotionController.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cBMotionController.LabelText = "Motion Controller:";
            this.cBMotionController.LabelTranslate = false;
            this.cBMotionController.LabelWidth = 144;
            this.cBMotionController.LinkedVar = null;
            this.cBMotionController.Location = new System.Drawing.Point(16, 16);
            this.cBMotionController.Name = "cBMotionController";
            this.cBMotionController.SelectedIndex = -1;
            this.cBMotionController.SelectedItem = null;
            this.cBMotionController.SelectedValue = null;
            this.cBMotionController.Size = new System.Drawing.Size(332, 24);
            this.cBMotionController.TabIndex = 0;
            this.cBMotionController.ValueTranslate = false;
            // 
            // columnHeaderValue
            // 
            this.columnHeaderValue.Text = "Value";
            this.columnHeaderValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeaderValue.Width = 100;
            // 
            // columnHeaderUnit
            // 
            this.columnHeaderUnit.Text = "Unit";
            this.columnHeaderUnit.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // columnHeaderName
            // 
            this.columnHeaderName.Text = "";
            this.columnHeaderName.Width = 144;
            // 
            // sDataGrid
            // 
            this.sDataGrid.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.sDataGrid.ColumnStyles.AddRange(new Zallevia.EditorSDK.Forms.Grid.ColumnStyle[] {
            this.textBoxColumnStyle1,
            this.textBoxColumnStyle2});
            this.sDataGrid.ContextMenuStyle = ((SourceGrid2.ContextMenuStyle)(16));
            this.sDataGrid.GridToolTipActive = true;
            this.sDataGrid.Location = new System.Drawing.Point(8, 56);
            this.sDataGrid.Name = "sDataGrid";
            this.sDataGrid.RowHeaderColumn.DataStyle.ToolTipText = null;
            this.sDataGrid.RowHeaderColumn.HeaderStyle.TextAlignment = SourceLibrary.Drawing.ContentAlignment.MiddleLeft;
            this.sDataGrid.RowHeaderColumn.HeaderStyle.ToolTipText = null;
            this.sDataGrid.RowHeaderColumn.Width = 152;
            this.sDataGrid.Size = new System.Drawing.Size(324, 242);
            this.sDataGrid.SmallImageList = null;
            this.sDataGrid.SpecialKeys = ((SourceGrid2.GridSpecialKeys)(2047));
            this.sDataGrid.TabIndex = 1;
            // 
            // textBoxColumnStyle1
            // 
            this.textBoxColumnStyle1.Caption = "Value";
            this.textBoxColumnStyle1.DataStyle.TextAlignment = SourceLibrary.Drawing.ContentAlignment.MiddleCenter;
            this.textBoxColumnStyle1.DataStyle.ToolTipText = null;
            this.textBoxColumnStyle1.HeaderStyle.ToolTipText = null;
            this.textBoxColumnStyle1.MappingName = "Value";
            this.textBoxColumnStyle1.Width = 100;
            // 
            // textBoxColumnStyle2
            // 
            this.textBoxColumnStyle2.Caption = "Unit";
            this.textBoxColumnStyle2.DataStyle.TextAlignment = SourceLibrary.Drawing.ContentAlignment.MiddleCenter;
            this.textBoxColumnStyle2.DataStyle.ToolTipText = null;
            this.textBoxColumnStyle2.HeaderStyle.ToolTipText = null;
            this.textBoxColumnStyle2.MappingName = "Unit";
            this.textBoxColumnStyle2.Width = 70;
            // 
            // AxisInfoPanel
            // 
            this.Controls.Add(this.sDataGrid);
            this.Controls.Add(this.cBMotionController);
            this.HelpInfo.Bookmark = "";
            this.HelpInfo.HelpFile = null;
            this.Name = "AxisInfoPanel";
            this.Size = new System.Drawing.Size(1139, 797);
            ((System.ComponentModel.ISupportInitialize)(this.sDataGrid)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
