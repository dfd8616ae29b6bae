namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Panels.Controller {
    partial class SecondEncoderPanel {
        /// <summary>Required designer variable.</summary>
        private System.ComponentModel.IContainer components;

        private Zallevia.EditorSDK.Forms.ComboPanel comboPanelInput;
        private Zallevia.EditorSDK.Forms.ComboPanel comboPanelEncoderType;
        private Zallevia.EditorSDK.Forms.Label labelGear;
        private Zallevia.TORNETOR.PlugInBase.Drives.Forms.Gearbox gearBox;
        private Zallevia.EditorSDK.Forms.GroupBox groupBoxProperties;
        private Zallevia.TORNETOR.PlugInImplementation.CmmpAs.UI.Controls.EncoderPropertiesControl encoderPropertiesControl;
        private Zallevia.EditorSDK.Forms.GroupBox groupBoxOptions;
        private Zallevia.TORNETOR.PlugInImplementation.CmmpAs.UI.Controls.EncoderOptionsControl encoderOptionsControl;
        private Zallevia.EditorSDK.Forms.GroupBox groupBoxDifferenceControl;
        private Zallevia.EditorSDK.Forms.CheckBox checkBoxActive;
        private Zallevia.EditorSDK.Forms.ValuePanel valuePanelDifference;
        private Zallevia.EditorSDK.Forms.GroupBox groupBoxSettingsHallEncoder;
        private Zallevia.EditorSDK.Forms.ValuePanel valuePanelOffset;
        private Zallevia.EditorSDK.Forms.ComboPanel comboPanelPhaseSequence;
        private Zallevia.EditorSDK.Forms.ComboPanel comboPanelSegmentSize;
        private Zallevia.EditorSDK.Forms.ComboBox comboBoxSignalSwitch;
        private Zallevia.EditorSDK.Forms.Label labelSignalSwitch;
        private Zallevia.EditorSDK.Forms.ComboPanel comboPanelEncoderInterface;
        private Zallevia.EditorSDK.Forms.CheckBox checkBoxReverseDirection;
        private Zallevia.TORNETOR.PlugInBase.Drives.Forms.WarningControl warningControl;
        private Zallevia.EditorSDK.Forms.GroupBox groupBoxErrorControl;
        private Zallevia.EditorSDK.Forms.CheckBox checkBoxErrorControlIndexTrack;
        private Zallevia.EditorSDK.Forms.CheckBox checkBoxErrorControlABTrack;

        /// <summary>Required method for Designer support - do not modify the contents of this method with the code editor.</summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.comboPanelInput = new Zallevia.EditorSDK.Forms.ComboPanel();
            this.comboPanelEncoderType = new Zallevia.EditorSDK.Forms.ComboPanel();
            this.labelGear = new Zallevia.EditorSDK.Forms.Label();
            this.gearBox = new Zallevia.TORNETOR.PlugInBase.Drives.Forms.Gearbox();
            this.groupBoxDifferenceControl = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.valuePanelDifference = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.checkBoxActive = new Zallevia.EditorSDK.Forms.CheckBox();
            this.warningControl = new Zallevia.TORNETOR.PlugInBase.Drives.Forms.WarningControl();
            this.groupBoxProperties = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.encoderPropertiesControl = new Zallevia.TORNETOR.PlugInImplementation.CmmpAs.UI.Controls.EncoderPropertiesControl();
            this.groupBoxOptions = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.encoderOptionsControl = new Zallevia.TORNETOR.PlugInImplementation.CmmpAs.UI.Controls.EncoderOptionsControl();
            this.comboPanelEncoderInterface = new Zallevia.EditorSDK.Forms.ComboPanel();
            this.groupBoxSettingsHallEncoder = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.labelSignalSwitch = new Zallevia.EditorSDK.Forms.Label();
            this.comboBoxSignalSwitch = new Zallevia.EditorSDK.Forms.ComboBox();
            this.valuePanelOffset = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.comboPanelPhaseSequence = new Zallevia.EditorSDK.Forms.ComboPanel();
            this.comboPanelSegmentSize = new Zallevia.EditorSDK.Forms.ComboPanel();
            this.checkBoxReverseDirection = new Zallevia.EditorSDK.Forms.CheckBox();
            this.groupBoxErrorControl = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.checkBoxErrorControlIndexTrack = new Zallevia.EditorSDK.Forms.CheckBox();
            this.checkBoxErrorControlABTrack = new Zallevia.EditorSDK.Forms.CheckBox();
            this.groupBoxDifferenceControl.SuspendLayout();
            this.groupBoxProperties.SuspendLayout();
            this.groupBoxOptions.SuspendLayout();
            this.groupBoxSettingsHallEncoder.SuspendLayout();
            this.groupBoxErrorControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // comboPanelInput
            // 
            this.comboPanelInput.ComboBoxFilter = null;
            this.comboPanelInput.Command = null;
            this.comboPanelInput.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboPanelInput.LabelText = "comboPanelInput";
            this.comboPanelInput.LabelWidth = 144;
            this.comboPanelInput.LinkedVar = null;
            this.comboPanelInput.Location = new System.Drawing.Point(16, 16);
            this.comboPanelInput.Name = "comboPanelInput";
            this.comboPanelInput.SelectedIndex = -1;
            this.comboPanelInput.SelectedItem = null;
            this.comboPanelInput.SelectedValue = null;
            this.comboPanelInput.Size = new System.Drawing.Size(304, 24);
            this.comboPanelInput.TabIndex = 0;
            // 
            // comboPanelEncoderType
            // 
            this.comboPanelEncoderType.ComboBoxFilter = null;
            this.comboPanelEncoderType.Command = null;
            this.comboPanelEncoderType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboPanelEncoderType.LabelText = "comboPanelEncoderType";
            this.comboPanelEncoderType.LabelWidth = 144;
            this.comboPanelEncoderType.LinkedVar = null;
            this.comboPanelEncoderType.Location = new System.Drawing.Point(16, 40);
            this.comboPanelEncoderType.Name = "comboPanelEncoderType";
            this.comboPanelEncoderType.SelectedIndex = -1;
            this.comboPanelEncoderType.SelectedItem = null;
            this.comboPanelEncoderType.SelectedValue = null;
            this.comboPanelEncoderType.Size = new System.Drawing.Size(304, 24);
            this.comboPanelEncoderType.TabIndex = 1;
            // 
            // labelGear
            // 
            this.labelGear.DisplayFormat.ReadOnly = false;
            this.labelGear.Location = new System.Drawing.Point(16, 88);
            this.labelGear.Name = "labelGear";
            this.labelGear.Size = new System.Drawing.Size(144, 23);
            this.labelGear.TabIndex = 7;
            this.labelGear.Text = "labelGear";
            this.labelGear.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelGear.TextVarLink = null;
            // 
            // gearBox
            // 
            this.gearBox.Command = null;
            this.gearBox.Deactivated = false;
            this.gearBox.LinkedVar = null;
            this.gearBox.Location = new System.Drawing.Point(160, 88);
            this.gearBox.Name = "gearBox";
            this.gearBox.ReadOnly = false;
            this.gearBox.Size = new System.Drawing.Size(160, 20);
            this.gearBox.TabIndex = 4;
            // 
            // groupBoxDifferenceControl
            // 
            this.groupBoxDifferenceControl.ComponentsEnabled = true;
            this.groupBoxDifferenceControl.Controls.Add(this.valuePanelDifference);
            this.groupBoxDifferenceControl.Controls.Add(this.checkBoxActive);
            this.groupBoxDifferenceControl.Location = new System.Drawing.Point(324, 120);
            this.groupBoxDifferenceControl.Name = "groupBoxDifferenceControl";
            this.groupBoxDifferenceControl.Size = new System.Drawing.Size(316, 130);
            this.groupBoxDifferenceControl.TabIndex = 7;
            this.groupBoxDifferenceControl.TabStop = false;
            this.groupBoxDifferenceControl.Text = "groupBoxDifferenceControl";
            this.groupBoxDifferenceControl.TranslationKey = null;
            // 
            // valuePanelDifference
            // 
            this.valuePanelDifference.Command = null;
            this.valuePanelDifference.DisplayFormat.ReadOnly = false;
            this.valuePanelDifference.EditFormat.ReadOnly = false;
            this.valuePanelDifference.LabelText = "valuePanelDifference";
            this.valuePanelDifference.LabelWidth = 144;
            this.valuePanelDifference.LinkedVar = null;
            this.valuePanelDifference.Location = new System.Drawing.Point(8, 44);
            this.valuePanelDifference.MaxValue = 0;
            this.valuePanelDifference.MinValue = 0;
            this.valuePanelDifference.Name = "valuePanelDifference";
            this.valuePanelDifference.Size = new System.Drawing.Size(244, 24);
            this.valuePanelDifference.TabIndex = 1;
            this.valuePanelDifference.UnitWidth = 40;
            this.valuePanelDifference.ValueText = "";
            // 
            // checkBoxActive
            // 
            this.checkBoxActive.CheckedVarLink = null;
            this.checkBoxActive.Location = new System.Drawing.Point(8, 20);
            this.checkBoxActive.Name = "checkBoxActive";
            this.checkBoxActive.Size = new System.Drawing.Size(104, 24);
            this.checkBoxActive.TabIndex = 0;
            this.checkBoxActive.Text = "checkBoxActive";
            // 
            // warningControl
            // 
            this.warningControl.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.warningControl.DangerousNameTranslationKey = null;
            this.warningControl.Location = new System.Drawing.Point(8, 376);
            this.warningControl.Name = "warningControl";
            this.warningControl.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.warningControl.Size = new System.Drawing.Size(632, 80);
            this.warningControl.TabIndex = 27;
            this.warningControl.WarningMode = Zallevia.TORNETOR.PlugInBase.Drives.Forms.WarningControl.WarningModeType.HardwareReset;
            // 
            // groupBoxProperties
            // 
            this.groupBoxProperties.ComponentsEnabled = true;
            this.groupBoxProperties.Controls.Add(this.encoderPropertiesControl);
            this.groupBoxProperties.Location = new System.Drawing.Point(8, 120);
            this.groupBoxProperties.Name = "groupBoxProperties";
            this.groupBoxProperties.Size = new System.Drawing.Size(312, 130);
            this.groupBoxProperties.TabIndex = 5;
            this.groupBoxProperties.TabStop = false;
            this.groupBoxProperties.Text = "groupBoxProperties";
            this.groupBoxProperties.TranslationKey = null;
            // 
            // encoderPropertiesControl
            // 
            this.encoderPropertiesControl.Command = null;
            this.encoderPropertiesControl.HelpInfo.HelpFile = "EncoderProperties";
            this.encoderPropertiesControl.LinkedVar = null;
            this.encoderPropertiesControl.Location = new System.Drawing.Point(8, 20);
            this.encoderPropertiesControl.Name = "encoderPropertiesControl";
            this.encoderPropertiesControl.Size = new System.Drawing.Size(300, 106);
            this.encoderPropertiesControl.TabIndex = 0;
            // 
            // groupBoxOptions
            // 
            this.groupBoxOptions.ComponentsEnabled = true;
            this.groupBoxOptions.Controls.Add(this.encoderOptionsControl);
            this.groupBoxOptions.Location = new System.Drawing.Point(8, 256);
            this.groupBoxOptions.Name = "groupBoxOptions";
            this.groupBoxOptions.Size = new System.Drawing.Size(312, 116);
            this.groupBoxOptions.TabIndex = 6;
            this.groupBoxOptions.TabStop = false;
            this.groupBoxOptions.Text = "groupBoxOptions";
            this.groupBoxOptions.TranslationKey = null;
            // 
            // encoderOptionsControl
            // 
            this.encoderOptionsControl.Command = null;
            this.encoderOptionsControl.DisplayMode = Zallevia.TORNETOR.PlugInImplementation.CmmpAs.UI.Controls.EncoderOptionsControl.DisplayModes.None;
            this.encoderOptionsControl.HelpInfo.HelpFile = "EncoderOptions";
            this.encoderOptionsControl.LinkedVar = null;
            this.encoderOptionsControl.Location = new System.Drawing.Point(8, 18);
            this.encoderOptionsControl.Name = "encoderOptionsControl";
            this.encoderOptionsControl.Size = new System.Drawing.Size(296, 96);
            this.encoderOptionsControl.TabIndex = 0;
            // 
            // comboPanelEncoderInterface
            // 
            this.comboPanelEncoderInterface.ComboBoxFilter = null;
            this.comboPanelEncoderInterface.Command = null;
            this.comboPanelEncoderInterface.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboPanelEncoderInterface.LabelText = "comboPanelEncoderInterface";
            this.comboPanelEncoderInterface.LabelWidth = 144;
            this.comboPanelEncoderInterface.LinkedVar = null;
            this.comboPanelEncoderInterface.Location = new System.Drawing.Point(328, 40);
            this.comboPanelEncoderInterface.Name = "comboPanelEncoderInterface";
            this.comboPanelEncoderInterface.SelectedIndex = -1;
            this.comboPanelEncoderInterface.SelectedItem = null;
            this.comboPanelEncoderInterface.SelectedValue = null;
            this.comboPanelEncoderInterface.Size = new System.Drawing.Size(304, 24);
            this.comboPanelEncoderInterface.TabIndex = 2;
            // 
            // groupBoxSettingsHallEncoder
            // 
            this.groupBoxSettingsHallEncoder.ComponentsEnabled = true;
            this.groupBoxSettingsHallEncoder.Controls.Add(this.labelSignalSwitch);
            this.groupBoxSettingsHallEncoder.Controls.Add(this.comboBoxSignalSwitch);
            this.groupBoxSettingsHallEncoder.Controls.Add(this.valuePanelOffset);
            this.groupBoxSettingsHallEncoder.Controls.Add(this.comboPanelPhaseSequence);
            this.groupBoxSettingsHallEncoder.Controls.Add(this.comboPanelSegmentSize);
            this.groupBoxSettingsHallEncoder.Location = new System.Drawing.Point(324, 256);
            this.groupBoxSettingsHallEncoder.Name = "groupBoxSettingsHallEncoder";
            this.groupBoxSettingsHallEncoder.Size = new System.Drawing.Size(316, 116);
            this.groupBoxSettingsHallEncoder.TabIndex = 8;
            this.groupBoxSettingsHallEncoder.TabStop = false;
            this.groupBoxSettingsHallEncoder.Text = "groupBoxSettingsHallEncoder";
            this.groupBoxSettingsHallEncoder.TranslationKey = null;
            // 
            // labelSignalSwitch
            // 
            this.labelSignalSwitch.DisplayFormat.ReadOnly = false;
            this.labelSignalSwitch.Location = new System.Drawing.Point(8, 88);
            this.labelSignalSwitch.Name = "labelSignalSwitch";
            this.labelSignalSwitch.Size = new System.Drawing.Size(144, 23);
            this.labelSignalSwitch.TabIndex = 5;
            this.labelSignalSwitch.Text = "labelSignalSwitch";
            this.labelSignalSwitch.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelSignalSwitch.TextVarLink = null;
            // 
            // comboBoxSignalSwitch
            // 
            this.comboBoxSignalSwitch.ComboBoxFilter = null;
            this.comboBoxSignalSwitch.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSignalSwitch.Location = new System.Drawing.Point(152, 88);
            this.comboBoxSignalSwitch.Name = "comboBoxSignalSwitch";
            this.comboBoxSignalSwitch.Size = new System.Drawing.Size(156, 21);
            this.comboBoxSignalSwitch.TabIndex = 4;
            // 
            // valuePanelOffset
            // 
            this.valuePanelOffset.Command = null;
            this.valuePanelOffset.DisplayFormat.ReadOnly = false;
            this.valuePanelOffset.EditFormat.ReadOnly = false;
            this.valuePanelOffset.LabelText = "valuePanelOffset";
            this.valuePanelOffset.LabelWidth = 144;
            this.valuePanelOffset.LinkedVar = null;
            this.valuePanelOffset.Location = new System.Drawing.Point(8, 16);
            this.valuePanelOffset.MaxValue = 0;
            this.valuePanelOffset.MinValue = 0;
            this.valuePanelOffset.Name = "valuePanelOffset";
            this.valuePanelOffset.Size = new System.Drawing.Size(248, 24);
            this.valuePanelOffset.TabIndex = 0;
            this.valuePanelOffset.UnitWidth = 40;
            this.valuePanelOffset.ValueText = "";
            // 
            // comboPanelPhaseSequence
            // 
            this.comboPanelPhaseSequence.ComboBoxFilter = null;
            this.comboPanelPhaseSequence.Command = null;
            this.comboPanelPhaseSequence.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboPanelPhaseSequence.LabelText = "comboPanelPhaseSequence";
            this.comboPanelPhaseSequence.LabelWidth = 144;
            this.comboPanelPhaseSequence.LinkedVar = null;
            this.comboPanelPhaseSequence.Location = new System.Drawing.Point(8, 40);
            this.comboPanelPhaseSequence.Name = "comboPanelPhaseSequence";
            this.comboPanelPhaseSequence.SelectedIndex = -1;
            this.comboPanelPhaseSequence.SelectedItem = null;
            this.comboPanelPhaseSequence.SelectedValue = null;
            this.comboPanelPhaseSequence.Size = new System.Drawing.Size(236, 24);
            this.comboPanelPhaseSequence.TabIndex = 1;
            // 
            // comboPanelSegmentSize
            // 
            this.comboPanelSegmentSize.ComboBoxFilter = null;
            this.comboPanelSegmentSize.Command = null;
            this.comboPanelSegmentSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboPanelSegmentSize.LabelText = "comboPanelSegmentSize";
            this.comboPanelSegmentSize.LabelWidth = 144;
            this.comboPanelSegmentSize.LinkedVar = null;
            this.comboPanelSegmentSize.Location = new System.Drawing.Point(8, 64);
            this.comboPanelSegmentSize.Name = "comboPanelSegmentSize";
            this.comboPanelSegmentSize.SelectedIndex = -1;
            this.comboPanelSegmentSize.SelectedItem = null;
            this.comboPanelSegmentSize.SelectedValue = null;
            this.comboPanelSegmentSize.Size = new System.Drawing.Size(236, 24);
            this.comboPanelSegmentSize.TabIndex = 2;
            // 
            // checkBoxReverseDirection
            // 
            this.checkBoxReverseDirection.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBoxReverseDirection.CheckedVarLink = null;
            this.checkBoxReverseDirection.Location = new System.Drawing.Point(16, 63);
            this.checkBoxReverseDirection.Name = "checkBoxReverseDirection";
            this.checkBoxReverseDirection.Size = new System.Drawing.Size(158, 24);
            this.checkBoxReverseDirection.TabIndex = 3;
            this.checkBoxReverseDirection.Text = "checkBoxReverseDir";
            // 
            // groupBoxErrorControl
            // 
            this.groupBoxErrorControl.ComponentsEnabled = true;
            this.groupBoxErrorControl.Controls.Add(this.checkBoxErrorControlIndexTrack);
            this.groupBoxErrorControl.Controls.Add(this.checkBoxErrorControlABTrack);
            this.groupBoxErrorControl.Location = new System.Drawing.Point(324, 256);
            this.groupBoxErrorControl.Name = "groupBoxErrorControl";
            this.groupBoxErrorControl.Size = new System.Drawing.Size(316, 116);
            this.groupBoxErrorControl.TabIndex = 28;
            this.groupBoxErrorControl.TabStop = false;
            this.groupBoxErrorControl.Text = "groupBoxErrorControl";
            this.groupBoxErrorControl.TranslationKey = null;
            // 
            // checkBoxErrorControlIndexTrack
            // 
            this.checkBoxErrorControlIndexTrack.CheckedVarLink = null;
            this.checkBoxErrorControlIndexTrack.Location = new System.Drawing.Point(11, 46);
            this.checkBoxErrorControlIndexTrack.Name = "checkBoxErrorControlIndexTrack";
            this.checkBoxErrorControlIndexTrack.Size = new System.Drawing.Size(297, 17);
            this.checkBoxErrorControlIndexTrack.TabIndex = 1;
            this.checkBoxErrorControlIndexTrack.Text = "checkBoxErrorControlIndexTrack";
            this.checkBoxErrorControlIndexTrack.UseVisualStyleBackColor = true;
            // 
            // checkBoxErrorControlABTrack
            // 
            this.checkBoxErrorControlABTrack.CheckedVarLink = null;
            this.checkBoxErrorControlABTrack.Location = new System.Drawing.Point(11, 23);
            this.checkBoxErrorControlABTrack.Name = "checkBoxErrorControlABTrack";
            this.checkBoxErrorControlABTrack.Size = new System.Drawing.Size(297, 17);
            this.checkBoxErrorControlABTrack.TabIndex = 0;
            this.checkBoxErrorControlABTrack.Text = "checkBoxErrorControlABTrack";
            this.checkBoxErrorControlABTrack.UseVisualStyleBackColor = true;
            // 
            // SecondEncoderPanel
            // 
            this.Controls.Add(this.groupBoxErrorControl);
            this.Controls.Add(this.checkBoxReverseDirection);
            this.Controls.Add(this.groupBoxSettingsHallEncoder);
            this.Controls.Add(this.comboPanelEncoderInterface);
            this.Controls.Add(this.groupBoxOptions);
            this.Controls.Add(this.groupBoxProperties);
            this.Controls.Add(this.warningControl);
            this.Controls.Add(this.groupBoxDifferenceControl);
            this.Controls.Add(this.labelGear);
            this.Controls.Add(this.comboPanelEncoderType);
            this.Controls.Add(this.comboPanelInput);
            this.Controls.Add(this.gearBox);
            this.HelpInfo.Bookmark = "";
            this.HelpInfo.HelpFile = null;
            this.Name = "SecondEncoderPanel";
            this.Size = new System.Drawing.Size(1065, 1010);
            this.groupBoxDifferenceControl.ResumeLayout(false);
            this.groupBoxProperties.ResumeLayout(false);
            this.groupBoxOptions.ResumeLayout(false);
            this.groupBoxSettingsHallEncoder.ResumeLayout(false);
            this.groupBoxErrorControl.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
