namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.MainPages
{
    public partial class ControllerPage
    {
        private Zallevia.EditorSDK.Forms.IndexedPictureBoxEx ipbCMAX;
        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage tabPageDeviceData;
        private System.Windows.Forms.TabPage tabPageCPXNode;
        private System.Windows.Forms.TabPage tabPageCompatibility;
        private Zallevia.EditorSDK.Forms.Grid.SDataGrid sDataGridDeviceData;
        private Zallevia.EditorSDK.Forms.Grid.SDataGrid sDataGridCompatibility;
        private Zallevia.EditorSDK.Forms.Grid.SDataGrid sDataGridCPXNode;
        private Zallevia.EditorSDK.Forms.Grid.TextBoxColumnStyle textBoxColumnStyleDeviceDataParameter;
        private Zallevia.EditorSDK.Forms.Grid.TextBoxColumnStyle textBoxColumnStyleDeviceDataValue;
        private Zallevia.EditorSDK.Forms.Grid.TextBoxColumnStyle textBoxColumnStyleCompatibilityParameter;
        private Zallevia.EditorSDK.Forms.Grid.TextBoxColumnStyle textBoxColumnStyleCompatibilityValue;
        private Zallevia.EditorSDK.Forms.Grid.TextBoxColumnStyle textBoxColumnStyleCPXNodeParameter;
        private Zallevia.EditorSDK.Forms.Grid.TextBoxColumnStyle textBoxColumnStyleCPXNodeValue;
        private Zallevia.TORNETOR.PlugInImplementation.CMAX.Controls.NoticeIcon noticeIcon;
        private Zallevia.EditorSDK.Forms.Label labelNotice;
        private Zallevia.EditorSDK.Data.VarDataSet varDataSet1;
        private Zallevia.EditorSDK.Forms.GroupBox gbx;
        private Zallevia.EditorSDK.Forms.ValuePanel vpModulPosition;
        private Zallevia.EditorSDK.Forms.ComboPanel cpLanguage;
        private Zallevia.EditorSDK.Forms.GroupBox gbFirmware;
        private Zallevia.EditorSDK.Forms.RadioButton rbUnspecificVersion;
        private Zallevia.EditorSDK.Forms.RadioButton rbSpecificVersion;
        private Zallevia.EditorSDK.Forms.ComboPanel cpFirmware;
        private Zallevia.TORNETOR.PlugInImplementation.CMAX.Controls.InfoControl infoControl0;
        private Zallevia.EditorSDK.Forms.Button btnImportFirmwareFiles;
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabPageDeviceData = new System.Windows.Forms.TabPage();
            this.sDataGridDeviceData = new Zallevia.EditorSDK.Forms.Grid.SDataGrid();
            this.textBoxColumnStyleDeviceDataParameter = new Zallevia.EditorSDK.Forms.Grid.TextBoxColumnStyle();
            this.textBoxColumnStyleDeviceDataValue = new Zallevia.EditorSDK.Forms.Grid.TextBoxColumnStyle();
            this.tabPageCompatibility = new System.Windows.Forms.TabPage();
            this.sDataGridCompatibility = new Zallevia.EditorSDK.Forms.Grid.SDataGrid();
            this.textBoxColumnStyleCompatibilityParameter = new Zallevia.EditorSDK.Forms.Grid.TextBoxColumnStyle();
            this.textBoxColumnStyleCompatibilityValue = new Zallevia.EditorSDK.Forms.Grid.TextBoxColumnStyle();
            this.tabPageCPXNode = new System.Windows.Forms.TabPage();
            this.sDataGridCPXNode = new Zallevia.EditorSDK.Forms.Grid.SDataGrid();
            this.textBoxColumnStyleCPXNodeParameter = new Zallevia.EditorSDK.Forms.Grid.TextBoxColumnStyle();
            this.textBoxColumnStyleCPXNodeValue = new Zallevia.EditorSDK.Forms.Grid.TextBoxColumnStyle();
            this.noticeIcon = new Zallevia.TORNETOR.PlugInImplementation.CMAX.Controls.NoticeIcon();
            this.labelNotice = new Zallevia.EditorSDK.Forms.Label();
            this.varDataSet1 = new Zallevia.EditorSDK.Data.VarDataSet();
            this.ipbCMAX = new Zallevia.EditorSDK.Forms.IndexedPictureBoxEx(this.components);
            this.gbx = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.cpLanguage = new Zallevia.EditorSDK.Forms.ComboPanel();
            this.vpModulPosition = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.gbFirmware = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.btnImportFirmwareFiles = new Zallevia.EditorSDK.Forms.Button();
            this.infoControl0 = new Zallevia.TORNETOR.PlugInImplementation.CMAX.Controls.InfoControl();
            this.cpFirmware = new Zallevia.EditorSDK.Forms.ComboPanel();
            this.rbSpecificVersion = new Zallevia.EditorSDK.Forms.RadioButton(this.components);
            this.rbUnspecificVersion = new Zallevia.EditorSDK.Forms.RadioButton(this.components);
            this.tabControl.SuspendLayout();
            this.tabPageDeviceData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sDataGridDeviceData)).BeginInit();
            this.tabPageCompatibility.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sDataGridCompatibility)).BeginInit();
            this.tabPageCPXNode.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sDataGridCPXNode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.varDataSet1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ipbCMAX)).BeginInit();
            this.gbx.SuspendLayout();
            this.gbFirmware.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tabPageDeviceData);
            this.tabControl.Controls.Add(this.tabPageCompatibility);
            this.tabControl.Controls.Add(this.tabPageCPXNode);
            this.tabControl.Location = new System.Drawing.Point(8, 248);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(424, 200);
            this.tabControl.TabIndex = 1;
            // 
            // tabPageDeviceData
            // 
            this.tabPageDeviceData.Controls.Add(this.sDataGridDeviceData);
            this.tabPageDeviceData.Location = new System.Drawing.Point(4, 22);
            this.tabPageDeviceData.Name = "tabPageDeviceData";
            this.tabPageDeviceData.Size = new System.Drawing.Size(416, 174);
            this.tabPageDeviceData.TabIndex = 0;
            this.tabPageDeviceData.Text = "Device Data";
            // 
            // sDataGridDeviceData
            // 
            this.sDataGridDeviceData.Autosort = false;
            this.sDataGridDeviceData.BackColor = System.Drawing.SystemColors.Window;
            this.sDataGridDeviceData.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.sDataGridDeviceData.ColumnStyles.AddRange(new Zallevia.EditorSDK.Forms.Grid.ColumnStyle[] {
                this.textBoxColumnStyleDeviceDataParameter,
                this.textBoxColumnStyleDeviceDataValue});
            this.sDataGridDeviceData.ContextMenuStyle = SourceGrid2.ContextMenuStyle.None;
            this.sDataGridDeviceData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sDataGridDeviceData.GridToolTipActive = true;
            this.sDataGridDeviceData.Location = new System.Drawing.Point(0, 0);
            this.sDataGridDeviceData.Name = "sDataGridDeviceData";
            this.sDataGridDeviceData.RowHeaderColumn.Comparer = null;
            this.sDataGridDeviceData.ShowColHeader = false;
            this.sDataGridDeviceData.ShowRowHeader = false;
            this.sDataGridDeviceData.Size = new System.Drawing.Size(416, 174);
            this.sDataGridDeviceData.SmallImageList = null;
            this.sDataGridDeviceData.SpecialKeys = SourceGrid2.GridSpecialKeys.Default;
            this.sDataGridDeviceData.TabIndex = 0;
            // 
            // textBoxColumnStyleDeviceDataParameter
            // 
            this.textBoxColumnStyleDeviceDataParameter.Caption = "Parameter";
            this.textBoxColumnStyleDeviceDataParameter.Comparer = null;
            this.textBoxColumnStyleDeviceDataParameter.DataStyle.DisplayFormat.ReadOnly = false;
            this.textBoxColumnStyleDeviceDataParameter.DataStyle.EditFormat.ReadOnly = false;
            this.textBoxColumnStyleDeviceDataParameter.Editable = false;
            this.textBoxColumnStyleDeviceDataParameter.MappingName = "";
            this.textBoxColumnStyleDeviceDataParameter.Width = 178;
            // 
            // textBoxColumnStyleDeviceDataValue
            // 
            this.textBoxColumnStyleDeviceDataValue.Caption = "Value";
            this.textBoxColumnStyleDeviceDataValue.Comparer = null;
            this.textBoxColumnStyleDeviceDataValue.DataStyle.DisplayFormat.ReadOnly = false;
            this.textBoxColumnStyleDeviceDataValue.DataStyle.EditFormat.ReadOnly = false;
            this.textBoxColumnStyleDeviceDataValue.Editable = false;
            this.textBoxColumnStyleDeviceDataValue.MappingName = "";
            this.textBoxColumnStyleDeviceDataValue.Width = 234;
            // 
            // tabPageCompatibility
            // 
            this.tabPageCompatibility.Controls.Add(this.sDataGridCompatibility);
            this.tabPageCompatibility.Location = new System.Drawing.Point(4, 22);
            this.tabPageCompatibility.Name = "tabPageCompatibility";
            this.tabPageCompatibility.Size = new System.Drawing.Size(416, 174);
            this.tabPageCompatibility.TabIndex = 1;
            this.tabPageCompatibility.Text = "Compatibility";
            // 
            // sDataGridCompatibility
            // 
            this.sDataGridCompatibility.Autosort = false;
            this.sDataGridCompatibility.BackColor = System.Drawing.SystemColors.Window;
            this.sDataGridCompatibility.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.sDataGridCompatibility.ColumnStyles.AddRange(new Zallevia.EditorSDK.Forms.Grid.ColumnStyle[] {
                this.textBoxColumnStyleCompatibilityParameter,
                this.textBoxColumnStyleCompatibilityValue});
            this.sDataGridCompatibility.ContextMenuStyle = SourceGrid2.ContextMenuStyle.None;
            this.sDataGridCompatibility.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sDataGridCompatibility.GridToolTipActive = true;
            this.sDataGridCompatibility.Location = new System.Drawing.Point(0, 0);
            this.sDataGridCompatibility.Name = "sDataGridCompatibility";
            this.sDataGridCompatibility.RowHeaderColumn.Comparer = null;
            this.sDataGridCompatibility.ShowColHeader = false;
            this.sDataGridCompatibility.ShowRowHeader = false;
            this.sDataGridCompatibility.Size = new System.Drawing.Size(416, 174);
            this.sDataGridCompatibility.SmallImageList = null;
            this.sDataGridCompatibility.SpecialKeys = SourceGrid2.GridSpecialKeys.Default;
            this.sDataGridCompatibility.TabIndex = 0;
            // 
            // textBoxColumnStyleCompatibilityParameter
            // 
            this.textBoxColumnStyleCompatibilityParameter.Caption = "Parameter";
            this.textBoxColumnStyleCompatibilityParameter.Comparer = null;
            this.textBoxColumnStyleCompatibilityParameter.DataStyle.DisplayFormat.ReadOnly = false;
            this.textBoxColumnStyleCompatibilityParameter.DataStyle.EditFormat.ReadOnly = false;
            this.textBoxColumnStyleCompatibilityParameter.Editable = false;
            this.textBoxColumnStyleCompatibilityParameter.MappingName = "";
            this.textBoxColumnStyleCompatibilityParameter.Width = 178;
            // 
            // textBoxColumnStyleCompatibilityValue
            // 
            this.textBoxColumnStyleCompatibilityValue.Caption = "Value";
            this.textBoxColumnStyleCompatibilityValue.Comparer = null;
            this.textBoxColumnStyleCompatibilityValue.DataStyle.DisplayFormat.ReadOnly = false;
            this.textBoxColumnStyleCompatibilityValue.DataStyle.EditFormat.ReadOnly = false;
            this.textBoxColumnStyleCompatibilityValue.Editable = false;
            this.textBoxColumnStyleCompatibilityValue.MappingName = "";
            this.textBoxColumnStyleCompatibilityValue.Width = 234;
            // 
            // tabPageCPXNode
            // 
            this.tabPageCPXNode.Controls.Add(this.sDataGridCPXNode);
            this.tabPageCPXNode.Location = new System.Drawing.Point(4, 22);
            this.tabPageCPXNode.Name = "tabPageCPXNode";
            this.tabPageCPXNode.Size = new System.Drawing.Size(416, 174);
            this.tabPageCPXNode.TabIndex = 2;
            this.tabPageCPXNode.Text = "CPX Node";
            // 
            // sDataGridCPXNode
            // 
            this.sDataGridCPXNode.Autosort = false;
            this.sDataGridCPXNode.BackColor = System.Drawing.SystemColors.Window;
            this.sDataGridCPXNode.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.sDataGridCPXNode.ColumnStyles.AddRange(new Zallevia.EditorSDK.Forms.Grid.ColumnStyle[] {
                this.textBoxColumnStyleCPXNodeParameter,
                this.textBoxColumnStyleCPXNodeValue});
            this.sDataGridCPXNode.ContextMenuStyle = SourceGrid2.ContextMenuStyle.None;
            this.sDataGridCPXNode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sDataGridCPXNode.GridToolTipActive = true;
            this.sDataGridCPXNode.Location = new System.Drawing.Point(0, 0);
            this.sDataGridCPXNode.Name = "sDataGridCPXNode";
            this.sDataGridCPXNode.RowHeaderColumn.Comparer = null;
            this.sDataGridCPXNode.ShowColHeader = false;
            this.sDataGridCPXNode.ShowRowHeader = false;
            this.sDataGridCPXNode.Size = new System.Drawing.Size(416, 174);
            this.sDataGridCPXNode.SmallImageList = null;
            this.sDataGridCPXNode.SpecialKeys = SourceGrid2.GridSpecialKeys.Default;
            this.sDataGridCPXNode.TabIndex = 0;
            // 
            // textBoxColumnStyleCPXNodeParameter
            // 
            this.textBoxColumnStyleCPXNodeParameter.Caption = "Parameter";
            this.textBoxColumnStyleCPXNodeParameter.Comparer = null;
            this.textBoxColumnStyleCPXNodeParameter.DataStyle.DisplayFormat.ReadOnly = false;
            this.textBoxColumnStyleCPXNodeParameter.DataStyle.EditFormat.ReadOnly = false;
            this.textBoxColumnStyleCPXNodeParameter.Editable = false;
            this.textBoxColumnStyleCPXNodeParameter.MappingName = "";
            this.textBoxColumnStyleCPXNodeParameter.Width = 178;
            // 
            // textBoxColumnStyleCPXNodeValue
            // 
            this.textBoxColumnStyleCPXNodeValue.Caption = "Value";
            this.textBoxColumnStyleCPXNodeValue.Comparer = null;
            this.textBoxColumnStyleCPXNodeValue.DataStyle.DisplayFormat.ReadOnly = false;
            this.textBoxColumnStyleCPXNodeValue.DataStyle.EditFormat.ReadOnly = false;
            this.textBoxColumnStyleCPXNodeValue.Editable = false;
            this.textBoxColumnStyleCPXNodeValue.MappingName = "";
            this.textBoxColumnStyleCPXNodeValue.Width = 234;
            // 
            // noticeIcon
            // 
            this.noticeIcon.Location = new System.Drawing.Point(8, 463);
            this.noticeIcon.Name = "noticeIcon";
            this.noticeIcon.Notice = Zallevia.TORNETOR.PlugInImplementation.CMAX.Controls.Notice.Information;
            this.noticeIcon.Size = new System.Drawing.Size(32, 32);
            this.noticeIcon.TabIndex = 44;
            // 
            // labelNotice
            // 
            this.labelNotice.DisplayFormat.ReadOnly = false;
            this.labelNotice.Location = new System.Drawing.Point(52, 454);
            this.labelNotice.Name = "labelNotice";
            this.labelNotice.Size = new System.Drawing.Size(604, 54);
            this.labelNotice.TabIndex = 45;
            this.labelNotice.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelNotice.TextVarLink = null;
            this.labelNotice.TextWrap = true;
            // 
            // varDataSet1
            // 
            this.varDataSet1.DataSetName = "NewDataSet";
            // 
            // ipbCMAX
            // 
            this.ipbCMAX.BackColor = System.Drawing.SystemColors.Window;
            this.ipbCMAX.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ipbCMAX.Location = new System.Drawing.Point(438, 39);
            this.ipbCMAX.Name = "ipbCMAX";
            this.ipbCMAX.PictureIndex = "0";
            this.ipbCMAX.Pictures = new Zallevia.EditorSDK.Forms.IndexedPictureEx[0];
            this.ipbCMAX.Size = new System.Drawing.Size(218, 409);
            this.ipbCMAX.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.ipbCMAX.TabIndex = 42;
            this.ipbCMAX.TabStop = false;
            this.ipbCMAX.DoubleClick += new System.EventHandler(this.IpbCmaxDoubleClick);
            this.ipbCMAX.MouseEnter += new System.EventHandler(this.IpbCmaxMouseEnter);
            this.ipbCMAX.MouseLeave += new System.EventHandler(this.IpbCmaxMouseLeave);
            // 
            // gbx
            // 
            this.gbx.ComponentsEnabled = true;
            this.gbx.Controls.Add(this.cpLanguage);
            this.gbx.Controls.Add(this.vpModulPosition);
            this.gbx.Location = new System.Drawing.Point(8, 32);
            this.gbx.Name = "gbx";
            this.gbx.Size = new System.Drawing.Size(424, 80);
            this.gbx.TabIndex = 47;
            this.gbx.TabStop = false;
            this.gbx.TranslationKey = "";
            // 
            // cpLanguage
            // 
            this.cpLanguage.ComboBoxFilter = null;
            this.cpLanguage.Command = null;
            this.cpLanguage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cpLanguage.LabelText = "Sprache:";
            this.cpLanguage.LabelWidth = 200;
            this.cpLanguage.LinkedVar = null;
            this.cpLanguage.Location = new System.Drawing.Point(8, 46);
            this.cpLanguage.Name = "cpLanguage";
            this.cpLanguage.SelectedIndex = -1;
            this.cpLanguage.SelectedItem = null;
            this.cpLanguage.SelectedValue = null;
            this.cpLanguage.Size = new System.Drawing.Size(404, 24);
            this.cpLanguage.TabIndex = 6;
            // 
            // vpModulPosition
            // 
            this.vpModulPosition.Command = null;
            this.vpModulPosition.DisplayFormat.FormatString = "CD2";
            this.vpModulPosition.DisplayFormat.ReadOnly = false;
            this.vpModulPosition.EditFormat.FormatString = "CD2";
            this.vpModulPosition.EditFormat.ReadOnly = false;
            this.vpModulPosition.LabelText = "Modul position:";
            this.vpModulPosition.LabelWidth = 200;
            this.vpModulPosition.LinkedVar = null;
            this.vpModulPosition.Location = new System.Drawing.Point(8, 16);
            this.vpModulPosition.MaxValue = 0D;
            this.vpModulPosition.MinValue = 0D;
            this.vpModulPosition.Name = "vpModulPosition";
            this.vpModulPosition.Size = new System.Drawing.Size(260, 24);
            this.vpModulPosition.TabIndex = 5;
            this.vpModulPosition.Tag = "";
            this.vpModulPosition.UnitWidth = 8;
            this.vpModulPosition.ValueText = "";
            // 
            // gbFirmware
            // 
            this.gbFirmware.ComponentsEnabled = true;
            this.gbFirmware.Controls.Add(this.btnImportFirmwareFiles);
            this.gbFirmware.Controls.Add(this.infoControl0);
            this.gbFirmware.Controls.Add(this.cpFirmware);
            this.gbFirmware.Controls.Add(this.rbSpecificVersion);
            this.gbFirmware.Controls.Add(this.rbUnspecificVersion);
            this.gbFirmware.Location = new System.Drawing.Point(8, 119);
            this.gbFirmware.Name = "gbFirmware";
            this.gbFirmware.Size = new System.Drawing.Size(424, 123);
            this.gbFirmware.TabIndex = 48;
            this.gbFirmware.TabStop = false;
            this.gbFirmware.Text = "Sie können die Firmware festlegen, die verwendet werden soll";
            this.gbFirmware.TranslationKey = "";
            // 
            // btnImportFirmwareFiles
            // 
            this.btnImportFirmwareFiles.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnImportFirmwareFiles.Command = null;
            this.btnImportFirmwareFiles.Location = new System.Drawing.Point(119, 94);
            this.btnImportFirmwareFiles.MouseDownCommand = null;
            this.btnImportFirmwareFiles.MouseUpCommand = null;
            this.btnImportFirmwareFiles.Name = "btnImportFirmwareFiles";
            this.btnImportFirmwareFiles.Size = new System.Drawing.Size(168, 23);
            this.btnImportFirmwareFiles.TabIndex = 50;
            this.btnImportFirmwareFiles.Text = "Firmware-Daten verwalten";
            this.btnImportFirmwareFiles.Click += new System.EventHandler(this.btnImportFirmwareFiles_Click);
            // 
            // infoControl0
            // 
            this.infoControl0.AutoSize = true;
            this.infoControl0.BackgroundImage = Zallevia.TORNETOR.PlugInImplementation.CMAX.Properties.Resources.WarningOrange_16x16;
            this.infoControl0.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.infoControl0.Command = null;
            this.infoControl0.Cursor = System.Windows.Forms.Cursors.Hand;
            this.infoControl0.LinkedVar = null;
            this.infoControl0.Location = new System.Drawing.Point(392, 59);
            this.infoControl0.Name = "infoControl0";
            this.infoControl0.Size = new System.Drawing.Size(16, 16);
            this.infoControl0.TabIndex = 49;
            this.infoControl0.TranslationKey = null;
            // 
            // cpFirmware
            // 
            this.cpFirmware.ComboBoxFilter = null;
            this.cpFirmware.Command = null;
            this.cpFirmware.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cpFirmware.LabelText = "Firmware:";
            this.cpFirmware.LabelWidth = 0;
            this.cpFirmware.LinkedVar = null;
            this.cpFirmware.Location = new System.Drawing.Point(293, 56);
            this.cpFirmware.Name = "cpFirmware";
            this.cpFirmware.SelectedIndex = -1;
            this.cpFirmware.SelectedItem = null;
            this.cpFirmware.SelectedValue = null;
            this.cpFirmware.Size = new System.Drawing.Size(115, 24);
            this.cpFirmware.TabIndex = 48;
            this.cpFirmware.ValueIgnoreTranslationError = true;
            // 
            // rbSpecificVersion
            // 
            this.rbSpecificVersion.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                | System.Windows.Forms.AnchorStyles.Right)));
            this.rbSpecificVersion.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.rbSpecificVersion.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rbSpecificVersion.HelpInfo.Bookmark = "";
            this.rbSpecificVersion.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.rbSpecificVersion.Location = new System.Drawing.Point(11, 57);
            this.rbSpecificVersion.Name = "rbSpecificVersion";
            this.rbSpecificVersion.Size = new System.Drawing.Size(276, 23);
            this.rbSpecificVersion.TabIndex = 47;
            this.rbSpecificVersion.Text = "Diese Firmware-Version verwenden:";
            this.rbSpecificVersion.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.rbSpecificVersion.TranslationKey = null;
            this.rbSpecificVersion.CheckedChanged += new System.EventHandler(this.VersionCheckedChanged);
            // 
            // rbUnspecificVersion
            // 
            this.rbUnspecificVersion.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.rbUnspecificVersion.Checked = true;
            this.rbUnspecificVersion.HelpInfo.Bookmark = "";
            this.rbUnspecificVersion.Location = new System.Drawing.Point(11, 19);
            this.rbUnspecificVersion.Name = "rbUnspecificVersion";
            this.rbUnspecificVersion.Size = new System.Drawing.Size(403, 32);
            this.rbUnspecificVersion.TabIndex = 46;
            this.rbUnspecificVersion.TabStop = true;
            this.rbUnspecificVersion.Text = "Keine spezifische Firmware festlegen (empfohlen).Es wird immer die auf dem Gerät installierte Firmware-Version verwendet.";
            this.rbUnspecificVersion.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.rbUnspecificVersion.TranslationKey = null;
            this.rbUnspecificVersion.CheckedChanged += new System.EventHandler(this.VersionCheckedChanged);
            // 
            // ControllerPage
            // 
            this.Controls.Add(this.gbFirmware);
            this.Controls.Add(this.gbx);
            this.Controls.Add(this.labelNotice);
            this.Controls.Add(this.noticeIcon);
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.ipbCMAX);
            this.HelpInfo.Bookmark = "";
            this.HelpInfo.Events.GotFocusEvent = false;
            this.HelpInfo.Events.MouseDownEvent = true;
            this.HelpInfo.HelpFile = null;
            this.Name = "ControllerPage";
            this.Size = new System.Drawing.Size(1257, 391);
            this.Controls.SetChildIndex(this.ipbCMAX, 0);
            this.Controls.SetChildIndex(this.tabControl, 0);
            this.Controls.SetChildIndex(this.noticeIcon, 0);
            this.Controls.SetChildIndex(this.labelNotice, 0);
            this.Controls.SetChildIndex(this.gbx, 0);
            this.Controls.SetChildIndex(this.gbFirmware, 0);
            this.tabControl.ResumeLayout(false);
            this.tabPageDeviceData.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.sDataGridDeviceData)).EndInit();
            this.tabPageCompatibility.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.sDataGridCompatibility)).EndInit();
            this.tabPageCPXNode.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.sDataGridCPXNode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.varDataSet1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ipbCMAX)).EndInit();
            this.gbx.ResumeLayout(false);
            this.gbFirmware.ResumeLayout(false);
            this.gbFirmware.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
