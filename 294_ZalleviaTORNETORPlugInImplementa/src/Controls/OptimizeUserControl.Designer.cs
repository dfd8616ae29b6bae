using Zallevia.EditorSDK.Forms;
using Zallevia.TORNETOR.PlugInBase.Forms;
using Zallevia.TORNETOR.PlugInBase.Drives.Forms;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Forms;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Controls
{
    partial class OptimizeUserControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OptimizeUserControl));
            this.optimizeGroupBox = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.checkBoxOptimizing = new Zallevia.EditorSDK.Forms.CheckBox();
            this.buttonAccept = new Zallevia.EditorSDK.Forms.Button();
            this.tabControl = new Zallevia.EditorSDK.Forms.TabControl();
            this.tabPagePositionData = new Crownwood.DotNetMagic.Controls.TabPage();
            this.infoControl0 = new InfoControl();
            this.comboBoxRecordNumber = new Zallevia.EditorSDK.Forms.ComboBox();
            this.labelRecordNumber = new Zallevia.EditorSDK.Forms.Label();
            this.optimizeValuePanelDeceleration = new OptimizeValuePanel();
            this.optimizeValuePanelAcceleration = new OptimizeValuePanel();
            this.optimizeValuePanelAuxiliaryMass = new OptimizeValuePanel();
            this.tabPagePositionController = new Crownwood.DotNetMagic.Controls.TabPage();
            this.optimizeValuePanelPositionFilterFactor = new OptimizeValuePanel();
            this.optimizeValuePanelPositionDampingFactor = new OptimizeValuePanel();
            this.optimizeValuePanelPositionGainFactor = new OptimizeValuePanel();
            this.tabPageForceController = new Crownwood.DotNetMagic.Controls.TabPage();
            this.optimizeValuePanelForceFilterFactor = new OptimizeValuePanel();
            this.optimizeValuePanelForceDynamicAmplification = new OptimizeValuePanel();
            this.optimizeValuePanelForceGainFactor = new OptimizeValuePanel();
            this.buttonReset = new Zallevia.EditorSDK.Forms.Button();
            this.toolTipProvider = new Zallevia.EditorSDK.Forms.ToolTipProvider(this.components);
            this.optimizeGroupBox.SuspendLayout();
            this.tabControl.SuspendLayout();
            this.tabPagePositionData.SuspendLayout();
            this.tabPagePositionController.SuspendLayout();
            this.tabPageForceController.SuspendLayout();
            this.SuspendLayout();
            // 
            // optimizeGroupBox
            // 
            this.optimizeGroupBox.ComponentsEnabled = true;
            this.optimizeGroupBox.Controls.Add(this.checkBoxOptimizing);
            this.optimizeGroupBox.Controls.Add(this.buttonAccept);
            this.optimizeGroupBox.Controls.Add(this.tabControl);
            this.optimizeGroupBox.Controls.Add(this.buttonReset);
            this.optimizeGroupBox.Location = new System.Drawing.Point(0, 0);
            this.optimizeGroupBox.Name = "optimizeGroupBox";
            this.optimizeGroupBox.Size = new System.Drawing.Size(352, 216);
            this.optimizeGroupBox.TabIndex = 0;
            this.optimizeGroupBox.TabStop = false;
            this.optimizeGroupBox.TranslationKey = "";
            // 
            // checkBoxOptimizing
            // 
            this.checkBoxOptimizing.CheckedVarLink = null;
            this.checkBoxOptimizing.HelpInfo.Bookmark = "OptimizeCheckbox";
            this.checkBoxOptimizing.Location = new System.Drawing.Point(16, 182);
            this.checkBoxOptimizing.Name = "checkBoxOptimizing";
            this.checkBoxOptimizing.Size = new System.Drawing.Size(104, 24);
            this.checkBoxOptimizing.TabIndex = 1;
            this.checkBoxOptimizing.Text = "Optimize";
            // 
            // buttonAccept
            // 
            this.buttonAccept.Command = null;
            this.buttonAccept.HelpInfo.Bookmark = "AcceptButton";
            this.buttonAccept.Location = new System.Drawing.Point(128, 182);
            this.buttonAccept.MouseDownCommand = null;
            this.buttonAccept.MouseUpCommand = null;
            this.buttonAccept.Name = "buttonAccept";
            this.buttonAccept.Size = new System.Drawing.Size(104, 23);
            this.buttonAccept.TabIndex = 3;
            this.buttonAccept.Text = "Accept";
            this.buttonAccept.Click += new System.EventHandler(this.buttonAccept_Click);
            // 
            // tabControl
            // 
            this.tabControl.AllowDragReorder = false;
            this.tabControl.AllowDrop = false;
            this.tabControl.Command = null;
            this.tabControl.ContinueCommand = null;
            this.tabControl.DragOverSelect = false;
            this.tabControl.IDEPixelBorder = true;
            this.tabControl.Location = new System.Drawing.Point(8, 16);
            this.tabControl.Name = "tabControl";
            this.tabControl.OfficeDockSides = false;
            this.tabControl.PositionTop = true;
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(336, 160);
            this.tabControl.Style = default(Crownwood.DotNetMagic.Common.VisualStyle);
            this.tabControl.TabIndex = 0;
            this.tabControl.TabPages.AddRange(new Crownwood.DotNetMagic.Controls.TabPage[] {
            this.tabPagePositionData,
            this.tabPagePositionController,
            this.tabPageForceController});
            this.tabControl.TextTips = true;
            this.tabControl.SelectionChanged += new Crownwood.DotNetMagic.Controls.SelectTabHandler(this.tabControl_SelectionChanged);
            // 
            // tabPagePositionData
            // 
            this.tabPagePositionData.Controls.Add(this.infoControl0);
            this.tabPagePositionData.Controls.Add(this.comboBoxRecordNumber);
            this.tabPagePositionData.Controls.Add(this.labelRecordNumber);
            this.tabPagePositionData.Controls.Add(this.optimizeValuePanelDeceleration);
            this.tabPagePositionData.Controls.Add(this.optimizeValuePanelAcceleration);
            this.tabPagePositionData.Controls.Add(this.optimizeValuePanelAuxiliaryMass);
            this.tabPagePositionData.InactiveBackColor = System.Drawing.Color.Empty;
            this.tabPagePositionData.InactiveTextBackColor = System.Drawing.Color.Empty;
            this.tabPagePositionData.InactiveTextColor = System.Drawing.Color.Empty;
            this.tabPagePositionData.Location = new System.Drawing.Point(2, 25);
            this.tabPagePositionData.Name = "tabPagePositionData";
            this.tabPagePositionData.SelectBackColor = System.Drawing.Color.Empty;
            this.tabPagePositionData.SelectTextBackColor = System.Drawing.Color.Empty;
            this.tabPagePositionData.SelectTextColor = System.Drawing.Color.Empty;
            this.tabPagePositionData.Size = new System.Drawing.Size(332, 133);
            this.tabPagePositionData.StartFocus = this.optimizeValuePanelAuxiliaryMass;
            this.tabPagePositionData.TabIndex = 0;
            this.tabPagePositionData.Title = "PositionData";
            this.tabPagePositionData.ToolTip = "PositionData";
            this.tabPagePositionData.Visible = false;
            // 
            // infoControl0
            // 
            this.infoControl0.AutoSize = true;
            this.infoControl0.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("infoControl0.BackgroundImage")));
            this.infoControl0.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.infoControl0.Command = null;
            this.infoControl0.Cursor = System.Windows.Forms.Cursors.Hand;
            this.infoControl0.LinkedVar = null;
            this.infoControl0.Location = new System.Drawing.Point(103, 42);
            this.infoControl0.Name = "infoControl0";
            this.infoControl0.Size = new System.Drawing.Size(16, 16);
            this.infoControl0.TabIndex = 9;
            this.infoControl0.TranslationKey = null;
            // 
            // comboBoxRecordNumber
            // 
            this.comboBoxRecordNumber.ComboBoxFilter = null;
            this.comboBoxRecordNumber.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxRecordNumber.HelpInfo.Bookmark = "RecordNumber";
            this.comboBoxRecordNumber.HelpInfo.HelpFile = "OptimizeUserControl";
            this.comboBoxRecordNumber.Location = new System.Drawing.Point(192, 8);
            this.comboBoxRecordNumber.Name = "comboBoxRecordNumber";
            this.comboBoxRecordNumber.Size = new System.Drawing.Size(56, 23);
            this.comboBoxRecordNumber.TabIndex = 2;
            this.comboBoxRecordNumber.SelectedIndexChanged += new System.EventHandler(this.cbxRecordNumber_SelectedIndexChanged);
            // 
            // labelRecordNumber
            // 
            this.labelRecordNumber.DisplayFormat.ReadOnly = false;
            this.labelRecordNumber.Location = new System.Drawing.Point(8, 7);
            this.labelRecordNumber.Name = "labelRecordNumber";
            this.labelRecordNumber.Size = new System.Drawing.Size(176, 23);
            this.labelRecordNumber.TabIndex = 1;
            this.labelRecordNumber.Text = "SetNumber";
            this.labelRecordNumber.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelRecordNumber.TextVarLink = null;
            // 
            // optimizeValuePanelDeceleration
            // 
            this.optimizeValuePanelDeceleration.BigDecrease = 0d;
            this.optimizeValuePanelDeceleration.BigIncrease = 0d;
            this.optimizeValuePanelDeceleration.Command = null;
            this.optimizeValuePanelDeceleration.Deactivated = false;
            this.optimizeValuePanelDeceleration.HelpInfo.Bookmark = "SliderDeceleration";
            this.optimizeValuePanelDeceleration.HelpInfo.HelpFile = "OptimizeUserControl";
            this.optimizeValuePanelDeceleration.LabelTranslationKey = "Deceleration";
            this.optimizeValuePanelDeceleration.LinkedVar = null;
            this.optimizeValuePanelDeceleration.Location = new System.Drawing.Point(8, 104);
            this.optimizeValuePanelDeceleration.LowerLimitValueVar = null;
            this.optimizeValuePanelDeceleration.Name = "optimizeValuePanelDeceleration";
            this.optimizeValuePanelDeceleration.Size = new System.Drawing.Size(312, 24);
            this.optimizeValuePanelDeceleration.SmallDecrease = 0d;
            this.optimizeValuePanelDeceleration.SmallIncrease = 0d;
            this.optimizeValuePanelDeceleration.TabIndex = 0;
            this.optimizeValuePanelDeceleration.UnitType = null;
            this.optimizeValuePanelDeceleration.UpperLimitValueVar = null;
            this.optimizeValuePanelDeceleration.ValueBackColor = System.Drawing.SystemColors.Window;
            this.optimizeValuePanelDeceleration.ValueToolTip = null;
            this.optimizeValuePanelDeceleration.ValueVar = null;
            // 
            // optimizeValuePanelAcceleration
            // 
            this.optimizeValuePanelAcceleration.BigDecrease = 0d;
            this.optimizeValuePanelAcceleration.BigIncrease = 0d;
            this.optimizeValuePanelAcceleration.Command = null;
            this.optimizeValuePanelAcceleration.Deactivated = false;
            this.optimizeValuePanelAcceleration.HelpInfo.Bookmark = "SliderAcceleration";
            this.optimizeValuePanelAcceleration.HelpInfo.HelpFile = "OptimizeUserControl";
            this.optimizeValuePanelAcceleration.LabelTranslationKey = "Acceleration";
            this.optimizeValuePanelAcceleration.LinkedVar = null;
            this.optimizeValuePanelAcceleration.Location = new System.Drawing.Point(8, 72);
            this.optimizeValuePanelAcceleration.LowerLimitValueVar = null;
            this.optimizeValuePanelAcceleration.Name = "optimizeValuePanelAcceleration";
            this.optimizeValuePanelAcceleration.Size = new System.Drawing.Size(312, 24);
            this.optimizeValuePanelAcceleration.SmallDecrease = 0d;
            this.optimizeValuePanelAcceleration.SmallIncrease = 0d;
            this.optimizeValuePanelAcceleration.TabIndex = 4;
            this.optimizeValuePanelAcceleration.UnitType = null;
            this.optimizeValuePanelAcceleration.UpperLimitValueVar = null;
            this.optimizeValuePanelAcceleration.ValueBackColor = System.Drawing.SystemColors.Window;
            this.optimizeValuePanelAcceleration.ValueToolTip = null;
            this.optimizeValuePanelAcceleration.ValueVar = null;
            // 
            // optimizeValuePanelAuxiliaryMass
            // 
            this.optimizeValuePanelAuxiliaryMass.BigDecrease = 0d;
            this.optimizeValuePanelAuxiliaryMass.BigIncrease = 0d;
            this.optimizeValuePanelAuxiliaryMass.Command = null;
            this.optimizeValuePanelAuxiliaryMass.Deactivated = false;
            this.optimizeValuePanelAuxiliaryMass.HelpInfo.Bookmark = "SliderAuxiliaryMass";
            this.optimizeValuePanelAuxiliaryMass.HelpInfo.HelpFile = "OptimizeUserControl";
            this.optimizeValuePanelAuxiliaryMass.LabelTranslationKey = "AuxiliaryMass";
            this.optimizeValuePanelAuxiliaryMass.LinkedVar = null;
            this.optimizeValuePanelAuxiliaryMass.Location = new System.Drawing.Point(8, 40);
            this.optimizeValuePanelAuxiliaryMass.LowerLimitValueVar = null;
            this.optimizeValuePanelAuxiliaryMass.Name = "optimizeValuePanelAuxiliaryMass";
            this.optimizeValuePanelAuxiliaryMass.Size = new System.Drawing.Size(312, 24);
            this.optimizeValuePanelAuxiliaryMass.SmallDecrease = 0d;
            this.optimizeValuePanelAuxiliaryMass.SmallIncrease = 0d;
            this.optimizeValuePanelAuxiliaryMass.TabIndex = 3;
            this.optimizeValuePanelAuxiliaryMass.UnitType = null;
            this.optimizeValuePanelAuxiliaryMass.UpperLimitValueVar = null;
            this.optimizeValuePanelAuxiliaryMass.ValueBackColor = System.Drawing.SystemColors.Window;
            this.optimizeValuePanelAuxiliaryMass.ValueToolTip = null;
            this.optimizeValuePanelAuxiliaryMass.ValueVar = null;
            // 
            // tabPagePositionController
            // 
            this.tabPagePositionController.Controls.Add(this.optimizeValuePanelPositionFilterFactor);
            this.tabPagePositionController.Controls.Add(this.optimizeValuePanelPositionDampingFactor);
            this.tabPagePositionController.Controls.Add(this.optimizeValuePanelPositionGainFactor);
            this.tabPagePositionController.InactiveBackColor = System.Drawing.Color.Empty;
            this.tabPagePositionController.InactiveTextBackColor = System.Drawing.Color.Empty;
            this.tabPagePositionController.InactiveTextColor = System.Drawing.Color.Empty;
            this.tabPagePositionController.Location = new System.Drawing.Point(2, 25);
            this.tabPagePositionController.Name = "tabPagePositionController";
            this.tabPagePositionController.SelectBackColor = System.Drawing.Color.Empty;
            this.tabPagePositionController.Selected = false;
            this.tabPagePositionController.SelectTextBackColor = System.Drawing.Color.Empty;
            this.tabPagePositionController.SelectTextColor = System.Drawing.Color.Empty;
            this.tabPagePositionController.Size = new System.Drawing.Size(332, 133);
            this.tabPagePositionController.StartFocus = this.optimizeValuePanelPositionGainFactor;
            this.tabPagePositionController.TabIndex = 0;
            this.tabPagePositionController.Title = "Position Controller";
            this.tabPagePositionController.ToolTip = "Position Controller";
            this.tabPagePositionController.Visible = false;
            // 
            // optimizeValuePanelPositionFilterFactor
            // 
            this.optimizeValuePanelPositionFilterFactor.BigDecrease = 0d;
            this.optimizeValuePanelPositionFilterFactor.BigIncrease = 0d;
            this.optimizeValuePanelPositionFilterFactor.Command = null;
            this.optimizeValuePanelPositionFilterFactor.Deactivated = false;
            this.optimizeValuePanelPositionFilterFactor.HelpInfo.Bookmark = "SliderPositionFilterFactor";
            this.optimizeValuePanelPositionFilterFactor.HelpInfo.HelpFile = "OptimizeUserControl";
            this.optimizeValuePanelPositionFilterFactor.LabelTranslationKey = "FilterFactor";
            this.optimizeValuePanelPositionFilterFactor.LinkedVar = null;
            this.optimizeValuePanelPositionFilterFactor.Location = new System.Drawing.Point(8, 104);
            this.optimizeValuePanelPositionFilterFactor.LowerLimitValueVar = null;
            this.optimizeValuePanelPositionFilterFactor.Name = "optimizeValuePanelPositionFilterFactor";
            this.optimizeValuePanelPositionFilterFactor.Size = new System.Drawing.Size(312, 24);
            this.optimizeValuePanelPositionFilterFactor.SmallDecrease = 0d;
            this.optimizeValuePanelPositionFilterFactor.SmallIncrease = 0d;
            this.optimizeValuePanelPositionFilterFactor.TabIndex = 2;
            this.optimizeValuePanelPositionFilterFactor.UnitType = null;
            this.optimizeValuePanelPositionFilterFactor.UpperLimitValueVar = null;
            this.optimizeValuePanelPositionFilterFactor.ValueBackColor = System.Drawing.SystemColors.Window;
            this.optimizeValuePanelPositionFilterFactor.ValueToolTip = null;
            this.optimizeValuePanelPositionFilterFactor.ValueVar = null;
            // 
            // optimizeValuePanelPositionDampingFactor
            // 
            this.optimizeValuePanelPositionDampingFactor.BigDecrease = 0d;
            this.optimizeValuePanelPositionDampingFactor.BigIncrease = 0d;
            this.optimizeValuePanelPositionDampingFactor.Command = null;
            this.optimizeValuePanelPositionDampingFactor.Deactivated = false;
            this.optimizeValuePanelPositionDampingFactor.HelpInfo.Bookmark = "SliderPositionDampingFactor";
            this.optimizeValuePanelPositionDampingFactor.HelpInfo.HelpFile = "OptimizeUserControl";
            this.optimizeValuePanelPositionDampingFactor.LabelTranslationKey = "DampingFactor";
            this.optimizeValuePanelPositionDampingFactor.LinkedVar = null;
            this.optimizeValuePanelPositionDampingFactor.Location = new System.Drawing.Point(8, 72);
            this.optimizeValuePanelPositionDampingFactor.LowerLimitValueVar = null;
            this.optimizeValuePanelPositionDampingFactor.Name = "optimizeValuePanelPositionDampingFactor";
            this.optimizeValuePanelPositionDampingFactor.Size = new System.Drawing.Size(312, 24);
            this.optimizeValuePanelPositionDampingFactor.SmallDecrease = 0d;
            this.optimizeValuePanelPositionDampingFactor.SmallIncrease = 0d;
            this.optimizeValuePanelPositionDampingFactor.TabIndex = 1;
            this.optimizeValuePanelPositionDampingFactor.UnitType = null;
            this.optimizeValuePanelPositionDampingFactor.UpperLimitValueVar = null;
            this.optimizeValuePanelPositionDampingFactor.ValueBackColor = System.Drawing.SystemColors.Window;
            this.optimizeValuePanelPositionDampingFactor.ValueToolTip = null;
            this.optimizeValuePanelPositionDampingFactor.ValueVar = null;
            // 
            // optimizeValuePanelPositionGainFactor
            // 
            this.optimizeValuePanelPositionGainFactor.BigDecrease = 0d;
            this.optimizeValuePanelPositionGainFactor.BigIncrease = 0d;
            this.optimizeValuePanelPositionGainFactor.Command = null;
            this.optimizeValuePanelPositionGainFactor.Deactivated = false;
            this.optimizeValuePanelPositionGainFactor.HelpInfo.Bookmark = "SliderPositionGainFactor";
            this.optimizeValuePanelPositionGainFactor.HelpInfo.HelpFile = "OptimizeUserControl";
            this.optimizeValuePanelPositionGainFactor.LabelTranslationKey = "GainFactor";
            this.optimizeValuePanelPositionGainFactor.LinkedVar = null;
            this.optimizeValuePanelPositionGainFactor.Location = new System.Drawing.Point(8, 40);
            this.optimizeValuePanelPositionGainFactor.LowerLimitValueVar = null;
            this.optimizeValuePanelPositionGainFactor.Name = "optimizeValuePanelPositionGainFactor";
            this.optimizeValuePanelPositionGainFactor.Size = new System.Drawing.Size(312, 24);
            this.optimizeValuePanelPositionGainFactor.SmallDecrease = 0d;
            this.optimizeValuePanelPositionGainFactor.SmallIncrease = 0d;
            this.optimizeValuePanelPositionGainFactor.TabIndex = 0;
            this.optimizeValuePanelPositionGainFactor.UnitType = null;
            this.optimizeValuePanelPositionGainFactor.UpperLimitValueVar = null;
            this.optimizeValuePanelPositionGainFactor.ValueBackColor = System.Drawing.SystemColors.Window;
            this.optimizeValuePanelPositionGainFactor.ValueToolTip = null;
            this.optimizeValuePanelPositionGainFactor.ValueVar = null;
            // 
            // tabPageForceController
            // 
            this.tabPageForceController.Controls.Add(this.optimizeValuePanelForceFilterFactor);
            this.tabPageForceController.Controls.Add(this.optimizeValuePanelForceDynamicAmplification);
            this.tabPageForceController.Controls.Add(this.optimizeValuePanelForceGainFactor);
            this.tabPageForceController.InactiveBackColor = System.Drawing.Color.Empty;
            this.tabPageForceController.InactiveTextBackColor = System.Drawing.Color.Empty;
            this.tabPageForceController.InactiveTextColor = System.Drawing.Color.Empty;
            this.tabPageForceController.Location = new System.Drawing.Point(2, 25);
            this.tabPageForceController.Name = "tabPageForceController";
            this.tabPageForceController.SelectBackColor = System.Drawing.Color.Empty;
            this.tabPageForceController.Selected = false;
            this.tabPageForceController.SelectTextBackColor = System.Drawing.Color.Empty;
            this.tabPageForceController.SelectTextColor = System.Drawing.Color.Empty;
            this.tabPageForceController.Size = new System.Drawing.Size(332, 133);
            this.tabPageForceController.StartFocus = this.optimizeValuePanelForceGainFactor;
            this.tabPageForceController.TabIndex = 0;
            this.tabPageForceController.Title = "Force Controller";
            this.tabPageForceController.ToolTip = "Force Controller";
            this.tabPageForceController.Visible = false;
            // 
            // optimizeValuePanelForceFilterFactor
            // 
            this.optimizeValuePanelForceFilterFactor.BigDecrease = 0d;
            this.optimizeValuePanelForceFilterFactor.BigIncrease = 0d;
            this.optimizeValuePanelForceFilterFactor.Command = null;
            this.optimizeValuePanelForceFilterFactor.Deactivated = false;
            this.optimizeValuePanelForceFilterFactor.HelpInfo.Bookmark = "SliderForceFilterFactor";
            this.optimizeValuePanelForceFilterFactor.HelpInfo.HelpFile = "OptimizeUserControl";
            this.optimizeValuePanelForceFilterFactor.LabelTranslationKey = "FilterFactor";
            this.optimizeValuePanelForceFilterFactor.LinkedVar = null;
            this.optimizeValuePanelForceFilterFactor.Location = new System.Drawing.Point(8, 104);
            this.optimizeValuePanelForceFilterFactor.LowerLimitValueVar = null;
            this.optimizeValuePanelForceFilterFactor.Name = "optimizeValuePanelForceFilterFactor";
            this.optimizeValuePanelForceFilterFactor.Size = new System.Drawing.Size(312, 24);
            this.optimizeValuePanelForceFilterFactor.SmallDecrease = 0d;
            this.optimizeValuePanelForceFilterFactor.SmallIncrease = 0d;
            this.optimizeValuePanelForceFilterFactor.TabIndex = 2;
            this.optimizeValuePanelForceFilterFactor.UnitType = null;
            this.optimizeValuePanelForceFilterFactor.UpperLimitValueVar = null;
            this.optimizeValuePanelForceFilterFactor.ValueBackColor = System.Drawing.SystemColors.Window;
            this.optimizeValuePanelForceFilterFactor.ValueToolTip = null;
            this.optimizeValuePanelForceFilterFactor.ValueVar = null;
            // 
            // optimizeValuePanelForceDynamicAmplification
            // 
            this.optimizeValuePanelForceDynamicAmplification.BigDecrease = 0d;
            this.optimizeValuePanelForceDynamicAmplification.BigIncrease = 0d;
            this.optimizeValuePanelForceDynamicAmplification.Command = null;
            this.optimizeValuePanelForceDynamicAmplification.Deactivated = false;
            this.optimizeValuePanelForceDynamicAmplification.HelpInfo.Bookmark = "SliderForceDampingFactor";
            this.optimizeValuePanelForceDynamicAmplification.HelpInfo.HelpFile = "OptimizeUserControl";
            this.optimizeValuePanelForceDynamicAmplification.LabelTranslationKey = "DampingFactor";
            this.optimizeValuePanelForceDynamicAmplification.LinkedVar = null;
            this.optimizeValuePanelForceDynamicAmplification.Location = new System.Drawing.Point(8, 72);
            this.optimizeValuePanelForceDynamicAmplification.LowerLimitValueVar = null;
            this.optimizeValuePanelForceDynamicAmplification.Name = "optimizeValuePanelForceDynamicAmplification";
            this.optimizeValuePanelForceDynamicAmplification.Size = new System.Drawing.Size(312, 24);
            this.optimizeValuePanelForceDynamicAmplification.SmallDecrease = 0d;
            this.optimizeValuePanelForceDynamicAmplification.SmallIncrease = 0d;
            this.optimizeValuePanelForceDynamicAmplification.TabIndex = 1;
            this.optimizeValuePanelForceDynamicAmplification.UnitType = null;
            this.optimizeValuePanelForceDynamicAmplification.UpperLimitValueVar = null;
            this.optimizeValuePanelForceDynamicAmplification.ValueBackColor = System.Drawing.SystemColors.Window;
            this.optimizeValuePanelForceDynamicAmplification.ValueToolTip = null;
            this.optimizeValuePanelForceDynamicAmplification.ValueVar = null;
            // 
            // optimizeValuePanelForceGainFactor
            // 
            this.optimizeValuePanelForceGainFactor.BigDecrease = 0d;
            this.optimizeValuePanelForceGainFactor.BigIncrease = 0d;
            this.optimizeValuePanelForceGainFactor.Command = null;
            this.optimizeValuePanelForceGainFactor.Deactivated = false;
            this.optimizeValuePanelForceGainFactor.HelpInfo.Bookmark = "SliderForceGainFactor";
            this.optimizeValuePanelForceGainFactor.HelpInfo.HelpFile = "OptimizeUserControl";
            this.optimizeValuePanelForceGainFactor.LabelTranslationKey = "GainFactor";
            this.optimizeValuePanelForceGainFactor.LinkedVar = null;
            this.optimizeValuePanelForceGainFactor.Location = new System.Drawing.Point(8, 40);
            this.optimizeValuePanelForceGainFactor.LowerLimitValueVar = null;
            this.optimizeValuePanelForceGainFactor.Name = "optimizeValuePanelForceGainFactor";
            this.optimizeValuePanelForceGainFactor.Size = new System.Drawing.Size(312, 24);
            this.optimizeValuePanelForceGainFactor.SmallDecrease = 0d;
            this.optimizeValuePanelForceGainFactor.SmallIncrease = 0d;
            this.optimizeValuePanelForceGainFactor.TabIndex = 0;
            this.optimizeValuePanelForceGainFactor.UnitType = null;
            this.optimizeValuePanelForceGainFactor.UpperLimitValueVar = null;
            this.optimizeValuePanelForceGainFactor.ValueBackColor = System.Drawing.SystemColors.Window;
            this.optimizeValuePanelForceGainFactor.ValueToolTip = null;
            this.optimizeValuePanelForceGainFactor.ValueVar = null;
            // 
            // buttonReset
            // 
            this.buttonReset.Command = null;
            this.buttonReset.HelpInfo.Bookmark = "ResetButton";
            this.buttonReset.Location = new System.Drawing.Point(240, 182);
            this.buttonReset.MouseDownCommand = null;
            this.buttonReset.MouseUpCommand = null;
            this.buttonReset.Name = "buttonReset";
            this.buttonReset.Size = new System.Drawing.Size(104, 23);
            this.buttonReset.TabIndex = 2;
            this.buttonReset.Text = "Reset";
            this.buttonReset.Click += new System.EventHandler(this.buttonReset_Click);
            // 
            // OptimizeUserControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.optimizeGroupBox);
            this.HelpInfo.HelpFile = "OptimizeUserControl";
            this.Name = "OptimizeUserControl";
            this.Size = new System.Drawing.Size(352, 216);
            this.optimizeGroupBox.ResumeLayout(false);
            this.tabControl.ResumeLayout(false);
            this.tabPagePositionData.ResumeLayout(false);
            this.tabPagePositionData.PerformLayout();
            this.tabPagePositionController.ResumeLayout(false);
            this.tabPageForceController.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private Zallevia.EditorSDK.Forms.TabControl tabControl;
        private Crownwood.DotNetMagic.Controls.TabPage tabPagePositionData;
        private Crownwood.DotNetMagic.Controls.TabPage tabPagePositionController;
        private Crownwood.DotNetMagic.Controls.TabPage tabPageForceController;
        private Zallevia.EditorSDK.Forms.CheckBox checkBoxOptimizing;
        private Zallevia.EditorSDK.Forms.ComboBox comboBoxRecordNumber;
        private Zallevia.EditorSDK.Forms.Label labelRecordNumber;
        private Zallevia.EditorSDK.Forms.Button buttonReset;
        private OptimizeValuePanel optimizeValuePanelPositionFilterFactor;
        private OptimizeValuePanel optimizeValuePanelPositionDampingFactor;
        private OptimizeValuePanel optimizeValuePanelPositionGainFactor;
        private OptimizeValuePanel optimizeValuePanelForceDynamicAmplification;
        private OptimizeValuePanel optimizeValuePanelForceGainFactor;
        private OptimizeValuePanel optimizeValuePanelDeceleration;
        private OptimizeValuePanel optimizeValuePanelAcceleration;
        private OptimizeValuePanel optimizeValuePanelAuxiliaryMass;
        private OptimizeValuePanel optimizeValuePanelForceFilterFactor;
        private Zallevia.EditorSDK.Forms.GroupBox optimizeGroupBox;
        private Zallevia.EditorSDK.Forms.ToolTipProvider toolTipProvider;
        private InfoControl infoControl0;
        private Zallevia.EditorSDK.Forms.Button buttonAccept;
    }
}
