namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls
{
    partial class DiagnosticMemoryUserControl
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
            this.components = new System.ComponentModel.Container();
            this.sDataGridDiagnosticMemory = new Zallevia.EditorSDK.Forms.Grid.SDataGrid();
            this.labelColumnStyleFaultNumber = new Zallevia.EditorSDK.Forms.Grid.LabelColumnStyle();
            this.labelColumnStyleFaultType = new Zallevia.EditorSDK.Forms.Grid.LabelColumnStyle();
            this.labelColumnStyleTimestamp = new Zallevia.EditorSDK.Forms.Grid.LabelColumnStyle();
            this.labelColumnStyleAdditionalInfo = new Zallevia.EditorSDK.Forms.Grid.LabelColumnStyle();
            this.labelColumnStyleCounter = new Zallevia.EditorSDK.Forms.Grid.LabelColumnStyle();
            this.labelColumnStyleMessage = new Zallevia.EditorSDK.Forms.Grid.LabelColumnStyle();
            this.groupBoxDiagnosticMemory = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.buttonExport = new Zallevia.EditorSDK.Forms.Button();
            this.buttonDelete = new Zallevia.EditorSDK.Forms.Button();
            this.buttonRead = new Zallevia.EditorSDK.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)this.sDataGridDiagnosticMemory).BeginInit();
            this.groupBoxDiagnosticMemory.SuspendLayout();
            this.SuspendLayout();
            // 
            // sDataGridDiagnosticMemory
            // 
            this.sDataGridDiagnosticMemory.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.sDataGridDiagnosticMemory.Autosort = false;
            this.sDataGridDiagnosticMemory.ColumnScaleMode = Zallevia.EditorSDK.Forms.Grid.ColScaleModes.All;
            this.sDataGridDiagnosticMemory.ColumnStyles.AddRange(new Zallevia.EditorSDK.Forms.Grid.ColumnStyle[] {
            this.labelColumnStyleFaultNumber,
            this.labelColumnStyleFaultType,
            this.labelColumnStyleTimestamp,
            this.labelColumnStyleAdditionalInfo,
            this.labelColumnStyleCounter,
            this.labelColumnStyleMessage});
            this.sDataGridDiagnosticMemory.ContextMenuStyle = SourceGrid2.ContextMenuStyle.None;
            this.sDataGridDiagnosticMemory.GridToolTipActive = true;
            this.sDataGridDiagnosticMemory.Location = new System.Drawing.Point(6, 18);
            this.sDataGridDiagnosticMemory.Name = "sDataGridDiagnosticMemory";
            this.sDataGridDiagnosticMemory.RowHeaderColumn.DataStyle.ToolTipText = null;
            this.sDataGridDiagnosticMemory.RowHeaderColumn.HeaderStyle.ToolTipText = null;
            this.sDataGridDiagnosticMemory.SelectionMode = SourceGrid2.GridSelectionMode.Row;
            this.sDataGridDiagnosticMemory.ShowRowHeader = false;
            this.sDataGridDiagnosticMemory.Size = new System.Drawing.Size(687, 192);
            this.sDataGridDiagnosticMemory.SmallImageList = null;
            this.sDataGridDiagnosticMemory.SpecialKeys = SourceGrid2.GridSpecialKeys.Default;
            this.sDataGridDiagnosticMemory.TabIndex = 1;
            // 
            // labelColumnStyleFaultNumber
            // 
            this.labelColumnStyleFaultNumber.Caption = "No\\.";
            this.labelColumnStyleFaultNumber.DataStyle.ToolTipText = null;
            this.labelColumnStyleFaultNumber.DisplayEnableMapping = "DisplayEnable";
            this.labelColumnStyleFaultNumber.Editable = false;
            this.labelColumnStyleFaultNumber.HeaderStyle.ToolTipText = null;
            this.labelColumnStyleFaultNumber.MappingName = "FaultNumber";
            this.labelColumnStyleFaultNumber.Width = 40;
            // 
            // labelColumnStyleFaultType
            // 
            this.labelColumnStyleFaultType.Caption = "Type";
            this.labelColumnStyleFaultType.DataStyle.ToolTipText = null;
            this.labelColumnStyleFaultType.DisplayEnableMapping = "DisplayEnable";
            this.labelColumnStyleFaultType.Editable = false;
            this.labelColumnStyleFaultType.HeaderStyle.ToolTipText = null;
            this.labelColumnStyleFaultType.MappingName = "FaultType";
            this.labelColumnStyleFaultType.Translate = true;
            this.labelColumnStyleFaultType.Width = 80;
            // 
            // labelColumnStyleTimestamp
            // 
            this.labelColumnStyleTimestamp.Caption = "Timestamp";
            this.labelColumnStyleTimestamp.DataStyle.ToolTipText = null;
            this.labelColumnStyleTimestamp.DisplayEnableMapping = "DisplayEnable";
            this.labelColumnStyleTimestamp.Editable = false;
            this.labelColumnStyleTimestamp.HeaderStyle.ToolTipText = null;
            this.labelColumnStyleTimestamp.MappingName = "Timestamp";
            this.labelColumnStyleTimestamp.Width = 85;
            // 
            // labelColumnStyleAdditionalInfo
            // 
            this.labelColumnStyleAdditionalInfo.Caption = "Additional\\ info";
            this.labelColumnStyleAdditionalInfo.DataStyle.ToolTipText = null;
            this.labelColumnStyleAdditionalInfo.DisplayEnableMapping = "DisplayEnable";
            this.labelColumnStyleAdditionalInfo.Editable = false;
            this.labelColumnStyleAdditionalInfo.HeaderStyle.ToolTipText = null;
            this.labelColumnStyleAdditionalInfo.MappingName = "AdditionalInformation";
            this.labelColumnStyleAdditionalInfo.Width = 85;
            // 
            // labelColumnStyleCounter
            // 
            this.labelColumnStyleCounter.Caption = "Counter";
            this.labelColumnStyleCounter.DataStyle.ToolTipText = null;
            this.labelColumnStyleCounter.DisplayEnableMapping = "DisplayEnable";
            this.labelColumnStyleCounter.Editable = false;
            this.labelColumnStyleCounter.HeaderStyle.ToolTipText = null;
            this.labelColumnStyleCounter.MappingName = "Counter";
            this.labelColumnStyleCounter.Width = 60;
            // 
            // labelColumnStyleMessage
            // 
            this.labelColumnStyleMessage.Caption = "Message";
            this.labelColumnStyleMessage.DataStyle.ToolTipText = null;
            this.labelColumnStyleMessage.DisplayEnableMapping = "DisplayEnable";
            this.labelColumnStyleMessage.Editable = false;
            this.labelColumnStyleMessage.HeaderStyle.ToolTipText = null;
            this.labelColumnStyleMessage.MappingName = "FaultMessage";
            this.labelColumnStyleMessage.Translate = true;
            this.labelColumnStyleMessage.Width = 320;
            // 
            // groupBoxDiagnosticMemory
            // 
            this.groupBoxDiagnosticMemory.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxDiagnosticMemory.BackColor = System.Drawing.SystemColors.Control;
            this.groupBoxDiagnosticMemory.ComponentsEnabled = true;
            this.groupBoxDiagnosticMemory.Controls.Add(this.buttonExport);
            this.groupBoxDiagnosticMemory.Controls.Add(this.buttonDelete);
            this.groupBoxDiagnosticMemory.Controls.Add(this.buttonRead);
            this.groupBoxDiagnosticMemory.Controls.Add(this.sDataGridDiagnosticMemory);
            this.groupBoxDiagnosticMemory.Location = new System.Drawing.Point(0, 0);
            this.groupBoxDiagnosticMemory.Name = "groupBoxDiagnosticMemory";
            this.groupBoxDiagnosticMemory.Size = new System.Drawing.Size(829, 216);
            this.groupBoxDiagnosticMemory.TabIndex = 2;
            this.groupBoxDiagnosticMemory.TabStop = false;
            this.groupBoxDiagnosticMemory.Text = "Diagnostic Memory";
            this.groupBoxDiagnosticMemory.TranslationKey = null;
            // 
            // buttonExport
            // 
            this.buttonExport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonExport.Command = null;
            this.buttonExport.Location = new System.Drawing.Point(699, 187);
            this.buttonExport.MouseDownCommand = null;
            this.buttonExport.MouseUpCommand = null;
            this.buttonExport.Name = "buttonExport";
            this.buttonExport.Size = new System.Drawing.Size(124, 23);
            this.buttonExport.TabIndex = 4;
            this.buttonExport.Text = "Export";
            this.buttonExport.UseVisualStyleBackColor = true;
            this.buttonExport.Click += new System.EventHandler(this.buttonExport_Click);
            // 
            // buttonDelete
            // 
            this.buttonDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonDelete.Command = null;
            this.buttonDelete.Location = new System.Drawing.Point(699, 48);
            this.buttonDelete.MouseDownCommand = null;
            this.buttonDelete.MouseUpCommand = null;
            this.buttonDelete.Name = "buttonDelete";
            this.buttonDelete.Size = new System.Drawing.Size(124, 23);
            this.buttonDelete.TabIndex = 3;
            this.buttonDelete.Text = "Delete";
            this.buttonDelete.UseVisualStyleBackColor = true;
            // 
            // buttonRead
            // 
            this.buttonRead.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonRead.Command = null;
            this.buttonRead.Location = new System.Drawing.Point(699, 19);
            this.buttonRead.MouseDownCommand = null;
            this.buttonRead.MouseUpCommand = null;
            this.buttonRead.Name = "buttonRead";
            this.buttonRead.Size = new System.Drawing.Size(124, 23);
            this.buttonRead.TabIndex = 2;
            this.buttonRead.Text = "Read";
            this.buttonRead.UseVisualStyleBackColor = true;
            // 
            // DiagnosticMemoryUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.groupBoxDiagnosticMemory);
            this.Name = "DiagnosticMemoryUserControl";
            this.Size = new System.Drawing.Size(829, 216);
            this.Controls.SetChildIndex(this.groupBoxDiagnosticMemory, 0);
            ((System.ComponentModel.ISupportInitialize)(this.sDataGridDiagnosticMemory)).EndInit();
            this.groupBoxDiagnosticMemory.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private Zallevia.EditorSDK.Forms.Grid.SDataGrid sDataGridDiagnosticMemory;
        private Zallevia.EditorSDK.Forms.GroupBox groupBoxDiagnosticMemory;
        private Zallevia.EditorSDK.Forms.Button buttonRead;
        private Zallevia.EditorSDK.Forms.Grid.LabelColumnStyle labelColumnStyleFaultNumber;
        private Zallevia.EditorSDK.Forms.Grid.LabelColumnStyle labelColumnStyleMessage;
        private Zallevia.EditorSDK.Forms.Grid.LabelColumnStyle labelColumnStyleCounter;
        private Zallevia.EditorSDK.Forms.Grid.LabelColumnStyle labelColumnStyleTimestamp;
        private Zallevia.EditorSDK.Forms.Grid.LabelColumnStyle labelColumnStyleAdditionalInfo;
        private Zallevia.EditorSDK.Forms.Grid.LabelColumnStyle labelColumnStyleFaultType;
        private Zallevia.EditorSDK.Forms.Button buttonExport;
        private Zallevia.EditorSDK.Forms.Button buttonDelete;
    }
}
