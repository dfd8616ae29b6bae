namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.Panels.BasePanels
{
    partial class FtlSystemsTablePanel
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ftlSystemTable = new Zallevia.TORNETOR.PlugInBase.Drives.Forms.DrivesTable();
            this.columnSystemName = new Zallevia.EditorSDK.Forms.Grid.ComboBoxColumnStyle();
            this.columnSystemComment = new Zallevia.EditorSDK.Forms.Grid.LabelColumnStyle();
            this.ghostBox1 = new Zallevia.EditorSDK.Forms.GhostBox();
            this.valuePanelInterfaceType = new Zallevia.EditorSDK.Forms.ValuePanel();
            ((System.ComponentModel.ISupportInitialize)(this.ftlSystemTable)).BeginInit();
            this.ghostBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ftlSystemTable
            // 
            this.ftlSystemTable.Autosort = false;
            this.ftlSystemTable.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ftlSystemTable.ColumnScaleMode = Zallevia.EditorSDK.Forms.Grid.ColScaleModes.None;
            this.ftlSystemTable.ColumnStyles.AddRange(new Zallevia.EditorSDK.Forms.Grid.ColumnStyle[] {
            this.columnSystemName,
            this.columnSystemComment});
            this.ftlSystemTable.ContextMenuStyle = SourceGrid2.ContextMenuStyle.None;
            this.ftlSystemTable.DistanceBorderBottom = 5;
            this.ftlSystemTable.DistanceBorderRight = 5;
            this.ftlSystemTable.EnableClearRow = true;
            this.ftlSystemTable.EnableDefaults = false;
            this.ftlSystemTable.GridToolTipActive = true;
            this.ftlSystemTable.HighlightSelColHeader = true;
            this.ftlSystemTable.HighlightSelRowHeader = true;
            this.ftlSystemTable.Location = new System.Drawing.Point(16, 67);
            this.ftlSystemTable.Name = "ftlSystemTable";
            this.ftlSystemTable.PositionTableNumbersOffset = 1;
            this.ftlSystemTable.RowHeaderColumn.Caption = "ColumnHeader_Number";
            this.ftlSystemTable.RowHeaderColumn.DataStyle.ToolTipText = null;
            this.ftlSystemTable.RowHeaderColumn.HeaderStyle.ToolTipText = null;
            this.ftlSystemTable.RowHeaderColumn.Translate = true;
            this.ftlSystemTable.RowHeaderColumn.Width = 40;
            this.ftlSystemTable.SelectedRowIndexVarName = null;
            this.ftlSystemTable.Size = new System.Drawing.Size(469, 252);
            this.ftlSystemTable.SizeMode = Zallevia.TORNETOR.PlugInBase.Drives.Forms.DrivesTable.SizeModeType.Standard;
            this.ftlSystemTable.SmallImageList = null;
            this.ftlSystemTable.SpecialKeys = ((SourceGrid2.GridSpecialKeys)((SourceGrid2.GridSpecialKeys.Arrows | SourceGrid2.GridSpecialKeys.Default) 
            | SourceGrid2.GridSpecialKeys.PageDownUp));
            this.ftlSystemTable.TabIndex = 1;
            // 
            // columnSystemName
            // 
            this.columnSystemName.Caption = "FtlSystemName";
            this.columnSystemName.DataStyle.Mode = Zallevia.EditorSDK.Forms.Grid.ComboBoxCellStyle.Behavior.Default;
            this.columnSystemName.DataStyle.ToolTipText = null;
            this.columnSystemName.HeaderStyle.TextAlignment = SourceLibrary.Drawing.ContentAlignment.MiddleLeft;
            this.columnSystemName.HeaderStyle.ToolTipText = null;
            this.columnSystemName.MappingName = "SystemId";
            this.columnSystemName.Width = 200;
            // 
            // columnSystemComment
            // 
            this.columnSystemComment.Caption = "Comment";
            this.columnSystemComment.DataStyle.ToolTipText = null;
            this.columnSystemComment.HeaderStyle.TextAlignment = SourceLibrary.Drawing.ContentAlignment.MiddleLeft;
            this.columnSystemComment.HeaderStyle.ToolTipText = null;
            this.columnSystemComment.MappingName = "Comment";
            this.columnSystemComment.Width = 200;
            // 
            // ghostBox1
            // 
            this.ghostBox1.ComponentsEnabled = true;
            this.ghostBox1.Controls.Add(this.valuePanelInterfaceType);
            this.ghostBox1.Location = new System.Drawing.Point(16, 13);
            this.ghostBox1.Name = "ghostBox1";
            this.ghostBox1.Size = new System.Drawing.Size(416, 48);
            this.ghostBox1.TabIndex = 2;
            this.ghostBox1.TabStop = false;
            this.ghostBox1.Text = "GhostBox TM";
            this.ghostBox1.TranslationKey = null;
            // 
            // valuePanelInterfaceType
            // 
            this.valuePanelInterfaceType.Command = null;
            this.valuePanelInterfaceType.DisplayFormat.FormatString = "IP";
            this.valuePanelInterfaceType.Editable = false;
            this.valuePanelInterfaceType.EditFormat.FormatString = "IP";
            this.valuePanelInterfaceType.EnumBinding = true;
            this.valuePanelInterfaceType.LabelText = "valuePanelInterfaceType";
            this.valuePanelInterfaceType.LabelWidth = 144;
            this.valuePanelInterfaceType.LinkedVar = null;
            this.valuePanelInterfaceType.Location = new System.Drawing.Point(8, 16);
            this.valuePanelInterfaceType.MaxValue = 0;
            this.valuePanelInterfaceType.MinValue = 0;
            this.valuePanelInterfaceType.Name = "valuePanelInterfaceType";
            this.valuePanelInterfaceType.Size = new System.Drawing.Size(400, 24);
            this.valuePanelInterfaceType.TabIndex = 0;
            this.valuePanelInterfaceType.TabStop = false;
            this.valuePanelInterfaceType.UnitWidth = 12;
            this.valuePanelInterfaceType.ValueBackColor = System.Drawing.SystemColors.Control;
            this.valuePanelInterfaceType.ValueText = "";
            this.valuePanelInterfaceType.ValueTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // FtlSystemsTablePanel
            // 
            this.Controls.Add(this.ghostBox1);
            this.Controls.Add(this.ftlSystemTable);
            this.HelpInfo.Bookmark = "";
            this.HelpInfo.HelpFile = null;
            this.Name = "FtlSystemsTablePanel";
            this.Size = new System.Drawing.Size(1470, 561);
            ((System.ComponentModel.ISupportInitialize)(this.ftlSystemTable)).EndInit();
            this.ghostBox1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        protected Zallevia.TORNETOR.PlugInBase.Drives.Forms.DrivesTable ftlSystemTable;
        private Zallevia.EditorSDK.Forms.Grid.ComboBoxColumnStyle columnSystemName;
        private Zallevia.EditorSDK.Forms.Grid.LabelColumnStyle columnSystemComment;
        private Zallevia.EditorSDK.Forms.GhostBox ghostBox1;
        private Zallevia.EditorSDK.Forms.ValuePanel valuePanelInterfaceType;
    }
}
