namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Panels.Motor
{
    partial class BasicsPanel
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
			this.valuePanelRatedCurrent = new Zallevia.EditorSDK.Forms.ValuePanel();
			this.valuePanelI2tTime = new Zallevia.EditorSDK.Forms.ValuePanel();
			this.valuePanelMaximumCurrent = new Zallevia.EditorSDK.Forms.ValuePanel();
			this.buttonDefault = new Zallevia.EditorSDK.Forms.Button();
			this.buttonEdit = new Zallevia.EditorSDK.Forms.Button();
			this.groupBoxCurrent = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
			this.labelHint = new Zallevia.EditorSDK.Forms.Label();
			this.labelSeparator = new Zallevia.EditorSDK.Forms.Label();
			this.radioPanelCycleTimeCurrent = new Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.RadioPanel();
			this.lbHalfPowerStageFrequency = new Zallevia.EditorSDK.Forms.Label();
			this.cBStageFrequency = new Zallevia.EditorSDK.Forms.CheckBox();
			this.lbRatedMotorCurrent = new Zallevia.EditorSDK.Forms.Label();
			this.lbMaximumMotorCurrent = new Zallevia.EditorSDK.Forms.Label();
			this.valuePanelMotorName = new Zallevia.EditorSDK.Forms.ValuePanel();
			this.warningControl = new Zallevia.TORNETOR.PlugInBase.Drives.Forms.WarningControl();
			this.warningControlStagePower = new Zallevia.TORNETOR.PlugInBase.Drives.Forms.WarningControl();
			this.groupBoxCurrent.SuspendLayout();
			this.SuspendLayout();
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
			this.valuePanelRatedCurrent.Location = new System.Drawing.Point(6, 126);
			this.valuePanelRatedCurrent.MaxValue = 0;
			this.valuePanelRatedCurrent.MinValue = 0;
			this.valuePanelRatedCurrent.Name = "valuePanelRatedCurrent";
			this.valuePanelRatedCurrent.Size = new System.Drawing.Size(254, 20);
			this.valuePanelRatedCurrent.TabIndex = 1;
			this.valuePanelRatedCurrent.UnitWidth = 46;
			this.valuePanelRatedCurrent.ValueMaxLength = 30;
			this.valuePanelRatedCurrent.ValueText = "";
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
			this.valuePanelI2tTime.Location = new System.Drawing.Point(6, 150);
			this.valuePanelI2tTime.MaxValue = 0;
			this.valuePanelI2tTime.MinValue = 0;
			this.valuePanelI2tTime.Name = "valuePanelI2tTime";
			this.valuePanelI2tTime.Size = new System.Drawing.Size(254, 20);
			this.valuePanelI2tTime.TabIndex = 2;
			this.valuePanelI2tTime.UnitWidth = 46;
			this.valuePanelI2tTime.ValueMaxLength = 30;
			this.valuePanelI2tTime.ValueText = "";
			// 
			// valuePanelMaximumCurrent
			// 
			this.valuePanelMaximumCurrent.AutoHeight = true;
			this.valuePanelMaximumCurrent.Command = null;
			this.valuePanelMaximumCurrent.DisplayFormat.ReadOnly = false;
			this.valuePanelMaximumCurrent.EditFormat.ReadOnly = false;
			this.valuePanelMaximumCurrent.LabelText = "valuePanelMaximumCurrent";
			this.valuePanelMaximumCurrent.LabelWidth = 144;
			this.valuePanelMaximumCurrent.LinkedVar = null;
			this.valuePanelMaximumCurrent.Location = new System.Drawing.Point(6, 102);
			this.valuePanelMaximumCurrent.MaxValue = 0;
			this.valuePanelMaximumCurrent.MinValue = 0;
			this.valuePanelMaximumCurrent.Name = "valuePanelMaximumCurrent";
			this.valuePanelMaximumCurrent.Size = new System.Drawing.Size(254, 20);
			this.valuePanelMaximumCurrent.TabIndex = 0;
			this.valuePanelMaximumCurrent.UnitWidth = 46;
			this.valuePanelMaximumCurrent.ValueMaxLength = 30;
			this.valuePanelMaximumCurrent.ValueText = "";
			// 
			// buttonDefault
			// 
			this.buttonDefault.Command = null;
			this.buttonDefault.Location = new System.Drawing.Point(8, 265);
			this.buttonDefault.MouseDownCommand = null;
			this.buttonDefault.MouseUpCommand = null;
			this.buttonDefault.Name = "buttonDefault";
			this.buttonDefault.Size = new System.Drawing.Size(170, 27);
			this.buttonDefault.TabIndex = 3;
			this.buttonDefault.Text = "buttonDefault";
			// 
			// buttonEdit
			// 
			this.buttonEdit.Command = null;
			this.buttonEdit.Location = new System.Drawing.Point(8, 232);
			this.buttonEdit.MouseDownCommand = null;
			this.buttonEdit.MouseUpCommand = null;
			this.buttonEdit.Name = "buttonEdit";
			this.buttonEdit.Size = new System.Drawing.Size(170, 27);
			this.buttonEdit.TabIndex = 2;
			this.buttonEdit.Text = "buttonEdit";
			this.buttonEdit.Click += new System.EventHandler(this.btnEdit_Click);
			// 
			// groupBoxCurrent
			// 
			this.groupBoxCurrent.ComponentsEnabled = true;
			this.groupBoxCurrent.Controls.Add(this.labelHint);
			this.groupBoxCurrent.Controls.Add(this.labelSeparator);
			this.groupBoxCurrent.Controls.Add(this.radioPanelCycleTimeCurrent);
			this.groupBoxCurrent.Controls.Add(this.lbHalfPowerStageFrequency);
			this.groupBoxCurrent.Controls.Add(this.cBStageFrequency);
			this.groupBoxCurrent.Controls.Add(this.lbRatedMotorCurrent);
			this.groupBoxCurrent.Controls.Add(this.lbMaximumMotorCurrent);
			this.groupBoxCurrent.Controls.Add(this.valuePanelMaximumCurrent);
			this.groupBoxCurrent.Controls.Add(this.valuePanelRatedCurrent);
			this.groupBoxCurrent.Controls.Add(this.valuePanelI2tTime);
			this.groupBoxCurrent.Location = new System.Drawing.Point(8, 40);
			this.groupBoxCurrent.Name = "groupBoxCurrent";
			this.groupBoxCurrent.Size = new System.Drawing.Size(584, 186);
			this.groupBoxCurrent.TabIndex = 1;
			this.groupBoxCurrent.TabStop = false;
			this.groupBoxCurrent.Text = "groupBoxCurrent";
			this.groupBoxCurrent.TranslationKey = null;
			// 
			// labelHint
			// 
			this.labelHint.DisplayFormat.ReadOnly = false;
			this.labelHint.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelHint.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(145)))), ((int)(((byte)(220)))));
			this.labelHint.Location = new System.Drawing.Point(364, 26);
			this.labelHint.Name = "labelHint";
			this.labelHint.Size = new System.Drawing.Size(204, 51);
			this.labelHint.TabIndex = 32;
			this.labelHint.Text = "Hinweis:\r\nNach Änderung werden die Reglerdaten neu berechnet!";
			this.labelHint.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.labelHint.TextVarLink = null;
			this.labelHint.TextWrap = true;
			// 
			// labelSeparator
			// 
			this.labelSeparator.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.labelSeparator.DisplayFormat.ReadOnly = false;
			this.labelSeparator.Location = new System.Drawing.Point(6, 87);
			this.labelSeparator.Margin = new System.Windows.Forms.Padding(3, 10, 3, 10);
			this.labelSeparator.Name = "labelSeparator";
			this.labelSeparator.Size = new System.Drawing.Size(572, 2);
			this.labelSeparator.TabIndex = 31;
			this.labelSeparator.TextVarLink = null;
			// 
			// radioPanelCycleTimeCurrent
			// 
			this.radioPanelCycleTimeCurrent.Command = null;
			this.radioPanelCycleTimeCurrent.EnumBinding = true;
			this.radioPanelCycleTimeCurrent.HideSelection = false;
			this.radioPanelCycleTimeCurrent.LabelText = "Cycle Time Current:";
			this.radioPanelCycleTimeCurrent.LabelWidth = 144;
			this.radioPanelCycleTimeCurrent.LinkedVar = null;
			this.radioPanelCycleTimeCurrent.Location = new System.Drawing.Point(6, 26);
			this.radioPanelCycleTimeCurrent.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
			this.radioPanelCycleTimeCurrent.MinimumSize = new System.Drawing.Size(0, 24);
			this.radioPanelCycleTimeCurrent.Name = "radioPanelCycleTimeCurrent";
			this.radioPanelCycleTimeCurrent.Padding = new System.Windows.Forms.Padding(0, 0, 0, 6);
			this.radioPanelCycleTimeCurrent.RadioButton1Text = "125 µs";
			this.radioPanelCycleTimeCurrent.RadioButton1Width = 100;
			this.radioPanelCycleTimeCurrent.RadioButton2Text = "62,5 µs";
			this.radioPanelCycleTimeCurrent.RadioButton2Width = 100;
			this.radioPanelCycleTimeCurrent.Size = new System.Drawing.Size(402, 24);
			this.radioPanelCycleTimeCurrent.TabIndex = 30;
			// 
			// lbHalfPowerStageFrequency
			// 
			this.lbHalfPowerStageFrequency.DisplayFormat.ReadOnly = false;
			this.lbHalfPowerStageFrequency.Location = new System.Drawing.Point(6, 53);
			this.lbHalfPowerStageFrequency.Name = "lbHalfPowerStageFrequency";
			this.lbHalfPowerStageFrequency.Size = new System.Drawing.Size(145, 24);
			this.lbHalfPowerStageFrequency.TabIndex = 29;
			this.lbHalfPowerStageFrequency.Text = "lbHalfPowerStageFrequency";
			this.lbHalfPowerStageFrequency.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lbHalfPowerStageFrequency.TextVarLink = null;
			// 
			// cBStageFrequency
			// 
			this.cBStageFrequency.CheckedVarLink = null;
			this.cBStageFrequency.Location = new System.Drawing.Point(197, 53);
			this.cBStageFrequency.Name = "cBStageFrequency";
			this.cBStageFrequency.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cBStageFrequency.Size = new System.Drawing.Size(24, 24);
			this.cBStageFrequency.TabIndex = 28;
			this.cBStageFrequency.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.cBStageFrequency.Translate = false;
			// 
			// lbRatedMotorCurrent
			// 
			this.lbRatedMotorCurrent.DisplayFormat.ReadOnly = false;
			this.lbRatedMotorCurrent.Location = new System.Drawing.Point(268, 126);
			this.lbRatedMotorCurrent.Name = "lbRatedMotorCurrent";
			this.lbRatedMotorCurrent.Size = new System.Drawing.Size(300, 24);
			this.lbRatedMotorCurrent.TabIndex = 26;
			this.lbRatedMotorCurrent.Text = "lbRatedMotorCurrent";
			this.lbRatedMotorCurrent.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lbRatedMotorCurrent.TextVarLink = null;
			// 
			// lbMaximumMotorCurrent
			// 
			this.lbMaximumMotorCurrent.DisplayFormat.ReadOnly = false;
			this.lbMaximumMotorCurrent.Location = new System.Drawing.Point(268, 102);
			this.lbMaximumMotorCurrent.Name = "lbMaximumMotorCurrent";
			this.lbMaximumMotorCurrent.Size = new System.Drawing.Size(300, 24);
			this.lbMaximumMotorCurrent.TabIndex = 25;
			this.lbMaximumMotorCurrent.Text = "lbMaximumMotorCurrent";
			this.lbMaximumMotorCurrent.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lbMaximumMotorCurrent.TextVarLink = null;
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
			this.valuePanelMotorName.MaxValue = 0;
			this.valuePanelMotorName.MinValue = 0;
			this.valuePanelMotorName.Name = "valuePanelMotorName";
			this.valuePanelMotorName.ShowUnit = false;
			this.valuePanelMotorName.Size = new System.Drawing.Size(400, 24);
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
			this.warningControl.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.warningControl.DangerousNameTranslationKey = null;
			this.warningControl.Location = new System.Drawing.Point(184, 232);
			this.warningControl.Name = "warningControl";
			this.warningControl.Size = new System.Drawing.Size(408, 80);
			this.warningControl.TabIndex = 31;
			this.warningControl.WarningMode = Zallevia.TORNETOR.PlugInBase.Drives.Forms.WarningControl.WarningModeType.Current;
			// 
			// warningControlStagePower
			// 
			this.warningControlStagePower.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.warningControlStagePower.DangerousNameTranslationKey = null;
			this.warningControlStagePower.Location = new System.Drawing.Point(184, 318);
			this.warningControlStagePower.Name = "warningControlStagePower";
			this.warningControlStagePower.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.warningControlStagePower.Size = new System.Drawing.Size(408, 80);
			this.warningControlStagePower.TabIndex = 32;
			this.warningControlStagePower.WarningMode = Zallevia.TORNETOR.PlugInBase.Drives.Forms.WarningControl.WarningModeType.StagePower;
			// 
			// BasicsPanel
			// 
			this.Controls.Add(this.warningControlStagePower);
			this.Controls.Add(this.valuePanelMotorName);
			this.Controls.Add(this.groupBoxCurrent);
			this.Controls.Add(this.buttonDefault);
			this.Controls.Add(this.buttonEdit);
			this.Controls.Add(this.warningControl);
			this.HelpInfo.Bookmark = "";
			this.HelpInfo.HelpFile = null;
			this.Name = "BasicsPanel";
			this.Size = new System.Drawing.Size(903, 875);
			this.groupBoxCurrent.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private Zallevia.EditorSDK.Forms.Button buttonDefault;
		private Zallevia.EditorSDK.Forms.Button buttonEdit;
		private Zallevia.EditorSDK.Forms.ValuePanel valuePanelRatedCurrent;
		private Zallevia.EditorSDK.Forms.ValuePanel valuePanelI2tTime;
		private Zallevia.EditorSDK.Forms.ValuePanel valuePanelMaximumCurrent;
        private Zallevia.EditorSDK.Forms.GroupBox groupBoxCurrent;
		private Zallevia.EditorSDK.Forms.ValuePanel valuePanelMotorName;
		private Zallevia.EditorSDK.Forms.Label lbMaximumMotorCurrent;
		private Zallevia.EditorSDK.Forms.Label lbRatedMotorCurrent;
		private Zallevia.EditorSDK.Forms.CheckBox cBStageFrequency;
		private Zallevia.EditorSDK.Forms.Label lbHalfPowerStageFrequency;
		private Zallevia.TORNETOR.PlugInBase.Drives.Forms.WarningControl warningControlStagePower;
		private Zallevia.TORNETOR.PlugInBase.Drives.Forms.WarningControl warningControl;
		private Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.RadioPanel radioPanelCycleTimeCurrent;
		private Zallevia.EditorSDK.Forms.Label labelSeparator;
		private Zallevia.EditorSDK.Forms.Label labelHint;
	}
}
