using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Forms;
using System.Windows.Forms;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Panels
{
    partial class ClosedLoopPanel
    {
        /// <summary/>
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
            Zallevia.EditorSDK.Data.VariantFormat variantFormat1 = new Zallevia.EditorSDK.Data.VariantFormat();
            Zallevia.EditorSDK.Data.VariantFormat variantFormat2 = new Zallevia.EditorSDK.Data.VariantFormat();
            Zallevia.EditorSDK.Data.VariantFormat variantFormat3 = new Zallevia.EditorSDK.Data.VariantFormat();
            Zallevia.EditorSDK.Data.VariantFormat variantFormat4 = new Zallevia.EditorSDK.Data.VariantFormat();
            Zallevia.EditorSDK.Data.VariantFormat variantFormat5 = new Zallevia.EditorSDK.Data.VariantFormat();
            this.groupBoxPositionControl = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.valuePanelPositionControlDeadRange = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.valuePanelPositionControlCorrectionSpeed = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.valuePanelPositionControlGain = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.groupBoxSpeedControl = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.valuePanelSpeedControlFilter = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.valuePanelSpeedControlTimeConstant = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.valuePanelSpeedControlGain = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.groupBoxCurrentControl = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.valuePanelCurrentControlTimeConstant = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.valuePanelCurrentControlGain = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.buttonSimulateOpt = new Zallevia.EditorSDK.Forms.Button();
            this.tBClosedLoopAdjustment = new System.Windows.Forms.TrackBar();
            this.labelSoft = new Zallevia.EditorSDK.Forms.Label();
            this.labelMiddle = new Zallevia.EditorSDK.Forms.Label();
            this.labelHard = new Zallevia.EditorSDK.Forms.Label();
            this.groupBoxSimulation = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.roValuePanelInertiaRatio = new Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.ReadOnlyValuePanel();
            this.roValuePanelTotalLoad = new Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.ReadOnlyValuePanel();
            this.labelHint = new Zallevia.EditorSDK.Forms.Label();
            this.groupBoxCycleTimes = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.roValuePanelCycleTimePosition = new Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.ReadOnlyValuePanel();
            this.roValuePanelCycleTimeVelocity = new Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.ReadOnlyValuePanel();
            this.roValuePanelCycleTimeCurrent = new Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.ReadOnlyValuePanel();
            this.groupBoxCalculation = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.editabilityUserControl = new Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.EditabilityUserControl();
            this.groupBoxPositionControl.SuspendLayout();
            this.groupBoxSpeedControl.SuspendLayout();
            this.groupBoxCurrentControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tBClosedLoopAdjustment)).BeginInit();
            this.groupBoxSimulation.SuspendLayout();
            this.groupBoxCycleTimes.SuspendLayout();
            this.groupBoxCalculation.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxPositionControl
            // 
            this.groupBoxPositionControl.ComponentsEnabled = true;
            this.groupBoxPositionControl.Controls.Add(this.valuePanelPositionControlDeadRange);
            this.groupBoxPositionControl.Controls.Add(this.valuePanelPositionControlCorrectionSpeed);
            this.groupBoxPositionControl.Controls.Add(this.valuePanelPositionControlGain);
            this.groupBoxPositionControl.Location = new System.Drawing.Point(8, 260);
            this.groupBoxPositionControl.Name = "groupBoxPositionControl";
            this.groupBoxPositionControl.Size = new System.Drawing.Size(325, 104);
            this.groupBoxPositionControl.TabIndex = 2;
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
            this.valuePanelPositionControlDeadRange.LabelWidth = 144;
            this.valuePanelPositionControlDeadRange.LinkedVar = null;
            this.valuePanelPositionControlDeadRange.Location = new System.Drawing.Point(8, 72);
            this.valuePanelPositionControlDeadRange.MaxValue = 0D;
            this.valuePanelPositionControlDeadRange.MinValue = 0D;
            this.valuePanelPositionControlDeadRange.Name = "valuePanelPositionControlDeadRange";
            this.valuePanelPositionControlDeadRange.Size = new System.Drawing.Size(264, 20);
            this.valuePanelPositionControlDeadRange.TabIndex = 3;
            this.valuePanelPositionControlDeadRange.UnitWidth = 56;
            this.valuePanelPositionControlDeadRange.ValueText = "";
            this.valuePanelPositionControlDeadRange.Validating += new System.ComponentModel.CancelEventHandler(this.valuePanelPositionControlDeadRange_Validating);
            this.valuePanelPositionControlDeadRange.Enter += new System.EventHandler(this.valuePanel_Enter);
            // 
            // valuePanelPositionControlCorrectionSpeed
            // 
            this.valuePanelPositionControlCorrectionSpeed.AutoHeight = true;
            this.valuePanelPositionControlCorrectionSpeed.Command = null;
            this.valuePanelPositionControlCorrectionSpeed.DisplayFormat.ReadOnly = false;
            this.valuePanelPositionControlCorrectionSpeed.EditFormat.ReadOnly = false;
            this.valuePanelPositionControlCorrectionSpeed.LabelText = "valuePanelPositionControlCorrectionSpeed";
            this.valuePanelPositionControlCorrectionSpeed.LabelWidth = 144;
            this.valuePanelPositionControlCorrectionSpeed.LinkedVar = null;
            this.valuePanelPositionControlCorrectionSpeed.Location = new System.Drawing.Point(8, 48);
            this.valuePanelPositionControlCorrectionSpeed.MaxValue = 0D;
            this.valuePanelPositionControlCorrectionSpeed.MinValue = 0D;
            this.valuePanelPositionControlCorrectionSpeed.Name = "valuePanelPositionControlCorrectionSpeed";
            this.valuePanelPositionControlCorrectionSpeed.Size = new System.Drawing.Size(264, 20);
            this.valuePanelPositionControlCorrectionSpeed.TabIndex = 2;
            this.valuePanelPositionControlCorrectionSpeed.UnitWidth = 56;
            this.valuePanelPositionControlCorrectionSpeed.ValueText = "";
            this.valuePanelPositionControlCorrectionSpeed.Validating += new System.ComponentModel.CancelEventHandler(this.valuePanelPositionControlCorrectionSpeed_Validating);
            this.valuePanelPositionControlCorrectionSpeed.Enter += new System.EventHandler(this.valuePanel_Enter);
            // 
            // valuePanelPositionControlGain
            // 
            this.valuePanelPositionControlGain.AutoHeight = true;
            this.valuePanelPositionControlGain.Command = null;
            this.valuePanelPositionControlGain.DisplayFormat.ReadOnly = false;
            this.valuePanelPositionControlGain.EditFormat.ReadOnly = false;
            this.valuePanelPositionControlGain.LabelText = "valuePanelPositionControlGain";
            this.valuePanelPositionControlGain.LabelWidth = 144;
            this.valuePanelPositionControlGain.LinkedVar = null;
            this.valuePanelPositionControlGain.Location = new System.Drawing.Point(8, 24);
            this.valuePanelPositionControlGain.MaxValue = 0D;
            this.valuePanelPositionControlGain.MinValue = 0D;
            this.valuePanelPositionControlGain.Name = "valuePanelPositionControlGain";
            this.valuePanelPositionControlGain.Size = new System.Drawing.Size(264, 20);
            this.valuePanelPositionControlGain.TabIndex = 1;
            this.valuePanelPositionControlGain.UnitWidth = 56;
            this.valuePanelPositionControlGain.ValueText = "";
            this.valuePanelPositionControlGain.Validating += new System.ComponentModel.CancelEventHandler(this.valuePanelPositionControlGain_Validating);
            this.valuePanelPositionControlGain.Enter += new System.EventHandler(this.valuePanel_Enter);
            // 
            // groupBoxSpeedControl
            // 
            this.groupBoxSpeedControl.ComponentsEnabled = true;
            this.groupBoxSpeedControl.Controls.Add(this.valuePanelSpeedControlFilter);
            this.groupBoxSpeedControl.Controls.Add(this.valuePanelSpeedControlTimeConstant);
            this.groupBoxSpeedControl.Controls.Add(this.valuePanelSpeedControlGain);
            this.groupBoxSpeedControl.Location = new System.Drawing.Point(8, 150);
            this.groupBoxSpeedControl.Name = "groupBoxSpeedControl";
            this.groupBoxSpeedControl.Size = new System.Drawing.Size(325, 104);
            this.groupBoxSpeedControl.TabIndex = 1;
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
            this.valuePanelSpeedControlFilter.ForeColor = System.Drawing.SystemColors.ControlText;
            this.valuePanelSpeedControlFilter.LabelText = "valuePanelSpeedControlFilter";
            this.valuePanelSpeedControlFilter.LabelWidth = 144;
            this.valuePanelSpeedControlFilter.LinkedVar = null;
            this.valuePanelSpeedControlFilter.Location = new System.Drawing.Point(8, 72);
            this.valuePanelSpeedControlFilter.MaxValue = 0D;
            this.valuePanelSpeedControlFilter.MinValue = 0D;
            this.valuePanelSpeedControlFilter.Name = "valuePanelSpeedControlFilter";
            this.valuePanelSpeedControlFilter.Size = new System.Drawing.Size(264, 20);
            this.valuePanelSpeedControlFilter.TabIndex = 2;
            this.valuePanelSpeedControlFilter.UnitWidth = 56;
            this.valuePanelSpeedControlFilter.ValueText = "";
            this.valuePanelSpeedControlFilter.Validating += new System.ComponentModel.CancelEventHandler(this.valuePanelSpeedControlFilter_Validating);
            this.valuePanelSpeedControlFilter.Enter += new System.EventHandler(this.valuePanel_Enter);
            // 
            // valuePanelSpeedControlTimeConstant
            // 
            this.valuePanelSpeedControlTimeConstant.AutoHeight = true;
            this.valuePanelSpeedControlTimeConstant.Command = null;
            this.valuePanelSpeedControlTimeConstant.DisplayFormat.ReadOnly = false;
            this.valuePanelSpeedControlTimeConstant.EditFormat.ReadOnly = false;
            this.valuePanelSpeedControlTimeConstant.LabelText = "valuePanelSpeedControlTimeConstant";
            this.valuePanelSpeedControlTimeConstant.LabelWidth = 144;
            this.valuePanelSpeedControlTimeConstant.LinkedVar = null;
            this.valuePanelSpeedControlTimeConstant.Location = new System.Drawing.Point(8, 48);
            this.valuePanelSpeedControlTimeConstant.MaxValue = 0D;
            this.valuePanelSpeedControlTimeConstant.MinValue = 0D;
            this.valuePanelSpeedControlTimeConstant.Name = "valuePanelSpeedControlTimeConstant";
            this.valuePanelSpeedControlTimeConstant.Size = new System.Drawing.Size(264, 20);
            this.valuePanelSpeedControlTimeConstant.TabIndex = 1;
            this.valuePanelSpeedControlTimeConstant.UnitWidth = 56;
            this.valuePanelSpeedControlTimeConstant.ValueText = "";
            this.valuePanelSpeedControlTimeConstant.Validating += new System.ComponentModel.CancelEventHandler(this.valuePanelSpeedControlTimeConstant_Validating);
            this.valuePanelSpeedControlTimeConstant.Enter += new System.EventHandler(this.valuePanel_Enter);
            // 
            // valuePanelSpeedControlGain
            // 
            this.valuePanelSpeedControlGain.AutoHeight = true;
            this.valuePanelSpeedControlGain.Command = null;
            this.valuePanelSpeedControlGain.DisplayFormat.ReadOnly = false;
            this.valuePanelSpeedControlGain.EditFormat.ReadOnly = false;
            this.valuePanelSpeedControlGain.LabelText = "valuePanelSpeedControlGain";
            this.valuePanelSpeedControlGain.LabelWidth = 144;
            this.valuePanelSpeedControlGain.LinkedVar = null;
            this.valuePanelSpeedControlGain.Location = new System.Drawing.Point(8, 24);
            this.valuePanelSpeedControlGain.MaxValue = 0D;
            this.valuePanelSpeedControlGain.MinValue = 0D;
            this.valuePanelSpeedControlGain.Name = "valuePanelSpeedControlGain";
            this.valuePanelSpeedControlGain.Size = new System.Drawing.Size(264, 20);
            this.valuePanelSpeedControlGain.TabIndex = 0;
            this.valuePanelSpeedControlGain.UnitWidth = 56;
            this.valuePanelSpeedControlGain.ValueText = "";
            this.valuePanelSpeedControlGain.Validating += new System.ComponentModel.CancelEventHandler(this.valuePanelSpeedControlGain_Validating);
            this.valuePanelSpeedControlGain.Enter += new System.EventHandler(this.valuePanel_Enter);
            // 
            // groupBoxCurrentControl
            // 
            this.groupBoxCurrentControl.ComponentsEnabled = true;
            this.groupBoxCurrentControl.Controls.Add(this.valuePanelCurrentControlTimeConstant);
            this.groupBoxCurrentControl.Controls.Add(this.valuePanelCurrentControlGain);
            this.groupBoxCurrentControl.Location = new System.Drawing.Point(8, 40);
            this.groupBoxCurrentControl.Name = "groupBoxCurrentControl";
            this.groupBoxCurrentControl.Size = new System.Drawing.Size(325, 104);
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
            this.valuePanelCurrentControlTimeConstant.LabelWidth = 144;
            this.valuePanelCurrentControlTimeConstant.LinkedVar = null;
            this.valuePanelCurrentControlTimeConstant.Location = new System.Drawing.Point(8, 48);
            this.valuePanelCurrentControlTimeConstant.MaxValue = 0D;
            this.valuePanelCurrentControlTimeConstant.MinValue = 0D;
            this.valuePanelCurrentControlTimeConstant.Name = "valuePanelCurrentControlTimeConstant";
            this.valuePanelCurrentControlTimeConstant.Size = new System.Drawing.Size(264, 20);
            this.valuePanelCurrentControlTimeConstant.TabIndex = 1;
            this.valuePanelCurrentControlTimeConstant.UnitWidth = 56;
            this.valuePanelCurrentControlTimeConstant.ValueText = "";
            this.valuePanelCurrentControlTimeConstant.Validating += new System.ComponentModel.CancelEventHandler(this.valuePanelCurrentControlTimeConstant_Validating);
            this.valuePanelCurrentControlTimeConstant.Enter += new System.EventHandler(this.valuePanel_Enter);
            // 
            // valuePanelCurrentControlGain
            // 
            this.valuePanelCurrentControlGain.AutoHeight = true;
            this.valuePanelCurrentControlGain.Command = null;
            this.valuePanelCurrentControlGain.DisplayFormat.ReadOnly = false;
            this.valuePanelCurrentControlGain.EditFormat.ReadOnly = false;
            this.valuePanelCurrentControlGain.LabelText = "valuePanelCurrentControlGain";
            this.valuePanelCurrentControlGain.LabelWidth = 144;
            this.valuePanelCurrentControlGain.LinkedVar = null;
            this.valuePanelCurrentControlGain.Location = new System.Drawing.Point(8, 24);
            this.valuePanelCurrentControlGain.MaxValue = 0D;
            this.valuePanelCurrentControlGain.MinValue = 0D;
            this.valuePanelCurrentControlGain.Name = "valuePanelCurrentControlGain";
            this.valuePanelCurrentControlGain.Size = new System.Drawing.Size(264, 20);
            this.valuePanelCurrentControlGain.TabIndex = 0;
            this.valuePanelCurrentControlGain.UnitWidth = 56;
            this.valuePanelCurrentControlGain.ValueText = "";
            this.valuePanelCurrentControlGain.Validating += new System.ComponentModel.CancelEventHandler(this.valuePanelCurrentControlGain_Validating);
            this.valuePanelCurrentControlGain.Enter += new System.EventHandler(this.valuePanel_Enter);
            // 
            // buttonSimulateOpt
            // 
            this.buttonSimulateOpt.Command = null;
            this.buttonSimulateOpt.Location = new System.Drawing.Point(58, 75);
            this.buttonSimulateOpt.MouseDownCommand = null;
            this.buttonSimulateOpt.MouseUpCommand = null;
            this.buttonSimulateOpt.Name = "buttonSimulateOpt";
            this.buttonSimulateOpt.Size = new System.Drawing.Size(168, 23);
            this.buttonSimulateOpt.TabIndex = 4;
            this.buttonSimulateOpt.Text = "buttonSimulateOpt";
            this.buttonSimulateOpt.Click += new System.EventHandler(this.buttonSimulateOpt_Click);
            // 
            // tBClosedLoopAdjustment
            // 

            this.tBClosedLoopAdjustment.AutoSize = false;
            this.tBClosedLoopAdjustment.LargeChange = 25;
            this.tBClosedLoopAdjustment.Location = new System.Drawing.Point(6, 19);
            this.tBClosedLoopAdjustment.Maximum = 100;
            this.tBClosedLoopAdjustment.Name = "tBClosedLoopAdjustment";
            this.tBClosedLoopAdjustment.Size = new System.Drawing.Size(266, 30);
            this.tBClosedLoopAdjustment.SmallChange = 5;
            this.tBClosedLoopAdjustment.TabIndex = 5;
            this.tBClosedLoopAdjustment.TickFrequency = 25;
            this.tBClosedLoopAdjustment.Value = 50;
            this.tBClosedLoopAdjustment.Scroll += new System.EventHandler(this.tBClosedLoopAdjustment_Scroll);
            // 
            // labelSoft
            // 
            this.labelSoft.DisplayFormat.ReadOnly = false;
            this.labelSoft.Location = new System.Drawing.Point(15, 52);
            this.labelSoft.Name = "labelSoft";
            this.labelSoft.Size = new System.Drawing.Size(50, 16);
            this.labelSoft.TabIndex = 27;
            this.labelSoft.Text = "labelSoft";
            this.labelSoft.TextVarLink = null;
            // 
            // labelMiddle
            // 
            this.labelMiddle.DisplayFormat.ReadOnly = false;
            this.labelMiddle.Location = new System.Drawing.Point(115, 52);
            this.labelMiddle.Name = "labelMiddle";
            this.labelMiddle.Size = new System.Drawing.Size(50, 16);
            this.labelMiddle.TabIndex = 28;
            this.labelMiddle.Text = "labelMiddle";
            this.labelMiddle.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.labelMiddle.TextVarLink = null;
            // 
            // labelHard
            // 
            this.labelHard.DisplayFormat.ReadOnly = false;
            this.labelHard.Location = new System.Drawing.Point(210, 52);
            this.labelHard.Name = "labelHard";
            this.labelHard.Size = new System.Drawing.Size(50, 16);
            this.labelHard.TabIndex = 29;
            this.labelHard.Text = "labelHard";
            this.labelHard.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.labelHard.TextVarLink = null;
            // 
            // groupBoxSimulation
            // 
            this.groupBoxSimulation.ComponentsEnabled = true;
            this.groupBoxSimulation.Controls.Add(this.roValuePanelInertiaRatio);
            this.groupBoxSimulation.Controls.Add(this.roValuePanelTotalLoad);
            this.groupBoxSimulation.Location = new System.Drawing.Point(339, 150);
            this.groupBoxSimulation.Name = "groupBoxSimulation";
            this.groupBoxSimulation.Size = new System.Drawing.Size(280, 104);
            this.groupBoxSimulation.TabIndex = 30;
            this.groupBoxSimulation.TabStop = false;
            this.groupBoxSimulation.Text = "groupBoxSimulation";
            this.groupBoxSimulation.TranslationKey = null;
            // 
            // roValuePanelInertiaRatio
            // 
            this.roValuePanelInertiaRatio.Command = null;
            this.roValuePanelInertiaRatio.LabelText = "valuePanelInertiaRatio";
            this.roValuePanelInertiaRatio.LabelWidth = ((System.Single) (144F));
            this.roValuePanelInertiaRatio.LinkedVar = null;
            this.roValuePanelInertiaRatio.Location = new System.Drawing.Point(6, 48);
            this.roValuePanelInertiaRatio.Name = "roValuePanelInertiaRatio";
            this.roValuePanelInertiaRatio.Size = new System.Drawing.Size(266, 24);
            this.roValuePanelInertiaRatio.TabIndex = 4;
            this.roValuePanelInertiaRatio.UnitText = "";
            this.roValuePanelInertiaRatio.UnitWidth = ((System.Single) (56F));
            variantFormat1.ReadOnly = false;
            this.roValuePanelInertiaRatio.ValueDisplayFormat = variantFormat1;
            this.roValuePanelInertiaRatio.ValueForeColor = System.Drawing.SystemColors.WindowText;
            this.roValuePanelInertiaRatio.ValueText = "1 : 1";
            // 
            // roValuePanelTotalLoad
            // 
            this.roValuePanelTotalLoad.Command = null;
            this.roValuePanelTotalLoad.LabelText = "roValuePanelTotalLoad";
            this.roValuePanelTotalLoad.LabelWidth = ((System.Single) (144F));
            this.roValuePanelTotalLoad.LinkedVar = null;
            this.roValuePanelTotalLoad.Location = new System.Drawing.Point(6, 24);
            this.roValuePanelTotalLoad.Name = "roValuePanelTotalLoad";
            this.roValuePanelTotalLoad.Size = new System.Drawing.Size(266, 24);
            this.roValuePanelTotalLoad.TabIndex = 3;
            this.roValuePanelTotalLoad.UnitText = "kg";
            this.roValuePanelTotalLoad.UnitWidth = ((System.Single) (56F));
            variantFormat2.ReadOnly = false;
            this.roValuePanelTotalLoad.ValueDisplayFormat = variantFormat2;
            this.roValuePanelTotalLoad.ValueForeColor = System.Drawing.SystemColors.WindowText;
            this.roValuePanelTotalLoad.ValueText = "2,5";
            // 
            // labelHint
            // 
            this.labelHint.DisplayFormat.ReadOnly = false;
            this.labelHint.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.labelHint.ForeColor = System.Drawing.Color.FromArgb(((int) (((byte) (0)))), ((int) (((byte) (145)))), ((int) (((byte) (220)))));
            this.labelHint.Location = new System.Drawing.Point(8, 8);
            this.labelHint.Name = "labelHint";
            this.labelHint.Size = new System.Drawing.Size(611, 23);
            this.labelHint.TabIndex = 36;
            this.labelHint.Text = "labelHint";
            this.labelHint.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelHint.TextVarLink = null;
            // 
            // groupBoxCycleTimes
            // 
            this.groupBoxCycleTimes.ComponentsEnabled = true;
            this.groupBoxCycleTimes.Controls.Add(this.roValuePanelCycleTimePosition);
            this.groupBoxCycleTimes.Controls.Add(this.roValuePanelCycleTimeVelocity);
            this.groupBoxCycleTimes.Controls.Add(this.roValuePanelCycleTimeCurrent);
            this.groupBoxCycleTimes.Location = new System.Drawing.Point(339, 40);
            this.groupBoxCycleTimes.Name = "groupBoxCycleTimes";
            this.groupBoxCycleTimes.Size = new System.Drawing.Size(280, 104);
            this.groupBoxCycleTimes.TabIndex = 38;
            this.groupBoxCycleTimes.TabStop = false;
            this.groupBoxCycleTimes.Text = "groupBoxCycleTimes";
            this.groupBoxCycleTimes.TranslationKey = null;
            // 
            // roValuePanelCycleTimePosition
            // 
            this.roValuePanelCycleTimePosition.Command = null;
            this.roValuePanelCycleTimePosition.LabelText = "roValuePanelCycleTimePosition";
            this.roValuePanelCycleTimePosition.LabelWidth = ((System.Single) (144F));
            this.roValuePanelCycleTimePosition.LinkedVar = null;
            this.roValuePanelCycleTimePosition.Location = new System.Drawing.Point(6, 72);
            this.roValuePanelCycleTimePosition.Name = "roValuePanelCycleTimePosition";
            this.roValuePanelCycleTimePosition.Size = new System.Drawing.Size(266, 24);
            this.roValuePanelCycleTimePosition.TabIndex = 2;
            this.roValuePanelCycleTimePosition.UnitText = "µs";
            this.roValuePanelCycleTimePosition.UnitWidth = ((System.Single) (56F));
            variantFormat3.ReadOnly = false;
            this.roValuePanelCycleTimePosition.ValueDisplayFormat = variantFormat3;
            this.roValuePanelCycleTimePosition.ValueForeColor = System.Drawing.SystemColors.WindowText;
            this.roValuePanelCycleTimePosition.ValueText = "500";
            // 
            // roValuePanelCycleTimeVelocity
            // 
            this.roValuePanelCycleTimeVelocity.Command = null;
            this.roValuePanelCycleTimeVelocity.LabelText = "roValuePanelCycleTimeVelocity";
            this.roValuePanelCycleTimeVelocity.LabelWidth = ((System.Single) (144F));
            this.roValuePanelCycleTimeVelocity.LinkedVar = null;
            this.roValuePanelCycleTimeVelocity.Location = new System.Drawing.Point(6, 48);
            this.roValuePanelCycleTimeVelocity.Name = "roValuePanelCycleTimeVelocity";
            this.roValuePanelCycleTimeVelocity.Size = new System.Drawing.Size(266, 24);
            this.roValuePanelCycleTimeVelocity.TabIndex = 1;
            this.roValuePanelCycleTimeVelocity.UnitText = "µs";
            this.roValuePanelCycleTimeVelocity.UnitWidth = ((System.Single) (56F));
            variantFormat4.ReadOnly = false;
            this.roValuePanelCycleTimeVelocity.ValueDisplayFormat = variantFormat4;
            this.roValuePanelCycleTimeVelocity.ValueForeColor = System.Drawing.SystemColors.WindowText;
            this.roValuePanelCycleTimeVelocity.ValueText = "250";
            // 
            // roValuePanelCycleTimeCurrent
            // 
            this.roValuePanelCycleTimeCurrent.Command = null;
            this.roValuePanelCycleTimeCurrent.LabelText = "roValuePanelCycleTimeCurrent";
            this.roValuePanelCycleTimeCurrent.LabelWidth = ((System.Single) (144F));
            this.roValuePanelCycleTimeCurrent.LinkedVar = null;
            this.roValuePanelCycleTimeCurrent.Location = new System.Drawing.Point(6, 24);
            this.roValuePanelCycleTimeCurrent.Name = "roValuePanelCycleTimeCurrent";
            this.roValuePanelCycleTimeCurrent.Size = new System.Drawing.Size(266, 24);
            this.roValuePanelCycleTimeCurrent.TabIndex = 0;
            this.roValuePanelCycleTimeCurrent.UnitText = "µs";
            this.roValuePanelCycleTimeCurrent.UnitWidth = ((System.Single) (56F));
            variantFormat5.ReadOnly = false;
            this.roValuePanelCycleTimeCurrent.ValueDisplayFormat = variantFormat5;
            this.roValuePanelCycleTimeCurrent.ValueForeColor = System.Drawing.SystemColors.WindowText;
            this.roValuePanelCycleTimeCurrent.ValueText = "125";
            // 
            // groupBoxCalculation
            // 
            this.groupBoxCalculation.ComponentsEnabled = true;
            this.groupBoxCalculation.Controls.Add(this.tBClosedLoopAdjustment);
            this.groupBoxCalculation.Controls.Add(this.labelSoft);
            this.groupBoxCalculation.Controls.Add(this.labelMiddle);
            this.groupBoxCalculation.Controls.Add(this.labelHard);
            this.groupBoxCalculation.Controls.Add(this.buttonSimulateOpt);
            this.groupBoxCalculation.Location = new System.Drawing.Point(339, 260);
            this.groupBoxCalculation.Name = "groupBoxCalculation";
            this.groupBoxCalculation.Size = new System.Drawing.Size(280, 104);
            this.groupBoxCalculation.TabIndex = 39;
            this.groupBoxCalculation.TabStop = false;
            this.groupBoxCalculation.Text = "groupBoxCalculation";
            this.groupBoxCalculation.TranslationKey = null;
            // 
            // editabilityUserControl
            // 
            this.editabilityUserControl.Command = null;
            this.editabilityUserControl.LinkedVar = null;
            this.editabilityUserControl.Location = new System.Drawing.Point(8, 370);
            this.editabilityUserControl.MinimumSize = new System.Drawing.Size(300, 79);
            this.editabilityUserControl.Name = "editabilityUserControl";
            this.editabilityUserControl.Size = new System.Drawing.Size(325, 100);
            this.editabilityUserControl.TabIndex = 40;
            this.editabilityUserControl.ResetToDefaults += new System.Windows.Forms.MethodInvoker(this.editabilityUserControl_ResetToDefaults);
            this.editabilityUserControl.EditableChanged += new System.Windows.Forms.MethodInvoker(this.editabilityUserControl_EditableChanged);
            // 
            // ClosedLoopPanel
            // 
            this.Controls.Add(this.editabilityUserControl);
            this.Controls.Add(this.groupBoxCalculation);
            this.Controls.Add(this.groupBoxCycleTimes);
            this.Controls.Add(this.labelHint);
            this.Controls.Add(this.groupBoxSimulation);
            this.Controls.Add(this.groupBoxPositionControl);
            this.Controls.Add(this.groupBoxSpeedControl);
            this.Controls.Add(this.groupBoxCurrentControl);
            this.HelpInfo.Bookmark = "";
            this.HelpInfo.HelpFile = null;
            this.Name = "ClosedLoopPanel";
            this.Size = new System.Drawing.Size(1248, 875);
            this.groupBoxPositionControl.ResumeLayout(false);
            this.groupBoxSpeedControl.ResumeLayout(false);
            this.groupBoxCurrentControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tBClosedLoopAdjustment)).EndInit();
            this.groupBoxSimulation.ResumeLayout(false);
            this.groupBoxCycleTimes.ResumeLayout(false);
            this.groupBoxCalculation.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private Zallevia.EditorSDK.Forms.ValuePanel valuePanelPositionControlDeadRange;
        private Zallevia.EditorSDK.Forms.ValuePanel valuePanelPositionControlCorrectionSpeed;
        private Zallevia.EditorSDK.Forms.ValuePanel valuePanelPositionControlGain;
        private Zallevia.EditorSDK.Forms.ValuePanel valuePanelSpeedControlFilter;
        private Zallevia.EditorSDK.Forms.ValuePanel valuePanelSpeedControlTimeConstant;
        private Zallevia.EditorSDK.Forms.ValuePanel valuePanelSpeedControlGain;
        private Zallevia.EditorSDK.Forms.ValuePanel valuePanelCurrentControlTimeConstant;
        private Zallevia.EditorSDK.Forms.ValuePanel valuePanelCurrentControlGain;
        private Zallevia.EditorSDK.Forms.GroupBox groupBoxPositionControl;
        private Zallevia.EditorSDK.Forms.GroupBox groupBoxSpeedControl;
        private Zallevia.EditorSDK.Forms.GroupBox groupBoxCurrentControl;
        private System.ComponentModel.IContainer components;
        private Zallevia.EditorSDK.Forms.Button buttonSimulateOpt;
        private System.Windows.Forms.TrackBar tBClosedLoopAdjustment;
        private Zallevia.EditorSDK.Forms.Label labelSoft;
        private Zallevia.EditorSDK.Forms.Label labelMiddle;
        private Zallevia.EditorSDK.Forms.Label labelHard;
        private Zallevia.EditorSDK.Forms.GroupBox groupBoxSimulation;
        private Zallevia.EditorSDK.Forms.Label labelHint;
        private Zallevia.EditorSDK.Forms.GroupBox groupBoxCycleTimes;
        private Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.ReadOnlyValuePanel roValuePanelCycleTimeCurrent;
        private Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.ReadOnlyValuePanel roValuePanelInertiaRatio;
        private Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.ReadOnlyValuePanel roValuePanelTotalLoad;
        private Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.ReadOnlyValuePanel roValuePanelCycleTimePosition;
        private Zallevia.EditorSDK.Forms.GroupBox groupBoxCalculation;
        private Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.EditabilityUserControl editabilityUserControl;
        private Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.ReadOnlyValuePanel roValuePanelCycleTimeVelocity;
    }
}
