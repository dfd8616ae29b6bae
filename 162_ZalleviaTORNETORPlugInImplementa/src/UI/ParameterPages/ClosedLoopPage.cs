/*
 * Shows and edits the closed-loop controller settings: gain and time constant for the current
 * loop, gain, time constant and actual-value filter for the velocity loop, and gain and maximum
 * correction velocity for the position loop, plus read-only load mass and inertia ratio.
 * SetupDataBinding links each panel to a parameter variable, and the CommunicationAdapter turns
 * the seven editable panels into synchronisation units for the upload and download commands.
 * InitSP restores the editability switch and subscribes to operation mode, axis type and data mode
 * changes; CleanupSP writes the switch back and unsubscribes, so the two must run as a pair. The
 * Calculate button and the reset action change the data mode and then send a named command through
 * the service provider.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Forms;
using Zallevia.TORNETOR.PlugInBase.Drives.Communication;
using Zallevia.TORNETOR.PlugInBase.Drives.DatabaseAccess.Domain;
using Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.ParameterPages;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Util;
using static Zallevia.TORNETOR.PlugInImplementation.CmmoBase.CMMOBaseVarsT;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoSt.UI.ParameterPages
{
	/// <summary>
	///     Summary description for ClosedLoopPage.
	/// </summary>
	public class ClosedLoopPage : CmmoBaseMainPage
	{
		#region instance variables

		/// <summary>
		///     Required designer variable.
		/// </summary>
		private IContainer components;

		/// <summary>
		/// Displays the closed-loop DataMode text; UpdateHintColor recolours it whenever the data
		/// mode changes.
		/// </summary>
		private Label labelDataMode;
		private GroupBox groupBoxCurrentControl;
		private CmmoBaseValuePanel valuePanelCurrentTimeConstant;
		private CmmoBaseValuePanel valuePanelCurrentGain;
		private GroupBox groupBoxVelocityControl;
		private CmmoBaseValuePanel valuePanelVelocityTimeConstant;
		private CmmoBaseValuePanel valuePanelVelocityGain;
		private CmmoBaseValuePanel valuePanelActualVelocityFilter;
		private GroupBox groupBoxPositionControl;
		private CmmoBaseValuePanel valuePanelPositionGain;
		private GroupBox groupBoxCalculate;
		private Button buttonCalculate;
		/// <summary>
		/// The slider position, from the TrackBar default minimum of 0 up to Maximum 4 and starting
		/// at 2, is the argument of the calculation command; the soft, medium and hard labels mark
		/// its left end, middle and right end.
		/// </summary>
		private System.Windows.Forms.TrackBar trackBar;
		private Label labelHard;
		private Label labelSoft;
		private Label labelMedium;
		/// <summary>
		/// Its Editable flag enables or disables the editable panels and is copied into
		/// ClosedLoopValuesEditable in CleanupSP; it also raises the EditableChanged and
		/// ResetToDefaults callbacks handled below.
		/// </summary>
		private CmmoBaseEditabilityUserControl editabilityUserControl;
		private CmmoBaseValuePanel valuePanelPositionCorrectionVelocity;
		/// <summary>
		/// Read-only panels; neither is listed in the CommunicationAdapter synchronisation units.
		/// </summary>
		private ReadOnlyValuePanel roValuePanelLoad;
		private ReadOnlyValuePanel roValuePanelInertiaRatio;
		private GroupBox groupBoxApplicationData;

		#endregion

	    #region construction and destruction

		/// <summary>
		/// InitializeComponent must run before editabilityUserControl is used, because that control
		/// is only created there; the help file name is then handed to the child control so both
		/// open the same file.
		/// </summary>
		public ClosedLoopPage()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// paramter tab help file
			HelpInfo.HelpFile = "ClosedLoop";

			// Subsquent usercontrols also should know the help file
			editabilityUserControl.HelpInfo.HelpFile = HelpInfo.HelpFile;
		}

		#endregion
		#region component designer generated code

		/// <summary>
		///     Clean up any resources being used.
		/// </summary>
        protected override void Dispose(bool disposing)
		{
			// Only an explicit dispose releases the container that owns the group boxes; the
			// finalizer path skips it.
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			// The base class is disposed in both cases so its own resources are always released.
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		///     Required method for Designer support - do not modify
		///     the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			// **** IMPORTANT ****
			// Do not use Windows Form Designer with these Zallevia controls
			// It will destroy the code concepts.

		    this.components = new System.ComponentModel.Container();
            Zallevia.EditorSDK.Data.VariantFormat variantFormat1 = new Zallevia.EditorSDK.Data.VariantFormat();
            Zallevia.EditorSDK.Data.VariantFormat variantFormat2 = new Zallevia.EditorSDK.Data.VariantFormat();
            this.labelDataMode = new Zallevia.EditorSDK.Forms.Label();
            this.groupBoxCurrentControl = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.valuePanelCurrentTimeConstant = new Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls.CmmoBaseValuePanel();
            this.valuePanelCurrentGain = new Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls.CmmoBaseValuePanel();
            this.groupBoxVelocityControl = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.valuePanelActualVelocityFilter = new Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls.CmmoBaseValuePanel();
            this.valuePanelVelocityTimeConstant = new Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls.CmmoBaseValuePanel();
            this.valuePanelVelocityGain = new Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls.CmmoBaseValuePanel();
            this.groupBoxPositionControl = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.valuePanelPositionCorrectionVelocity = new Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls.CmmoBaseValuePanel();
            this.valuePanelPositionGain = new Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls.CmmoBaseValuePanel();
            this.groupBoxCalculate = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.labelMedium = new Zallevia.EditorSDK.Forms.Label();
            this.labelHard = new Zallevia.EditorSDK.Forms.Label();
            this.labelSoft = new Zallevia.EditorSDK.Forms.Label();
            this.buttonCalculate = new Zallevia.EditorSDK.Forms.Button();
            this.trackBar = new System.Windows.Forms.TrackBar();
            this.roValuePanelInertiaRatio = new Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.ReadOnlyValuePanel();
            this.roValuePanelLoad = new Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.ReadOnlyValuePanel();
            this.editabilityUserControl = new Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls.CmmoBaseEditabilityUserControl();
            this.groupBoxApplicationData = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.groupBoxCurrentControl.SuspendLayout();
            this.groupBoxVelocityControl.SuspendLayout();
            this.groupBoxPositionControl.SuspendLayout();
            this.groupBoxCalculate.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar)).BeginInit();
            this.groupBoxApplicationData.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelDataMode
            // 
            this.labelDataMode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelDataMode.DisplayFormat.ReadOnly = false;
            this.labelDataMode.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelDataMode.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(145)))), ((int)(((byte)(220)))));
            this.labelDataMode.Location = new System.Drawing.Point(16, 60);
            this.labelDataMode.Margin = new System.Windows.Forms.Padding(3, 0, 3, 10);
            this.labelDataMode.Name = "labelDataMode";
            this.labelDataMode.Size = new System.Drawing.Size(3595, 20);
            this.labelDataMode.TabIndex = 11;
            this.labelDataMode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelDataMode.TextVarLink = null;
            // 
            // groupBoxCurrentControl
            // 
            this.groupBoxCurrentControl.ComponentsEnabled = true;
            this.groupBoxCurrentControl.Controls.Add(this.valuePanelCurrentTimeConstant);
            this.groupBoxCurrentControl.Controls.Add(this.valuePanelCurrentGain);
            this.groupBoxCurrentControl.Location = new System.Drawing.Point(10, 93);
            this.groupBoxCurrentControl.Name = "groupBoxCurrentControl";
            this.groupBoxCurrentControl.Size = new System.Drawing.Size(300, 79);
            this.groupBoxCurrentControl.TabIndex = 1;
            this.groupBoxCurrentControl.TabStop = false;
            this.groupBoxCurrentControl.Text = "Stromregler";
            this.groupBoxCurrentControl.TranslationKey = null;
            // 
            // valuePanelCurrentTimeConstant
            // 
            this.valuePanelCurrentTimeConstant.Command = null;
            this.valuePanelCurrentTimeConstant.LabelText = "Zeitkonstante:";
            this.valuePanelCurrentTimeConstant.LabelWidth = 168F;
            this.valuePanelCurrentTimeConstant.LinkedVar = null;
            this.valuePanelCurrentTimeConstant.Location = new System.Drawing.Point(6, 49);
            this.valuePanelCurrentTimeConstant.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.valuePanelCurrentTimeConstant.Name = "valuePanelCurrentTimeConstant";
            this.valuePanelCurrentTimeConstant.Size = new System.Drawing.Size(288, 24);
            this.valuePanelCurrentTimeConstant.TabIndex = 2;
            this.valuePanelCurrentTimeConstant.UnitText = "";
            this.valuePanelCurrentTimeConstant.UnitWidth = 56F;
            this.valuePanelCurrentTimeConstant.ValueText = "";
            // 
            // valuePanelCurrentGain
            // 
            this.valuePanelCurrentGain.Command = null;
            this.valuePanelCurrentGain.LabelText = "Verstärkung:";
            this.valuePanelCurrentGain.LabelWidth = 168F;
            this.valuePanelCurrentGain.LinkedVar = null;
            this.valuePanelCurrentGain.Location = new System.Drawing.Point(6, 19);
            this.valuePanelCurrentGain.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.valuePanelCurrentGain.Name = "valuePanelCurrentGain";
            this.valuePanelCurrentGain.Size = new System.Drawing.Size(288, 24);
            this.valuePanelCurrentGain.TabIndex = 1;
            this.valuePanelCurrentGain.UnitText = "";
            this.valuePanelCurrentGain.UnitWidth = 56F;
            this.valuePanelCurrentGain.ValueText = "";
            // 
            // groupBoxVelocityControl
            // 
            this.groupBoxVelocityControl.ComponentsEnabled = true;
            this.groupBoxVelocityControl.Controls.Add(this.valuePanelActualVelocityFilter);
            this.groupBoxVelocityControl.Controls.Add(this.valuePanelVelocityTimeConstant);
            this.groupBoxVelocityControl.Controls.Add(this.valuePanelVelocityGain);
            this.groupBoxVelocityControl.Location = new System.Drawing.Point(10, 178);
            this.groupBoxVelocityControl.Name = "groupBoxVelocityControl";
            this.groupBoxVelocityControl.Size = new System.Drawing.Size(300, 109);
            this.groupBoxVelocityControl.TabIndex = 2;
            this.groupBoxVelocityControl.TabStop = false;
            this.groupBoxVelocityControl.Text = "Geschwindigkeitsregler";
            this.groupBoxVelocityControl.TranslationKey = null;
            // 
            // valuePanelActualVelocityFilter
            // 
            this.valuePanelActualVelocityFilter.Command = null;
            this.valuePanelActualVelocityFilter.LabelText = "Geschwindigk. Istwertfilter:";
            this.valuePanelActualVelocityFilter.LabelWidth = 168F;
            this.valuePanelActualVelocityFilter.LinkedVar = null;
            this.valuePanelActualVelocityFilter.Location = new System.Drawing.Point(6, 79);
            this.valuePanelActualVelocityFilter.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.valuePanelActualVelocityFilter.Name = "valuePanelActualVelocityFilter";
            this.valuePanelActualVelocityFilter.Size = new System.Drawing.Size(288, 24);
            this.valuePanelActualVelocityFilter.TabIndex = 3;
            this.valuePanelActualVelocityFilter.UnitText = "";
            this.valuePanelActualVelocityFilter.UnitWidth = 56F;
            this.valuePanelActualVelocityFilter.ValueText = "";
            // 
            // valuePanelVelocityTimeConstant
            // 
            this.valuePanelVelocityTimeConstant.Command = null;
            this.valuePanelVelocityTimeConstant.LabelText = "Zeitkonstante:";
            this.valuePanelVelocityTimeConstant.LabelWidth = 168F;
            this.valuePanelVelocityTimeConstant.LinkedVar = null;
            this.valuePanelVelocityTimeConstant.Location = new System.Drawing.Point(6, 49);
            this.valuePanelVelocityTimeConstant.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.valuePanelVelocityTimeConstant.Name = "valuePanelVelocityTimeConstant";
            this.valuePanelVelocityTimeConstant.Size = new System.Drawing.Size(288, 24);
            this.valuePanelVelocityTimeConstant.TabIndex = 2;
            this.valuePanelVelocityTimeConstant.UnitText = "";
            this.valuePanelVelocityTimeConstant.UnitWidth = 56F;
            this.valuePanelVelocityTimeConstant.ValueText = "";
            // 
            // valuePanelVelocityGain
            // 
            this.valuePanelVelocityGain.Command = null;
            this.valuePanelVelocityGain.LabelText = "Verstärkung:";
            this.valuePanelVelocityGain.LabelWidth = 168F;
            this.valuePanelVelocityGain.LinkedVar = null;
            this.valuePanelVelocityGain.Location = new System.Drawing.Point(6, 19);
            this.valuePanelVelocityGain.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.valuePanelVelocityGain.Name = "valuePanelVelocityGain";
            this.valuePanelVelocityGain.Size = new System.Drawing.Size(288, 24);
            this.valuePanelVelocityGain.TabIndex = 1;
            this.valuePanelVelocityGain.UnitText = "";
            this.valuePanelVelocityGain.UnitWidth = 56F;
            this.valuePanelVelocityGain.ValueText = "";
            // 
            // groupBoxPositionControl
            // 
            this.groupBoxPositionControl.ComponentsEnabled = true;
            this.groupBoxPositionControl.Controls.Add(this.valuePanelPositionCorrectionVelocity);
            this.groupBoxPositionControl.Controls.Add(this.valuePanelPositionGain);
            this.groupBoxPositionControl.Location = new System.Drawing.Point(10, 293);
            this.groupBoxPositionControl.Name = "groupBoxPositionControl";
            this.groupBoxPositionControl.Size = new System.Drawing.Size(300, 79);
            this.groupBoxPositionControl.TabIndex = 3;
            this.groupBoxPositionControl.TabStop = false;
            this.groupBoxPositionControl.Text = "Lageregler";
            this.groupBoxPositionControl.TranslationKey = null;
            // 
            // valuePanelPositionCorrectionVelocity
            // 
            this.valuePanelPositionCorrectionVelocity.Command = null;
            this.valuePanelPositionCorrectionVelocity.LabelText = "Max. Korrekturgeschwindigkeit:";
            this.valuePanelPositionCorrectionVelocity.LabelWidth = 168F;
            this.valuePanelPositionCorrectionVelocity.LinkedVar = null;
            this.valuePanelPositionCorrectionVelocity.Location = new System.Drawing.Point(6, 47);
            this.valuePanelPositionCorrectionVelocity.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.valuePanelPositionCorrectionVelocity.Name = "valuePanelPositionCorrectionVelocity";
            this.valuePanelPositionCorrectionVelocity.Size = new System.Drawing.Size(288, 24);
            this.valuePanelPositionCorrectionVelocity.TabIndex = 2;
            this.valuePanelPositionCorrectionVelocity.UnitText = "";
            this.valuePanelPositionCorrectionVelocity.UnitWidth = 56F;
            this.valuePanelPositionCorrectionVelocity.ValueText = "";
            // 
            // valuePanelPositionGain
            // 
            this.valuePanelPositionGain.Command = null;
            this.valuePanelPositionGain.LabelText = "Verstärkung:";
            this.valuePanelPositionGain.LabelWidth = 168F;
            this.valuePanelPositionGain.LinkedVar = null;
            this.valuePanelPositionGain.Location = new System.Drawing.Point(6, 19);
            this.valuePanelPositionGain.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.valuePanelPositionGain.Name = "valuePanelPositionGain";
            this.valuePanelPositionGain.Size = new System.Drawing.Size(288, 24);
            this.valuePanelPositionGain.TabIndex = 1;
            this.valuePanelPositionGain.UnitText = "";
            this.valuePanelPositionGain.UnitWidth = 56F;
            this.valuePanelPositionGain.ValueText = "";
            // 
            // groupBoxCalculate
            // 
            this.groupBoxCalculate.ComponentsEnabled = true;
            this.groupBoxCalculate.Controls.Add(this.labelMedium);
            this.groupBoxCalculate.Controls.Add(this.labelHard);
            this.groupBoxCalculate.Controls.Add(this.labelSoft);
            this.groupBoxCalculate.Controls.Add(this.buttonCalculate);
            this.groupBoxCalculate.Controls.Add(this.trackBar);
            this.groupBoxCalculate.Location = new System.Drawing.Point(316, 178);
            this.groupBoxCalculate.Name = "groupBoxCalculate";
            this.groupBoxCalculate.Size = new System.Drawing.Size(275, 109);
            this.groupBoxCalculate.TabIndex = 4;
            this.groupBoxCalculate.TabStop = false;
            this.groupBoxCalculate.Text = "Berechnung der Reglerdaten";
            this.groupBoxCalculate.TranslationKey = null;
            // 
            // labelMedium
            // 
            this.labelMedium.AutoSize = true;
            this.labelMedium.DisplayFormat.ReadOnly = false;
            this.labelMedium.Location = new System.Drawing.Point(121, 57);
            this.labelMedium.Name = "labelMedium";
            this.labelMedium.Size = new System.Drawing.Size(41, 17);
            this.labelMedium.TabIndex = 4;
            this.labelMedium.Text = "mittel";
            this.labelMedium.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.labelMedium.TextVarLink = null;
            // 
            // labelHard
            // 
            this.labelHard.AutoSize = true;
            this.labelHard.DisplayFormat.ReadOnly = false;
            this.labelHard.Location = new System.Drawing.Point(231, 57);
            this.labelHard.Name = "labelHard";
            this.labelHard.Size = new System.Drawing.Size(33, 17);
            this.labelHard.TabIndex = 3;
            this.labelHard.Text = "hart";
            this.labelHard.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.labelHard.TextVarLink = null;
            // 
            // labelSoft
            // 
            this.labelSoft.AutoSize = true;
            this.labelSoft.DisplayFormat.ReadOnly = false;
            this.labelSoft.Location = new System.Drawing.Point(17, 57);
            this.labelSoft.Name = "labelSoft";
            this.labelSoft.Size = new System.Drawing.Size(43, 17);
            this.labelSoft.TabIndex = 2;
            this.labelSoft.Text = "weich";
            this.labelSoft.TextVarLink = null;
            // 
            // buttonCalculate
            // 
            this.buttonCalculate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCalculate.Command = null;
            this.buttonCalculate.Location = new System.Drawing.Point(61, 80);
            this.buttonCalculate.MouseDownCommand = null;
            this.buttonCalculate.MouseUpCommand = null;
            this.buttonCalculate.Name = "buttonCalculate";
            this.buttonCalculate.Size = new System.Drawing.Size(150, 23);
            this.buttonCalculate.TabIndex = 2;
            this.buttonCalculate.Text = "Berechnen";
            this.buttonCalculate.UseVisualStyleBackColor = true;
            this.buttonCalculate.Click += new System.EventHandler(this.ButtonCalculate_Click);
            // 
            // trackBar
            // 
            this.trackBar.LargeChange = 1;
            this.trackBar.Location = new System.Drawing.Point(6, 24);
            this.trackBar.Maximum = 4;
            this.trackBar.Name = "trackBar";
            this.trackBar.Size = new System.Drawing.Size(263, 56);
            this.trackBar.TabIndex = 1;
            this.trackBar.Value = 2;
            // 
            // roValuePanelInertiaRatio
            // 
            this.roValuePanelInertiaRatio.Command = null;
            this.roValuePanelInertiaRatio.LabelText = "Massenträgheitsverhältnis:";
            this.roValuePanelInertiaRatio.LabelWidth = 144F;
            this.roValuePanelInertiaRatio.LinkedVar = null;
            this.roValuePanelInertiaRatio.Location = new System.Drawing.Point(6, 49);
            this.roValuePanelInertiaRatio.Name = "roValuePanelInertiaRatio";
            this.roValuePanelInertiaRatio.Size = new System.Drawing.Size(263, 21);
            this.roValuePanelInertiaRatio.TabIndex = 4;
            this.roValuePanelInertiaRatio.TabStop = false;
            this.roValuePanelInertiaRatio.UnitText = "";
            this.roValuePanelInertiaRatio.UnitWidth = 56F;
            variantFormat1.ReadOnly = false;
            this.roValuePanelInertiaRatio.ValueDisplayFormat = variantFormat1;
            this.roValuePanelInertiaRatio.ValueForeColor = System.Drawing.SystemColors.WindowText;
            this.roValuePanelInertiaRatio.ValueText = "1:1";
            // 
            // roValuePanelLoad
            // 
            this.roValuePanelLoad.Command = null;
            this.roValuePanelLoad.LabelText = "Lastmasse:";
            this.roValuePanelLoad.LabelWidth = 144F;
            this.roValuePanelLoad.LinkedVar = null;
            this.roValuePanelLoad.Location = new System.Drawing.Point(6, 22);
            this.roValuePanelLoad.Name = "roValuePanelLoad";
            this.roValuePanelLoad.Size = new System.Drawing.Size(263, 21);
            this.roValuePanelLoad.TabIndex = 3;
            this.roValuePanelLoad.TabStop = false;
            this.roValuePanelLoad.UnitText = "";
            this.roValuePanelLoad.UnitWidth = 56F;
            variantFormat2.ReadOnly = false;
            this.roValuePanelLoad.ValueDisplayFormat = variantFormat2;
            this.roValuePanelLoad.ValueForeColor = System.Drawing.SystemColors.WindowText;
            this.roValuePanelLoad.ValueText = "0,000";
            // 
            // editabilityUserControl
            // 
            this.editabilityUserControl.Command = null;
            this.editabilityUserControl.LinkedVar = null;
            this.editabilityUserControl.Location = new System.Drawing.Point(10, 378);
            this.editabilityUserControl.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.editabilityUserControl.MinimumSize = new System.Drawing.Size(400, 84);
            this.editabilityUserControl.Name = "editabilityUserControl";
            this.editabilityUserControl.Size = new System.Drawing.Size(556, 84);
            this.editabilityUserControl.TabIndex = 5;
            this.editabilityUserControl.EditableChanged += new System.Windows.Forms.MethodInvoker(this.EditabilityUserControl_EditableChanged);
            this.editabilityUserControl.ResetToDefaults += new System.Windows.Forms.MethodInvoker(this.EditabilityUserControl_ResetToDefaults);
            // 
            // groupBoxApplicationData
            // 
            this.groupBoxApplicationData.ComponentsEnabled = true;
            this.groupBoxApplicationData.Controls.Add(this.roValuePanelInertiaRatio);
            this.groupBoxApplicationData.Controls.Add(this.roValuePanelLoad);
            this.groupBoxApplicationData.Location = new System.Drawing.Point(316, 93);
            this.groupBoxApplicationData.Name = "groupBoxApplicationData";
            this.groupBoxApplicationData.Size = new System.Drawing.Size(275, 79);
            this.groupBoxApplicationData.TabIndex = 15;
            this.groupBoxApplicationData.TabStop = false;
            this.groupBoxApplicationData.Text = "Anwendungs-Daten";
            this.groupBoxApplicationData.TranslationKey = null;
            // 
            // ClosedLoopPage
            // 
            this.Controls.Add(this.groupBoxApplicationData);
            this.Controls.Add(this.labelDataMode);
            this.Controls.Add(this.groupBoxCurrentControl);
            this.Controls.Add(this.groupBoxCalculate);
            this.Controls.Add(this.groupBoxVelocityControl);
            this.Controls.Add(this.editabilityUserControl);
            this.Controls.Add(this.groupBoxPositionControl);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.HelpInfo.Bookmark = "";
            this.HelpInfo.HelpFile = null;
            this.Name = "ClosedLoopPage";
            this.Size = new System.Drawing.Size(1500, 587);
            this.Controls.SetChildIndex(this.groupBoxPositionControl, 0);
            this.Controls.SetChildIndex(this.editabilityUserControl, 0);
            this.Controls.SetChildIndex(this.groupBoxVelocityControl, 0);
            this.Controls.SetChildIndex(this.groupBoxCalculate, 0);
            this.Controls.SetChildIndex(this.groupBoxCurrentControl, 0);
            this.Controls.SetChildIndex(this.labelDataMode, 0);
            this.Controls.SetChildIndex(this.groupBoxApplicationData, 0);
            this.groupBoxCurrentControl.ResumeLayout(false);
            this.groupBoxVelocityControl.ResumeLayout(false);
            this.groupBoxPositionControl.ResumeLayout(false);
            this.groupBoxCalculate.ResumeLayout(false);
            this.groupBoxCalculate.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar)).EndInit();
            this.groupBoxApplicationData.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
		}

		#endregion
		#endregion

		#region resource load

		/// <summary>
		/// Each read builds a new list and a new adapter with one synchronisation unit per editable
		/// value panel, seven in all; the load and inertia-ratio panels are not included.
		/// </summary>
		public override CommunicationAdapter CommunicationAdapter
		{
			get
			{
				List<SynchronisationUnit> syncUnits = new List<SynchronisationUnit>()
				{
					new SynchronisationUnitCmmoBase(valuePanelCurrentGain),
					new SynchronisationUnitCmmoBase(valuePanelCurrentTimeConstant),
					new SynchronisationUnitCmmoBase(valuePanelVelocityGain),
					new SynchronisationUnitCmmoBase(valuePanelVelocityTimeConstant),
					new SynchronisationUnitCmmoBase(valuePanelActualVelocityFilter),
					new SynchronisationUnitCmmoBase(valuePanelPositionGain),
					new SynchronisationUnitCmmoBase(valuePanelPositionCorrectionVelocity)
				};

				// The adapter is identified by the page translation ID and gets exactly one upload
				// command name and one download command name.
				return new CommunicationAdapter(Translations.ParameterPageClosedLoop.ID,
					new string[] { "UploadClosedLoop" },
					new string[] { "DownloadClosedLoop" },
					syncUnits.ToArray());
			}
		}

		#endregion
		#region usercontrol overrides

		/// <summary>
		/// Base selection handling runs first; the four updates then recompute visibility,
		/// enablement, deactivation and label colour from the current values, so the page is
		/// correct on each selection and not only after a subscribed change event.
		/// </summary>
		public override void OnSelection()
		{
			base.OnSelection();

			// additional initializations
			UpdateInertiaRatioVisible();
			UpdateTrackBarEnabled();
			UpdateEditability();
			UpdateHintColor(); 
		}

		/// <summary>
		/// The page is valid exactly when the ClosedLoop parameter group variable reports Valid.
		/// </summary>
		public override bool IsValid()
		{
			return Params.CmmoBase.Data.Controller.ClosedLoop.GetVar().Valid;
		}

		#endregion
		#region UI initialization

		/// <summary>
		/// Editable panels get a limited-value link and the read-only panels a plain value link;
		/// the load value comes from the application data settings, not from the ClosedLoop group.
		/// </summary>
		protected override void SetupDataBinding()
		{
			labelDataMode.TextVarLink = Params.CmmoBase.Data.Controller.ClosedLoop.DataMode;

			valuePanelCurrentGain.LimitedValueVarLink = Params.CmmoBase.Data.Controller.ClosedLoop.CurrentControl.Gain;
			valuePanelCurrentTimeConstant.LimitedValueVarLink = Params.CmmoBase.Data.Controller.ClosedLoop.CurrentControl.TimeConstant;
			valuePanelVelocityGain.LimitedValueVarLink = Params.CmmoBase.Data.Controller.ClosedLoop.VelocityControl.Gain;
			valuePanelVelocityTimeConstant.LimitedValueVarLink = Params.CmmoBase.Data.Controller.ClosedLoop.VelocityControl.TimeConstant;
			valuePanelActualVelocityFilter.LimitedValueVarLink = Params.CmmoBase.Data.Controller.ClosedLoop.VelocityControl.ActualVelocityFilter;
			valuePanelPositionGain.LimitedValueVarLink = Params.CmmoBase.Data.Controller.ClosedLoop.PositionControl.Gain;
			valuePanelPositionCorrectionVelocity.LimitedValueVarLink = Params.CmmoBase.Data.Controller.ClosedLoop.PositionControl.CorrectionVelocity;

			roValuePanelLoad.ValueVarLink = Params.CmmoBase.Data.ApplicationData.Settings.Load;
			roValuePanelInertiaRatio.ValueVarLink = Params.CmmoBase.Data.Controller.ClosedLoop.InertiaRatio;
		}

		/// <summary>
		/// The three gains share one unit type, and both time constants plus the filter share
		/// another; the inertia ratio panel gets no unit type and keeps its designer text "1:1"
		/// until bound.
		/// </summary>
		protected override void SetupUnitTypes()
		{
			valuePanelCurrentGain.UnitType = "Gain";
			valuePanelVelocityGain.UnitType = "Gain";
			valuePanelPositionGain.UnitType = "Gain";

			valuePanelCurrentTimeConstant.UnitType = "TimeFine";
			valuePanelVelocityTimeConstant.UnitType = "TimeFine";
			valuePanelActualVelocityFilter.UnitType = "TimeFine";

			valuePanelPositionCorrectionVelocity.UnitType = "Velocity";

			roValuePanelLoad.UnitType = "Mass";
		}

		/// <summary>
		/// The gain and time-constant label keys are shared by all loops that have them; the
		/// warning key is shown by the editability control.
		/// </summary>
		protected override void SetupTranslations()
		{
			groupBoxCurrentControl.TranslationKey = Translations.ParameterPageClosedLoopCurrentControl.ID;
			valuePanelCurrentGain.LabelTranslationKey = Translations.ParameterPageClosedLoopGain.ID;
			valuePanelCurrentTimeConstant.LabelTranslationKey = Translations.ParameterPageClosedLoopTimeConstant.ID;

			groupBoxVelocityControl.TranslationKey = Translations.ParameterPageClosedLoopVelocityControl.ID;
			valuePanelVelocityGain.LabelTranslationKey = Translations.ParameterPageClosedLoopGain.ID;
			valuePanelVelocityTimeConstant.LabelTranslationKey = Translations.ParameterPageClosedLoopTimeConstant.ID;
			valuePanelActualVelocityFilter.LabelTranslationKey = Translations.ParameterPageClosedLoopActualVelocityFilter.ID;

			groupBoxPositionControl.TranslationKey = Translations.ParameterPageClosedLoopPositionControl.ID;
			valuePanelPositionGain.LabelTranslationKey = Translations.ParameterPageClosedLoopGain.ID;
			valuePanelPositionCorrectionVelocity.LabelTranslationKey = Translations.ParameterPageClosedLoopCorrectionVelocity.ID;

			groupBoxApplicationData.TranslationKey = Translations.ParameterPageClosedLoopApplicationData.ID;
			roValuePanelLoad.LabelTranslationKey = Translations.ParameterPageApplicationDataLoad.ID;
			roValuePanelInertiaRatio.LabelTranslationKey = Translations.ParameterPageClosedLoopInertiaRatio.ID;

			groupBoxCalculate.TranslationKey = Translations.ParameterPageClosedLoopClosedLoopCalculation.ID;
			labelSoft.TranslationKey = Translations.ParameterPageClosedLoopSoft.ID;
			labelMedium.TranslationKey = Translations.ParameterPageClosedLoopMedium.ID;
			labelHard.TranslationKey = Translations.ParameterPageClosedLoopHard.ID;
			buttonCalculate.TranslationKey = Translations.ParameterPageClosedLoopCalculate.ID;

			editabilityUserControl.WarningMessageTranslationKey = Translations.ParameterPageClosedLoopWarning.ID;
		}

		/// <summary>
		/// The Calculate button is the only control on this page with a tooltip.
		/// </summary>
		protected override void SetupToolTips()
		{
			TooltipProvider.SetToolTip(buttonCalculate, Translations.ParameterPageClosedLoopToolTipCalculate.ID);
		}

		/// <summary>
		/// Bookmarks point into the "ClosedLoop" help file set in the constructor; value panels
		/// take Bookmark directly, while the read-only panels and the button use HelpInfo.Bookmark.
		/// </summary>
		protected override void SetupHelp()
		{
			valuePanelCurrentGain.Bookmark = "CurrentGain";
			valuePanelCurrentTimeConstant.Bookmark = "CurrentTimeConstant";
			valuePanelVelocityGain.Bookmark = "VelocityGain";
			valuePanelVelocityTimeConstant.Bookmark = "VelocityTimeConstant";
			valuePanelActualVelocityFilter.Bookmark = "ActualVelocityFilter";
			valuePanelPositionGain.Bookmark = "PositionGain";
			valuePanelPositionCorrectionVelocity.Bookmark = "PositionCorrectionVelocity";

			roValuePanelLoad.HelpInfo.Bookmark = "Load";
		    roValuePanelInertiaRatio.HelpInfo.Bookmark = "InertiaRatio";

            buttonCalculate.HelpInfo.Bookmark = "Calculate";
		}

		/// <summary>
		/// Base initialisation runs first, then the editability switch is sized and restored from
		/// the stored parameter before the three change handlers are attached.
		/// </summary>
		protected override void InitSP()
		{
			base.InitSP();

			editabilityUserControl.AutoResize();
			editabilityUserControl.Editable = Params.CmmoBase.Data.Controller.ClosedLoop.ClosedLoopValuesEditable.Value;

			Params.CmmoBase.Data.Motor.Operation.OperationMode.ValueChanged += MotorOperationMode_ValueChanged;
			Params.CmmoBase.Data.Configuration.Axis.TypeID.ValueChanged += TypeID_ValueChanged;
			Params.CmmoBase.Data.Controller.ClosedLoop.DataMode.ValueChanged += DataModeValueChanged;
		}

		/// <summary>
		/// Mirrors InitSP in reverse: the switch state is saved, exactly the three handlers
		/// attached there are detached so the page stops reacting to parameter changes, and base
		/// cleanup runs last.
		/// </summary>
		protected override void CleanupSP()
		{
			Params.CmmoBase.Data.Controller.ClosedLoop.ClosedLoopValuesEditable.Value = editabilityUserControl.Editable;

			Params.CmmoBase.Data.Motor.Operation.OperationMode.ValueChanged -= MotorOperationMode_ValueChanged;
			Params.CmmoBase.Data.Configuration.Axis.TypeID.ValueChanged -= TypeID_ValueChanged;
			Params.CmmoBase.Data.Controller.ClosedLoop.DataMode.ValueChanged -= DataModeValueChanged;

			base.CleanupSP();
		}

		private void EditabilityUserControl_EditableChanged()
		{
			UpdateEditability();
		}

		/// <summary>
		/// The data mode is set to Default before the reset command is sent, so the label reports
		/// default values for the reset settings.
		/// </summary>
		private void EditabilityUserControl_ResetToDefaults()
		{
			Params.CmmoBase.Data.Controller.ClosedLoop.DataMode.Value = ClosedLoopDataModesEnum.eCDM_Default;
			ResetToDefaultValues();
		}
		#endregion

		#region event handling

		/// <summary>
		/// The data mode is marked Calculated first, then the calculation command is sent with the
		/// slider position.
		/// </summary>
		private void ButtonCalculate_Click(object sender, EventArgs e)
		{
			Params.CmmoBase.Data.Controller.ClosedLoop.DataMode.Value = ClosedLoopDataModesEnum.eCDM_Calculated;
			CalculateClosedLoop();
		}

		/// <summary>
		/// Operation mode drives both the calculation controls and the homing deactivation, so both
		/// are refreshed.
		/// </summary>
		private void MotorOperationMode_ValueChanged(object sender, EventArgs e)
		{
			UpdateTrackBarEnabled();
			UpdateEditability();
		}

		/// <summary>
		/// Inertia ratio visibility depends on the configured axis type.
		/// </summary>
		private void TypeID_ValueChanged(object sender, EventArgs e)
		{
			UpdateInertiaRatioVisible();
		}

		private void DataModeValueChanged(object sender, EventArgs e)
		{
			UpdateHintColor();
		}
		#endregion

		#region private auxilarity functions

		/// <summary>
		/// All five calculation controls are enabled only in closed-loop operation mode; in any
		/// other mode, homing included, they are disabled.
		/// </summary>
		private void UpdateTrackBarEnabled()
		{
			trackBar.Enabled = (Params.CmmoBase.Data.Motor.Operation.OperationMode.Value == MotorOperationModesEnum.eMOM_Closed_loop);
			labelSoft.Enabled = (Params.CmmoBase.Data.Motor.Operation.OperationMode.Value == MotorOperationModesEnum.eMOM_Closed_loop);
			labelMedium.Enabled = (Params.CmmoBase.Data.Motor.Operation.OperationMode.Value == MotorOperationModesEnum.eMOM_Closed_loop);
			labelHard.Enabled = (Params.CmmoBase.Data.Motor.Operation.OperationMode.Value == MotorOperationModesEnum.eMOM_Closed_loop);
			buttonCalculate.Enabled = (Params.CmmoBase.Data.Motor.Operation.OperationMode.Value == MotorOperationModesEnum.eMOM_Closed_loop);
		}

		/// <summary>
		/// Example: Editable true and operation mode homing leaves every panel enabled, but
		/// velocity gain, velocity time constant, velocity filter, position gain and correction
		/// velocity are deactivated; the two current-loop panels are never deactivated.
		/// </summary>
		private void UpdateEditability()
		{
			// The editability switch enables or disables every editable value panel, the actual
			// velocity filter included; homing-mode deactivation is applied on top below.
			bool enabled = editabilityUserControl.Editable;

			valuePanelCurrentGain.Enabled = enabled;
			valuePanelCurrentTimeConstant.Enabled = enabled;
			valuePanelVelocityGain.Enabled = enabled;
			valuePanelVelocityTimeConstant.Enabled = enabled;
			valuePanelActualVelocityFilter.Enabled = enabled;
			valuePanelPositionGain.Enabled = enabled;
			valuePanelPositionCorrectionVelocity.Enabled = enabled;

			// diasable VelocityGain
			valuePanelVelocityGain.Deactivated = (Params.CmmoBase.Data.Motor.Operation.OperationMode.Value == MotorOperationModesEnum.eMOM_Homing);
			valuePanelVelocityTimeConstant.Deactivated = (Params.CmmoBase.Data.Motor.Operation.OperationMode.Value == MotorOperationModesEnum.eMOM_Homing);
			valuePanelActualVelocityFilter.Deactivated = (Params.CmmoBase.Data.Motor.Operation.OperationMode.Value == MotorOperationModesEnum.eMOM_Homing);
			valuePanelPositionGain.Deactivated = (Params.CmmoBase.Data.Motor.Operation.OperationMode.Value == MotorOperationModesEnum.eMOM_Homing);
			valuePanelPositionCorrectionVelocity.Deactivated = (Params.CmmoBase.Data.Motor.Operation.OperationMode.Value == MotorOperationModesEnum.eMOM_Homing);
		}

		private void UpdateHintColor()
		{
			ClosedLoopDataModesEnum dataMode = Params.CmmoBase.Data.Controller.ClosedLoop.DataMode.Value;

			// Only the Invalid mode turns the label red; every other mode, including Default and
			// Calculated, gets the same colour the designer assigns.
			if (dataMode == ClosedLoopDataModesEnum.eCDM_Invalid)
			{
				// invalid data mode
				labelDataMode.ForeColor = Color.Red;
			}
			else
			{
				// other data modes
				labelDataMode.ForeColor = Color.FromArgb(0, 145, 220);
			}
		}

		private void UpdateInertiaRatioVisible()
		{
			IAxisRepository axisRepository = RepositoryFactory.GetAxisRepository();
			Zallevia.TORNETOR.PlugInBase.Drives.DatabaseAccess.Domain.Axis axis = axisRepository.GetAxisById(Params.CmmoBase.Data.Configuration.Axis.TypeID.Value, false);

			// Visible only when the axis type is found and the axis is either not user-defined or
			// not linear; a user-defined linear axis or an unknown type ID (null result) hides the
			// panel.
			roValuePanelInertiaRatio.Visible = (axis != null && (!axis.IsUserDefinedAxis || !axis.Linear));
		}

		private void ResetToDefaultValues()
		{
			// Sent with empty arguments; the command handler, not this page, sets the default
			// values.
			ServiceProvider.SendCommand("ResetClosedLoopSettings", CommandEventArgs.Empty);
		}

		private void CalculateClosedLoop()
		{
			// The slider value is the only argument, for example 2 when the slider sits at its
			// initial middle position labelled medium.
			ServiceProvider.SendCommand("SimulateClosedLoopSettings", new CommandEventArgs(trackBar.Value));
		}
		#endregion

	}
}
