namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.MainPages
{
    partial class TraceConfigurationPage
    {
        private Zallevia.EditorSDK.Forms.Grid.TextBoxColumnStyle LongNameColumnStyle;
        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage tpAnalog;
        private Zallevia.TORNETOR.PlugInBase.Drives.Forms.DrivesTable dgAnalogMeasurementList;
        private System.Windows.Forms.TabPage tpDigital;
        private Zallevia.EditorSDK.Forms.Grid.CheckBoxColumnStyle isCheckedColumnStyle;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private Zallevia.EditorSDK.Forms.GroupBox gbView;
        private Zallevia.EditorSDK.Forms.ComboPanel cpUpload;
        private Zallevia.EditorSDK.Forms.ComboPanel cpOldData;
        private Zallevia.EditorSDK.Forms.ComboPanel cpNewData;
        private Zallevia.EditorSDK.Forms.GroupBox gbRecording;
        private Zallevia.EditorSDK.Forms.ComboPanel cpSampleResolution;
        private Zallevia.EditorSDK.Forms.ValuePanel vpFollowUpTime;
        private Zallevia.EditorSDK.Forms.ValuePanel vpLeadTime;
        private Zallevia.EditorSDK.Forms.PictureList plMeasurementTypes;
        private Zallevia.EditorSDK.Forms.GroupBox gbMeasurement;
        private Zallevia.EditorSDK.Forms.Label lblStopDescription;
        private System.Windows.Forms.PictureBox pbStop;
        private Zallevia.EditorSDK.Forms.Label lblStartDescription;
        private System.Windows.Forms.PictureBox pbStart;
        private Zallevia.EditorSDK.Forms.Label lblStop;
        private Zallevia.EditorSDK.Forms.Label lblStart;
        private Zallevia.EditorSDK.Forms.Label lblDescription;
        private Zallevia.EditorSDK.Forms.ValuePanel vpTriggerValue;
        private Zallevia.EditorSDK.Forms.ComboPanel cpMeasurementType;
        private Zallevia.EditorSDK.Forms.IndexedPictureBox pbMeasurementType;
        private System.Windows.Forms.TabPage tabPageParameter;
        private Zallevia.TORNETOR.PlugInBase.Drives.Forms.DrivesTable drivesTableParameterRecordingOptions;
        private Zallevia.EditorSDK.Forms.Grid.CheckBoxColumnStyle checkBoxColumnStyleIsCheckedParameter;
        private Zallevia.EditorSDK.Forms.Grid.TextBoxColumnStyle textBoxColumnStyleOption;
        private System.Windows.Forms.TreeView tvDigital;
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.LongNameColumnStyle = new Zallevia.EditorSDK.Forms.Grid.TextBoxColumnStyle();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tpAnalog = new System.Windows.Forms.TabPage();
            this.dgAnalogMeasurementList = new Zallevia.TORNETOR.PlugInBase.Drives.Forms.DrivesTable();
            this.isCheckedColumnStyle = new Zallevia.EditorSDK.Forms.Grid.CheckBoxColumnStyle();
            this.tpDigital = new System.Windows.Forms.TabPage();
            this.tvDigital = new System.Windows.Forms.TreeView();
            this.tabPageParameter = new System.Windows.Forms.TabPage();
            this.drivesTableParameterRecordingOptions = new Zallevia.TORNETOR.PlugInBase.Drives.Forms.DrivesTable();
            this.checkBoxColumnStyleIsCheckedParameter = new Zallevia.EditorSDK.Forms.Grid.CheckBoxColumnStyle();
            this.textBoxColumnStyleOption = new Zallevia.EditorSDK.Forms.Grid.TextBoxColumnStyle();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.gbView = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.cpUpload = new Zallevia.EditorSDK.Forms.ComboPanel();
            this.cpOldData = new Zallevia.EditorSDK.Forms.ComboPanel();
            this.cpNewData = new Zallevia.EditorSDK.Forms.ComboPanel();
            this.gbRecording = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.cpSampleResolution = new Zallevia.EditorSDK.Forms.ComboPanel();
            this.vpFollowUpTime = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.vpLeadTime = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.plMeasurementTypes = new Zallevia.EditorSDK.Forms.PictureList();
            this.gbMeasurement = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.lblStopDescription = new Zallevia.EditorSDK.Forms.Label();
            this.pbStop = new System.Windows.Forms.PictureBox();
            this.lblStartDescription = new Zallevia.EditorSDK.Forms.Label();
            this.pbStart = new System.Windows.Forms.PictureBox();
            this.lblStop = new Zallevia.EditorSDK.Forms.Label();
            this.lblStart = new Zallevia.EditorSDK.Forms.Label();
            this.lblDescription = new Zallevia.EditorSDK.Forms.Label();
            this.vpTriggerValue = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.cpMeasurementType = new Zallevia.EditorSDK.Forms.ComboPanel();
            this.pbMeasurementType = new Zallevia.EditorSDK.Forms.IndexedPictureBox(this.components);
            this.tabControl.SuspendLayout();
            this.tpAnalog.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgAnalogMeasurementList)).BeginInit();
            this.tpDigital.SuspendLayout();
            this.tabPageParameter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.drivesTableParameterRecordingOptions)).BeginInit();
            this.gbView.SuspendLayout();
            this.gbRecording.SuspendLayout();
            this.gbMeasurement.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbStop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbStart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbMeasurementType)).BeginInit();
            this.SuspendLayout();
            // 
            // LongNameColumnStyle
            // 
            this.LongNameColumnStyle.Caption = "LongName";
            this.LongNameColumnStyle.Comparer = null;
            this.LongNameColumnStyle.DataStyle.DisplayFormat.ReadOnly = false;
            this.LongNameColumnStyle.DataStyle.EditFormat.ReadOnly = false;
            this.LongNameColumnStyle.DataStyle.ToolTipText = null;
            this.LongNameColumnStyle.DisplayEnableMapping = "DisplayEnable";
            this.LongNameColumnStyle.Editable = false;
            this.LongNameColumnStyle.HeaderStyle.ToolTipText = null;
            this.LongNameColumnStyle.MappingName = "LongName";
            this.LongNameColumnStyle.Translate = true;
            this.LongNameColumnStyle.Width = 80;
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tpAnalog);
            this.tabControl.Controls.Add(this.tpDigital);
            this.tabControl.Controls.Add(this.tabPageParameter);
            this.tabControl.Location = new System.Drawing.Point(8, 32);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(247, 328);
            this.tabControl.TabIndex = 3;
            // 
            // tpAnalog
            // 
            this.tpAnalog.Controls.Add(this.dgAnalogMeasurementList);
            this.tpAnalog.Location = new System.Drawing.Point(4, 22);
            this.tpAnalog.Name = "tpAnalog";
            this.tpAnalog.Size = new System.Drawing.Size(239, 302);
            this.tpAnalog.TabIndex = 0;
            this.tpAnalog.Text = "Analog";
            this.tpAnalog.UseVisualStyleBackColor = true;
            // 
            // dgAnalogMeasurementList
            // 
            this.dgAnalogMeasurementList.Autosort = false;
            this.dgAnalogMeasurementList.BackColor = System.Drawing.SystemColors.Window;
            this.dgAnalogMeasurementList.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dgAnalogMeasurementList.ColumnScaleMode = Zallevia.EditorSDK.Forms.Grid.ColScaleModes.Stretch;
            this.dgAnalogMeasurementList.ColumnStyles.AddRange(new Zallevia.EditorSDK.Forms.Grid.ColumnStyle[] {
            this.isCheckedColumnStyle,
            this.LongNameColumnStyle});
            this.dgAnalogMeasurementList.ContextMenuStyle = SourceGrid2.ContextMenuStyle.None;
            this.dgAnalogMeasurementList.DistanceBorderBottom = 5;
            this.dgAnalogMeasurementList.DistanceBorderRight = 5;
            this.dgAnalogMeasurementList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgAnalogMeasurementList.EnableClearRow = false;
            this.dgAnalogMeasurementList.EnableDefaults = false;
            this.dgAnalogMeasurementList.GridToolTipActive = true;
            this.dgAnalogMeasurementList.HighlightSelColHeader = true;
            this.dgAnalogMeasurementList.HighlightSelRowHeader = true;
            this.dgAnalogMeasurementList.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.dgAnalogMeasurementList.Location = new System.Drawing.Point(0, 0);
            this.dgAnalogMeasurementList.Name = "dgAnalogMeasurementList";
            this.dgAnalogMeasurementList.PositionTableNumbersOffset = 1;
            this.dgAnalogMeasurementList.RowHeaderColumn.Caption = "";
            this.dgAnalogMeasurementList.RowHeaderColumn.Comparer = null;
            this.dgAnalogMeasurementList.RowHeaderColumn.DataStyle.ToolTipText = null;
            this.dgAnalogMeasurementList.RowHeaderColumn.HeaderStyle.ToolTipText = null;
            this.dgAnalogMeasurementList.RowHeaderColumn.Width = 0;
            this.dgAnalogMeasurementList.SelectedRowIndexVarName = null;
            this.dgAnalogMeasurementList.ShowRowHeader = false;
            this.dgAnalogMeasurementList.Size = new System.Drawing.Size(239, 302);
            this.dgAnalogMeasurementList.SizeMode = Zallevia.TORNETOR.PlugInBase.Drives.Forms.DrivesTable.SizeModeType.Fill;
            this.dgAnalogMeasurementList.SmallImageList = null;
            this.dgAnalogMeasurementList.SpecialKeys = SourceGrid2.GridSpecialKeys.Default;
            this.dgAnalogMeasurementList.TabIndex = 3;
            // 
            // isCheckedColumnStyle
            // 
            this.isCheckedColumnStyle.Caption = "IsChecked";
            this.isCheckedColumnStyle.Comparer = null;
            this.isCheckedColumnStyle.DataStyle.ToolTipText = null;
            this.isCheckedColumnStyle.DisplayEnableMapping = "DisplayEnable";
            this.isCheckedColumnStyle.HeaderStyle.ToolTipText = null;
            this.isCheckedColumnStyle.MappingName = "IsChecked";
            this.isCheckedColumnStyle.Translate = true;
            this.isCheckedColumnStyle.Width = 44;
            // 
            // tpDigital
            // 
            this.tpDigital.Controls.Add(this.tvDigital);
            this.tpDigital.Location = new System.Drawing.Point(4, 22);
            this.tpDigital.Name = "tpDigital";
            this.tpDigital.Size = new System.Drawing.Size(239, 302);
            this.tpDigital.TabIndex = 1;
            this.tpDigital.Text = "Digital";
            this.tpDigital.UseVisualStyleBackColor = true;
            this.tpDigital.Visible = false;
            // 
            // tvDigital
            // 
            this.tvDigital.CheckBoxes = true;
            this.tvDigital.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvDigital.FullRowSelect = true;
            this.tvDigital.Location = new System.Drawing.Point(0, 0);
            this.tvDigital.Name = "tvDigital";
            this.tvDigital.Size = new System.Drawing.Size(239, 302);
            this.tvDigital.TabIndex = 5;
            this.tvDigital.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.TvDigitalAfterCheck);
            // 
            // tabPageParameter
            // 
            this.tabPageParameter.Controls.Add(this.drivesTableParameterRecordingOptions);
            this.tabPageParameter.Location = new System.Drawing.Point(4, 22);
            this.tabPageParameter.Name = "tabPageParameter";
            this.tabPageParameter.Size = new System.Drawing.Size(239, 302);
            this.tabPageParameter.TabIndex = 2;
            this.tabPageParameter.Text = "Parameter";
            this.tabPageParameter.UseVisualStyleBackColor = true;
            // 
            // drivesTableParameterRecordingOptions
            // 
            this.drivesTableParameterRecordingOptions.Autosort = false;
            this.drivesTableParameterRecordingOptions.BackColor = System.Drawing.SystemColors.Window;
            this.drivesTableParameterRecordingOptions.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.drivesTableParameterRecordingOptions.ColumnScaleMode = Zallevia.EditorSDK.Forms.Grid.ColScaleModes.Stretch;
            this.drivesTableParameterRecordingOptions.ColumnStyles.AddRange(new Zallevia.EditorSDK.Forms.Grid.ColumnStyle[] {
            this.checkBoxColumnStyleIsCheckedParameter,
            this.textBoxColumnStyleOption});
            this.drivesTableParameterRecordingOptions.ContextMenuStyle = SourceGrid2.ContextMenuStyle.None;
            this.drivesTableParameterRecordingOptions.DistanceBorderBottom = 5;
            this.drivesTableParameterRecordingOptions.DistanceBorderRight = 5;
            this.drivesTableParameterRecordingOptions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.drivesTableParameterRecordingOptions.EnableClearRow = false;
            this.drivesTableParameterRecordingOptions.EnableDefaults = false;
            this.drivesTableParameterRecordingOptions.GridToolTipActive = true;
            this.drivesTableParameterRecordingOptions.HighlightSelColHeader = true;
            this.drivesTableParameterRecordingOptions.HighlightSelRowHeader = true;
            this.drivesTableParameterRecordingOptions.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.drivesTableParameterRecordingOptions.Location = new System.Drawing.Point(0, 0);
            this.drivesTableParameterRecordingOptions.Name = "drivesTableParameterRecordingOptions";
            this.drivesTableParameterRecordingOptions.PositionTableNumbersOffset = 1;
            this.drivesTableParameterRecordingOptions.RowHeaderColumn.Caption = "";
            this.drivesTableParameterRecordingOptions.RowHeaderColumn.Comparer = null;
            this.drivesTableParameterRecordingOptions.RowHeaderColumn.DataStyle.ToolTipText = null;
            this.drivesTableParameterRecordingOptions.RowHeaderColumn.HeaderStyle.ToolTipText = null;
            this.drivesTableParameterRecordingOptions.RowHeaderColumn.Width = 0;
            this.drivesTableParameterRecordingOptions.SelectedRowIndexVarName = null;
            this.drivesTableParameterRecordingOptions.ShowRowHeader = false;
            this.drivesTableParameterRecordingOptions.Size = new System.Drawing.Size(239, 302);
            this.drivesTableParameterRecordingOptions.SizeMode = Zallevia.TORNETOR.PlugInBase.Drives.Forms.DrivesTable.SizeModeType.Fill;
            this.drivesTableParameterRecordingOptions.SmallImageList = null;
            this.drivesTableParameterRecordingOptions.SpecialKeys = SourceGrid2.GridSpecialKeys.Default;
            this.drivesTableParameterRecordingOptions.TabIndex = 4;
            // 
            // checkBoxColumnStyleIsCheckedParameter
            // 
            this.checkBoxColumnStyleIsCheckedParameter.Caption = "IsChecked";
            this.checkBoxColumnStyleIsCheckedParameter.Comparer = null;
            this.checkBoxColumnStyleIsCheckedParameter.DataStyle.ToolTipText = null;
            this.checkBoxColumnStyleIsCheckedParameter.HeaderStyle.ToolTipText = null;
            this.checkBoxColumnStyleIsCheckedParameter.MappingName = "IsChecked";
            this.checkBoxColumnStyleIsCheckedParameter.Translate = true;
            this.checkBoxColumnStyleIsCheckedParameter.Width = 44;
            // 
            // textBoxColumnStyleOption
            // 
            this.textBoxColumnStyleOption.Caption = "Option";
            this.textBoxColumnStyleOption.Comparer = null;
            this.textBoxColumnStyleOption.DataStyle.DisplayFormat.ReadOnly = false;
            this.textBoxColumnStyleOption.DataStyle.EditFormat.ReadOnly = false;
            this.textBoxColumnStyleOption.DataStyle.ToolTipText = null;
            this.textBoxColumnStyleOption.Editable = false;
            this.textBoxColumnStyleOption.HeaderStyle.ToolTipText = null;
            this.textBoxColumnStyleOption.MappingName = "Name";
            this.textBoxColumnStyleOption.Translate = true;
            this.textBoxColumnStyleOption.Width = 80;
            // 
            // gbView
            // 
            this.gbView.ComponentsEnabled = true;
            this.gbView.Controls.Add(this.cpUpload);
            this.gbView.Controls.Add(this.cpOldData);
            this.gbView.Controls.Add(this.cpNewData);
            this.gbView.Location = new System.Drawing.Point(517, 240);
            this.gbView.Name = "gbView";
            this.gbView.Size = new System.Drawing.Size(240, 120);
            this.gbView.TabIndex = 2;
            this.gbView.TabStop = false;
            this.gbView.Text = "View";
            this.gbView.TranslationKey = null;
            // 
            // cpUpload
            // 
            this.cpUpload.ComboBoxFilter = null;
            this.cpUpload.Command = null;
            this.cpUpload.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cpUpload.LabelText = "Upload";
            this.cpUpload.LabelWidth = 75;
            this.cpUpload.LinkedVar = null;
            this.cpUpload.Location = new System.Drawing.Point(8, 66);
            this.cpUpload.Name = "cpUpload";
            this.cpUpload.SelectedIndex = -1;
            this.cpUpload.SelectedItem = null;
            this.cpUpload.SelectedValue = null;
            this.cpUpload.Size = new System.Drawing.Size(224, 24);
            this.cpUpload.TabIndex = 2;
            // 
            // cpOldData
            // 
            this.cpOldData.ComboBoxFilter = null;
            this.cpOldData.Command = null;
            this.cpOldData.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cpOldData.LabelText = "Old Data";
            this.cpOldData.LabelWidth = 75;
            this.cpOldData.LinkedVar = null;
            this.cpOldData.Location = new System.Drawing.Point(8, 41);
            this.cpOldData.Name = "cpOldData";
            this.cpOldData.SelectedIndex = -1;
            this.cpOldData.SelectedItem = null;
            this.cpOldData.SelectedValue = null;
            this.cpOldData.Size = new System.Drawing.Size(224, 24);
            this.cpOldData.TabIndex = 1;
            // 
            // cpNewData
            // 
            this.cpNewData.ComboBoxFilter = null;
            this.cpNewData.Command = null;
            this.cpNewData.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cpNewData.LabelText = "New Data";
            this.cpNewData.LabelWidth = 75;
            this.cpNewData.LinkedVar = null;
            this.cpNewData.Location = new System.Drawing.Point(8, 16);
            this.cpNewData.Name = "cpNewData";
            this.cpNewData.SelectedIndex = -1;
            this.cpNewData.SelectedItem = null;
            this.cpNewData.SelectedValue = null;
            this.cpNewData.Size = new System.Drawing.Size(224, 24);
            this.cpNewData.TabIndex = 0;
            // 
            // gbRecording
            // 
            this.gbRecording.ComponentsEnabled = true;
            this.gbRecording.Controls.Add(this.cpSampleResolution);
            this.gbRecording.Controls.Add(this.vpFollowUpTime);
            this.gbRecording.Controls.Add(this.vpLeadTime);
            this.gbRecording.Location = new System.Drawing.Point(261, 240);
            this.gbRecording.Name = "gbRecording";
            this.gbRecording.Size = new System.Drawing.Size(248, 120);
            this.gbRecording.TabIndex = 1;
            this.gbRecording.TabStop = false;
            this.gbRecording.Text = "Recording";
            this.gbRecording.TranslationKey = null;
            // 
            // cpSampleResolution
            // 
            this.cpSampleResolution.ComboBoxFilter = null;
            this.cpSampleResolution.Command = null;
            this.cpSampleResolution.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cpSampleResolution.LabelText = "Sample resolution";
            this.cpSampleResolution.LabelWidth = 108;
            this.cpSampleResolution.LinkedVar = null;
            this.cpSampleResolution.Location = new System.Drawing.Point(8, 66);
            this.cpSampleResolution.Name = "cpSampleResolution";
            this.cpSampleResolution.SelectedIndex = -1;
            this.cpSampleResolution.SelectedItem = null;
            this.cpSampleResolution.SelectedValue = null;
            this.cpSampleResolution.Size = new System.Drawing.Size(232, 24);
            this.cpSampleResolution.TabIndex = 2;
            // 
            // vpFollowUpTime
            // 
            this.vpFollowUpTime.Command = null;
            this.vpFollowUpTime.DisplayFormat.FormatString = "CD9";
            this.vpFollowUpTime.DisplayFormat.ReadOnly = false;
            this.vpFollowUpTime.EditFormat.FormatString = "CD9";
            this.vpFollowUpTime.EditFormat.ReadOnly = false;
            this.vpFollowUpTime.LabelText = "Follow-up time";
            this.vpFollowUpTime.LabelWidth = 108;
            this.vpFollowUpTime.LinkedVar = null;
            this.vpFollowUpTime.Location = new System.Drawing.Point(8, 41);
            this.vpFollowUpTime.MaxValue = 0D;
            this.vpFollowUpTime.MinValue = 0D;
            this.vpFollowUpTime.Name = "vpFollowUpTime";
            this.vpFollowUpTime.Size = new System.Drawing.Size(232, 24);
            this.vpFollowUpTime.TabIndex = 1;
            this.vpFollowUpTime.UnitText = "ms";
            this.vpFollowUpTime.UnitTranslate = false;
            this.vpFollowUpTime.UnitWidth = 13;
            this.vpFollowUpTime.ValueText = "";
            // 
            // vpLeadTime
            // 
            this.vpLeadTime.Command = null;
            this.vpLeadTime.DisplayFormat.FormatString = "CD9";
            this.vpLeadTime.DisplayFormat.ReadOnly = false;
            this.vpLeadTime.EditFormat.FormatString = "CD9";
            this.vpLeadTime.EditFormat.ReadOnly = false;
            this.vpLeadTime.LabelText = "Lead Time";
            this.vpLeadTime.LabelWidth = 108;
            this.vpLeadTime.LinkedVar = null;
            this.vpLeadTime.Location = new System.Drawing.Point(8, 16);
            this.vpLeadTime.MaxValue = 0D;
            this.vpLeadTime.MinValue = 0D;
            this.vpLeadTime.Name = "vpLeadTime";
            this.vpLeadTime.Size = new System.Drawing.Size(232, 24);
            this.vpLeadTime.TabIndex = 0;
            this.vpLeadTime.UnitText = "ms";
            this.vpLeadTime.UnitTranslate = false;
            this.vpLeadTime.UnitWidth = 13;
            this.vpLeadTime.ValueText = "";
            // 
            // plMeasurementTypes
            // 
            this.plMeasurementTypes.PictureNamespace = "Zallevia.EditorSDK.EmbeddedResources.";
            // 
            // gbMeasurement
            // 
            this.gbMeasurement.ComponentsEnabled = true;
            this.gbMeasurement.Controls.Add(this.lblStopDescription);
            this.gbMeasurement.Controls.Add(this.pbStop);
            this.gbMeasurement.Controls.Add(this.lblStartDescription);
            this.gbMeasurement.Controls.Add(this.pbStart);
            this.gbMeasurement.Controls.Add(this.lblStop);
            this.gbMeasurement.Controls.Add(this.lblStart);
            this.gbMeasurement.Controls.Add(this.lblDescription);
            this.gbMeasurement.Controls.Add(this.vpTriggerValue);
            this.gbMeasurement.Controls.Add(this.cpMeasurementType);
            this.gbMeasurement.Location = new System.Drawing.Point(261, 32);
            this.gbMeasurement.Name = "gbMeasurement";
            this.gbMeasurement.Size = new System.Drawing.Size(248, 200);
            this.gbMeasurement.TabIndex = 0;
            this.gbMeasurement.TabStop = false;
            this.gbMeasurement.Text = "Measurement";
            this.gbMeasurement.TranslationKey = null;
            // 
            // lblStopDescription
            // 
            this.lblStopDescription.DisplayFormat.ReadOnly = false;
            this.lblStopDescription.Location = new System.Drawing.Point(96, 96);
            this.lblStopDescription.Name = "lblStopDescription";
            this.lblStopDescription.Size = new System.Drawing.Size(142, 23);
            this.lblStopDescription.TabIndex = 10;
            this.lblStopDescription.Text = "= Description";
            this.lblStopDescription.TextVarLink = null;
            this.lblStopDescription.Visible = false;
            // 
            // pbStop
            // 
            this.pbStop.Location = new System.Drawing.Point(80, 96);
            this.pbStop.Name = "pbStop";
            this.pbStop.Size = new System.Drawing.Size(16, 16);
            this.pbStop.TabIndex = 12;
            this.pbStop.TabStop = false;
            this.pbStop.Visible = false;
            // 
            // lblStartDescription
            // 
            this.lblStartDescription.DisplayFormat.ReadOnly = false;
            this.lblStartDescription.Location = new System.Drawing.Point(96, 72);
            this.lblStartDescription.Name = "lblStartDescription";
            this.lblStartDescription.Size = new System.Drawing.Size(142, 23);
            this.lblStartDescription.TabIndex = 9;
            this.lblStartDescription.Text = "= Description";
            this.lblStartDescription.TextVarLink = null;
            this.lblStartDescription.Visible = false;
            // 
            // pbStart
            // 
            this.pbStart.Location = new System.Drawing.Point(80, 72);
            this.pbStart.Name = "pbStart";
            this.pbStart.Size = new System.Drawing.Size(16, 16);
            this.pbStart.TabIndex = 11;
            this.pbStart.TabStop = false;
            this.pbStart.Visible = false;
            // 
            // lblStop
            // 
            this.lblStop.DisplayFormat.ReadOnly = false;
            this.lblStop.Location = new System.Drawing.Point(8, 96);
            this.lblStop.Name = "lblStop";
            this.lblStop.Size = new System.Drawing.Size(64, 23);
            this.lblStop.TabIndex = 8;
            this.lblStop.Text = "Stop:";
            this.lblStop.TextVarLink = null;
            this.lblStop.Visible = false;
            // 
            // lblStart
            // 
            this.lblStart.DisplayFormat.ReadOnly = false;
            this.lblStart.Location = new System.Drawing.Point(8, 72);
            this.lblStart.Name = "lblStart";
            this.lblStart.Size = new System.Drawing.Size(64, 23);
            this.lblStart.TabIndex = 7;
            this.lblStart.Text = "Start:";
            this.lblStart.TextVarLink = null;
            this.lblStart.Visible = false;
            // 
            // lblDescription
            // 
            this.lblDescription.DisplayFormat.ReadOnly = false;
            this.lblDescription.Location = new System.Drawing.Point(8, 128);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(232, 64);
            this.lblDescription.TabIndex = 6;
            this.lblDescription.Text = "Description";
            this.lblDescription.TextVarLink = null;
            this.lblDescription.TextWrap = true;
            this.lblDescription.Visible = false;
            // 
            // vpTriggerValue
            // 
            this.vpTriggerValue.Command = null;
            this.vpTriggerValue.DisplayFormat.FormatString = "CD3";
            this.vpTriggerValue.DisplayFormat.ReadOnly = false;
            this.vpTriggerValue.EditFormat.FormatString = "CD3";
            this.vpTriggerValue.EditFormat.ReadOnly = false;
            this.vpTriggerValue.LabelText = "SetNumber";
            this.vpTriggerValue.LabelWidth = 90;
            this.vpTriggerValue.LinkedVar = null;
            this.vpTriggerValue.Location = new System.Drawing.Point(8, 41);
            this.vpTriggerValue.MaxValue = 0D;
            this.vpTriggerValue.MinValue = 0D;
            this.vpTriggerValue.Name = "vpTriggerValue";
            this.vpTriggerValue.Size = new System.Drawing.Size(152, 24);
            this.vpTriggerValue.TabIndex = 1;
            this.vpTriggerValue.UnitWidth = 20;
            this.vpTriggerValue.ValueText = "";
            // 
            // cpMeasurementType
            // 
            this.cpMeasurementType.ComboBoxFilter = null;
            this.cpMeasurementType.Command = null;
            this.cpMeasurementType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cpMeasurementType.LabelText = "Method";
            this.cpMeasurementType.LabelWidth = 90;
            this.cpMeasurementType.LinkedVar = null;
            this.cpMeasurementType.Location = new System.Drawing.Point(8, 16);
            this.cpMeasurementType.Name = "cpMeasurementType";
            this.cpMeasurementType.SelectedIndex = -1;
            this.cpMeasurementType.SelectedItem = null;
            this.cpMeasurementType.SelectedValue = null;
            this.cpMeasurementType.Size = new System.Drawing.Size(232, 24);
            this.cpMeasurementType.TabIndex = 0;
            // 
            // pbMeasurementType
            // 
            this.pbMeasurementType.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pbMeasurementType.Location = new System.Drawing.Point(517, 36);
            this.pbMeasurementType.Name = "pbMeasurementType";
            this.pbMeasurementType.PictureIndex = 1;
            this.pbMeasurementType.PictureList = this.plMeasurementTypes;
            this.pbMeasurementType.Size = new System.Drawing.Size(240, 196);
            this.pbMeasurementType.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbMeasurementType.TabIndex = 36;
            this.pbMeasurementType.TabStop = false;
            this.pbMeasurementType.DoubleClick += new System.EventHandler(this.PbMeasurementTypeDoubleClick);
            // 
            // TraceConfigurationPage
            // 
            this.Controls.Add(this.gbRecording);
            this.Controls.Add(this.gbMeasurement);
            this.Controls.Add(this.pbMeasurementType);
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.gbView);
            this.HelpInfo.Bookmark = "";
            this.HelpInfo.Events.GotFocusEvent = false;
            this.HelpInfo.Events.MouseDownEvent = true;
            this.HelpInfo.HelpFile = null;
            this.Name = "TraceConfigurationPage";
            this.Size = new System.Drawing.Size(1323, 410);
            this.Controls.SetChildIndex(this.gbView, 0);
            this.Controls.SetChildIndex(this.tabControl, 0);
            this.Controls.SetChildIndex(this.pbMeasurementType, 0);
            this.Controls.SetChildIndex(this.gbMeasurement, 0);
            this.Controls.SetChildIndex(this.gbRecording, 0);
            this.tabControl.ResumeLayout(false);
            this.tpAnalog.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgAnalogMeasurementList)).EndInit();
            this.tpDigital.ResumeLayout(false);
            this.tabPageParameter.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.drivesTableParameterRecordingOptions)).EndInit();
            this.gbView.ResumeLayout(false);
            this.gbRecording.ResumeLayout(false);
            this.gbMeasurement.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbStop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbStart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbMeasurementType)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
