/*
 * A tab page for velocity regulation. It shows setpoint and actual values, setpoint selector
 * inputs and direct-value inputs, each bound to a runtime parameter variable by name, and offers
 * start and stop buttons that send commands to the drive. InitSP wires up help bookmarks,
 * translations, variable bindings, unit types and button images around the base call. OnSelection
 * subscribes to four status flags, and each change re-runs UpdateControls, which sets which inputs
 * and buttons are enabled. OnDeselection removes those handlers and sends a stop.
 * GetCyclicCommands and GetCyclicIntervals report one command with one interval value.
 */
using Zallevia.Common.Event;
using Zallevia.Common.Translation;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Forms;
using Zallevia.TORNETOR.PlugInBase.Drives.Forms;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.OutputPages.Controls;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.OutputPages.Internal;
using System;
using System.Drawing;
using System.Windows.Forms;
using Zallevia.EditorSDK.Forms.Grid.Extensionmethods;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.OutputPages
{
	/// <summary>
	/// Summary description for OutputPageVelocityRegulation.
	/// </summary>
	internal class OutputPageVelocityRegulation : CmmpAsOutputPage, ITabSelection
	{
		#region Fields

		/// <summary>
		/// Only the designer code configures this control; InitSP gives it no variable bindings.
		/// </summary>
		private Zallevia.TORNETOR.PlugInImplementation.CmmpAs.OutputPages.Controls.DeviceStateControl deviceStateControl;
		/// <summary>
		/// Enabled only while the device is online and moving; clicking it sends the same stop
		/// command used on deselection.
		/// </summary>
		private Zallevia.EditorSDK.Forms.Button buttonStop;
		private Zallevia.EditorSDK.Forms.GroupBox groupBoxOperate;
		/// <summary>
		/// Enabled only when online, enable-operation and stop are all true and the axis is not
		/// moving.
		/// </summary>
		private Zallevia.EditorSDK.Forms.Button buttonStart;
		private Zallevia.EditorSDK.Forms.GroupBox groupBoxDynamicData;
		private Zallevia.EditorSDK.Forms.GroupBox groupBoxSetpointSelectors;
		private Zallevia.EditorSDK.Forms.ValuePanel valuePanelSetpointVelocity;
		private Zallevia.EditorSDK.Forms.ValuePanel valuePanelActualVelocity;
		private Zallevia.EditorSDK.Forms.ValuePanel valuePanelActualTorque;
		private Zallevia.EditorSDK.Forms.ValuePanel valuePanelAnalogInput2;
		private Zallevia.EditorSDK.Forms.ValuePanel valuePanelAnalogInput1;
		private Zallevia.EditorSDK.Forms.ValuePanel valuePanelAnalogInput0;
		private Zallevia.EditorSDK.Forms.ValuePanel valuePanelFieldbusValue;
		/// <summary>
		/// Editable because the designer code does not set Editable to false here, unlike the
		/// display panels; it is enabled only while the direct-values radio button is checked.
		/// </summary>
		private Zallevia.EditorSDK.Forms.ValuePanel valuePanelDirectSetpointVelocity;
		/// <summary>
		/// Both radio buttons write to the same Mode variable and differ only by GroupIndex.
		/// </summary>
		private Zallevia.EditorSDK.Forms.RadioButton radioButtonProcessValues;
		private Zallevia.EditorSDK.Forms.RadioButton radioButtonDirectValues;
		private Zallevia.EditorSDK.Forms.ValuePanel valuePanelDirectTorqueLimitation;
		/// <summary>
		/// Container handed to the group boxes and radio buttons at creation; Dispose releases it.
		/// </summary>
		private System.ComponentModel.IContainer components;

		#endregion

		#region Constructor

		/// <summary>
		/// Constructor
		/// </summary>
		public OutputPageVelocityRegulation()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		/// <summary>
		/// The help bookmarks are set before the base call and the translation keys after it. The
		/// help file name is set again at the end to the runtime type name, and that later value
		/// wins; for this class it is the same string.
		/// </summary>
		protected override void InitSP()
		{
			// Set help
			HelpInfo.HelpFile = "OutputPageVelocityRegulation";
			this.buttonStop.HelpInfo.Bookmark = "Stop";
			this.buttonStart.HelpInfo.Bookmark = "Start";
			
			// Each value panel gets its own bookmark within the page's help file.
			this.valuePanelSetpointVelocity.HelpInfo.Bookmark = "OutputPageVelocityRegulationSetpointVelocity";
			this.valuePanelActualVelocity.HelpInfo.Bookmark = "OutputPageVelocityRegulationActualVelocity";
			this.valuePanelActualTorque.HelpInfo.Bookmark = "OutputPageVelocityRegulationActualTorque";
			this.valuePanelAnalogInput2.HelpInfo.Bookmark = "OutputPageVelocityRegulationAnalogInput2";
			this.valuePanelAnalogInput1.HelpInfo.Bookmark = "OutputPageVelocityRegulationAnalogInput1";
			this.valuePanelAnalogInput0.HelpInfo.Bookmark = "OutputPageVelocityRegulationAnalogInput0";
			this.valuePanelFieldbusValue.HelpInfo.Bookmark = "OutputPageVelocityRegulationFieldbusValue";
			this.valuePanelDirectSetpointVelocity.HelpInfo.Bookmark = "OutputPageVelocityRegulationDirectSetpointVelocity";
			this.radioButtonProcessValues.HelpInfo.Bookmark = "OperateModeProcessValues";
			this.radioButtonDirectValues.HelpInfo.Bookmark = "OperateModeDirectValues";
			this.valuePanelDirectTorqueLimitation.HelpInfo.Bookmark = "OutputPageVelocityRegulationDirectTorqueLimitation";
			
			// Do not move this call to the top!
			// Translates all controls.
			base.InitSP();

			// Set translations
			groupBoxOperate.TranslationKey = Translations.OutputPageVelocityRegulationOperate.ID;
			groupBoxDynamicData.TranslationKey = Translations.OutputPageVelocityRegulationDynamicData.ID;
			groupBoxSetpointSelectors.TranslationKey = Translations.OutputPageVelocityRegulationSetpointSelectors.ID;			
			valuePanelSetpointVelocity.LabelTranslationKey = Translations.OutputPageVelocityRegulationSetpointVelocity.ID;
			valuePanelActualVelocity.LabelTranslationKey = Translations.OutputPageVelocityRegulationActualVelocity.ID;
			valuePanelActualTorque.LabelTranslationKey = Translations.OutputPageVelocityRegulationActualTorque.ID;			
			valuePanelAnalogInput2.LabelTranslationKey = Translations.OutputPageVelocityRegulationAnalogInput2.ID;
			valuePanelAnalogInput1.LabelTranslationKey = Translations.OutputPageVelocityRegulationAnalogInput1.ID;
			valuePanelAnalogInput0.LabelTranslationKey = Translations.OutputPageVelocityRegulationAnalogInput0.ID;
			valuePanelFieldbusValue.LabelTranslationKey = Translations.OutputPageVelocityRegulationFieldbusValue.ID;
			valuePanelDirectSetpointVelocity.LabelTranslationKey = Translations.OutputPageVelocityRegulationDirectSetpointVelocity.ID;
			this.radioButtonProcessValues.TranslationKey = Translations.OperateModeProcessValues.ID;
			this.radioButtonDirectValues.TranslationKey = Translations.OperateModeDirectValues.ID;
			valuePanelDirectTorqueLimitation.LabelTranslationKey = Translations.OutputPageVelocityRegulationDirectTorqueLimitation.ID;
			// Set variables
			valuePanelSetpointVelocity.ValueVar = Params.Runtime.Plugin.SetpointRegulation.DynamicData.SetpointVelocity.FullName;
			// Bindings use each parameter's FullName string; these three show dynamic drive data.
			valuePanelActualVelocity.ValueVar = Params.Runtime.Plugin.SetpointRegulation.DynamicData.ActualVelocity.FullName;
			valuePanelActualTorque.ValueVar = Params.Runtime.Plugin.SetpointRegulation.DynamicData.ActualTorque.FullName;
			// The three analog inputs and the fieldbus velocity come from the setpoint selector
			// group.
			valuePanelAnalogInput2.ValueVar = Params.Runtime.Plugin.SetpointRegulation.SetpointSelectors.AnalogInput2.FullName;
			valuePanelAnalogInput1.ValueVar = Params.Runtime.Plugin.SetpointRegulation.SetpointSelectors.AnalogInput1.FullName;
			valuePanelAnalogInput0.ValueVar = Params.Runtime.Plugin.SetpointRegulation.SetpointSelectors.AnalogInput0.FullName;
			valuePanelFieldbusValue.ValueVar = Params.Runtime.Plugin.SetpointRegulation.SetpointSelectors.FieldbusVelocity.FullName;
			// The direct setpoint velocity is the value the user enters for direct-values mode.
			valuePanelDirectSetpointVelocity.ValueVar = Params.Runtime.Plugin.SetpointRegulation.VelocityRegulation.DirectValues.SetpointVelocity.FullName;
			// value of each radio button within the group
			this.radioButtonProcessValues.GroupIndex = 0;
			// Index 0 marks process values and index 1 marks direct values within the shared Mode
			// variable.
			this.radioButtonDirectValues.GroupIndex = 1;
			// radio buttons linked to variable
			this.radioButtonProcessValues.GroupVar = Params.Runtime.Plugin.SetpointRegulation.VelocityRegulation.Mode.FullName;
			this.radioButtonDirectValues.GroupVar = Params.Runtime.Plugin.SetpointRegulation.VelocityRegulation.Mode.FullName;
			// The torque limit entered for direct-values mode, bound like the direct setpoint.
			valuePanelDirectTorqueLimitation.ValueVar = Params.Runtime.Plugin.SetpointRegulation.VelocityRegulation.DirectValues.TorqueLimitation.FullName;
			
			// Control disabled when device offline
			this.valuePanelSetpointVelocity.DeactivatedVar = Params.Drives.Device.Status.Offline.FullName;
			// Only the seven display panels follow the offline flag. The two direct-value panels
			// are enabled from the radio button in UpdateControls instead.
			this.valuePanelActualVelocity.DeactivatedVar = Params.Drives.Device.Status.Offline.FullName;
			this.valuePanelActualTorque.DeactivatedVar = Params.Drives.Device.Status.Offline.FullName;
			this.valuePanelAnalogInput2.DeactivatedVar = Params.Drives.Device.Status.Offline.FullName;
			this.valuePanelAnalogInput1.DeactivatedVar = Params.Drives.Device.Status.Offline.FullName;
			this.valuePanelAnalogInput0.DeactivatedVar = Params.Drives.Device.Status.Offline.FullName;
			this.valuePanelFieldbusValue.DeactivatedVar = Params.Drives.Device.Status.Offline.FullName;
			// set unit type
			this.valuePanelSetpointVelocity.UnitType = "Velocity";
			this.valuePanelActualVelocity.UnitType = "Velocity";
			this.valuePanelActualTorque.UnitType = "Torque";
			this.valuePanelAnalogInput2.UnitType = "Voltage";
			this.valuePanelAnalogInput1.UnitType = "Voltage";
			this.valuePanelAnalogInput0.UnitType = "Voltage";
			this.valuePanelFieldbusValue.UnitType = "Velocity";
			this.valuePanelDirectSetpointVelocity.UnitType = "Velocity";
			this.valuePanelDirectTorqueLimitation.UnitType = "Torque";
			// These repeat the indices already assigned above, so the values stay 0 and 1.
			this.radioButtonProcessValues.GroupIndex = 0;
			this.radioButtonDirectValues.GroupIndex = 1;
			
			// Set images
			buttonStop.Text = string.Empty;
			// The image is read from the manifest resources of the assembly that defines
			// DrivesConstants. The text is cleared first so that only the picture shows.
			Bitmap bmpStop = (Bitmap)Image.FromStream(typeof(DrivesConstants).Assembly.GetManifestResourceStream("Zallevia.TORNETOR.PlugInBase.Drives.EmbeddedResources.Stop.bmp"));
			// Lime pixels become transparent, so the lime background of the bitmap does not show
			// on the button.
			bmpStop.MakeTransparent(Color.Lime);
			buttonStop.Image = bmpStop;
			
			buttonStart.Text = string.Empty;
			Bitmap bmpStart = (Bitmap)Image.FromStream(typeof(DrivesConstants).Assembly.GetManifestResourceStream("Zallevia.TORNETOR.PlugInBase.Drives.EmbeddedResources.Start.bmp"));
			bmpStart.MakeTransparent(Color.Lime);
			buttonStart.Image = bmpStart;

			// Set help file
			this.HelpInfo.HelpFile = this.GetType().Name;
		}


		/// <summary>
		/// Implements 'ITabSelection.OnSelection'.
		/// </summary>
		public void OnSelection()
		{
			// Register to events 
			Params.Drives.Device.Status.Online.ValueChanged += new EventHandler(this.Online_ValueChanged);
			// Every handler added here only calls UpdateControls, so any change of these flags
			// refreshes the enabled states.
			Params.Drives.Device.Status.TORNETORControlAndEnableOperation.ValueChanged += new EventHandler(this.TORNETORControlAndEnableOperation_ValueChanged);
			Params.Drives.Device.Status.Stop.ValueChanged += new EventHandler(this.Stop_ValueChanged);
			// Unlike the other three flags, the moving flag comes from the runtime device state.
			Params.Runtime.Device.State.Mode.Moving.ValueChanged += new EventHandler(Moving_ValueChanged);

			// call controls Update() methods
			UpdateControls();
		}

		/// <summary>
		/// Implements 'ITabSelection.OnDeselection'.
		/// </summary>
		public void OnDeselection()
		{
			// Unregister from events 
			Params.Drives.Device.Status.Online.ValueChanged -= new EventHandler(this.Online_ValueChanged);
			// A new delegate for the same target and method compares equal to the one added in
			// OnSelection, so -= removes it.
			Params.Drives.Device.Status.TORNETORControlAndEnableOperation.ValueChanged -= new EventHandler(this.TORNETORControlAndEnableOperation_ValueChanged);
			Params.Drives.Device.Status.Stop.ValueChanged -= new EventHandler(this.Stop_ValueChanged);
			Params.Runtime.Device.State.Mode.Moving.ValueChanged -= new EventHandler(Moving_ValueChanged);

			// A stop is sent every time the tab is left, whether or not the axis is moving.
			Stop();
		}
		
		/// <summary>
		/// The command list pairs by index with the array from GetCyclicIntervals, so both must
		/// keep the same length.
		/// </summary>
		public string[] GetCyclicCommands()
		{
			string[] cyclicCommands = new string[1] {"UploadSetpointRegulationData"};
			return cyclicCommands;
		}

		public int[] GetCyclicIntervals()
		{
			// The only interval, applied to the single upload command.
			int[] intervals = new int[1] { 1000 };
			return intervals;
		}
        
	    /// <summary>
	    /// Test if output page contains valid informations.
	    /// </summary>
	    public bool IsValid()
	    {
	        // No input on this page is checked, so the page always reports itself as valid.
	        return true;
	    }

		
		/// <summary>
		/// Stops the movement of the axis.
		/// </summary>
		private void btnStop_Click(object sender, System.EventArgs e)
		{
			Stop();
		}


		#region update the controls

		/// <summary>
		/// Sets the enable states of all controls in this output page, according to current states.
		/// </summary>
		private void TORNETORControlAndEnableOperation_ValueChanged(object sender, EventArgs e)
		{
			UpdateControls();
		}


		/// <summary>
		/// Sets the enable states of all controls in this output page, according to current states.
		/// </summary>
		private void Stop_ValueChanged(object sender, EventArgs e)
		{
			UpdateControls();
		}

		/// <summary>
		/// Sets the enable states of all controls on this output page, according to current states.
		/// </summary>
		private void Online_ValueChanged(object sender, EventArgs e)
		{
			UpdateControls();
		}

		private void btnStart_Click(object sender, System.EventArgs e)
		{
			// No argument is passed. UpdateControls keeps this button disabled unless the drive is
			// ready and not moving.
			ServiceProvider.SendCommand(Commands.ActivateVelocityProfileMode, null);
		}

		private void Moving_ValueChanged(object sender, EventArgs e)
		{
			UpdateControls();
		}

		#endregion

		private void rbtDirectValues_CheckedChanged(object sender, EventArgs e)
		{
			// CheckedChanged fires both when the button is checked and when it is cleared, so the
			// direct panels follow the mode switch in either direction.
			UpdateControls();
		}

		private void UpdateControls()
		{
			// All four flags are read fresh on each call rather than taken from the event that
			// triggered it.
			var online = Params.Drives.Device.Status.Online.Value;
			var enableOperation = Params.Drives.Device.Status.TORNETORControlAndEnableOperation.Value;
			var moving = Params.Runtime.Device.State.Mode.Moving.Value;
			var stop = Params.Drives.Device.Status.Stop.Value;

			// Both direct-value inputs are editable only in direct-values mode and are disabled in
			// process-values mode.
			this.valuePanelDirectSetpointVelocity.Enabled = this.radioButtonDirectValues.Checked;
			this.valuePanelDirectTorqueLimitation.Enabled = this.radioButtonDirectValues.Checked;

			// For example, with online, enable-operation and stop all true and moving false, Start
			// is enabled and Stop is disabled. Once moving turns true, Start is disabled and Stop
			// is enabled. Going offline disables both.
			this.buttonStart.Enabled = (online && enableOperation && stop && !moving);
			this.buttonStop.Enabled = online && moving;
		}
		
		private void Stop()
		{
			// The stop command is named by a string literal, while start uses a Commands member.
			ServiceProvider.SendCommand("StopCommand", null);
		}
		#endregion

		#region Dispose

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Components are released only on an explicit dispose, while the base call runs in
			// both cases.
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		#endregion

		#region Code generated by control designer

		/// <summary>
		/// Required method for designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.deviceStateControl = new Zallevia.TORNETOR.PlugInImplementation.CmmpAs.OutputPages.Controls.DeviceStateControl();
			this.buttonStop = new Zallevia.EditorSDK.Forms.Button();
			this.groupBoxOperate = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
			this.valuePanelDirectTorqueLimitation = new Zallevia.EditorSDK.Forms.ValuePanel();
			this.radioButtonDirectValues = new Zallevia.EditorSDK.Forms.RadioButton(this.components);
			this.radioButtonProcessValues = new Zallevia.EditorSDK.Forms.RadioButton(this.components);
			this.valuePanelDirectSetpointVelocity = new Zallevia.EditorSDK.Forms.ValuePanel();
			this.buttonStart = new Zallevia.EditorSDK.Forms.Button();
			this.groupBoxDynamicData = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
			this.valuePanelActualTorque = new Zallevia.EditorSDK.Forms.ValuePanel();
			this.valuePanelActualVelocity = new Zallevia.EditorSDK.Forms.ValuePanel();
			this.valuePanelSetpointVelocity = new Zallevia.EditorSDK.Forms.ValuePanel();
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
			this.groupBoxOperate.Controls.Add(this.valuePanelDirectTorqueLimitation);
			this.groupBoxOperate.Controls.Add(this.radioButtonDirectValues);
			this.groupBoxOperate.Controls.Add(this.radioButtonProcessValues);
			this.groupBoxOperate.Controls.Add(this.valuePanelDirectSetpointVelocity);
			this.groupBoxOperate.Controls.Add(this.buttonStart);
			this.groupBoxOperate.Controls.Add(this.buttonStop);
			this.groupBoxOperate.Location = new System.Drawing.Point(640, 0);
			this.groupBoxOperate.Name = "groupBoxOperate";
			this.groupBoxOperate.Size = new System.Drawing.Size(252, 216);
			this.groupBoxOperate.TabIndex = 3;
			this.groupBoxOperate.TabStop = false;
			this.groupBoxOperate.Text = "groupBoxOperate";
			// 
			// valuePanelDirectTorqueLimitation
			// 
			this.valuePanelDirectTorqueLimitation.Command = null;
			this.valuePanelDirectTorqueLimitation.LabelText = "valuePanelDirectTorqueLimitation";
			this.valuePanelDirectTorqueLimitation.LabelWidth = 128;
			this.valuePanelDirectTorqueLimitation.LinkedVar = null;
			this.valuePanelDirectTorqueLimitation.Location = new System.Drawing.Point(8, 88);
			this.valuePanelDirectTorqueLimitation.MaxValue = 0;
			this.valuePanelDirectTorqueLimitation.MinValue = 0;
			this.valuePanelDirectTorqueLimitation.Name = "valuePanelDirectTorqueLimitation";
			this.valuePanelDirectTorqueLimitation.Size = new System.Drawing.Size(236, 24);
			this.valuePanelDirectTorqueLimitation.TabIndex = 24;
			this.valuePanelDirectTorqueLimitation.UnitWidth = 40;
			this.valuePanelDirectTorqueLimitation.ValueText = "";
			// 
			// radioButtonDirectValues
			// 
			this.radioButtonDirectValues.Location = new System.Drawing.Point(8, 40);
			this.radioButtonDirectValues.Name = "radioButtonDirectValues";
			this.radioButtonDirectValues.Size = new System.Drawing.Size(236, 24);
			this.radioButtonDirectValues.TabIndex = 22;
			this.radioButtonDirectValues.Text = "radioButtonDirectValues";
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
			// 
			// valuePanelDirectSetpointVelocity
			// 
			this.valuePanelDirectSetpointVelocity.Command = null;
			this.valuePanelDirectSetpointVelocity.LabelText = "valuePanelDirectSetpointVelocity";
			this.valuePanelDirectSetpointVelocity.LabelWidth = 128;
			this.valuePanelDirectSetpointVelocity.LinkedVar = null;
			this.valuePanelDirectSetpointVelocity.Location = new System.Drawing.Point(8, 64);
			this.valuePanelDirectSetpointVelocity.MaxValue = 0;
			this.valuePanelDirectSetpointVelocity.MinValue = 0;
			this.valuePanelDirectSetpointVelocity.Name = "valuePanelDirectSetpointVelocity";
			this.valuePanelDirectSetpointVelocity.Size = new System.Drawing.Size(236, 24);
			this.valuePanelDirectSetpointVelocity.TabIndex = 20;
			this.valuePanelDirectSetpointVelocity.UnitWidth = 40;
			this.valuePanelDirectSetpointVelocity.ValueText = "";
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
			this.groupBoxDynamicData.Controls.Add(this.valuePanelActualTorque);
			this.groupBoxDynamicData.Controls.Add(this.valuePanelActualVelocity);
			this.groupBoxDynamicData.Controls.Add(this.valuePanelSetpointVelocity);
			this.groupBoxDynamicData.Location = new System.Drawing.Point(392, 0);
			this.groupBoxDynamicData.Name = "groupBoxDynamicData";
			this.groupBoxDynamicData.Size = new System.Drawing.Size(240, 92);
			this.groupBoxDynamicData.TabIndex = 1;
			this.groupBoxDynamicData.TabStop = false;
			this.groupBoxDynamicData.Text = "groupBoxDynamicData";
			// 
			// valuePanelActualTorque
			// 
			this.valuePanelActualTorque.Command = null;
			this.valuePanelActualTorque.Editable = false;
			this.valuePanelActualTorque.LabelText = "valuePanelActualTorque";
			this.valuePanelActualTorque.LabelWidth = 120;
			this.valuePanelActualTorque.LinkedVar = null;
			this.valuePanelActualTorque.Location = new System.Drawing.Point(8, 64);
			this.valuePanelActualTorque.MaxValue = 0;
			this.valuePanelActualTorque.MinValue = 0;
			this.valuePanelActualTorque.Name = "valuePanelActualTorque";
			this.valuePanelActualTorque.Size = new System.Drawing.Size(228, 24);
			this.valuePanelActualTorque.TabIndex = 2;
			this.valuePanelActualTorque.TabStop = false;
			this.valuePanelActualTorque.UnitWidth = 40;
			this.valuePanelActualTorque.ValueText = "";
			// 
			// valuePanelActualVelocity
			// 
			this.valuePanelActualVelocity.Command = null;
			this.valuePanelActualVelocity.Editable = false;
			this.valuePanelActualVelocity.LabelText = "valuePanelActualVelocity";
			this.valuePanelActualVelocity.LabelWidth = 120;
			this.valuePanelActualVelocity.LinkedVar = null;
			this.valuePanelActualVelocity.Location = new System.Drawing.Point(8, 40);
			this.valuePanelActualVelocity.MaxValue = 0;
			this.valuePanelActualVelocity.MinValue = 0;
			this.valuePanelActualVelocity.Name = "valuePanelActualVelocity";
			this.valuePanelActualVelocity.Size = new System.Drawing.Size(228, 24);
			this.valuePanelActualVelocity.TabIndex = 1;
			this.valuePanelActualVelocity.TabStop = false;
			this.valuePanelActualVelocity.UnitWidth = 40;
			this.valuePanelActualVelocity.ValueText = "";
			// 
			// valuePanelSetpointVelocity
			// 
			this.valuePanelSetpointVelocity.Command = null;
			this.valuePanelSetpointVelocity.Editable = false;
			this.valuePanelSetpointVelocity.LabelText = "valuePanelSetpointVelocity";
			this.valuePanelSetpointVelocity.LabelWidth = 120;
			this.valuePanelSetpointVelocity.LinkedVar = null;
			this.valuePanelSetpointVelocity.Location = new System.Drawing.Point(8, 16);
			this.valuePanelSetpointVelocity.MaxValue = 0;
			this.valuePanelSetpointVelocity.MinValue = 0;
			this.valuePanelSetpointVelocity.Name = "valuePanelSetpointVelocity";
			this.valuePanelSetpointVelocity.Size = new System.Drawing.Size(228, 24);
			this.valuePanelSetpointVelocity.TabIndex = 0;
			this.valuePanelSetpointVelocity.TabStop = false;
			this.valuePanelSetpointVelocity.UnitWidth = 40;
			this.valuePanelSetpointVelocity.ValueText = "";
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
			// 
			// valuePanelFieldbusValue
			// 
			this.valuePanelFieldbusValue.Command = null;
			this.valuePanelFieldbusValue.Editable = false;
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
			this.valuePanelFieldbusValue.ValueText = "";
			// 
			// valuePanelAnalogInput2
			// 
			this.valuePanelAnalogInput2.Command = null;
			this.valuePanelAnalogInput2.Editable = false;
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
			this.valuePanelAnalogInput2.ValueText = "";
			// 
			// valuePanelAnalogInput1
			// 
			this.valuePanelAnalogInput1.Command = null;
			this.valuePanelAnalogInput1.Editable = false;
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
			this.valuePanelAnalogInput1.ValueText = "";
			// 
			// valuePanelAnalogInput0
			// 
			this.valuePanelAnalogInput0.Command = null;
			this.valuePanelAnalogInput0.Editable = false;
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
			this.valuePanelAnalogInput0.ValueText = "";
			// 
			// OutputPageVelocityRegulation
			// 
			this.AutoScroll = true;
			this.Controls.Add(this.groupBoxSetpointSelectors);
			this.Controls.Add(this.groupBoxDynamicData);
			this.Controls.Add(this.groupBoxOperate);
			this.Controls.Add(this.deviceStateControl);
			this.Name = "OutputPageVelocityRegulation";
			this.Size = new System.Drawing.Size(944, 224);
			this.groupBoxOperate.ResumeLayout(false);
			this.groupBoxDynamicData.ResumeLayout(false);
			this.groupBoxSetpointSelectors.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
