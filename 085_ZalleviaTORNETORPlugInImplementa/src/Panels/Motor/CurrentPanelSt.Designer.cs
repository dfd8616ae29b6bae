namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Panels.Motor
{
    partial class CurrentPanelSt
    {
        private Zallevia.EditorSDK.Forms.Button buttonDefault;
        private Zallevia.EditorSDK.Forms.Button buttonEdit;
        private System.ComponentModel.IContainer components;
        private Zallevia.EditorSDK.Forms.GroupBox groupBoxCurrent;
        private Zallevia.EditorSDK.Forms.GroupBox groupBoxMessages;
        private Zallevia.EditorSDK.Forms.ValuePanel valuePanelBoostCurrent;
        private Zallevia.EditorSDK.Forms.ValuePanel valuePanelCurrentDuringStandstill;
        private Zallevia.EditorSDK.Forms.ValuePanel valuePanelDcBusMonitoring;
        private Zallevia.EditorSDK.Forms.ValuePanel valuePanelI2tTime;
        private Zallevia.EditorSDK.Forms.ValuePanel valuePanelMotorName;
        private Zallevia.EditorSDK.Forms.ValuePanel valuePanelRatedCurrent;
        private Zallevia.EditorSDK.Forms.ValuePanel valuePanelThermicCurrent;
        private Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.MessageUserControl warningControl;
        private Zallevia.EditorSDK.Forms.Label lbRatedMotorCurrent;
        private Zallevia.EditorSDK.Forms.Label lbMaximumMotorCurrent;
        private Zallevia.EditorSDK.Forms.GroupBox groupBoxBrakeChopper;
        private Zallevia.EditorSDK.Forms.ComboPanel comboPanelBrakeChopperThreshold;
        private Zallevia.EditorSDK.Forms.Label lbBrakeChopperWarning;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.valuePanelDcBusMonitoring = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.valuePanelCurrentDuringStandstill = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.valuePanelBoostCurrent = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.valuePanelI2tTime = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.valuePanelThermicCurrent = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.valuePanelRatedCurrent = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.buttonDefault = new Zallevia.EditorSDK.Forms.Button();
            this.buttonEdit = new Zallevia.EditorSDK.Forms.Button();
            this.groupBoxCurrent = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.lbRatedMotorCurrent = new Zallevia.EditorSDK.Forms.Label();
            this.lbMaximumMotorCurrent = new Zallevia.EditorSDK.Forms.Label();
            this.groupBoxMessages = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.valuePanelMotorName = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.warningControl = new Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.MessageUserControl();
            this.groupBoxBrakeChopper = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.lbBrakeChopperWarning = new Zallevia.EditorSDK.Forms.Label();
            this.comboPanelBrakeChopperThreshold = new Zallevia.EditorSDK.Forms.ComboPanel();
            this.groupBoxCurrent.SuspendLayout();
            this.groupBoxMessages.SuspendLayout();
            this.groupBoxBrakeChopper.SuspendLayout();
            this.SuspendLayout();
            // 
            // valuePanelDcBusMonitoring
            // 
            this.valuePanelDcBusMonitoring.AutoHeight = true;
            this.valuePanelDcBusMonitoring.Command = null;
            this.valuePanelDcBusMonitoring.DisplayFormat.ReadOnly = false;
            this.valuePanelDcBusMonitoring.EditFormat.ReadOnly = false;
            this.valuePanelDcBusMonitoring.LabelText = "valuePanelDcBusMonitoring";
            this.valuePanelDcBusMonitoring.LabelWidth = 144;
            this.valuePanelDcBusMonitoring.LinkedVar = null;
            this.valuePanelDcBusMonitoring.Location = new System.Drawing.Point(8, 48);
            this.valuePanelDcBusMonitoring.MaxValue = 0D;
            this.valuePanelDcBusMonitoring.MinValue = 0D;
            this.valuePanelDcBusMonitoring.Name = "valuePanelDcBusMonitoring";
            this.valuePanelDcBusMonitoring.Size = new System.Drawing.Size(264, 23);
            this.valuePanelDcBusMonitoring.TabIndex = 7;
            this.valuePanelDcBusMonitoring.UnitWidth = 56;
            this.valuePanelDcBusMonitoring.ValueText = "";
            // 
            // valuePanelCurrentDuringStandstill
            // 
            this.valuePanelCurrentDuringStandstill.AutoHeight = true;
            this.valuePanelCurrentDuringStandstill.Command = null;
            this.valuePanelCurrentDuringStandstill.DisplayFormat.ReadOnly = false;
            this.valuePanelCurrentDuringStandstill.EditFormat.ReadOnly = false;
            this.valuePanelCurrentDuringStandstill.LabelText = "valuePanelCurrentDuringStandstill";
            this.valuePanelCurrentDuringStandstill.LabelWidth = 144;
            this.valuePanelCurrentDuringStandstill.LinkedVar = null;
            this.valuePanelCurrentDuringStandstill.Location = new System.Drawing.Point(8, 96);
            this.valuePanelCurrentDuringStandstill.MaxValue = 0D;
            this.valuePanelCurrentDuringStandstill.MinValue = 0D;
            this.valuePanelCurrentDuringStandstill.Name = "valuePanelCurrentDuringStandstill";
            this.valuePanelCurrentDuringStandstill.Size = new System.Drawing.Size(264, 23);
            this.valuePanelCurrentDuringStandstill.TabIndex = 4;
            this.valuePanelCurrentDuringStandstill.UnitWidth = 56;
            this.valuePanelCurrentDuringStandstill.ValueText = "";
            // 
            // valuePanelBoostCurrent
            // 
            this.valuePanelBoostCurrent.AutoHeight = true;
            this.valuePanelBoostCurrent.Command = null;
            this.valuePanelBoostCurrent.DisplayFormat.ReadOnly = false;
            this.valuePanelBoostCurrent.EditFormat.ReadOnly = false;
            this.valuePanelBoostCurrent.LabelText = "valuePanelBoostCurrent";
            this.valuePanelBoostCurrent.LabelWidth = 144;
            this.valuePanelBoostCurrent.LinkedVar = null;
            this.valuePanelBoostCurrent.Location = new System.Drawing.Point(8, 48);
            this.valuePanelBoostCurrent.MaxValue = 0D;
            this.valuePanelBoostCurrent.MinValue = 0D;
            this.valuePanelBoostCurrent.Name = "valuePanelBoostCurrent";
            this.valuePanelBoostCurrent.Size = new System.Drawing.Size(264, 23);
            this.valuePanelBoostCurrent.TabIndex = 2;
            this.valuePanelBoostCurrent.UnitWidth = 56;
            this.valuePanelBoostCurrent.ValueText = "";
            // 
            // valuePanelI2tTime
            // 
            this.valuePanelI2tTime.AutoHeight = true;
            this.valuePanelI2tTime.Command = null;
            this.valuePanelI2tTime.DisplayFormat.ReadOnly = false;
            this.valuePanelI2tTime.EditFormat.ReadOnly = false;
            this.valuePanelI2tTime.LabelText = "valuePanelI2tTime";
            this.valuePanelI2tTime.LabelWidth = 144;
            this.valuePanelI2tTime.LinkedVar = null;
            this.valuePanelI2tTime.Location = new System.Drawing.Point(8, 24);
            this.valuePanelI2tTime.MaxValue = 0D;
            this.valuePanelI2tTime.MinValue = 0D;
            this.valuePanelI2tTime.Name = "valuePanelI2tTime";
            this.valuePanelI2tTime.Size = new System.Drawing.Size(264, 23);
            this.valuePanelI2tTime.TabIndex = 6;
            this.valuePanelI2tTime.UnitWidth = 56;
            this.valuePanelI2tTime.ValueText = "";
            // 
            // valuePanelThermicCurrent
            // 
            this.valuePanelThermicCurrent.AutoHeight = true;
            this.valuePanelThermicCurrent.Command = null;
            this.valuePanelThermicCurrent.DisplayFormat.ReadOnly = false;
            this.valuePanelThermicCurrent.EditFormat.ReadOnly = false;
            this.valuePanelThermicCurrent.LabelText = "valuePanelThermicCurrent";
            this.valuePanelThermicCurrent.LabelWidth = 144;
            this.valuePanelThermicCurrent.LinkedVar = null;
            this.valuePanelThermicCurrent.Location = new System.Drawing.Point(8, 72);
            this.valuePanelThermicCurrent.MaxValue = 0D;
            this.valuePanelThermicCurrent.MinValue = 0D;
            this.valuePanelThermicCurrent.Name = "valuePanelThermicCurrent";
            this.valuePanelThermicCurrent.Size = new System.Drawing.Size(264, 23);
            this.valuePanelThermicCurrent.TabIndex = 3;
            this.valuePanelThermicCurrent.UnitWidth = 56;
            this.valuePanelThermicCurrent.ValueText = "";
            // 
            // valuePanelRatedCurrent
            // 
            this.valuePanelRatedCurrent.AutoHeight = true;
            this.valuePanelRatedCurrent.Command = null;
            this.valuePanelRatedCurrent.DisplayFormat.ReadOnly = false;
            this.valuePanelRatedCurrent.EditFormat.ReadOnly = false;
            this.valuePanelRatedCurrent.LabelText = "valuePanelRatedCurrent";
            this.valuePanelRatedCurrent.LabelWidth = 144;
            this.valuePanelRatedCurrent.LinkedVar = null;
            this.valuePanelRatedCurrent.Location = new System.Drawing.Point(8, 24);
            this.valuePanelRatedCurrent.MaxValue = 0D;
            this.valuePanelRatedCurrent.MinValue = 0D;
            this.valuePanelRatedCurrent.Name = "valuePanelRatedCurrent";
            this.valuePanelRatedCurrent.Size = new System.Drawing.Size(264, 23);
            this.valuePanelRatedCurrent.TabIndex = 1;
            this.valuePanelRatedCurrent.UnitWidth = 56;
            this.valuePanelRatedCurrent.ValueText = "";
            // 
            // buttonDefault
            // 
            this.buttonDefault.Command = null;
            this.buttonDefault.Location = new System.Drawing.Point(8, 364);
            this.buttonDefault.MouseDownCommand = null;
            this.buttonDefault.MouseUpCommand = null;
            this.buttonDefault.Name = "buttonDefault";
            this.buttonDefault.Size = new System.Drawing.Size(170, 27);
            this.buttonDefault.TabIndex = 9;
            this.buttonDefault.Text = "buttonDefault";
            // 
            // buttonEdit
            // 
            this.buttonEdit.Command = null;
            this.buttonEdit.Location = new System.Drawing.Point(8, 324);
            this.buttonEdit.MouseDownCommand = null;
            this.buttonEdit.MouseUpCommand = null;
            this.buttonEdit.Name = "buttonEdit";
            this.buttonEdit.Size = new System.Drawing.Size(170, 27);
            this.buttonEdit.TabIndex = 8;
            this.buttonEdit.Text = "buttonEdit";
            this.buttonEdit.Click += new System.EventHandler(this.BtnEditClick);
            // 
            // groupBoxCurrent
            // 
            this.groupBoxCurrent.ComponentsEnabled = true;
            this.groupBoxCurrent.Controls.Add(this.lbRatedMotorCurrent);
            this.groupBoxCurrent.Controls.Add(this.lbMaximumMotorCurrent);
            this.groupBoxCurrent.Controls.Add(this.valuePanelRatedCurrent);
            this.groupBoxCurrent.Controls.Add(this.valuePanelBoostCurrent);
            this.groupBoxCurrent.Controls.Add(this.valuePanelThermicCurrent);
            this.groupBoxCurrent.Controls.Add(this.valuePanelCurrentDuringStandstill);
            this.groupBoxCurrent.Location = new System.Drawing.Point(8, 48);
            this.groupBoxCurrent.Name = "groupBoxCurrent";
            this.groupBoxCurrent.Size = new System.Drawing.Size(584, 128);
            this.groupBoxCurrent.TabIndex = 1;
            this.groupBoxCurrent.TabStop = false;
            this.groupBoxCurrent.Text = "groupBoxCurrent";
            this.groupBoxCurrent.TranslationKey = null;
            // 
            // lbRatedMotorCurrent
            // 
            this.lbRatedMotorCurrent.DisplayFormat.ReadOnly = false;
            this.lbRatedMotorCurrent.Location = new System.Drawing.Point(268, 24);
            this.lbRatedMotorCurrent.Name = "lbRatedMotorCurrent";
            this.lbRatedMotorCurrent.Size = new System.Drawing.Size(300, 24);
            this.lbRatedMotorCurrent.TabIndex = 29;
            this.lbRatedMotorCurrent.Text = "lbRatedMotorCurrent";
            this.lbRatedMotorCurrent.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbRatedMotorCurrent.TextVarLink = null;
            // 
            // lbMaximumMotorCurrent
            // 
            this.lbMaximumMotorCurrent.DisplayFormat.ReadOnly = false;
            this.lbMaximumMotorCurrent.Location = new System.Drawing.Point(268, 48);
            this.lbMaximumMotorCurrent.Name = "lbMaximumMotorCurrent";
            this.lbMaximumMotorCurrent.Size = new System.Drawing.Size(300, 24);
            this.lbMaximumMotorCurrent.TabIndex = 28;
            this.lbMaximumMotorCurrent.Text = "lbMaximumMotorCurrent";
            this.lbMaximumMotorCurrent.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbMaximumMotorCurrent.TextVarLink = null;
            // 
            // groupBoxMessages
            // 
            this.groupBoxMessages.ComponentsEnabled = true;
            this.groupBoxMessages.Controls.Add(this.valuePanelI2tTime);
            this.groupBoxMessages.Controls.Add(this.valuePanelDcBusMonitoring);
            this.groupBoxMessages.Location = new System.Drawing.Point(8, 241);
            this.groupBoxMessages.Name = "groupBoxMessages";
            this.groupBoxMessages.Size = new System.Drawing.Size(584, 77);
            this.groupBoxMessages.TabIndex = 2;
            this.groupBoxMessages.TabStop = false;
            this.groupBoxMessages.Text = "groupBoxMessages";
            this.groupBoxMessages.TranslationKey = null;
            // 
            // valuePanelMotorName
            // 
            this.valuePanelMotorName.Command = null;
            this.valuePanelMotorName.DisplayFormat.ReadOnly = false;
            this.valuePanelMotorName.Editable = false;
            this.valuePanelMotorName.EditFormat.ReadOnly = false;
            this.valuePanelMotorName.LabelText = "valuePanelMotorName";
            this.valuePanelMotorName.LabelWidth = 144;
            this.valuePanelMotorName.LinkedVar = null;
            this.valuePanelMotorName.Location = new System.Drawing.Point(16, 16);
            this.valuePanelMotorName.MaxValue = 0D;
            this.valuePanelMotorName.MinValue = 0D;
            this.valuePanelMotorName.Name = "valuePanelMotorName";
            this.valuePanelMotorName.ShowUnit = false;
            this.valuePanelMotorName.Size = new System.Drawing.Size(384, 24);
            this.valuePanelMotorName.TabIndex = 0;
            this.valuePanelMotorName.TabStop = false;
            this.valuePanelMotorName.UnitWidth = 40;
            this.valuePanelMotorName.ValueBackColor = System.Drawing.SystemColors.Control;
            this.valuePanelMotorName.ValueText = "";
            this.valuePanelMotorName.ValueTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.valuePanelMotorName.ValueTranslate = false;
            // 
            // warningControl
            // 
            this.warningControl.Command = null;
            this.warningControl.LinkedVar = null;
            this.warningControl.Location = new System.Drawing.Point(184, 324);
            this.warningControl.MessageText = "Never change a running system";
            this.warningControl.MessageTranslationKey = null;
            this.warningControl.MessageType = Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.MessageUserControl.MessageTypes.Warning;
            this.warningControl.Name = "warningControl";
            this.warningControl.Size = new System.Drawing.Size(408, 67);
            this.warningControl.TabIndex = 31;
            this.warningControl.Translate = true;
            // 
            // groupBoxBrakeChopper
            // 
            this.groupBoxBrakeChopper.ComponentsEnabled = true;
            this.groupBoxBrakeChopper.Controls.Add(this.lbBrakeChopperWarning);
            this.groupBoxBrakeChopper.Controls.Add(this.comboPanelBrakeChopperThreshold);
            this.groupBoxBrakeChopper.Location = new System.Drawing.Point(8, 182);
            this.groupBoxBrakeChopper.Name = "groupBoxBrakeChopper";
            this.groupBoxBrakeChopper.Size = new System.Drawing.Size(584, 53);
            this.groupBoxBrakeChopper.TabIndex = 3;
            this.groupBoxBrakeChopper.TabStop = false;
            this.groupBoxBrakeChopper.Text = "groupBoxBrakeChopper";
            this.groupBoxBrakeChopper.TranslationKey = null;
            // 
            // lbBrakeChopperWarning
            // 
            this.lbBrakeChopperWarning.DisplayFormat.ReadOnly = false;
            this.lbBrakeChopperWarning.Location = new System.Drawing.Point(280, 11);
            this.lbBrakeChopperWarning.Name = "lbBrakeChopperWarning";
            this.lbBrakeChopperWarning.Size = new System.Drawing.Size(298, 38);
            this.lbBrakeChopperWarning.TabIndex = 29;
            this.lbBrakeChopperWarning.Text = "lbBrakeChopperWarning";
            this.lbBrakeChopperWarning.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbBrakeChopperWarning.TextVarLink = null;
            // 
            // comboPanelBrakeChopperThreshold
            // 
            this.comboPanelBrakeChopperThreshold.ComboBoxFilter = null;
            this.comboPanelBrakeChopperThreshold.Command = null;
            this.comboPanelBrakeChopperThreshold.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboPanelBrakeChopperThreshold.LabelText = "comboPanelBrakeChopperThreshold";
            this.comboPanelBrakeChopperThreshold.LabelWidth = 144;
            this.comboPanelBrakeChopperThreshold.LinkedVar = null;
            this.comboPanelBrakeChopperThreshold.Location = new System.Drawing.Point(6, 19);
            this.comboPanelBrakeChopperThreshold.Name = "comboPanelBrakeChopperThreshold";
            this.comboPanelBrakeChopperThreshold.SelectedIndex = -1;
            this.comboPanelBrakeChopperThreshold.SelectedItem = null;
            this.comboPanelBrakeChopperThreshold.SelectedValue = null;
            this.comboPanelBrakeChopperThreshold.Size = new System.Drawing.Size(264, 21);
            this.comboPanelBrakeChopperThreshold.TabIndex = 5;
            // 
            // CurrentPanelSt
            // 
            this.Controls.Add(this.groupBoxBrakeChopper);
            this.Controls.Add(this.valuePanelMotorName);
            this.Controls.Add(this.groupBoxMessages);
            this.Controls.Add(this.groupBoxCurrent);
            this.Controls.Add(this.buttonDefault);
            this.Controls.Add(this.buttonEdit);
            this.Controls.Add(this.warningControl);
            this.HelpInfo.Bookmark = "";
            this.HelpInfo.HelpFile = null;
            this.Name = "CurrentPanelSt";
            this.Size = new System.Drawing.Size(1274, 603);
            this.groupBoxCurrent.ResumeLayout(false);
            this.groupBoxMessages.ResumeLayout(false);
            this.groupBoxBrakeChopper.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
