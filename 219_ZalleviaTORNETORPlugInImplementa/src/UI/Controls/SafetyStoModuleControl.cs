/*
 * Shows the safety STO module's serial number, revision and version, its STO state and the X40
 * safety I/O as LEDs. InitSP subscribes handlers to drive parameters and refreshes the three
 * display areas once; CleanupSP detaches the same handlers before the base cleanup. The Online
 * flag has three handlers, so a change in connection state reruns every update method. Each update
 * method checks Online first and shows "--" or a dark LED while offline. Going online also sends
 * the upload command for the module data.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Forms;
using Zallevia.EditorSDK.Forms.Grid;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInBase.Drives.UI;
using Zallevia.TORNETOR.PlugInBase.Drives.ConfigurationWizard;
using Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls;
using Zallevia.Common.Registration;
using Zallevia.EditorSDK.Forms.Trace;
using Zallevia.EditorSDK.Resources;
using Zallevia.TORNETOR.PlugInBase.Drives.ClosedLoop;
using Zallevia.TORNETOR.PlugInBase.Drives.Limits;
using Zallevia.TORNETOR.Interfaces.PlugInInterface;
using Zallevia.TORNETOR.Interfaces.Gui;
using Zallevia.TORNETOR.PlugInBase.Drives.DatabaseAccess;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Controls;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.UI.Controls
{
	/// <summary>
	/// The layout comes from InitializeComponent; translation keys, help bookmarks and parameter
	/// bindings are added later through the base class overrides below.
	/// </summary>
	public class SafetyStoModuleControl : CmmpAsUserControl
	{
		/// <summary>
		/// Holds every panel, label and LED row of this control; it is the only control added
		/// directly to this user control.
		/// </summary>
		private Zallevia.EditorSDK.Forms.GroupBox groupBoxModuleProperties;
		/// <summary>
		/// Shows the low byte of the module revision parameter, as computed in
		/// UpdateModuleProperties.
		/// </summary>
		private ReadOnlyValuePanel roValuePanelVersion;
		/// <summary>
		/// Shows the high byte of the module revision parameter, padded to two digits.
		/// </summary>
		private ReadOnlyValuePanel roValuePanelRevision;
		/// <summary>
		/// Bound to the serial-number parameter text while online and showing "--" otherwise.
		/// </summary>
		private ReadOnlyValuePanel roValuePanelSerialNumber;
		/// <summary>
		/// Driven by the OutputStoC1 value in UpdateStoIoLeds; ledPictureBox2 and ledPictureBox3
		/// are its child images.
		/// </summary>
		private LEDStateControl ledStateControlC1;
		private LEDPictureBox ledPictureBox2;
		private LEDPictureBox ledPictureBox3;
		private Zallevia.EditorSDK.Forms.Label labelC1;
		/// <summary>
		/// Driven by InputStoB; object_91793841_d0c4_4ca9_acc3_c76dc8d5ba3a and ledPictureBox1 are
		/// its child images.
		/// </summary>
		private LEDStateControl ledStateControlSTOB;
		private LEDPictureBox object_91793841_d0c4_4ca9_acc3_c76dc8d5ba3a;
		private LEDPictureBox ledPictureBox1;
		private Zallevia.EditorSDK.Forms.Label labelSTOB;
		/// <summary>
		/// Driven by InputStoA; ledIndexedPictureBox is its child image.
		/// </summary>
		private LEDStateControl ledStateControlSTOA;
		private LEDPictureBox ledIndexedPictureBox;
		private Zallevia.EditorSDK.Forms.Label labelSTOA;
		/// <summary>
		/// Label key and LED colour both come from the state machine value in
		/// UpdateStoModuleLabels; object_81769e28_503b_4a61_abdb_c3400f6ebc6d is its child image.
		/// </summary>
		private LEDStateControl ledStateControlState;
		private LEDPictureBox object_81769e28_503b_4a61_abdb_c3400f6ebc6d;
		private Zallevia.EditorSDK.Forms.Label labelState;
		/// <summary>
		/// A 2-pixel sunken line between the three property panels and the four LED rows.
		/// </summary>
		private System.Windows.Forms.Label labelSeperator;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		#region Construction, initialization, destruction

		/// <summary>
		/// Constructor
		/// </summary>
		public SafetyStoModuleControl()
		{
			// Only builds the controls; no parameter is read until InitSP runs.
			InitializeComponent();
		}

		/// <summary>
		/// Assigns translation keys for the group title, the panel labels and the four row labels
		/// after the base keys are set.
		/// </summary>
		protected override void SetupTranslations()
		{
			base.SetupTranslations ();

			// Properties group box
			this.groupBoxModuleProperties.TranslationKey = "CmmpAs.UI.Controls.SafetyStoModuleControl.Text.ModulePropertiesTitle";

			//Serial number valuePanel
			this.roValuePanelSerialNumber.LabelTranslationKey = "CmmpAs.UI.Controls.SafetyStoModuleControl.Text.ModuleProperties.SerialNumber";

			// Revision valuePanel
			this.roValuePanelRevision.LabelTranslationKey = "CmmpAs.UI.Controls.SafetyStoModuleControl.Text.ModuleProperties.Revision";

			// Version valuePanel
			this.roValuePanelVersion.LabelTranslationKey = "CmmpAs.UI.Controls.SafetyStoModuleControl.Text.ModuleProperties.Version";

			// STO state label
			this.labelState.TranslationKey = "CmmpAs.UI.Controls.SafetyStoModuleControl.Text.ModuleProperties.StoState";

			// STO A
			this.labelSTOA.TranslationKey = "CmmpAs.UI.Controls.SafetyStoModuleControl.Text.ModuleProperties.InputX40StoA";

			// STO B
			this.labelSTOB.TranslationKey = "CmmpAs.UI.Controls.SafetyStoModuleControl.Text.ModuleProperties.InputX40StoB";

			// C1
			this.labelC1.TranslationKey = "CmmpAs.UI.Controls.SafetyStoModuleControl.Text.ModuleProperties.OutputX40C1";

			// Starts the state LED with the same Undefined key that UpdateStoModuleLabels uses
			// offline, so the label matches before any state is read.
			this.ledStateControlState.LabelTranslationKey = "CmmpAs.UI.Controls.SafetyStoModuleControl.Text.StoState.Undefined";
		}

		/// <summary>
		/// Help bookmarks go only to the three property panels; the LED rows get none here.
		/// </summary>
		protected override void SetupHelp()
		{
			base.SetupHelp();

			this.roValuePanelSerialNumber.HelpInfo.Bookmark = "SerialNumber";
			this.roValuePanelRevision.HelpInfo.Bookmark = "Revision";
			this.roValuePanelVersion.HelpInfo.Bookmark = "Version";
		}

		/// <summary>
		/// Base initialisation runs first, then handlers are attached, then the display is filled
		/// once.
		/// </summary>
		protected override void InitSP()
		{
			base.InitSP();

			// Attach general drive events:
			Params.Drives.Device.Status.Online.ValueChanged += new EventHandler(this.Online_ValueChanged);

            // Online gets three separate handlers here and above, so properties, state label and
            // I/O LEDs all refresh when the connection changes.
            Params.Runtime.Device.Safety.FSM.ModuleRevision.ValueChanged += new EventHandler(this.ModuleRevision_ValueChanged);
            Params.Drives.Device.Status.Online.ValueChanged += new EventHandler(this.ModuleStatus_ValueChanged);
            Params.Runtime.Device.Safety.FSM.StoStateMachine.CurrentState.ValueChanged += new EventHandler(this.ModuleStatus_ValueChanged);
            Params.Drives.Device.Status.Online.ValueChanged += new EventHandler(this.StoIOStatus_ValueChanged);
            Params.Runtime.Device.Safety.FSM.ModuleSafetyIo.InputStoA.ValueChanged += new EventHandler(this.StoIOStatus_ValueChanged);
            Params.Runtime.Device.Safety.FSM.ModuleSafetyIo.InputStoB.ValueChanged += new EventHandler(this.StoIOStatus_ValueChanged);
            Params.Runtime.Device.Safety.FSM.ModuleSafetyIo.OutputStoC1.ValueChanged += new EventHandler(this.StoIOStatus_ValueChanged);

			// Handlers fire only on later changes, so these calls show the current values straight
			// away.
			UpdateModuleProperties();
			UpdateStoModuleLabels();
			UpdateStoIoLeds();
		}

		/// <summary>
		/// Must detach exactly the handlers InitSP attached; a missing line would keep this control
		/// subscribed to the parameters after cleanup. Removing a new delegate works because
		/// delegates compare equal by target and method.
		/// </summary>
		protected override void CleanupSP()
		{
			// Detach general drive events:
			Params.Drives.Device.Status.Online.ValueChanged -= new EventHandler(this.Online_ValueChanged);
            Params.Runtime.Device.Safety.FSM.ModuleRevision.ValueChanged -= new EventHandler(this.ModuleRevision_ValueChanged);
            Params.Drives.Device.Status.Online.ValueChanged -= new EventHandler(this.ModuleStatus_ValueChanged);
            Params.Runtime.Device.Safety.FSM.StoStateMachine.CurrentState.ValueChanged -= new EventHandler(this.ModuleStatus_ValueChanged);
            Params.Drives.Device.Status.Online.ValueChanged -= new EventHandler(this.StoIOStatus_ValueChanged);
            Params.Runtime.Device.Safety.FSM.ModuleSafetyIo.InputStoA.ValueChanged -= new EventHandler(this.StoIOStatus_ValueChanged);
            Params.Runtime.Device.Safety.FSM.ModuleSafetyIo.InputStoB.ValueChanged -= new EventHandler(this.StoIOStatus_ValueChanged);
            Params.Runtime.Device.Safety.FSM.ModuleSafetyIo.OutputStoC1.ValueChanged -= new EventHandler(this.StoIOStatus_ValueChanged);
            // Base cleanup runs last, the reverse of the order in InitSP.
            base.CleanupSP();
		}

		/// <summary>
		/// Requests the module data upload when the drive comes online and refreshes the property
		/// panels in both directions. Later changes to the revision parameter refresh them again
		/// through ModuleRevision_ValueChanged.
		/// </summary>
		private void Online_ValueChanged(object sender, System.EventArgs e)
		{
			// Going offline sends nothing; the panels simply switch to "--".
			if (Params.Drives.Device.Status.Online.Value)
			{
				// Upload the safety STO module data
				ServiceProvider.SendCommand(Commands.UploadStoModuleData, null);
			}

			UpdateModuleProperties();
		}

        private void ModuleRevision_ValueChanged(object sender, System.EventArgs e)
        {
            UpdateModuleProperties();
        }

        private void ModuleStatus_ValueChanged(object sender, System.EventArgs e)
        {
            UpdateStoModuleLabels();
        }

        private void StoIOStatus_ValueChanged(object sender, System.EventArgs e)
        {
            UpdateStoIoLeds();
        }

		/// <summary>
		/// Update STO state label
		/// </summary>
		private void UpdateStoModuleLabels()
		{
			if (Params.Drives.Device.Status.Online.Value)
			{
                // The raw state value is cast to the enum; any value without a case below falls to
                // default.
                switch ((CMMPASVarsT.STOModuleStatusEnum)Params.Runtime.Device.Safety.FSM.StoStateMachine.CurrentState.Value)
				{
					// Each known state sets its label key, switches the LED off, sets the colour
					// and switches it on again: green for normal, orange for a requested safety
					// function or STO reached, red for a safety circuit error.
					case CMMPASVarsT.STOModuleStatusEnum.NormalOperation:
						this.ledStateControlState.LabelTranslationKey = "CmmpAs.UI.Controls.SafetyStoModuleControl.Text.StoState.Normal";
						this.ledStateControlState.LEDOnOff = false;
						this.ledStateControlState.LEDColor = Zallevia.EditorSDK.Forms.LedColorType.ledColorGreen;
						this.ledStateControlState.LEDOnOff = true;
						break;
					case CMMPASVarsT.STOModuleStatusEnum.SafetyFunctionRequested:
						this.ledStateControlState.LabelTranslationKey = "CmmpAs.UI.Controls.SafetyStoModuleControl.Text.StoState.SafetyFunctionRequested";
						this.ledStateControlState.LEDOnOff = false;
						this.ledStateControlState.LEDColor = Zallevia.EditorSDK.Forms.LedColorType.ledColorOrange;
						this.ledStateControlState.LEDOnOff = true;
						break;
					case CMMPASVarsT.STOModuleStatusEnum.StoReached:
						this.ledStateControlState.LabelTranslationKey = "CmmpAs.UI.Controls.SafetyStoModuleControl.Text.StoState.StoReached";
						this.ledStateControlState.LEDOnOff = false;
						this.ledStateControlState.LEDColor = Zallevia.EditorSDK.Forms.LedColorType.ledColorOrange;
						this.ledStateControlState.LEDOnOff = true;
						break;
					case CMMPASVarsT.STOModuleStatusEnum.ErrorSafetyCircuit:
						this.ledStateControlState.LabelTranslationKey = "CmmpAs.UI.Controls.SafetyStoModuleControl.Text.StoState.ErrorSafetyCircuit";
						this.ledStateControlState.LEDOnOff = false;
						this.ledStateControlState.LEDColor = Zallevia.EditorSDK.Forms.LedColorType.ledColorRed;
						this.ledStateControlState.LEDOnOff = true;
						break;
					// Unknown states look like the offline case: Undefined text, LED off and
					// colour off.
					default:
						this.ledStateControlState.LabelTranslationKey = "CmmpAs.UI.Controls.SafetyStoModuleControl.Text.StoState.Undefined";
						this.ledStateControlState.LEDOnOff = false;
						this.ledStateControlState.LEDColor = Zallevia.EditorSDK.Forms.LedColorType.ledColorOff;
						break;
				}

			}
			else
			{
				this.ledStateControlState.LabelTranslationKey = "CmmpAs.UI.Controls.SafetyStoModuleControl.Text.StoState.Undefined";
				this.ledStateControlState.LEDOnOff = false;
				this.ledStateControlState.LEDColor = Zallevia.EditorSDK.Forms.LedColorType.ledColorOff;
			}
		}

		/// <summary>
		/// Update STO-IO status LEDs
		/// </summary>
		private void UpdateStoIoLeds()
		{
			// STO A and STO B light green when their input is true. C1 lights yellow when its
			// output is false, the reverse sense.
			if (Params.Drives.Device.Status.Online.Value)
			{
				if (Params.Runtime.Device.Safety.FSM.ModuleSafetyIo.InputStoA.Value)
				{
					this.ledStateControlSTOA.LEDOnOff = false;
					this.ledStateControlSTOA.LEDColor = Zallevia.EditorSDK.Forms.LedColorType.ledColorGreen;
					this.ledStateControlSTOA.LEDOnOff = true;
				}
				else
				{
					// In the false case the LED is still switched on, but with the off colour, so
					// only the colour tells the two states apart.
					this.ledStateControlSTOA.LEDOnOff = false;
					this.ledStateControlSTOA.LEDColor = Zallevia.EditorSDK.Forms.LedColorType.ledColorOff;
					this.ledStateControlSTOA.LEDOnOff = true;
				}

                if (Params.Runtime.Device.Safety.FSM.ModuleSafetyIo.InputStoB.Value)
				{
					this.ledStateControlSTOB.LEDOnOff = false;
					this.ledStateControlSTOB.LEDColor = Zallevia.EditorSDK.Forms.LedColorType.ledColorGreen;
					this.ledStateControlSTOB.LEDOnOff = true;
				}
				else
				{
					this.ledStateControlSTOB.LEDOnOff = false;
					this.ledStateControlSTOB.LEDColor = Zallevia.EditorSDK.Forms.LedColorType.ledColorOff;
					this.ledStateControlSTOB.LEDOnOff = true;
				}

                // Note the negation: a false C1 output gives yellow, a true one gives the off
                // colour.
                if (!Params.Runtime.Device.Safety.FSM.ModuleSafetyIo.OutputStoC1.Value)
				{
					this.ledStateControlC1.LEDOnOff = false;
					this.ledStateControlC1.LEDColor = Zallevia.EditorSDK.Forms.LedColorType.ledColorYellow;
					this.ledStateControlC1.LEDOnOff = true;
				}
				else
				{
					this.ledStateControlC1.LEDOnOff = false;
					this.ledStateControlC1.LEDColor = Zallevia.EditorSDK.Forms.LedColorType.ledColorOff;
					this.ledStateControlC1.LEDOnOff = true;
				}
			}
			else
			{
				// Offline: all three LEDs are switched off and given the off colour, whatever the
				// last input values were.
				this.ledStateControlSTOA.LEDOnOff = false;
				this.ledStateControlSTOB.LEDOnOff = false;
				this.ledStateControlC1.LEDOnOff = false;

				this.ledStateControlSTOA.LEDColor = Zallevia.EditorSDK.Forms.LedColorType.ledColorOff;
				this.ledStateControlSTOB.LEDColor = Zallevia.EditorSDK.Forms.LedColorType.ledColorOff;
				this.ledStateControlC1.LEDColor = Zallevia.EditorSDK.Forms.LedColorType.ledColorOff;
			}
		}

		/// <summary>
		/// Update the STO module property panel
		/// </summary>
		private void UpdateModuleProperties()
		{
			// Splits the 16-bit module revision word into two bytes for the Revision and Version
			// panels, or shows "--" for all three panels while offline.
			if (Params.Drives.Device.Status.Online.Value)
			{
                // The serial number is bound to the parameter's text instead of copied, so the
                // panel follows later changes.
                this.roValuePanelSerialNumber.ValueVarLink = Params.Runtime.Device.Safety.FSM.ModuleSerialNumber.PlainText;
                int moduleRevision = Params.Runtime.Device.Safety.FSM.ModuleRevision.Value;
                // Example: a revision value of 0x0312 (786) gives 786 >> 8 = 3 and 786 & 0xFF =
                // 18, so the Revision panel shows "03" and the Version panel shows "18".
                int moduleVersion = moduleRevision >> 8;
                int moduleRevision2 = moduleRevision & 0x00FF;
                this.roValuePanelRevision.ValueText = String.Format("{0:00}", moduleVersion);
                this.roValuePanelVersion.ValueText = String.Format("{0}", moduleRevision2);
			}
			else
			{
				// The link is cleared so the panel stops following the parameter, then all three
				// panels show "--".
				this.roValuePanelSerialNumber.ValueVarLink = null;
				this.roValuePanelSerialNumber.ValueText = "--";
				this.roValuePanelRevision.ValueText = "--";
				this.roValuePanelVersion.ValueText = "--";
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose( bool disposing )
		{
			// The components container owns the group box and the LED picture boxes created with
			// it; it is disposed only on an explicit dispose, not from a finalizer.
			if( disposing )
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			// Base disposal runs in both cases and disposes the child controls.
			base.Dispose( disposing );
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SafetyStoModuleControl));
			Zallevia.EditorSDK.Data.VariantFormat variantFormat3 = new Zallevia.EditorSDK.Data.VariantFormat();
			this.groupBoxModuleProperties = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
			this.labelSeperator = new System.Windows.Forms.Label();
			this.roValuePanelVersion = new Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.ReadOnlyValuePanel();
			this.roValuePanelRevision = new Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.ReadOnlyValuePanel();
			this.ledStateControlC1 = new Zallevia.EditorSDK.Forms.LEDStateControl();
			this.ledPictureBox2 = new Zallevia.EditorSDK.Forms.LEDPictureBox(this.components);
			this.ledPictureBox3 = new Zallevia.EditorSDK.Forms.LEDPictureBox(this.components);
			this.labelC1 = new Zallevia.EditorSDK.Forms.Label();
			this.ledStateControlSTOB = new Zallevia.EditorSDK.Forms.LEDStateControl();
			this.object_91793841_d0c4_4ca9_acc3_c76dc8d5ba3a = new Zallevia.EditorSDK.Forms.LEDPictureBox(this.components);
			this.ledPictureBox1 = new Zallevia.EditorSDK.Forms.LEDPictureBox(this.components);
			this.labelSTOB = new Zallevia.EditorSDK.Forms.Label();
			this.ledStateControlSTOA = new Zallevia.EditorSDK.Forms.LEDStateControl();
			this.ledIndexedPictureBox = new Zallevia.EditorSDK.Forms.LEDPictureBox(this.components);
			this.labelSTOA = new Zallevia.EditorSDK.Forms.Label();
			this.ledStateControlState = new Zallevia.EditorSDK.Forms.LEDStateControl();
			this.object_81769e28_503b_4a61_abdb_c3400f6ebc6d = new Zallevia.EditorSDK.Forms.LEDPictureBox(this.components);
			this.labelState = new Zallevia.EditorSDK.Forms.Label();
			this.roValuePanelSerialNumber = new Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.ReadOnlyValuePanel();
			this.groupBoxModuleProperties.SuspendLayout();
			this.ledStateControlC1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ledPictureBox2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ledPictureBox3)).BeginInit();
			this.ledStateControlSTOB.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.object_91793841_d0c4_4ca9_acc3_c76dc8d5ba3a)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ledPictureBox1)).BeginInit();
			this.ledStateControlSTOA.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ledIndexedPictureBox)).BeginInit();
			this.ledStateControlState.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.object_81769e28_503b_4a61_abdb_c3400f6ebc6d)).BeginInit();
			this.SuspendLayout();
			// 
			// groupBoxModuleProperties
			// 
			this.groupBoxModuleProperties.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
			this.groupBoxModuleProperties.ComponentsEnabled = true;
			this.groupBoxModuleProperties.Controls.Add(this.labelSeperator);
			this.groupBoxModuleProperties.Controls.Add(this.roValuePanelVersion);
			this.groupBoxModuleProperties.Controls.Add(this.roValuePanelRevision);
			this.groupBoxModuleProperties.Controls.Add(this.ledStateControlC1);
			this.groupBoxModuleProperties.Controls.Add(this.labelC1);
			this.groupBoxModuleProperties.Controls.Add(this.ledStateControlSTOB);
			this.groupBoxModuleProperties.Controls.Add(this.labelSTOB);
			this.groupBoxModuleProperties.Controls.Add(this.ledStateControlSTOA);
			this.groupBoxModuleProperties.Controls.Add(this.labelSTOA);
			this.groupBoxModuleProperties.Controls.Add(this.ledStateControlState);
			this.groupBoxModuleProperties.Controls.Add(this.labelState);
			this.groupBoxModuleProperties.Controls.Add(this.roValuePanelSerialNumber);
			this.groupBoxModuleProperties.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.groupBoxModuleProperties.Location = new System.Drawing.Point(0, 0);
			this.groupBoxModuleProperties.Margin = new System.Windows.Forms.Padding(0);
			this.groupBoxModuleProperties.Name = "groupBoxModuleProperties";
			this.groupBoxModuleProperties.Size = new System.Drawing.Size(408, 225);
			this.groupBoxModuleProperties.TabIndex = 84;
			this.groupBoxModuleProperties.TabStop = false;
			this.groupBoxModuleProperties.Text = "groupBoxModuleProperties";
			this.groupBoxModuleProperties.TranslationKey = null;
			// 
			// labelSeperator
			// 
			this.labelSeperator.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.labelSeperator.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.labelSeperator.Location = new System.Drawing.Point(6, 101);
			this.labelSeperator.Margin = new System.Windows.Forms.Padding(3);
			this.labelSeperator.Name = "labelSeperator";
			this.labelSeperator.Size = new System.Drawing.Size(396, 2);
			this.labelSeperator.TabIndex = 11;
			// 
			// roValuePanelVersion
			// 
			this.roValuePanelVersion.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.roValuePanelVersion.Command = null;
			this.roValuePanelVersion.LabelText = "roValuePanelVersion";
			this.roValuePanelVersion.LabelWidth = 144F;
			this.roValuePanelVersion.LinkedVar = null;
			this.roValuePanelVersion.Location = new System.Drawing.Point(6, 71);
			this.roValuePanelVersion.Name = "roValuePanelVersion";
			this.roValuePanelVersion.Size = new System.Drawing.Size(396, 24);
			this.roValuePanelVersion.TabIndex = 10;
			this.roValuePanelVersion.TabStop = false;
			this.roValuePanelVersion.UnitText = "";
			this.roValuePanelVersion.UnitWidth = 40F;
			variantFormat1.ReadOnly = false;
			this.roValuePanelVersion.ValueDisplayFormat = variantFormat1;
			this.roValuePanelVersion.ValueForeColor = System.Drawing.SystemColors.WindowText;
			this.roValuePanelVersion.ValueText = "ValueText";
			this.roValuePanelVersion.ValueTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			// 
			// roValuePanelRevision
			// 
			this.roValuePanelRevision.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.roValuePanelRevision.Command = null;
			this.roValuePanelRevision.LabelText = "roValuePanelRevision";
			this.roValuePanelRevision.LabelWidth = 144F;
			this.roValuePanelRevision.LinkedVar = null;
			this.roValuePanelRevision.Location = new System.Drawing.Point(6, 45);
			this.roValuePanelRevision.Name = "roValuePanelRevision";
			this.roValuePanelRevision.Size = new System.Drawing.Size(396, 24);
			this.roValuePanelRevision.TabIndex = 9;
			this.roValuePanelRevision.TabStop = false;
			this.roValuePanelRevision.UnitText = "";
			this.roValuePanelRevision.UnitWidth = 40F;
			variantFormat2.ReadOnly = false;
			this.roValuePanelRevision.ValueDisplayFormat = variantFormat2;
			this.roValuePanelRevision.ValueForeColor = System.Drawing.SystemColors.WindowText;
			this.roValuePanelRevision.ValueText = "ValueText";
			this.roValuePanelRevision.ValueTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			// 
			// ledStateControlC1
			// 
			this.ledStateControlC1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.ledStateControlC1.Command = null;
			this.ledStateControlC1.Controls.Add(this.ledPictureBox2);
			this.ledStateControlC1.Controls.Add(this.ledPictureBox3);
			this.ledStateControlC1.LabelText = "";
			this.ledStateControlC1.LabelTranslationKey = null;
			this.ledStateControlC1.LabelWidth = 200;
			this.ledStateControlC1.LEDLeftSide = true;
			this.ledStateControlC1.LEDOnOff = false;
			this.ledStateControlC1.LinkedVar = null;
			this.ledStateControlC1.Location = new System.Drawing.Point(153, 199);
			this.ledStateControlC1.Margin = new System.Windows.Forms.Padding(3, 3, 3, 7);
			this.ledStateControlC1.Name = "ledStateControlC1";
			this.ledStateControlC1.Size = new System.Drawing.Size(249, 20);
			this.ledStateControlC1.TabIndex = 8;
			// 
			// ledPictureBox2
			// 
			this.ledPictureBox2.HelpInfo.Events.MouseDownEvent = true;
			this.ledPictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("ledPictureBox2.Image")));
			this.ledPictureBox2.Location = new System.Drawing.Point(0, 0);
			this.ledPictureBox2.Name = "ledPictureBox2";
			this.ledPictureBox2.Size = new System.Drawing.Size(16, 16);
			this.ledPictureBox2.TabIndex = 1;
			this.ledPictureBox2.TabStop = false;
			// 
			// ledPictureBox3
			// 
			this.ledPictureBox3.HelpInfo.Events.MouseDownEvent = true;
			this.ledPictureBox3.Image = ((System.Drawing.Image)(resources.GetObject("ledPictureBox3.Image")));
			this.ledPictureBox3.Location = new System.Drawing.Point(0, 0);
			this.ledPictureBox3.Name = "ledPictureBox3";
			this.ledPictureBox3.Size = new System.Drawing.Size(16, 16);
			this.ledPictureBox3.TabIndex = 1;
			this.ledPictureBox3.TabStop = false;
			// 
			// labelC1
			// 
			this.labelC1.DisplayFormat.ReadOnly = false;
			this.labelC1.Location = new System.Drawing.Point(6, 199);
			this.labelC1.Name = "labelC1";
			this.labelC1.Size = new System.Drawing.Size(128, 20);
			this.labelC1.TabIndex = 7;
			this.labelC1.Text = "labelC1";
			this.labelC1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.labelC1.TextVarLink = null;
			// 
			// ledStateControlSTOB
			// 
			this.ledStateControlSTOB.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.ledStateControlSTOB.Command = null;
			this.ledStateControlSTOB.Controls.Add(this.object_91793841_d0c4_4ca9_acc3_c76dc8d5ba3a);
			this.ledStateControlSTOB.Controls.Add(this.ledPictureBox1);
			this.ledStateControlSTOB.LabelText = "";
			this.ledStateControlSTOB.LabelTranslationKey = null;
			this.ledStateControlSTOB.LabelWidth = 200;
			this.ledStateControlSTOB.LEDLeftSide = true;
			this.ledStateControlSTOB.LEDOnOff = false;
			this.ledStateControlSTOB.LinkedVar = null;
			this.ledStateControlSTOB.Location = new System.Drawing.Point(153, 169);
			this.ledStateControlSTOB.Margin = new System.Windows.Forms.Padding(3, 3, 3, 7);
			this.ledStateControlSTOB.Name = "ledStateControlSTOB";
			this.ledStateControlSTOB.Size = new System.Drawing.Size(249, 20);
			this.ledStateControlSTOB.TabIndex = 6;
			// 
			// object_91793841_d0c4_4ca9_acc3_c76dc8d5ba3a
			// 
			this.object_91793841_d0c4_4ca9_acc3_c76dc8d5ba3a.HelpInfo.Events.MouseDownEvent = true;
			this.object_91793841_d0c4_4ca9_acc3_c76dc8d5ba3a.Image = ((System.Drawing.Image)(resources.GetObject("object_91793841_d0c4_4ca9_acc3_c76dc8d5ba3a.Image")));
			this.object_91793841_d0c4_4ca9_acc3_c76dc8d5ba3a.Location = new System.Drawing.Point(0, 0);
			this.object_91793841_d0c4_4ca9_acc3_c76dc8d5ba3a.Name = "object_91793841_d0c4_4ca9_acc3_c76dc8d5ba3a";
			this.object_91793841_d0c4_4ca9_acc3_c76dc8d5ba3a.Size = new System.Drawing.Size(16, 16);
			this.object_91793841_d0c4_4ca9_acc3_c76dc8d5ba3a.TabIndex = 1;
			this.object_91793841_d0c4_4ca9_acc3_c76dc8d5ba3a.TabStop = false;
			// 
			// ledPictureBox1
			// 
			this.ledPictureBox1.HelpInfo.Events.MouseDownEvent = true;
			this.ledPictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("ledPictureBox1.Image")));
			this.ledPictureBox1.Location = new System.Drawing.Point(0, 0);
			this.ledPictureBox1.Name = "ledPictureBox1";
			this.ledPictureBox1.Size = new System.Drawing.Size(16, 16);
			this.ledPictureBox1.TabIndex = 1;
			this.ledPictureBox1.TabStop = false;
			// 
			// labelSTOB
			// 
			this.labelSTOB.DisplayFormat.ReadOnly = false;
			this.labelSTOB.Location = new System.Drawing.Point(6, 169);
			this.labelSTOB.Name = "labelSTOB";
			this.labelSTOB.Size = new System.Drawing.Size(128, 20);
			this.labelSTOB.TabIndex = 5;
			this.labelSTOB.Text = "labelSTOB";
			this.labelSTOB.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.labelSTOB.TextVarLink = null;
			// 
			// ledStateControlSTOA
			// 
			this.ledStateControlSTOA.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.ledStateControlSTOA.Command = null;
			this.ledStateControlSTOA.Controls.Add(this.ledIndexedPictureBox);
			this.ledStateControlSTOA.LabelText = "";
			this.ledStateControlSTOA.LabelTranslationKey = null;
			this.ledStateControlSTOA.LabelWidth = 200;
			this.ledStateControlSTOA.LEDLeftSide = true;
			this.ledStateControlSTOA.LEDOnOff = false;
			this.ledStateControlSTOA.LinkedVar = null;
			this.ledStateControlSTOA.Location = new System.Drawing.Point(153, 139);
			this.ledStateControlSTOA.Margin = new System.Windows.Forms.Padding(3, 3, 3, 7);
			this.ledStateControlSTOA.Name = "ledStateControlSTOA";
			this.ledStateControlSTOA.Size = new System.Drawing.Size(249, 20);
			this.ledStateControlSTOA.TabIndex = 4;
			// 
			// ledIndexedPictureBox
			// 
			this.ledIndexedPictureBox.HelpInfo.Events.MouseDownEvent = true;
			this.ledIndexedPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("ledIndexedPictureBox.Image")));
			this.ledIndexedPictureBox.Location = new System.Drawing.Point(0, 0);
			this.ledIndexedPictureBox.Name = "ledIndexedPictureBox";
			this.ledIndexedPictureBox.Size = new System.Drawing.Size(16, 16);
			this.ledIndexedPictureBox.TabIndex = 1;
			this.ledIndexedPictureBox.TabStop = false;
			// 
			// labelSTOA
			// 
			this.labelSTOA.DisplayFormat.ReadOnly = false;
			this.labelSTOA.Location = new System.Drawing.Point(6, 139);
			this.labelSTOA.Name = "labelSTOA";
			this.labelSTOA.Size = new System.Drawing.Size(128, 20);
			this.labelSTOA.TabIndex = 3;
			this.labelSTOA.Text = "labelSTOA";
			this.labelSTOA.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.labelSTOA.TextVarLink = null;
			// 
			// ledStateControlState
			// 
			this.ledStateControlState.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.ledStateControlState.Command = null;
			this.ledStateControlState.Controls.Add(this.object_81769e28_503b_4a61_abdb_c3400f6ebc6d);
			this.ledStateControlState.LabelText = "Undefiniert";
			this.ledStateControlState.LabelTranslationKey = null;
			this.ledStateControlState.LabelWidth = 200;
			this.ledStateControlState.LEDColor = Zallevia.EditorSDK.Forms.LedColorType.ledColorOff;
			this.ledStateControlState.LEDLeftSide = true;
			this.ledStateControlState.LEDOnOff = false;
			this.ledStateControlState.LinkedVar = null;
			this.ledStateControlState.Location = new System.Drawing.Point(153, 109);
			this.ledStateControlState.Margin = new System.Windows.Forms.Padding(3, 3, 3, 7);
			this.ledStateControlState.Name = "ledStateControlState";
			this.ledStateControlState.Size = new System.Drawing.Size(249, 20);
			this.ledStateControlState.TabIndex = 2;
			// 
			// object_81769e28_503b_4a61_abdb_c3400f6ebc6d
			// 
			this.object_81769e28_503b_4a61_abdb_c3400f6ebc6d.HelpInfo.Events.MouseDownEvent = true;
			this.object_81769e28_503b_4a61_abdb_c3400f6ebc6d.Image = ((System.Drawing.Image)(resources.GetObject("object_81769e28_503b_4a61_abdb_c3400f6ebc6d.Image")));
			this.object_81769e28_503b_4a61_abdb_c3400f6ebc6d.Location = new System.Drawing.Point(0, 0);
			this.object_81769e28_503b_4a61_abdb_c3400f6ebc6d.Name = "object_81769e28_503b_4a61_abdb_c3400f6ebc6d";
			this.object_81769e28_503b_4a61_abdb_c3400f6ebc6d.Size = new System.Drawing.Size(16, 16);
			this.object_81769e28_503b_4a61_abdb_c3400f6ebc6d.TabIndex = 1;
			this.object_81769e28_503b_4a61_abdb_c3400f6ebc6d.TabStop = false;
			// 
			// labelState
			// 
			this.labelState.DisplayFormat.ReadOnly = false;
			this.labelState.Location = new System.Drawing.Point(6, 109);
			this.labelState.Margin = new System.Windows.Forms.Padding(3);
			this.labelState.Name = "labelState";
			this.labelState.Size = new System.Drawing.Size(129, 20);
			this.labelState.TabIndex = 1;
			this.labelState.Text = "labelState";
			this.labelState.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.labelState.TextVarLink = null;
			// 
			// roValuePanelSerialNumber
			// 
			this.roValuePanelSerialNumber.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.roValuePanelSerialNumber.Command = null;
			this.roValuePanelSerialNumber.LabelText = "roValuePanelSerialNumber";
			this.roValuePanelSerialNumber.LabelWidth = 144F;
			this.roValuePanelSerialNumber.LinkedVar = null;
			this.roValuePanelSerialNumber.Location = new System.Drawing.Point(6, 19);
			this.roValuePanelSerialNumber.Name = "roValuePanelSerialNumber";
			this.roValuePanelSerialNumber.Size = new System.Drawing.Size(396, 24);
			this.roValuePanelSerialNumber.TabIndex = 0;
			this.roValuePanelSerialNumber.TabStop = false;
			this.roValuePanelSerialNumber.UnitText = "";
			this.roValuePanelSerialNumber.UnitWidth = 40F;
			variantFormat3.ReadOnly = false;
			this.roValuePanelSerialNumber.ValueDisplayFormat = variantFormat3;
			this.roValuePanelSerialNumber.ValueForeColor = System.Drawing.SystemColors.WindowText;
			this.roValuePanelSerialNumber.ValueText = "ValueText";
			this.roValuePanelSerialNumber.ValueTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			// 
			// SafetyStoModuleControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.groupBoxModuleProperties);
			this.Name = "SafetyStoModuleControl";
			this.Size = new System.Drawing.Size(408, 225);
			this.groupBoxModuleProperties.ResumeLayout(false);
			this.ledStateControlC1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ledPictureBox2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ledPictureBox3)).EndInit();
			this.ledStateControlSTOB.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.object_91793841_d0c4_4ca9_acc3_c76dc8d5ba3a)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ledPictureBox1)).EndInit();
			this.ledStateControlSTOA.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ledIndexedPictureBox)).EndInit();
			this.ledStateControlState.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.object_81769e28_503b_4a61_abdb_c3400f6ebc6d)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		#endregion
	}
}
