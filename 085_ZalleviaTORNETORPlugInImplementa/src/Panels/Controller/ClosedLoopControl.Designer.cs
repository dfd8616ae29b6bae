namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Panels.Controller
{
    #region Using directives

    using System.ComponentModel;

    using Zallevia.EditorSDK.Forms;
    using Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls;

    #endregion


    /// <summary>
    /// This panel can control the closed loop settings.
    /// </summary>
    public partial class ClosedLoopControl
    {
        #region GUI components

        /// <summary>
        /// ButtonDefaultClick sets trackBar1 to 50 without raising Scroll, so AdjustmentValue is
        /// not written by that handler.
        /// </summary>
        private Button buttonDefault;
        private Button buttonEdit;
        private Button buttonSimulateOpt;
        /// <summary>
        /// Only the four group boxes are created with this container, so Dispose releases them
        /// through it.
        /// </summary>
        private IContainer components;
        private GroupBox groupBoxCurrentControl;
        private GroupBox groupBoxPositionControl;
        private GroupBox groupBoxSimulation;
        private GroupBox groupBoxSpeedControl;
        private Label labelHard;
        private Label labelHint;
        private Label labelMiddle;
        private Label labelSoft;
        /// <summary>
        /// Range 0 to 100, starting at 50, with ticks every 25. This value is sent as the argument
        /// of the Simulate command.
        /// </summary>
        private System.Windows.Forms.TrackBar trackBar1;
        /// <summary>
        /// All value panels are bound to parameters in InitSP. The designer leaves LinkedVar null
        /// and Min/Max at 0.
        /// </summary>
        private ValuePanel valuePanelCurrentControlGain;
        private ValuePanel valuePanelCurrentControlTimeConstant;
        /// <summary>
        /// Designer-configured as read-only with no tab stop. OnSelection only toggles Enabled.
        /// </summary>
        private ValuePanel valuePanelInertiaRatio;
        private ValuePanel valuePanelPositionControlCorrectionSpeed;
        private ValuePanel valuePanelPositionControlDeadRange;
        private ValuePanel valuePanelPositionControlGain;
        private ValuePanel valuePanelSpeedControlFilter;
        private ValuePanel valuePanelSpeedControlGain;
        private ValuePanel valuePanelSpeedControlTimeConstant;
        /// <summary>
        /// Read-only like the inertia ratio panel. Its label key can change in OnSelection.
        /// </summary>
        private ValuePanel valuePanelTotalLoad;
        /// <summary>
        /// Visible only in expert mode, as set in UpdateControls.
        /// </summary>
        private MessageUserControl warningControl;

        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Managed components are only released on an explicit dispose, not from a finalizer.
            if (disposing)
            {
                if (components != null)
                {
                    // This disposes the group boxes registered with the container. The other
                    // controls are released by base.Dispose through the Controls collection.
                    components.Dispose();
                }
            }

            // The base call always runs, even when disposing is false.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage(
            "Microsoft.Maintainability",
            "CA1506:AvoidExcessiveClassCoupling",
            Justification = "Controls need are necessary.")]
        private void InitializeComponent()
        {
            this.components = new Container();

            this.groupBoxPositionControl = new GroupBox(this.components);
            this.valuePanelPositionControlDeadRange = new ValuePanel();
            this.valuePanelPositionControlCorrectionSpeed = new ValuePanel();
            this.valuePanelPositionControlGain = new ValuePanel();
            this.groupBoxSpeedControl = new GroupBox(this.components);
            this.valuePanelSpeedControlFilter = new ValuePanel();
            this.valuePanelSpeedControlTimeConstant = new ValuePanel();
            this.valuePanelSpeedControlGain = new ValuePanel();
            this.groupBoxCurrentControl = new GroupBox(this.components);
            this.valuePanelCurrentControlTimeConstant = new ValuePanel();
            this.valuePanelCurrentControlGain = new ValuePanel();
            this.warningControl = new MessageUserControl();
            this.buttonDefault = new Button();
            this.buttonSimulateOpt = new Button();
            this.labelHard = new Label();
            this.labelMiddle = new Label();
            this.labelSoft = new Label();
            this.trackBar1 = new System.Windows.Forms.TrackBar();
            this.groupBoxSimulation = new GroupBox(this.components);
            this.valuePanelInertiaRatio = new ValuePanel();
            this.valuePanelTotalLoad = new ValuePanel();
            this.buttonEdit = new Button();
            this.labelHint = new Label();
            this.groupBoxPositionControl.SuspendLayout();
            this.groupBoxSpeedControl.SuspendLayout();
            this.groupBoxCurrentControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar1)).BeginInit();
            this.groupBoxSimulation.SuspendLayout();
            this.SuspendLayout();
            //
            // groupBoxPositionControl
            // 
            this.groupBoxPositionControl.ComponentsEnabled = true;
            this.groupBoxPositionControl.Controls.Add(this.valuePanelPositionControlDeadRange);
            this.groupBoxPositionControl.Controls.Add(this.valuePanelPositionControlCorrectionSpeed);
            this.groupBoxPositionControl.Controls.Add(this.valuePanelPositionControlGain);
            this.groupBoxPositionControl.Location = new System.Drawing.Point(8, 160);
            this.groupBoxPositionControl.Name = "groupBoxPositionControl";
            this.groupBoxPositionControl.Size = new System.Drawing.Size(280, 104);
            this.groupBoxPositionControl.TabIndex = 1;
            this.groupBoxPositionControl.TabStop = false;
            this.groupBoxPositionControl.Text = "groupBoxPositionControl";
            this.groupBoxPositionControl.TranslationKey = null;
            // 
            // valuePanelPositionControlDeadRange
            // 
            this.valuePanelPositionControlDeadRange.AutoHeight = true;
            this.valuePanelPositionControlDeadRange.Command = null;
            this.valuePanelPositionControlDeadRange.DisplayFormat.ReadOnly = false;
            this.valuePanelPositionControlDeadRange.EditFormat.ReadOnly = false;
            this.valuePanelPositionControlDeadRange.LabelText = "valuePanelPositionControlDeadRange";
            this.valuePanelPositionControlDeadRange.LabelWidth = 148;
            this.valuePanelPositionControlDeadRange.LinkedVar = null;
            this.valuePanelPositionControlDeadRange.Location = new System.Drawing.Point(8, 72);
            this.valuePanelPositionControlDeadRange.MaxValue = 0;
            this.valuePanelPositionControlDeadRange.MinValue = 0;
            this.valuePanelPositionControlDeadRange.Name = "valuePanelPositionControlDeadRange";
            this.valuePanelPositionControlDeadRange.Size = new System.Drawing.Size(264, 20);
            this.valuePanelPositionControlDeadRange.TabIndex = 3;
            this.valuePanelPositionControlDeadRange.UnitWidth = 52;
            this.valuePanelPositionControlDeadRange.ValueText = "";
            this.valuePanelPositionControlDeadRange.Enter += new System.EventHandler(this.ValuePanelEnter);
            this.valuePanelPositionControlDeadRange.Validating += new System.ComponentModel.CancelEventHandler(this.ValuePanelPositionControlDeadRangeValidating);
            // 
            // valuePanelPositionControlCorrectionSpeed
            // 
            this.valuePanelPositionControlCorrectionSpeed.AutoHeight = true;
            this.valuePanelPositionControlCorrectionSpeed.Command = null;
            this.valuePanelPositionControlCorrectionSpeed.DisplayFormat.ReadOnly = false;
            this.valuePanelPositionControlCorrectionSpeed.EditFormat.ReadOnly = false;
            this.valuePanelPositionControlCorrectionSpeed.LabelText = "valuePanelPositionControlCorrectionSpeed";
            this.valuePanelPositionControlCorrectionSpeed.LabelWidth = 148;
            this.valuePanelPositionControlCorrectionSpeed.LinkedVar = null;
            this.valuePanelPositionControlCorrectionSpeed.Location = new System.Drawing.Point(8, 48);
            this.valuePanelPositionControlCorrectionSpeed.MaxValue = 0;
            this.valuePanelPositionControlCorrectionSpeed.MinValue = 0;
            this.valuePanelPositionControlCorrectionSpeed.Name = "valuePanelPositionControlCorrectionSpeed";
            this.valuePanelPositionControlCorrectionSpeed.Size = new System.Drawing.Size(264, 20);
            this.valuePanelPositionControlCorrectionSpeed.TabIndex = 2;
            this.valuePanelPositionControlCorrectionSpeed.UnitWidth = 52;
            this.valuePanelPositionControlCorrectionSpeed.ValueText = "";
            this.valuePanelPositionControlCorrectionSpeed.Enter += new System.EventHandler(this.ValuePanelEnter);
            this.valuePanelPositionControlCorrectionSpeed.Validating += new System.ComponentModel.CancelEventHandler(this.ValuePanelPositionControlCorrectionSpeedValidating);
            // 
            // valuePanelPositionControlGain
            // 
            this.valuePanelPositionControlGain.AutoHeight = true;
            this.valuePanelPositionControlGain.Command = null;
            this.valuePanelPositionControlGain.DisplayFormat.ReadOnly = false;
            this.valuePanelPositionControlGain.EditFormat.ReadOnly = false;
            this.valuePanelPositionControlGain.LabelText = "valuePanelPositionControlGain";
            this.valuePanelPositionControlGain.LabelWidth = 148;
            this.valuePanelPositionControlGain.LinkedVar = null;
            this.valuePanelPositionControlGain.Location = new System.Drawing.Point(8, 24);
            this.valuePanelPositionControlGain.MaxValue = 0;
            this.valuePanelPositionControlGain.MinValue = 0;
            this.valuePanelPositionControlGain.Name = "valuePanelPositionControlGain";
            this.valuePanelPositionControlGain.Size = new System.Drawing.Size(264, 20);
            this.valuePanelPositionControlGain.TabIndex = 1;
            this.valuePanelPositionControlGain.UnitWidth = 52;
            this.valuePanelPositionControlGain.ValueText = "";
            this.valuePanelPositionControlGain.Enter += new System.EventHandler(this.ValuePanelEnter);
            this.valuePanelPositionControlGain.Validating += new System.ComponentModel.CancelEventHandler(this.ValuePanelPositionControlGainValidating);
            // 
            // groupBoxSpeedControl
            // 
            this.groupBoxSpeedControl.ComponentsEnabled = true;
            this.groupBoxSpeedControl.Controls.Add(this.valuePanelSpeedControlFilter);
            this.groupBoxSpeedControl.Controls.Add(this.valuePanelSpeedControlTimeConstant);
            this.groupBoxSpeedControl.Controls.Add(this.valuePanelSpeedControlGain);
            this.groupBoxSpeedControl.Location = new System.Drawing.Point(296, 48);
            this.groupBoxSpeedControl.Name = "groupBoxSpeedControl";
            this.groupBoxSpeedControl.Size = new System.Drawing.Size(280, 104);
            this.groupBoxSpeedControl.TabIndex = 2;
            this.groupBoxSpeedControl.TabStop = false;
            this.groupBoxSpeedControl.Text = "groupBoxSpeedControl";
            this.groupBoxSpeedControl.TranslationKey = null;
            // 
            // valuePanelSpeedControlFilter
            // 
            this.valuePanelSpeedControlFilter.AutoHeight = true;
            this.valuePanelSpeedControlFilter.Command = null;
            this.valuePanelSpeedControlFilter.DisplayFormat.ReadOnly = false;
            this.valuePanelSpeedControlFilter.EditFormat.ReadOnly = false;
            this.valuePanelSpeedControlFilter.LabelText = "valuePanelSpeedControlFilter";
            this.valuePanelSpeedControlFilter.LabelWidth = 148;
            this.valuePanelSpeedControlFilter.LinkedVar = null;
            this.valuePanelSpeedControlFilter.Location = new System.Drawing.Point(8, 72);
            this.valuePanelSpeedControlFilter.MaxValue = 0;
            this.valuePanelSpeedControlFilter.MinValue = 0;
            this.valuePanelSpeedControlFilter.Name = "valuePanelSpeedControlFilter";
            this.valuePanelSpeedControlFilter.Size = new System.Drawing.Size(264, 20);
            this.valuePanelSpeedControlFilter.TabIndex = 3;
            this.valuePanelSpeedControlFilter.UnitWidth = 52;
            this.valuePanelSpeedControlFilter.ValueText = "";
            this.valuePanelSpeedControlFilter.Enter += new System.EventHandler(this.ValuePanelEnter);
            this.valuePanelSpeedControlFilter.Validating += new System.ComponentModel.CancelEventHandler(this.ValuePanelSpeedControlFilterValidating);
            // 
            // valuePanelSpeedControlTimeConstant
            // 
            this.valuePanelSpeedControlTimeConstant.AutoHeight = true;
            this.valuePanelSpeedControlTimeConstant.Command = null;
            this.valuePanelSpeedControlTimeConstant.DisplayFormat.ReadOnly = false;
            this.valuePanelSpeedControlTimeConstant.EditFormat.ReadOnly = false;
            this.valuePanelSpeedControlTimeConstant.LabelText = "valuePanelSpeedControlTimeConstant";
            this.valuePanelSpeedControlTimeConstant.LabelWidth = 148;
            this.valuePanelSpeedControlTimeConstant.LinkedVar = null;
            this.valuePanelSpeedControlTimeConstant.Location = new System.Drawing.Point(8, 48);
            this.valuePanelSpeedControlTimeConstant.MaxValue = 0;
            this.valuePanelSpeedControlTimeConstant.MinValue = 0;
            this.valuePanelSpeedControlTimeConstant.Name = "valuePanelSpeedControlTimeConstant";
            this.valuePanelSpeedControlTimeConstant.Size = new System.Drawing.Size(264, 20);
            this.valuePanelSpeedControlTimeConstant.TabIndex = 2;
            this.valuePanelSpeedControlTimeConstant.UnitWidth = 52;
            this.valuePanelSpeedControlTimeConstant.ValueText = "";
            this.valuePanelSpeedControlTimeConstant.Enter += new System.EventHandler(this.ValuePanelEnter);
            this.valuePanelSpeedControlTimeConstant.Validating += new System.ComponentModel.CancelEventHandler(this.ValuePanelSpeedControlTimeConstantValidating);
            // 
            // valuePanelSpeedControlGain
            // 
            this.valuePanelSpeedControlGain.AutoHeight = true;
            this.valuePanelSpeedControlGain.Command = null;
            this.valuePanelSpeedControlGain.DisplayFormat.ReadOnly = false;
            this.valuePanelSpeedControlGain.EditFormat.ReadOnly = false;
            this.valuePanelSpeedControlGain.LabelText = "valuePanelSpeedControlGain";
            this.valuePanelSpeedControlGain.LabelWidth = 148;
            this.valuePanelSpeedControlGain.LinkedVar = null;
            this.valuePanelSpeedControlGain.Location = new System.Drawing.Point(8, 24);
            this.valuePanelSpeedControlGain.MaxValue = 0;
            this.valuePanelSpeedControlGain.MinValue = 0;
            this.valuePanelSpeedControlGain.Name = "valuePanelSpeedControlGain";
            this.valuePanelSpeedControlGain.Size = new System.Drawing.Size(264, 20);
            this.valuePanelSpeedControlGain.TabIndex = 1;
            this.valuePanelSpeedControlGain.UnitWidth = 52;
            this.valuePanelSpeedControlGain.ValueText = "";
            this.valuePanelSpeedControlGain.Enter += new System.EventHandler(this.ValuePanelEnter);
            this.valuePanelSpeedControlGain.Validating += new System.ComponentModel.CancelEventHandler(this.ValuePanelSpeedControlGainValidating);
            // 
            // groupBoxCurrentControl
            // 
            this.groupBoxCurrentControl.ComponentsEnabled = true;
            this.groupBoxCurrentControl.Controls.Add(this.valuePanelCurrentControlTimeConstant);
            this.groupBoxCurrentControl.Controls.Add(this.valuePanelCurrentControlGain);
            this.groupBoxCurrentControl.Location = new System.Drawing.Point(8, 48);
            this.groupBoxCurrentControl.Name = "groupBoxCurrentControl";
            this.groupBoxCurrentControl.Size = new System.Drawing.Size(280, 104);
            this.groupBoxCurrentControl.TabIndex = 0;
            this.groupBoxCurrentControl.TabStop = false;
            this.groupBoxCurrentControl.Text = "groupBoxCurrentControl";
            this.groupBoxCurrentControl.TranslationKey = null;
            // 
            // valuePanelCurrentControlTimeConstant
            // 
            this.valuePanelCurrentControlTimeConstant.AutoHeight = true;
            this.valuePanelCurrentControlTimeConstant.Command = null;
            this.valuePanelCurrentControlTimeConstant.DisplayFormat.ReadOnly = false;
            this.valuePanelCurrentControlTimeConstant.EditFormat.ReadOnly = false;
            this.valuePanelCurrentControlTimeConstant.LabelText = "valuePanelCurrentControlTimeConstant";
            this.valuePanelCurrentControlTimeConstant.LabelWidth = 148;
            this.valuePanelCurrentControlTimeConstant.LinkedVar = null;
            this.valuePanelCurrentControlTimeConstant.Location = new System.Drawing.Point(8, 48);
            this.valuePanelCurrentControlTimeConstant.MaxValue = 0;
            this.valuePanelCurrentControlTimeConstant.MinValue = 0;
            this.valuePanelCurrentControlTimeConstant.Name = "valuePanelCurrentControlTimeConstant";
            this.valuePanelCurrentControlTimeConstant.Size = new System.Drawing.Size(264, 20);
            this.valuePanelCurrentControlTimeConstant.TabIndex = 2;
            this.valuePanelCurrentControlTimeConstant.UnitWidth = 52;
            this.valuePanelCurrentControlTimeConstant.ValueText = "";
            this.valuePanelCurrentControlTimeConstant.Enter += new System.EventHandler(this.ValuePanelEnter);
            this.valuePanelCurrentControlTimeConstant.Validating += new System.ComponentModel.CancelEventHandler(this.ValuePanelCurrentControlTimeConstantValidating);
            // 
            // valuePanelCurrentControlGain
            // 
            this.valuePanelCurrentControlGain.AutoHeight = true;
            this.valuePanelCurrentControlGain.Command = null;
            this.valuePanelCurrentControlGain.DisplayFormat.ReadOnly = false;
            this.valuePanelCurrentControlGain.EditFormat.ReadOnly = false;
            this.valuePanelCurrentControlGain.LabelText = "valuePanelCurrentControlGain";
            this.valuePanelCurrentControlGain.LabelWidth = 148;
            this.valuePanelCurrentControlGain.LinkedVar = null;
            this.valuePanelCurrentControlGain.Location = new System.Drawing.Point(8, 24);
            this.valuePanelCurrentControlGain.MaxValue = 0;
            this.valuePanelCurrentControlGain.MinValue = 0;
            this.valuePanelCurrentControlGain.Name = "valuePanelCurrentControlGain";
            this.valuePanelCurrentControlGain.Size = new System.Drawing.Size(264, 20);
            this.valuePanelCurrentControlGain.TabIndex = 1;
            this.valuePanelCurrentControlGain.UnitWidth = 52;
            this.valuePanelCurrentControlGain.ValueText = "";
            this.valuePanelCurrentControlGain.Enter += new System.EventHandler(this.ValuePanelEnter);
            this.valuePanelCurrentControlGain.Validating += new System.ComponentModel.CancelEventHandler(this.ValuePanelCurrentControlGainValidating);
            // 
            // warningControl
            // 
            this.warningControl.LinkedVar = null;
            this.warningControl.Location = new System.Drawing.Point(8, 360);
            this.warningControl.MessageText = "Never change a running system";
            this.warningControl.MessageTranslationKey = null;
            this.warningControl.MessageType = MessageUserControl.MessageTypes.Application;
            this.warningControl.Name = "warningControl";
            this.warningControl.Command = null;
            this.warningControl.Size = new System.Drawing.Size(568, 56);
            this.warningControl.TabIndex = 26;
            this.warningControl.Translate = true;
            // 
            // buttonDefault
            // 
            this.buttonDefault.Command = null;
            this.buttonDefault.Location = new System.Drawing.Point(408, 320);
            this.buttonDefault.MouseDownCommand = null;
            this.buttonDefault.MouseUpCommand = null;
            this.buttonDefault.Name = "buttonDefault";
            this.buttonDefault.Size = new System.Drawing.Size(168, 27);
            this.buttonDefault.TabIndex = 6;
            this.buttonDefault.Text = "buttonDefault";
            this.buttonDefault.Click += new System.EventHandler(this.ButtonDefaultClick);
            // 
            // buttonSimulateOpt
            // 
            this.buttonSimulateOpt.Command = null;
            this.buttonSimulateOpt.Location = new System.Drawing.Point(120, 320);
            this.buttonSimulateOpt.MouseDownCommand = null;
            this.buttonSimulateOpt.MouseUpCommand = null;
            this.buttonSimulateOpt.Name = "buttonSimulateOpt";
            this.buttonSimulateOpt.Size = new System.Drawing.Size(168, 27);
            this.buttonSimulateOpt.TabIndex = 5;
            this.buttonSimulateOpt.Text = "buttonSimulateOpt";
            this.buttonSimulateOpt.Click += new System.EventHandler(this.ButtonSimulateOptClick);
            // 
            // labelHard
            // 
            this.labelHard.DisplayFormat.ReadOnly = false;
            this.labelHard.Location = new System.Drawing.Point(312, 296);
            this.labelHard.Name = "labelHard";
            this.labelHard.Size = new System.Drawing.Size(40, 23);
            this.labelHard.TabIndex = 33;
            this.labelHard.Text = "labelHard";
            this.labelHard.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.labelHard.TextVarLink = null;
            // 
            // labelMiddle
            // 
            this.labelMiddle.DisplayFormat.ReadOnly = false;
            this.labelMiddle.Location = new System.Drawing.Point(184, 296);
            this.labelMiddle.Name = "labelMiddle";
            this.labelMiddle.Size = new System.Drawing.Size(40, 23);
            this.labelMiddle.TabIndex = 32;
            this.labelMiddle.Text = "labelMiddle";
            this.labelMiddle.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.labelMiddle.TextVarLink = null;
            // 
            // labelSoft
            // 
            this.labelSoft.DisplayFormat.ReadOnly = false;
            this.labelSoft.Location = new System.Drawing.Point(56, 296);
            this.labelSoft.Name = "labelSoft";
            this.labelSoft.Size = new System.Drawing.Size(40, 23);
            this.labelSoft.TabIndex = 31;
            this.labelSoft.Text = "labelSoft";
            this.labelSoft.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.labelSoft.TextVarLink = null;
            // 
            // trackBar1
            // 
            this.trackBar1.LargeChange = 25;
            this.trackBar1.Location = new System.Drawing.Point(64, 272);
            this.trackBar1.Maximum = 100;
            this.trackBar1.Name = "trackBar1";
            this.trackBar1.Size = new System.Drawing.Size(280, 45);
            this.trackBar1.SmallChange = 5;
            this.trackBar1.TabIndex = 3;
            this.trackBar1.TickFrequency = 25;
            this.trackBar1.Value = 50;
            this.trackBar1.Scroll += new System.EventHandler(this.TrackBar1Scroll);
            //
            // groupBoxSimulation
            //
            this.groupBoxSimulation.ComponentsEnabled = true;
            this.groupBoxSimulation.Controls.Add(this.valuePanelInertiaRatio);
            this.groupBoxSimulation.Controls.Add(this.valuePanelTotalLoad);
            this.groupBoxSimulation.Location = new System.Drawing.Point(296, 160);
            this.groupBoxSimulation.Name = "groupBoxSimulation";
            this.groupBoxSimulation.Size = new System.Drawing.Size(280, 104);
            this.groupBoxSimulation.TabIndex = 34;
            this.groupBoxSimulation.TabStop = false;
            this.groupBoxSimulation.Text = "groupBoxSimulation";
            this.groupBoxSimulation.TranslationKey = null;
            //
            // valuePanelInertiaRatio
            //
            this.valuePanelInertiaRatio.AutoHeight = true;
            this.valuePanelInertiaRatio.Command = null;
            this.valuePanelInertiaRatio.DisplayFormat.FormatString = "CD1";
            this.valuePanelInertiaRatio.DisplayFormat.ReadOnly = false;
            this.valuePanelInertiaRatio.Editable = false;
            this.valuePanelInertiaRatio.EditFormat.FormatString = "CD1";
            this.valuePanelInertiaRatio.EditFormat.ReadOnly = false;
            this.valuePanelInertiaRatio.LabelText = "valuePanelInertiaRatio";
            this.valuePanelInertiaRatio.LabelWidth = 148;
            this.valuePanelInertiaRatio.LinkedVar = null;
            this.valuePanelInertiaRatio.Location = new System.Drawing.Point(8, 48);
            this.valuePanelInertiaRatio.MaxValue = 0;
            this.valuePanelInertiaRatio.MinValue = 0;
            this.valuePanelInertiaRatio.Name = "valuePanelInertiaRatio";
            this.valuePanelInertiaRatio.Size = new System.Drawing.Size(264, 20);
            this.valuePanelInertiaRatio.TabIndex = 1;
            this.valuePanelInertiaRatio.TabStop = false;
            this.valuePanelInertiaRatio.UnitWidth = 52;
            this.valuePanelInertiaRatio.ValueBackColor = System.Drawing.SystemColors.Control;
            this.valuePanelInertiaRatio.ValueText = "";
            this.valuePanelInertiaRatio.ValueTranslate = false;
            //
            // valuePanelTotalLoad
            //
            this.valuePanelTotalLoad.AutoHeight = true;
            this.valuePanelTotalLoad.Command = null;
            this.valuePanelTotalLoad.DisplayFormat.FormatString = "CD2";
            this.valuePanelTotalLoad.DisplayFormat.ReadOnly = false;
            this.valuePanelTotalLoad.Editable = false;
            this.valuePanelTotalLoad.EditFormat.FormatString = "CD2";
            this.valuePanelTotalLoad.EditFormat.ReadOnly = false;
            this.valuePanelTotalLoad.LabelText = "valuePanelTotalLoad";
            this.valuePanelTotalLoad.LabelWidth = 148;
            this.valuePanelTotalLoad.LinkedVar = null;
            this.valuePanelTotalLoad.Location = new System.Drawing.Point(8, 24);
            this.valuePanelTotalLoad.MaxValue = 0;
            this.valuePanelTotalLoad.MinValue = 0;
            this.valuePanelTotalLoad.Name = "valuePanelTotalLoad";
            this.valuePanelTotalLoad.Size = new System.Drawing.Size(264, 20);
            this.valuePanelTotalLoad.TabIndex = 0;
            this.valuePanelTotalLoad.TabStop = false;
            this.valuePanelTotalLoad.UnitWidth = 52;
            this.valuePanelTotalLoad.ValueBackColor = System.Drawing.SystemColors.Control;
            this.valuePanelTotalLoad.ValueText = "";
            //
            // buttonEdit
            //
            this.buttonEdit.Command = null;
            this.buttonEdit.Location = new System.Drawing.Point(408, 272);
            this.buttonEdit.MouseDownCommand = null;
            this.buttonEdit.MouseUpCommand = null;
            this.buttonEdit.Name = "buttonEdit";
            this.buttonEdit.Size = new System.Drawing.Size(168, 27);
            this.buttonEdit.TabIndex = 4;
            this.buttonEdit.Text = "buttonEdit";
            this.buttonEdit.Click += new System.EventHandler(this.BtnEditClick);
            // 
            // labelHint
            // 
            this.labelHint.DisplayFormat.ReadOnly = false;
            this.labelHint.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F);
            this.labelHint.ForeColor = System.Drawing.Color.FromArgb(0, 145, 220);
            this.labelHint.Location = new System.Drawing.Point(16, 12);
            this.labelHint.Name = "labelHint";
            this.labelHint.Size = new System.Drawing.Size(568, 27);
            this.labelHint.TabIndex = 36;
            this.labelHint.Text = "labelHint";
            this.labelHint.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelHint.TextVarLink = null;
            //
            // ClosedLoopControl
            // 
            this.Controls.Add(this.labelHint);
            this.Controls.Add(this.buttonEdit);
            this.Controls.Add(this.groupBoxSimulation);
            this.Controls.Add(this.labelHard);
            this.Controls.Add(this.labelMiddle);
            this.Controls.Add(this.labelSoft);
            this.Controls.Add(this.trackBar1);
            this.Controls.Add(this.buttonSimulateOpt);
            this.Controls.Add(this.buttonDefault);
            this.Controls.Add(this.groupBoxPositionControl);
            this.Controls.Add(this.groupBoxSpeedControl);
            this.Controls.Add(this.groupBoxCurrentControl);
            this.Controls.Add(this.warningControl);
            this.HelpInfo.Bookmark = "";
            this.HelpInfo.HelpFile = null;
            this.Name = "ClosedLoopControl";
            this.Size = new System.Drawing.Size(1446, 619);
            this.groupBoxPositionControl.ResumeLayout(false);
            this.groupBoxSpeedControl.ResumeLayout(false);
            this.groupBoxCurrentControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.trackBar1)).EndInit();
            this.groupBoxSimulation.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
