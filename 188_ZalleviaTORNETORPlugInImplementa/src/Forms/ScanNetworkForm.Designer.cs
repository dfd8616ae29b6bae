namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.Forms
{
    partial class ScanNetworkForm
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.sControllerList = new Zallevia.EditorSDK.Forms.Grid.SDataGrid();
            this.columnTitleName = new Zallevia.EditorSDK.Forms.Grid.TextBoxColumnStyle();
            this.columnTitleIp = new Zallevia.EditorSDK.Forms.Grid.TextBoxColumnStyle();
            this.columnTitleType = new Zallevia.EditorSDK.Forms.Grid.TextBoxColumnStyle();
            this.columnTitleMac = new Zallevia.EditorSDK.Forms.Grid.TextBoxColumnStyle();
            this.columnTitleFirmware = new Zallevia.EditorSDK.Forms.Grid.TextBoxColumnStyle();
            this.buttonCancel = new Zallevia.EditorSDK.Forms.Button();
            this.buttonOk = new Zallevia.EditorSDK.Forms.Button();
            this.buttonScan = new Zallevia.EditorSDK.Forms.Button();
            this.statusLabel = new Zallevia.EditorSDK.Forms.Label();
            this.backgroundWorker = new System.ComponentModel.BackgroundWorker();
            ((System.ComponentModel.ISupportInitialize)(this.sControllerList)).BeginInit();
            this.SuspendLayout();
            // 
            // sControllerList
            // 
            this.sControllerList.Autosort = false;
            this.sControllerList.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.sControllerList.ColumnScaleMode = Zallevia.EditorSDK.Forms.Grid.ColScaleModes.Percentage;
            this.sControllerList.ColumnStyles.AddRange(new Zallevia.EditorSDK.Forms.Grid.ColumnStyle[] {
            this.columnTitleName,
            this.columnTitleIp,
            this.columnTitleType,
            this.columnTitleMac,
            this.columnTitleFirmware});
            this.sControllerList.ContextMenuStyle = SourceGrid2.ContextMenuStyle.None;
            this.sControllerList.GridToolTipActive = true;
            this.sControllerList.Location = new System.Drawing.Point(12, 12);
            this.sControllerList.Name = "sControllerList";
            this.sControllerList.RowHeaderColumn.DataStyle.ToolTipText = null;
            this.sControllerList.RowHeaderColumn.HeaderStyle.ToolTipText = null;
            this.sControllerList.SelectionMode = SourceGrid2.GridSelectionMode.Row;
            this.sControllerList.Size = new System.Drawing.Size(723, 207);
            this.sControllerList.SmallImageList = null;
            this.sControllerList.SpecialKeys = SourceGrid2.GridSpecialKeys.Default;
            this.sControllerList.TabIndex = 0;
            this.sControllerList.DoubleClick += new System.EventHandler(this.sControllerList_DoubleClick);
            // 
            // columnTitleName
            // 
            this.columnTitleName.Caption = "Name";
            this.columnTitleName.DataStyle.DisplayFormat.ReadOnly = false;
            this.columnTitleName.DataStyle.EditFormat.ReadOnly = false;
            this.columnTitleName.DataStyle.ToolTipText = null;
            this.columnTitleName.Editable = false;
            this.columnTitleName.HeaderStyle.TextAlignment = SourceLibrary.Drawing.ContentAlignment.MiddleLeft;
            this.columnTitleName.HeaderStyle.ToolTipText = null;
            this.columnTitleName.MappingName = "Name";
            this.columnTitleName.Width = 160;
            // 
            // columnTitleIp
            // 
            this.columnTitleIp.Caption = "Ip";
            this.columnTitleIp.DataStyle.DisplayFormat.ReadOnly = false;
            this.columnTitleIp.DataStyle.EditFormat.ReadOnly = false;
            this.columnTitleIp.DataStyle.ToolTipText = null;
            this.columnTitleIp.Editable = false;
            this.columnTitleIp.HeaderStyle.TextAlignment = SourceLibrary.Drawing.ContentAlignment.MiddleLeft;
            this.columnTitleIp.HeaderStyle.ToolTipText = null;
            this.columnTitleIp.MappingName = "Ip";
            this.columnTitleIp.Width = 120;
            // 
            // columnTitleType
            // 
            this.columnTitleType.Caption = "Serialnumber";
            this.columnTitleType.DataStyle.DisplayFormat.ReadOnly = false;
            this.columnTitleType.DataStyle.EditFormat.ReadOnly = false;
            this.columnTitleType.DataStyle.ToolTipText = null;
            this.columnTitleType.HeaderStyle.TextAlignment = SourceLibrary.Drawing.ContentAlignment.MiddleLeft;
            this.columnTitleType.HeaderStyle.ToolTipText = null;
            this.columnTitleType.MappingName = "Serialnumber";
            this.columnTitleType.Width = 160;
            // 
            // columnTitleMac
            // 
            this.columnTitleMac.Caption = "Mac";
            this.columnTitleMac.DataStyle.DisplayFormat.ReadOnly = false;
            this.columnTitleMac.DataStyle.EditFormat.ReadOnly = false;
            this.columnTitleMac.DataStyle.ToolTipText = null;
            this.columnTitleMac.Editable = false;
            this.columnTitleMac.HeaderStyle.TextAlignment = SourceLibrary.Drawing.ContentAlignment.MiddleLeft;
            this.columnTitleMac.HeaderStyle.ToolTipText = null;
            this.columnTitleMac.MappingName = "Mac";
            this.columnTitleMac.Width = 160;
            // 
            // columnTitleFirmware
            // 
            this.columnTitleFirmware.Caption = "Firmware";
            this.columnTitleFirmware.DataStyle.DisplayFormat.ReadOnly = false;
            this.columnTitleFirmware.DataStyle.EditFormat.ReadOnly = false;
            this.columnTitleFirmware.DataStyle.ToolTipText = null;
            this.columnTitleFirmware.Editable = false;
            this.columnTitleFirmware.HeaderStyle.TextAlignment = SourceLibrary.Drawing.ContentAlignment.MiddleLeft;
            this.columnTitleFirmware.HeaderStyle.ToolTipText = null;
            this.columnTitleFirmware.MappingName = "Firmware";
            this.columnTitleFirmware.Width = 100;
            // 
            // buttonCancel
            // 
            this.buttonCancel.Command = null;
            this.buttonCancel.Location = new System.Drawing.Point(661, 232);
            this.buttonCancel.MouseDownCommand = null;
            this.buttonCancel.MouseUpCommand = null;
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 2;
            this.buttonCancel.Text = "buttonCancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonOk
            // 
            this.buttonOk.Command = null;
            this.buttonOk.Location = new System.Drawing.Point(580, 232);
            this.buttonOk.MouseDownCommand = null;
            this.buttonOk.MouseUpCommand = null;
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(75, 23);
            this.buttonOk.TabIndex = 3;
            this.buttonOk.Text = "buttonOk";
            this.buttonOk.UseVisualStyleBackColor = true;
            this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
            // 
            // buttonScan
            // 
            this.buttonScan.Command = null;
            this.buttonScan.Location = new System.Drawing.Point(12, 232);
            this.buttonScan.MouseDownCommand = null;
            this.buttonScan.MouseUpCommand = null;
            this.buttonScan.Name = "buttonScan";
            this.buttonScan.Size = new System.Drawing.Size(101, 23);
            this.buttonScan.TabIndex = 4;
            this.buttonScan.Text = "buttonScan";
            this.buttonScan.UseVisualStyleBackColor = true;
            this.buttonScan.Click += new System.EventHandler(this.buttonScan_Click);
            // 
            // statusLabel
            // 
            this.statusLabel.AutoSize = true;
            this.statusLabel.DisplayFormat.ReadOnly = false;
            this.statusLabel.Location = new System.Drawing.Point(124, 237);
            this.statusLabel.Name = "statusLabel";
            this.statusLabel.Size = new System.Drawing.Size(0, 13);
            this.statusLabel.TabIndex = 5;
            this.statusLabel.TextVarLink = null;
            // 
            // backgroundWorker
            // 
            this.backgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            // 
            // ScanNetworkForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(749, 271);
            this.ControlBox = false;
            this.Controls.Add(this.statusLabel);
            this.Controls.Add(this.buttonScan);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.sControllerList);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "ScanNetworkForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "ScanNetwork";
            ((System.ComponentModel.ISupportInitialize)(this.sControllerList)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Zallevia.EditorSDK.Forms.Grid.SDataGrid sControllerList;
        private EditorSDK.Forms.Button buttonCancel;
        private EditorSDK.Forms.Button buttonOk;
        private EditorSDK.Forms.Button buttonScan;
        private EditorSDK.Forms.Label statusLabel;
        private System.ComponentModel.BackgroundWorker backgroundWorker;
        private Zallevia.EditorSDK.Forms.Grid.TextBoxColumnStyle columnTitleName;
        private Zallevia.EditorSDK.Forms.Grid.TextBoxColumnStyle columnTitleIp;
        private Zallevia.EditorSDK.Forms.Grid.TextBoxColumnStyle columnTitleFirmware;
        private Zallevia.EditorSDK.Forms.Grid.TextBoxColumnStyle columnTitleMac;
        private Zallevia.EditorSDK.Forms.Grid.TextBoxColumnStyle columnTitleType;
    }
}
