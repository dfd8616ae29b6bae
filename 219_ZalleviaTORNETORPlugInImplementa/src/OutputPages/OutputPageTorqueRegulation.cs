/*
 * Shows a drive's torque regulation page. InitSP binds the value panels and radio buttons to
 * runtime variables by their full names, gives them units, help bookmarks and translation keys,
 * and puts images on the start and stop buttons. While the page is selected through ITabSelection,
 * changes to the online, control-enable, stop and moving flags each re-run UpdateControls, which
 * enables or disables the buttons and the direct-value panels. Deselecting removes those handlers
 * and sends a stop command. The page also reports one cyclic upload command and its interval.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Drawing;
using Zallevia.EditorSDK.Forms;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInBase.Drives.Forms;
using Zallevia.TORNETOR.PlugInBase.Drives.Forms.Controls;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.OutputPages.Controls;
using Zallevia.EditorSDK.Forms.Grid;

#region Using directives

#endregion

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.OutputPages
{
	internal class OutputPageTorqueRegulation : CmmpAsOutputPage, ITabSelection
	{
        #region Designer
		private DeviceStateControl deviceStateControl;
		private Button buttonStop;
		private GroupBox groupBoxOperate;
		private Button buttonStart;
		private GroupBox groupBoxDynamicData;
		private GroupBox groupBoxSetpointSelectors;
		private ValuePanel valuePanelAnalogInput2;
		private ValuePanel valuePanelAnalogInput1;
		private ValuePanel valuePanelAnalogInput0;
		private ValuePanel valuePanelFieldbusValue;
		private RadioButton radioButtonProcessValues;
		private RadioButton radioButtonDirectValues;
		private ValuePanel valuePanelDirectVelocityLimitation;
		private ValuePanel valuePanelDirectSetpointTorque;
		private ValuePanel valuePanelActualVelocity;
		private ValuePanel valuePanelActualTorque;
		private ValuePanel valuePanelSetpointTorque;
        #endregion

        #region Initialization and Cleanup

        /// <summary>
        /// Only creates and lays out the controls; their variable bindings, units and translations
        /// are set later in InitSP, so the panels show nothing live before that runs.
        /// </summary>
        public OutputPageTorqueRegulation()
        {
            InitializeComponent();
        }

        #endregion

		public void OnSelection()
		{
			// Each of these four handlers only calls UpdateControls. Every += here needs a
			// matching -= in OnDeselection, or repeated selection stacks handlers and
			// UpdateControls runs several times per change.
			Params.Drives.Device.Status.Online.ValueChanged += new EventHandler(Online_ValueChanged);
			Params.Drives.Device.Status.TORNETORControlAndEnableOperation.ValueChanged += new EventHandler(TORNETORControlAndEnableOperation_ValueChanged);
			Params.Drives.Device.Status.Stop.ValueChanged += new EventHandler(Stop_ValueChanged);
			Params.Runtime.Device.State.Mode.Moving.ValueChanged += new EventHandler(Moving_ValueChanged);
			// A ValueChanged event fires only on a change, so the buttons are brought in line with
			// the current flag values once at selection.
			UpdateControls();
		}

		public void OnDeselection()
		{
			// Removing with a new delegate instance works because delegates compare equal when
			// their target and method match.
			Params.Drives.Device.Status.Online.ValueChanged -= new EventHandler(Online_ValueChanged);
			Params.Drives.Device.Status.TORNETORControlAndEnableOperation.ValueChanged -= new EventHandler(TORNETORControlAndEnableOperation_ValueChanged);
			Params.Drives.Device.Status.Stop.ValueChanged -= new EventHandler(Stop_ValueChanged);
			Params.Runtime.Device.State.Mode.Moving.ValueChanged -= new EventHandler(Moving_ValueChanged);

			// Leaving the page always sends the stop command, whether or not the drive is moving.
			Stop();
		}

		// provide cyclic commands
		public string[] GetCyclicCommands()
		{
			// Kept in step with GetCyclicIntervals: one command and one interval, so
			// "UploadSetpointRegulationData" pairs with 1000 ms.
			return new string[]{"UploadSetpointRegulationData"};
		}

		public int[] GetCyclicIntervals()
		{
			return new int[]{1000};// 1000ms
		}

		public bool IsValid()
		{
			// The page has no input checks of its own, so it never reports itself invalid.
			return true;
		}

		protected override void InitSP()
		{
			// Overwritten at the end of InitSP by GetType().Name. For this class that gives the
			// same string; for a subclass it gives the subclass name.
			HelpInfo.HelpFile = "OutputPageTorqueRegulation";

			// -- assign values of help bookmarks
			buttonStop.HelpInfo.Bookmark = "Stop";
			buttonStart.HelpInfo.Bookmark = "Start";
			valuePanelAnalogInput2.HelpInfo.Bookmark="OutputPageTorqueRegulationAnalogInput2";
			valuePanelAnalogInput1.HelpInfo.Bookmark="OutputPageTorqueRegulationAnalogInput1";
			valuePanelAnalogInput0.HelpInfo.Bookmark="OutputPageTorqueRegulationAnalogInput0";
			valuePanelFieldbusValue.HelpInfo.Bookmark="OutputPageTorqueRegulationFieldbusValue";
			radioButtonProcessValues.HelpInfo.Bookmark="OperateModeProcessValues";
			radioButtonDirectValues.HelpInfo.Bookmark="OperateModeDirectValues";
			valuePanelDirectVelocityLimitation.HelpInfo.Bookmark="OutputPageTorqueRegulationDirectVelocityLimitation";
			valuePanelDirectSetpointTorque.HelpInfo.Bookmark="OutputPageTorqueRegulationDirectSetpointTorque";
			valuePanelActualVelocity.HelpInfo.Bookmark="OutputPageTorqueRegulationActualVelocity";
			valuePanelActualTorque.HelpInfo.Bookmark="OutputPageTorqueRegulationActualTorque";
			valuePanelSetpointTorque.HelpInfo.Bookmark="OutputPageTorqueRegulationSetpointTorque";

			// call base method to internally process simple placeholders
			base.InitSP();

			// --- assign translation keys 
			groupBoxOperate.TranslationKey=Translations.OutputPageTorqueRegulationOperate.ID;
			groupBoxDynamicData.TranslationKey=Translations.OutputPageTorqueRegulationDynamicData.ID;
			groupBoxSetpointSelectors.TranslationKey=Translations.OutputPageTorqueRegulationSetpointSelectors.ID;
			valuePanelAnalogInput2.LabelTranslationKey=Translations.OutputPageTorqueRegulationAnalogInput2.ID;
			valuePanelAnalogInput1.LabelTranslationKey=Translations.OutputPageTorqueRegulationAnalogInput1.ID;
			valuePanelAnalogInput0.LabelTranslationKey=Translations.OutputPageTorqueRegulationAnalogInput0.ID;
			valuePanelFieldbusValue.LabelTranslationKey=Translations.OutputPageTorqueRegulationFieldbusValue.ID;
			radioButtonProcessValues.TranslationKey=Translations.OperateModeProcessValues.ID;
			radioButtonDirectValues.TranslationKey=Translations.OperateModeDirectValues.ID;
			valuePanelDirectVelocityLimitation.LabelTranslationKey=Translations.OutputPageTorqueRegulationDirectVelocityLimitation.ID;
			valuePanelDirectSetpointTorque.LabelTranslationKey=Translations.OutputPageTorqueRegulationDirectSetpointTorque.ID;
			valuePanelActualTorque.LabelTranslationKey=Translations.OutputPageTorqueRegulationActualTorque.ID;
			valuePanelSetpointTorque.LabelTranslationKey=Translations.OutputPageTorqueRegulationSetpointTorque.ID;
			valuePanelActualVelocity.LabelTranslationKey=Translations.OutputPageTorqueRegulationActualVelocity.ID;

			//--- assign vars
			valuePanelAnalogInput2.ValueVar = Params.Runtime.Plugin.SetpointRegulation.SetpointSelectors.AnalogInput2.FullName;
			valuePanelAnalogInput1.ValueVar = Params.Runtime.Plugin.SetpointRegulation.SetpointSelectors.AnalogInput1.FullName;
			valuePanelAnalogInput0.ValueVar = Params.Runtime.Plugin.SetpointRegulation.SetpointSelectors.AnalogInput0.FullName;
			valuePanelFieldbusValue.ValueVar = Params.Runtime.Plugin.SetpointRegulation.SetpointSelectors.FieldbusTorque.FullName;

			// Both radio buttons share the Mode variable as GroupVar, so Mode chooses between them
			// by GroupIndex: 0 for process values, 1 for direct values.
			radioButtonProcessValues.GroupIndex = 0;
			radioButtonDirectValues.GroupIndex = 1;

			radioButtonProcessValues.GroupVar = Params.Runtime.Plugin.SetpointRegulation.TorqueRegulation.Mode.FullName;
			radioButtonDirectValues.GroupVar = Params.Runtime.Plugin.SetpointRegulation.TorqueRegulation.Mode.FullName;

			valuePanelDirectVelocityLimitation.ValueVar = Params.Runtime.Plugin.SetpointRegulation.TorqueRegulation.DirectValues.VelocityLimitation.FullName;
			valuePanelDirectSetpointTorque.ValueVar = Params.Runtime.Plugin.SetpointRegulation.TorqueRegulation.DirectValues.SetpointTorque.FullName;

			valuePanelActualVelocity.ValueVar = Params.Runtime.Plugin.SetpointRegulation.DynamicData.ActualVelocity.FullName;
			valuePanelActualTorque.ValueVar = Params.Runtime.Plugin.SetpointRegulation.DynamicData.ActualTorque.FullName;
			valuePanelSetpointTorque.ValueVar = Params.Runtime.Plugin.SetpointRegulation.DynamicData.SetpointTorque.FullName;

			//-- deactivate components if device is ofline
			valuePanelSetpointTorque.DeactivatedVar = Params.Drives.Device.Status.Offline.FullName;
			valuePanelActualVelocity.DeactivatedVar = Params.Drives.Device.Status.Offline.FullName;
			valuePanelActualTorque.DeactivatedVar = Params.Drives.Device.Status.Offline.FullName;
			valuePanelAnalogInput2.DeactivatedVar = Params.Drives.Device.Status.Offline.FullName;
			valuePanelAnalogInput1.DeactivatedVar = Params.Drives.Device.Status.Offline.FullName;
			valuePanelAnalogInput0.DeactivatedVar = Params.Drives.Device.Status.Offline.FullName;
			valuePanelFieldbusValue.DeactivatedVar = Params.Drives.Device.Status.Offline.FullName;

			//--- assign panel units
			valuePanelAnalogInput2.UnitType="Voltage";
			valuePanelAnalogInput1.UnitType="Voltage";
			valuePanelAnalogInput0.UnitType="Voltage";
			valuePanelFieldbusValue.UnitType="Torque";
			valuePanelDirectVelocityLimitation.UnitType="Velocity";
			valuePanelDirectSetpointTorque.UnitType="Torque";
			valuePanelActualVelocity.UnitType="Velocity";
			valuePanelActualTorque.UnitType="Torque";
			valuePanelSetpointTorque.UnitType="Torque";

			radioButtonProcessValues.GroupIndex = 0;
			radioButtonDirectValues.GroupIndex = 1;

			// set up stop button
			buttonStop.Text = string.Empty;
			// The bitmap comes from the assembly that defines DrivesConstants. The manifest
			// resource name must match exactly, including case, because the lookup is by exact
			// name.
			Bitmap bmpStop = (Bitmap)Bitmap.FromStream(typeof(DrivesConstants).Assembly.GetManifestResourceStream("Zallevia.TORNETOR.PlugInBase.Drives.EmbeddedResources.Stop.bmp"));
			// Lime pixels in the bitmap become transparent, so the button background shows through
			// around the icon.
			bmpStop.MakeTransparent(Color.Lime);
			buttonStop.Image = bmpStop;

			// set up start button
			buttonStart.Text = string.Empty;
			Bitmap bmpStart = (Bitmap)Bitmap.FromStream(typeof(DrivesConstants).Assembly.GetManifestResourceStream("Zallevia.TORNETOR.PlugInBase.Drives.EmbeddedResources.Start.bmp"));
			bmpStart.MakeTransparent(Color.Lime);
			buttonStart.Image = bmpStart;

			HelpInfo.HelpFile = GetType().Name;			
		}

		#region EventHandlers

		/// <summary>
		/// Wired to buttonStop.Click in InitializeComponent; it sends the same stop command as
		/// deselection.
		/// </summary>
		private void btnStop_Click(object sender, EventArgs e)
		{
			Stop();
		}

		private void TORNETORControlAndEnableOperation_ValueChanged(object sender, EventArgs e)
		{
			UpdateControls();
		}

		private void Online_ValueChanged(object sender, EventArgs e)
		{
			UpdateControls();
		}


		private void btnStart_Click(object sender, EventArgs e)
		{
			// The click changes no button state itself. The buttons switch only when the Moving
			// flag changes and its handler runs UpdateControls.
			ServiceProvider.SendCommand(Commands.ActivateTorqueProfileMode, null);
		}

		private void Moving_ValueChanged(object sender, EventArgs e)
		{
			UpdateControls();
		}

		/// <summary>
		/// Hooked only to the direct-values button. Choosing process values unchecks direct values,
		/// so this handler fires on a switch in either direction.
		/// </summary>
		private void rbtDirectValues_CheckedChanged(object sender, EventArgs e)
		{
			UpdateControls();
		}

		public void Stop_ValueChanged(object sender, EventArgs e)
		{			
			UpdateControls();
		}

		#endregion

		/// <summary>
		/// Example: online, stop and control enabled all true and moving false gives Start enabled
		/// and Stop disabled. Once moving turns true, Start is disabled and Stop enabled. When
		/// offline, both are disabled.
		/// </summary>
		private void UpdateControls()
		{
			bool online = Params.Drives.Device.Status.Online.Value;
			bool autorisedControl = Params.Drives.Device.Status.TORNETORControlAndEnableOperation.Value;
			bool moving = Params.Runtime.Device.State.Mode.Moving.Value;
			bool stop = Params.Drives.Device.Status.Stop.Value;

			// The direct torque and velocity-limit entries can be edited only while the
			// direct-values mode is checked.
			valuePanelDirectSetpointTorque.Enabled = radioButtonDirectValues.Checked;
			valuePanelDirectVelocityLimitation.Enabled = radioButtonDirectValues.Checked;

			// Start needs the drive online, in the stop state, under authorised control, and not
			// already moving.
			buttonStart.Enabled = (online && stop && autorisedControl) && !moving;
			// Equivalent to online && moving: Stop is offered only while an online drive is
			// moving.
			buttonStop.Enabled = online? (moving) : false;
		}

		private void Stop()
		{
			// Sent by its literal command name with no argument; used by both the stop button and
			// OnDeselection.
			ServiceProvider.SendCommand("StopCommand", null);
		}


		#region Component Designer generated code

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;


        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
          // Owned components are disposed only on an explicit Dispose call, not when called from a
          // finalizer.
          if( disposing )
          {
            if(components != null)
            {
              components.Dispose();
            }
          }
          base.Dispose( disposing );
        }

        
        #region Windows Form Designer generated code
        
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.deviceStateControl = new Zallevia.TORNETOR.PlugInImplementation.CmmpAs.OutputPages.Controls.DeviceStateControl();
            this.buttonStop = new Zallevia.EditorSDK.Forms.Button();
            this.groupBoxOperate = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.valuePanelDirectVelocityLimitation = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.radioButtonDirectValues = new Zallevia.EditorSDK.Forms.RadioButton(this.components);
            this.radioButtonProcessValues = new Zallevia.EditorSDK.Forms.RadioButton(this.components);
            this.valuePanelDirectSetpointTorque = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.buttonStart = new Zallevia.EditorSDK.Forms.Button();
            this.groupBoxDynamicData = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.valuePanelActualVelocity = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.valuePanelActualTorque = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.valuePanelSetpointTorque = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.groupBoxSetpointSelectors = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.valuePanelFieldbusValue = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.valuePanelAnalogInput2 = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.valuePanelAnalogInput1 = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.valuePanelAnalogInput0 = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.groupBoxOperate.SuspendLayout();
            this.groupBoxDynamicData.SuspendLayout();
            this.groupBoxSetpointSelectors.SuspendLayout();
            this.SuspendLayout();
            // 
            // deviceStateControl
            // 
            this.deviceStateControl.Command = null;
            this.deviceStateControl.HelpInfo.HelpFile = "DeviceStateControl";
            this.deviceStateControl.LinkedVar = null;
            this.deviceStateControl.Location = new System.Drawing.Point(8, 0);
            this.deviceStateControl.Name = "deviceStateControl";
            this.deviceStateControl.Size = new System.Drawing.Size(376, 216);
            this.deviceStateControl.TabIndex = 0;
            // 
            // buttonStop
            // 
            this.buttonStop.Command = null;
            this.buttonStop.Location = new System.Drawing.Point(196, 160);
            this.buttonStop.MouseDownCommand = null;
            this.buttonStop.MouseUpCommand = null;
            this.buttonStop.Name = "buttonStop";
            this.buttonStop.Size = new System.Drawing.Size(40, 40);
            this.buttonStop.TabIndex = 18;
            this.buttonStop.Text = "buttonStop";
            this.buttonStop.Translate = false;
            this.buttonStop.Click += new System.EventHandler(this.btnStop_Click);
            // 
            // groupBoxOperate
            // 
            this.groupBoxOperate.ComponentsEnabled = true;
            this.groupBoxOperate.Controls.Add(this.valuePanelDirectVelocityLimitation);
            this.groupBoxOperate.Controls.Add(this.radioButtonDirectValues);
            this.groupBoxOperate.Controls.Add(this.radioButtonProcessValues);
            this.groupBoxOperate.Controls.Add(this.valuePanelDirectSetpointTorque);
            this.groupBoxOperate.Controls.Add(this.buttonStart);
            this.groupBoxOperate.Controls.Add(this.buttonStop);
            this.groupBoxOperate.Location = new System.Drawing.Point(640, 0);
            this.groupBoxOperate.Name = "groupBoxOperate";
            this.groupBoxOperate.Size = new System.Drawing.Size(252, 216);
            this.groupBoxOperate.TabIndex = 3;
            this.groupBoxOperate.TabStop = false;
            this.groupBoxOperate.Text = "groupBoxOperate";
            this.groupBoxOperate.TranslationKey = null;
            // 
            // valuePanelDirectVelocityLimitation
            // 
            this.valuePanelDirectVelocityLimitation.Command = null;
            this.valuePanelDirectVelocityLimitation.DisplayFormat.ReadOnly = false;
            this.valuePanelDirectVelocityLimitation.EditFormat.ReadOnly = false;
            this.valuePanelDirectVelocityLimitation.LabelText = "valuePanelDirectVelocityLimitation";
            this.valuePanelDirectVelocityLimitation.LabelWidth = 128;
            this.valuePanelDirectVelocityLimitation.LinkedVar = null;
            this.valuePanelDirectVelocityLimitation.Location = new System.Drawing.Point(8, 88);
            this.valuePanelDirectVelocityLimitation.MaxValue = 0;
            this.valuePanelDirectVelocityLimitation.MinValue = 0;
            this.valuePanelDirectVelocityLimitation.Name = "valuePanelDirectVelocityLimitation";
            this.valuePanelDirectVelocityLimitation.Size = new System.Drawing.Size(236, 24);
            this.valuePanelDirectVelocityLimitation.TabIndex = 24;
            this.valuePanelDirectVelocityLimitation.UnitWidth = 40;
            this.valuePanelDirectVelocityLimitation.ValueText = "";
            // 
            // radioButtonDirectValues
            // 
            this.radioButtonDirectValues.Location = new System.Drawing.Point(8, 40);
            this.radioButtonDirectValues.Name = "radioButtonDirectValues";
            this.radioButtonDirectValues.Size = new System.Drawing.Size(236, 24);
            this.radioButtonDirectValues.TabIndex = 22;
            this.radioButtonDirectValues.Text = "radioButtonDirectValues";
            this.radioButtonDirectValues.TranslationKey = null;
            this.radioButtonDirectValues.CheckedChanged += new System.EventHandler(this.rbtDirectValues_CheckedChanged);
            // 
            // radioButtonProcessValues
            // 
            this.radioButtonProcessValues.Checked = true;
            this.radioButtonProcessValues.Location = new System.Drawing.Point(8, 16);
            this.radioButtonProcessValues.Name = "radioButtonProcessValues";
            this.radioButtonProcessValues.Size = new System.Drawing.Size(236, 24);
            this.radioButtonProcessValues.TabIndex = 21;
            this.radioButtonProcessValues.TabStop = true;
            this.radioButtonProcessValues.Text = "radioButtonProcessValues";
            this.radioButtonProcessValues.TranslationKey = null;
            // 
            // valuePanelDirectSetpointTorque
            // 
            this.valuePanelDirectSetpointTorque.Command = null;
            this.valuePanelDirectSetpointTorque.DisplayFormat.ReadOnly = false;
            this.valuePanelDirectSetpointTorque.EditFormat.ReadOnly = false;
            this.valuePanelDirectSetpointTorque.LabelText = "valuePanelDirectSetpointTorque";
            this.valuePanelDirectSetpointTorque.LabelWidth = 128;
            this.valuePanelDirectSetpointTorque.LinkedVar = null;
            this.valuePanelDirectSetpointTorque.Location = new System.Drawing.Point(8, 64);
            this.valuePanelDirectSetpointTorque.MaxValue = 0;
            this.valuePanelDirectSetpointTorque.MinValue = 0;
            this.valuePanelDirectSetpointTorque.Name = "valuePanelDirectSetpointTorque";
            this.valuePanelDirectSetpointTorque.Size = new System.Drawing.Size(236, 24);
            this.valuePanelDirectSetpointTorque.TabIndex = 20;
            this.valuePanelDirectSetpointTorque.UnitWidth = 40;
            this.valuePanelDirectSetpointTorque.ValueText = "";
            // 
            // buttonStart
            // 
            this.buttonStart.Command = null;
            this.buttonStart.Location = new System.Drawing.Point(148, 160);
            this.buttonStart.MouseDownCommand = null;
            this.buttonStart.MouseUpCommand = null;
            this.buttonStart.Name = "buttonStart";
            this.buttonStart.Size = new System.Drawing.Size(40, 40);
            this.buttonStart.TabIndex = 19;
            this.buttonStart.Text = "buttonStart";
            this.buttonStart.Translate = false;
            this.buttonStart.Click += new System.EventHandler(this.btnStart_Click);
            // 
            // groupBoxDynamicData
            // 
            this.groupBoxDynamicData.ComponentsEnabled = true;
            this.groupBoxDynamicData.Controls.Add(this.valuePanelActualVelocity);
            this.groupBoxDynamicData.Controls.Add(this.valuePanelActualTorque);
            this.groupBoxDynamicData.Controls.Add(this.valuePanelSetpointTorque);
            this.groupBoxDynamicData.Location = new System.Drawing.Point(392, 0);
            this.groupBoxDynamicData.Name = "groupBoxDynamicData";
            this.groupBoxDynamicData.Size = new System.Drawing.Size(240, 92);
            this.groupBoxDynamicData.TabIndex = 1;
            this.groupBoxDynamicData.TabStop = false;
            this.groupBoxDynamicData.Text = "groupBoxDynamicData";
            this.groupBoxDynamicData.TranslationKey = null;
            // 
            // valuePanelActualVelocity
            // 
            this.valuePanelActualVelocity.Command = null;
            this.valuePanelActualVelocity.DisplayFormat.ReadOnly = false;
            this.valuePanelActualVelocity.Editable = false;
            this.valuePanelActualVelocity.EditFormat.ReadOnly = false;
            this.valuePanelActualVelocity.LabelText = "valuePanelActualVelocity";
            this.valuePanelActualVelocity.LabelWidth = 120;
            this.valuePanelActualVelocity.LinkedVar = null;
            this.valuePanelActualVelocity.Location = new System.Drawing.Point(8, 64);
            this.valuePanelActualVelocity.MaxValue = 0;
            this.valuePanelActualVelocity.MinValue = 0;
            this.valuePanelActualVelocity.Name = "valuePanelActualVelocity";
            this.valuePanelActualVelocity.Size = new System.Drawing.Size(228, 24);
            this.valuePanelActualVelocity.TabIndex = 2;
            this.valuePanelActualVelocity.TabStop = false;
            this.valuePanelActualVelocity.UnitWidth = 40;
            this.valuePanelActualVelocity.ValueBackColor = System.Drawing.SystemColors.Control;
            this.valuePanelActualVelocity.ValueText = "";
            // 
            // valuePanelActualTorque
            // 
            this.valuePanelActualTorque.Command = null;
            this.valuePanelActualTorque.DisplayFormat.ReadOnly = false;
            this.valuePanelActualTorque.Editable = false;
            this.valuePanelActualTorque.EditFormat.ReadOnly = false;
            this.valuePanelActualTorque.LabelText = "valuePanelActualTorque";
            this.valuePanelActualTorque.LabelWidth = 120;
            this.valuePanelActualTorque.LinkedVar = null;
            this.valuePanelActualTorque.Location = new System.Drawing.Point(8, 40);
            this.valuePanelActualTorque.MaxValue = 0;
            this.valuePanelActualTorque.MinValue = 0;
            this.valuePanelActualTorque.Name = "valuePanelActualTorque";
            this.valuePanelActualTorque.Size = new System.Drawing.Size(228, 24);
            this.valuePanelActualTorque.TabIndex = 1;
            this.valuePanelActualTorque.TabStop = false;
            this.valuePanelActualTorque.UnitWidth = 40;
            this.valuePanelActualTorque.ValueBackColor = System.Drawing.SystemColors.Control;
            this.valuePanelActualTorque.ValueText = "";
            // 
            // valuePanelSetpointTorque
            // 
            this.valuePanelSetpointTorque.Command = null;
            this.valuePanelSetpointTorque.DisplayFormat.ReadOnly = false;
            this.valuePanelSetpointTorque.Editable = false;
            this.valuePanelSetpointTorque.EditFormat.ReadOnly = false;
            this.valuePanelSetpointTorque.LabelText = "valuePanelSetpointTorque";
            this.valuePanelSetpointTorque.LabelWidth = 120;
            this.valuePanelSetpointTorque.LinkedVar = null;
            this.valuePanelSetpointTorque.Location = new System.Drawing.Point(8, 16);
            this.valuePanelSetpointTorque.MaxValue = 0;
            this.valuePanelSetpointTorque.MinValue = 0;
            this.valuePanelSetpointTorque.Name = "valuePanelSetpointTorque";
            this.valuePanelSetpointTorque.Size = new System.Drawing.Size(228, 24);
            this.valuePanelSetpointTorque.TabIndex = 0;
            this.valuePanelSetpointTorque.TabStop = false;
            this.valuePanelSetpointTorque.UnitWidth = 40;
            this.valuePanelSetpointTorque.ValueBackColor = System.Drawing.SystemColors.Control;
            this.valuePanelSetpointTorque.ValueText = "";
            // 
            // groupBoxSetpointSelectors
            // 
            this.groupBoxSetpointSelectors.ComponentsEnabled = true;
            this.groupBoxSetpointSelectors.Controls.Add(this.valuePanelFieldbusValue);
            this.groupBoxSetpointSelectors.Controls.Add(this.valuePanelAnalogInput2);
            this.groupBoxSetpointSelectors.Controls.Add(this.valuePanelAnalogInput1);
            this.groupBoxSetpointSelectors.Controls.Add(this.valuePanelAnalogInput0);
            this.groupBoxSetpointSelectors.Location = new System.Drawing.Point(392, 100);
            this.groupBoxSetpointSelectors.Name = "groupBoxSetpointSelectors";
            this.groupBoxSetpointSelectors.Size = new System.Drawing.Size(240, 116);
            this.groupBoxSetpointSelectors.TabIndex = 2;
            this.groupBoxSetpointSelectors.TabStop = false;
            this.groupBoxSetpointSelectors.Text = "groupBoxSetpointSelectors";
            this.groupBoxSetpointSelectors.TranslationKey = null;
            // 
            // valuePanelFieldbusValue
            // 
            this.valuePanelFieldbusValue.Command = null;
            this.valuePanelFieldbusValue.DisplayFormat.ReadOnly = false;
            this.valuePanelFieldbusValue.Editable = false;
            this.valuePanelFieldbusValue.EditFormat.ReadOnly = false;
            this.valuePanelFieldbusValue.LabelText = "valuePanelFieldbusValue";
            this.valuePanelFieldbusValue.LabelWidth = 120;
            this.valuePanelFieldbusValue.LinkedVar = null;
            this.valuePanelFieldbusValue.Location = new System.Drawing.Point(8, 88);
            this.valuePanelFieldbusValue.MaxValue = 0;
            this.valuePanelFieldbusValue.MinValue = 0;
            this.valuePanelFieldbusValue.Name = "valuePanelFieldbusValue";
            this.valuePanelFieldbusValue.Size = new System.Drawing.Size(228, 24);
            this.valuePanelFieldbusValue.TabIndex = 6;
            this.valuePanelFieldbusValue.TabStop = false;
            this.valuePanelFieldbusValue.UnitWidth = 40;
            this.valuePanelFieldbusValue.ValueBackColor = System.Drawing.SystemColors.Control;
            this.valuePanelFieldbusValue.ValueText = "";
            // 
            // valuePanelAnalogInput2
            // 
            this.valuePanelAnalogInput2.Command = null;
            this.valuePanelAnalogInput2.DisplayFormat.ReadOnly = false;
            this.valuePanelAnalogInput2.Editable = false;
            this.valuePanelAnalogInput2.EditFormat.ReadOnly = false;
            this.valuePanelAnalogInput2.LabelText = "valuePanelAnalogInput2";
            this.valuePanelAnalogInput2.LabelWidth = 120;
            this.valuePanelAnalogInput2.LinkedVar = null;
            this.valuePanelAnalogInput2.Location = new System.Drawing.Point(8, 64);
            this.valuePanelAnalogInput2.MaxValue = 0;
            this.valuePanelAnalogInput2.MinValue = 0;
            this.valuePanelAnalogInput2.Name = "valuePanelAnalogInput2";
            this.valuePanelAnalogInput2.Size = new System.Drawing.Size(228, 24);
            this.valuePanelAnalogInput2.TabIndex = 5;
            this.valuePanelAnalogInput2.TabStop = false;
            this.valuePanelAnalogInput2.UnitWidth = 40;
            this.valuePanelAnalogInput2.ValueBackColor = System.Drawing.SystemColors.Control;
            this.valuePanelAnalogInput2.ValueText = "";
            // 
            // valuePanelAnalogInput1
            // 
            this.valuePanelAnalogInput1.Command = null;
            this.valuePanelAnalogInput1.DisplayFormat.ReadOnly = false;
            this.valuePanelAnalogInput1.Editable = false;
            this.valuePanelAnalogInput1.EditFormat.ReadOnly = false;
            this.valuePanelAnalogInput1.LabelText = "valuePanelAnalogInput1";
            this.valuePanelAnalogInput1.LabelWidth = 120;
            this.valuePanelAnalogInput1.LinkedVar = null;
            this.valuePanelAnalogInput1.Location = new System.Drawing.Point(8, 40);
            this.valuePanelAnalogInput1.MaxValue = 0;
            this.valuePanelAnalogInput1.MinValue = 0;
            this.valuePanelAnalogInput1.Name = "valuePanelAnalogInput1";
            this.valuePanelAnalogInput1.Size = new System.Drawing.Size(228, 24);
            this.valuePanelAnalogInput1.TabIndex = 4;
            this.valuePanelAnalogInput1.TabStop = false;
            this.valuePanelAnalogInput1.UnitWidth = 40;
            this.valuePanelAnalogInput1.ValueBackColor = System.Drawing.SystemColors.Control;
            this.valuePanelAnalogInput1.ValueText = "";
            // 
            // valuePanelAnalogInput0
            // 
            this.valuePanelAnalogInput0.Command = null;
            this.valuePanelAnalogInput0.DisplayFormat.ReadOnly = false;
            this.valuePanelAnalogInput0.Editable = false;
            this.valuePanelAnalogInput0.EditFormat.ReadOnly = false;
            this.valuePanelAnalogInput0.LabelText = "valuePanelAnalogInput0";
            this.valuePanelAnalogInput0.LabelWidth = 120;
            this.valuePanelAnalogInput0.LinkedVar = null;
            this.valuePanelAnalogInput0.Location = new System.Drawing.Point(8, 16);
            this.valuePanelAnalogInput0.MaxValue = 0;
            this.valuePanelAnalogInput0.MinValue = 0;
            this.valuePanelAnalogInput0.Name = "valuePanelAnalogInput0";
            this.valuePanelAnalogInput0.Size = new System.Drawing.Size(228, 24);
            this.valuePanelAnalogInput0.TabIndex = 3;
            this.valuePanelAnalogInput0.TabStop = false;
            this.valuePanelAnalogInput0.UnitWidth = 40;
            this.valuePanelAnalogInput0.ValueBackColor = System.Drawing.SystemColors.Control;
            this.valuePanelAnalogInput0.ValueText = "";
            // 
            // OutputPageTorqueRegulation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScroll = true;
            this.Controls.Add(this.groupBoxSetpointSelectors);
            this.Controls.Add(this.groupBoxDynamicData);
            this.Controls.Add(this.groupBoxOperate);
            this.Controls.Add(this.deviceStateControl);
            this.Name = "OutputPageTorqueRegulation";
            this.Size = new System.Drawing.Size(944, 224);
            this.groupBoxOperate.ResumeLayout(false);
            this.groupBoxDynamicData.ResumeLayout(false);
            this.groupBoxSetpointSelectors.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion
        #endregion
    }
}
