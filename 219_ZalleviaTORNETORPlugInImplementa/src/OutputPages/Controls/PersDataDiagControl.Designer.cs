namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.OutputPages.Controls
{
    partial class PersDataDiagControl
    {
        private System.ComponentModel.IContainer components;

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolTipProvider = new Zallevia.EditorSDK.Forms.ToolTipProvider(this.components);
            this.flagEditAllEntries = new Zallevia.EditorSDK.Forms.FlagEdit();
            this.numericUpDownEntries = new Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.NumericUpDown();
            this.labelEntries = new Zallevia.EditorSDK.Forms.Label();
            this.buttonExport = new Zallevia.EditorSDK.Forms.Button();
            this.buttonCopy = new Zallevia.EditorSDK.Forms.Button();
            this.buttonRead = new Zallevia.EditorSDK.Forms.Button();
            this.dataGrid = new Zallevia.EditorSDK.Forms.Grid.SDataGrid();
            this.textBoxColumnStyle1 = new Zallevia.EditorSDK.Forms.Grid.TextBoxColumnStyle();
            this.textBoxColumnStyle2 = new Zallevia.EditorSDK.Forms.Grid.TextBoxColumnStyle();
            this.textBoxColumnStyle3 = new Zallevia.EditorSDK.Forms.Grid.TextBoxColumnStyle();
            this.textBoxColumnStyle4 = new Zallevia.EditorSDK.Forms.Grid.TextBoxColumnStyle();
            this.textBoxColumnStyle5 = new Zallevia.EditorSDK.Forms.Grid.TextBoxColumnStyle();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownEntries)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // flagEditAllEntries
            // 
            this.flagEditAllEntries.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.flagEditAllEntries.CheckedVarLink = null;
            this.flagEditAllEntries.Location = new System.Drawing.Point(519, 59);
            this.flagEditAllEntries.Name = "flagEditAllEntries";
            this.flagEditAllEntries.Size = new System.Drawing.Size(86, 17);
            this.flagEditAllEntries.TabIndex = 10;
            this.flagEditAllEntries.Text = "flagEditAllEntries";
            this.flagEditAllEntries.UseVisualStyleBackColor = true;
            // 
            // numericUpDownEntries
            // 
            this.numericUpDownEntries.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.numericUpDownEntries.Location = new System.Drawing.Point(554, 33);
            this.numericUpDownEntries.Maximum = new decimal(new int[] {
            8192,
            0,
            0,
            0});
            this.numericUpDownEntries.Name = "numericUpDownEntries";
            this.numericUpDownEntries.ServiceProvider = null;
            this.numericUpDownEntries.Size = new System.Drawing.Size(51, 20);
            this.numericUpDownEntries.TabIndex = 9;
            // 
            // labelEntries
            // 
            this.labelEntries.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelEntries.AutoSize = true;
            this.labelEntries.DisplayFormat.ReadOnly = false;
            this.labelEntries.Location = new System.Drawing.Point(489, 35);
            this.labelEntries.Name = "labelEntries";
            this.labelEntries.Size = new System.Drawing.Size(61, 13);
            this.labelEntries.TabIndex = 8;
            this.labelEntries.Text = "labelEntries";
            this.labelEntries.TextVarLink = null;
            // 
            // buttonExport
            // 
            this.buttonExport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonExport.Command = null;
            this.buttonExport.HelpInfo.Bookmark = "Copy";
            this.buttonExport.Location = new System.Drawing.Point(499, 183);
            this.buttonExport.MouseDownCommand = null;
            this.buttonExport.MouseUpCommand = null;
            this.buttonExport.Name = "buttonExport";
            this.buttonExport.Size = new System.Drawing.Size(106, 24);
            this.buttonExport.TabIndex = 7;
            this.buttonExport.Text = "buttonExport";
            this.buttonExport.Click += new System.EventHandler(this.buttonExport_Click);
            // 
            // buttonCopy
            // 
            this.buttonCopy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCopy.Command = null;
            this.buttonCopy.HelpInfo.Bookmark = "Copy";
            this.buttonCopy.Location = new System.Drawing.Point(499, 153);
            this.buttonCopy.MouseDownCommand = null;
            this.buttonCopy.MouseUpCommand = null;
            this.buttonCopy.Name = "buttonCopy";
            this.buttonCopy.Size = new System.Drawing.Size(106, 24);
            this.buttonCopy.TabIndex = 6;
            this.buttonCopy.Text = "buttonCopy";
            this.buttonCopy.Click += new System.EventHandler(this.buttonCopy_Click);
            // 
            // buttonRead
            // 
            this.buttonRead.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonRead.Command = null;
            this.buttonRead.HelpInfo.Bookmark = "Read";
            this.buttonRead.Location = new System.Drawing.Point(499, 3);
            this.buttonRead.MouseDownCommand = null;
            this.buttonRead.MouseUpCommand = null;
            this.buttonRead.Name = "buttonRead";
            this.buttonRead.Size = new System.Drawing.Size(106, 24);
            this.buttonRead.TabIndex = 5;
            this.buttonRead.Text = "buttonRead";
            this.buttonRead.Click += new System.EventHandler(this.buttonRead_Click);
            // 
            // dataGrid
            // 
            this.dataGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGrid.Autosort = false;
            this.dataGrid.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dataGrid.ColumnScaleMode = Zallevia.EditorSDK.Forms.Grid.ColScaleModes.Proportional;
            this.dataGrid.ColumnStyles.AddRange(new Zallevia.EditorSDK.Forms.Grid.ColumnStyle[] {
            this.textBoxColumnStyle1,
            this.textBoxColumnStyle2,
            this.textBoxColumnStyle3,
            this.textBoxColumnStyle4,
            this.textBoxColumnStyle5});
            this.dataGrid.ContextMenuStyle = SourceGrid2.ContextMenuStyle.CellContextMenu;
            this.dataGrid.GridToolTipActive = true;
            this.dataGrid.HelpInfo.Bookmark = "DiagnosisTable";
            this.dataGrid.Location = new System.Drawing.Point(3, 3);
            this.dataGrid.Name = "dataGrid";
            this.dataGrid.RowHeaderColumn.Caption = "";
            this.dataGrid.RowHeaderColumn.DataStyle.ToolTipText = null;
            this.dataGrid.RowHeaderColumn.HeaderStyle.Style = Zallevia.EditorSDK.Forms.Grid.HeaderStyles.Flat;
            this.dataGrid.RowHeaderColumn.HeaderStyle.ToolTipText = null;
            this.dataGrid.RowHeaderColumn.Width = 30;
            this.dataGrid.SelectionMode = SourceGrid2.GridSelectionMode.Col;
            this.dataGrid.ShowRowHeader = false;
            this.dataGrid.Size = new System.Drawing.Size(480, 204);
            this.dataGrid.SmallImageList = null;
            this.dataGrid.SpecialKeys = SourceGrid2.GridSpecialKeys.Default;
            this.dataGrid.TabIndex = 1;
            // 
            // textBoxColumnStyle1
            // 
            this.textBoxColumnStyle1.Caption = "DrivesDiagnosisMemoryId";
            this.textBoxColumnStyle1.DataStyle.DisplayFormat.ReadOnly = false;
            this.textBoxColumnStyle1.DataStyle.EditFormat.ReadOnly = false;
            this.textBoxColumnStyle1.DataStyle.TextAlignment = SourceLibrary.Drawing.ContentAlignment.MiddleRight;
            this.textBoxColumnStyle1.DataStyle.ToolTipText = null;
            this.textBoxColumnStyle1.DisplayEnableMapping = "DisplayEnable";
            this.textBoxColumnStyle1.HeaderStyle.Style = Zallevia.EditorSDK.Forms.Grid.HeaderStyles.Flat;
            this.textBoxColumnStyle1.HeaderStyle.ToolTipText = null;
            this.textBoxColumnStyle1.MappingName = "Id";
            this.textBoxColumnStyle1.Width = 34;
            // 
            // textBoxColumnStyle2
            // 
            this.textBoxColumnStyle2.Caption = "DrivesDiagnosisMemoryFaultNumber";
            this.textBoxColumnStyle2.DataStyle.DisplayFormat.ReadOnly = false;
            this.textBoxColumnStyle2.DataStyle.EditFormat.ReadOnly = false;
            this.textBoxColumnStyle2.DataStyle.ToolTipText = null;
            this.textBoxColumnStyle2.DisplayEnableMapping = "DisplayEnable";
            this.textBoxColumnStyle2.HeaderStyle.Style = Zallevia.EditorSDK.Forms.Grid.HeaderStyles.Flat;
            this.textBoxColumnStyle2.HeaderStyle.ToolTipText = null;
            this.textBoxColumnStyle2.MappingName = "FaultText";
            this.textBoxColumnStyle2.Translate = true;
            this.textBoxColumnStyle2.Width = 160;
            // 
            // textBoxColumnStyle3
            // 
            this.textBoxColumnStyle3.Caption = "DiagnosisMemoryParameter";
            this.textBoxColumnStyle3.DataStyle.DisplayFormat.ReadOnly = false;
            this.textBoxColumnStyle3.DataStyle.EditFormat.ReadOnly = false;
            this.textBoxColumnStyle3.DataStyle.ToolTipText = null;
            this.textBoxColumnStyle3.DisplayEnableMapping = "DisplayEnable";
            this.textBoxColumnStyle3.HeaderStyle.Style = Zallevia.EditorSDK.Forms.Grid.HeaderStyles.Flat;
            this.textBoxColumnStyle3.HeaderStyle.ToolTipText = null;
            this.textBoxColumnStyle3.MappingName = "AdditionalInformation";
            this.textBoxColumnStyle3.Width = 110;
            // 
            // textBoxColumnStyle4
            // 
            this.textBoxColumnStyle4.Caption = "DrivesDiagnosisMemoryTimestamp";
            this.textBoxColumnStyle4.DataStyle.DisplayFormat.ReadOnly = false;
            this.textBoxColumnStyle4.DataStyle.EditFormat.ReadOnly = false;
            this.textBoxColumnStyle4.DataStyle.ToolTipText = null;
            this.textBoxColumnStyle4.DisplayEnableMapping = "DisplayEnable";
            this.textBoxColumnStyle4.HeaderStyle.Style = Zallevia.EditorSDK.Forms.Grid.HeaderStyles.Flat;
            this.textBoxColumnStyle4.HeaderStyle.ToolTipText = null;
            this.textBoxColumnStyle4.MappingName = "Timestamp";
            this.textBoxColumnStyle4.Width = 80;
            // 
            // textBoxColumnStyle5
            // 
            this.textBoxColumnStyle5.Caption = "DiagnosisEntryType";
            this.textBoxColumnStyle5.DataStyle.DisplayFormat.ReadOnly = false;
            this.textBoxColumnStyle5.DataStyle.EditFormat.ReadOnly = false;
            this.textBoxColumnStyle5.DataStyle.ToolTipText = null;
            this.textBoxColumnStyle5.DisplayEnableMapping = "DisplayEnable";
            this.textBoxColumnStyle5.HeaderStyle.ToolTipText = null;
            this.textBoxColumnStyle5.MappingName = "EntryType";
            this.textBoxColumnStyle5.Translate = true;
            // 
            // PersDataDiagControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.flagEditAllEntries);
            this.Controls.Add(this.numericUpDownEntries);
            this.Controls.Add(this.labelEntries);
            this.Controls.Add(this.buttonExport);
            this.Controls.Add(this.buttonCopy);
            this.Controls.Add(this.buttonRead);
            this.Controls.Add(this.dataGrid);
            this.Name = "PersDataDiagControl";
            this.Size = new System.Drawing.Size(608, 216);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownEntries)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Zallevia.EditorSDK.Forms.Button buttonExport;
        private Zallevia.EditorSDK.Forms.Button buttonCopy;
        private Zallevia.EditorSDK.Forms.Button buttonRead;
        private Zallevia.EditorSDK.Forms.Grid.SDataGrid dataGrid;
        private Zallevia.EditorSDK.Forms.Grid.TextBoxColumnStyle textBoxColumnStyle1;
        private Zallevia.EditorSDK.Forms.Grid.TextBoxColumnStyle textBoxColumnStyle2;
        private Zallevia.EditorSDK.Forms.Grid.TextBoxColumnStyle textBoxColumnStyle3;
        private Zallevia.EditorSDK.Forms.Grid.TextBoxColumnStyle textBoxColumnStyle4;
        private Zallevia.EditorSDK.Forms.Grid.TextBoxColumnStyle textBoxColumnStyle5;
        private Zallevia.EditorSDK.Forms.ToolTipProvider toolTipProvider;
        private Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.NumericUpDown numericUpDownEntries;
        private Zallevia.EditorSDK.Forms.Label labelEntries;
        private Zallevia.EditorSDK.Forms.FlagEdit flagEditAllEntries;
    }
}
