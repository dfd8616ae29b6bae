/*
 * Hosts a trace control that shows recorded trace data and lets the user open binary trace files.
 * InitSP configures the control from trace path variables, subscribes to upload, unit-system,
 * linearity and developer-mode variable changes, and registers the show and save commands. It then
 * applies the current state and opens the persistent trace data. CleanupSP undoes each
 * subscription and registration and saves that data. Trace data reaches the display through
 * ShowTraceData, called by ShowTraceDataCommand, which the load button also sends after reading a
 * file.
 */
using System;
using Zallevia.Common.Translation;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Forms;
using Zallevia.EditorSDK.Forms.Trace;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes;
using Zallevia.Common.Logging;
using System.IO;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes.TraceManagement.Data;
using Zallevia.TORNETOR.PlugInBase.Drives.DocumentManagement;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes.TraceManagement.Configuration;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes.TraceManagement.Events;
using System.Windows.Forms;
using System.Globalization;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.MainPages
{
	/// <summary>
	/// Represents the Main Page "Trace Data"
	/// </summary>
	public class TraceDataPage : CMAXMainPage
	{
		/// <summary>
		/// Created in InitializeComponent and docked to fill the page. It receives its paths, units
		/// and upload command in InitSP.
		/// </summary>
		private Zallevia.EditorSDK.Forms.Trace.TraceControl traceControl;
		/// <summary>
		/// Visible only in developer mode. Its click handler opens a file dialog for binary trace
		/// files.
		/// </summary>
		private Zallevia.EditorSDK.Forms.Button btnLoadBinaryFile;

		/// <summary>
		/// Only builds the controls. Variables, commands and event subscriptions are wired later in
		/// InitSP.
		/// </summary>
		public TraceDataPage()
		{
			InitializeComponent();
		}

		protected override void InitSP()
		{
			base.InitSP();
			// Hour is removed from the time units, so it is not offered for time values.
			this.traceControl.PhysicalSet.TypeSet.Time.RemovePhysicalUnit(
				this.traceControl.PhysicalSet.UnitSet.Hour);
			// The trace manager is given the full names of these variables, not their current
			// values.
			this.traceControl.TraceManager.TraceDataPathVariableName =
				Params.Trace.TraceDataPath.FullName;
			this.traceControl.TraceManager.TracePersistencePathVariableName =
				Params.Trace.TracePersistencePath.FullName;
			this.traceControl.TraceManager.TraceDataFileProposalNameVariableName =
				Params.Trace.TraceDataFileProposalName.FullName;
			this.traceControl.TraceManager.ExportPathVariableName =
				Params.Trace.ExportPath.FullName;
			// Replaces the null set in InitializeComponent.
			this.traceControl.UploadTraceCommand = "UploadTraceDataCommand";

			// The info label shows the trace data title key.
			this.InfoLabelTranslationKey =
				Translations.TraceDataInfoTitle.ID;

			// Passes the translation key, not translated text, to the tooltip provider.
			TooltipProvider.SetToolTip(btnLoadBinaryFile,
				Translations.TraceLoadTraceFromFile.ID);

			// Register for variable changes
			Params.Runtime.Trace.UploadPossible.ValueChanged +=
				new EventHandler(this.UploadPossibleValueChanged);

			// Both unit-related subscriptions watch axis index 0 only.
			Params.CMAX.Axis[0].SystemOfMeasurement.SystemOfUnits.ValueChanged +=
				new EventHandler(this.OnSystemOfUnitsValueChanged);
			Params.CMAX.Axis[0].Configuration.Cylinder.IsLinear.ValueChanged +=
				new EventHandler(this.OnIsLinearValueChanged);

            // A change to developer mode shows or hides the load button at once.
            Params.CMAX.DeveloperMode.ValueChanged +=
                new EventHandler(this.DeveloperModeValueChanged);
            // Register for commands
            ServiceProvider.RegCommandHandler("ShowTraceDataCommand",
                new CommandEventHandler(this.ShowTraceData));
            // Each registration here has a matching unregistration in CleanupSP.
            ServiceProvider.RegCommandHandler("SavePersistentTraceDataCommand",
                new CommandEventHandler(this.SavePersistentTraceData));

			// Handlers run only when a value changes, so each derived setting is applied once here
			// from the current values.
			UpdateMeasurementSystem();
			UpdatePhysicalTypes();
			EnableTraceUpload();
            EnableLoadBinaryFile();
			// Runs last, after the measurement system, unit lists and button states are set.
			this.traceControl.OpenPersistentTraceData();
		}

		/// <summary>
		/// Mirrors InitSP in reverse: it removes subscriptions and command handlers, saves
		/// persistent trace data, then runs the base cleanup.
		/// </summary>
		protected override void CleanupSP()
		{
			// A new delegate for the same target and method compares equal to the one added, so
			// this removes the InitSP subscription.
			Params.Runtime.Trace.UploadPossible.ValueChanged -=
				new EventHandler(this.UploadPossibleValueChanged);

			Params.CMAX.Axis[0].SystemOfMeasurement.SystemOfUnits.ValueChanged -=
				new EventHandler(this.OnSystemOfUnitsValueChanged);
			Params.CMAX.Axis[0].Configuration.Cylinder.IsLinear.ValueChanged -=
				new EventHandler(this.OnIsLinearValueChanged);

            Params.CMAX.DeveloperMode.ValueChanged -=
                new EventHandler(this.DeveloperModeValueChanged);

            this.ServiceProvider.UnregCommandHandler("ShowTraceDataCommand",
				new CommandEventHandler(this.ShowTraceData));
            this.ServiceProvider.UnregCommandHandler("SavePersistentTraceDataCommand",
                new CommandEventHandler(this.SavePersistentTraceData));

			// Saves before base cleanup, while the trace control is still set up.
			this.traceControl.SavePersistentTraceData();
			base.CleanupSP();
		}

        private void DeveloperModeValueChanged(object sender, EventArgs e)
        {
            EnableLoadBinaryFile();
        }

        private void EnableLoadBinaryFile()
        {
            // Example: DeveloperMode false hides the button, so the binary file path cannot be
            // reached from the page.
            this.btnLoadBinaryFile.Visible = Params.CMAX.DeveloperMode.Value;
        }
		private void UploadPossibleValueChanged(object sender, EventArgs e)
		{
			EnableTraceUpload();
		}

		private void OnSystemOfUnitsValueChanged(object sender, EventArgs e)
		{
			UpdateMeasurementSystem();
		}

		private void OnIsLinearValueChanged(object sender, EventArgs e)
		{
			UpdatePhysicalTypes();
		}

		/// <summary>
		/// Enables or disables the trace upload command depending on var 
		/// runtime.trace.uploadPossible.
		/// </summary>
		private void EnableTraceUpload()
		{
			// While ServiceProvider is null, this changes nothing and the open-trace button keeps
			// its state.
			if (this.ServiceProvider != null)
			{
				// The open-trace button's enabled state follows UploadPossible directly.
				if (Params.Runtime.Trace.UploadPossible.Value)
					this.traceControl.SetEnabledButtonOpenTrace(true);
				else
					this.traceControl.SetEnabledButtonOpenTrace(false);
			}
		}

		/// <summary>
		/// Updates the default measurement system
		/// </summary>
		private void UpdateMeasurementSystem()
		{

			// Only Metric selects SI, and any other value selects US.
			if (Params.CMAX.Axis[0].SystemOfMeasurement.SystemOfUnits.Value ==
				CMAXVarsT.SystemOfUnitsEnum.Metric)
				this.traceControl.DefaultMeasurementSystem =
					TraceControl.MeasurementSystem.SI;
			else
				this.traceControl.DefaultMeasurementSystem =
					TraceControl.MeasurementSystem.US;
		}

		/// <summary>
		/// Updates the avaliable physical types
		/// </summary>
		private void UpdatePhysicalTypes()
		{
			// Each type's list is cleared before it is refilled, so repeated calls start from the
			// same set rather than adding to the earlier one. The lists do not depend on the
			// IsLinear value that triggers this method.
			this.traceControl.PhysicalSet.TypeSet.Position.ClearPhysicalUnits();
			this.traceControl.PhysicalSet.TypeSet.Position.AddPhysicalUnit(this.traceControl.PhysicalSet.UnitSet.Millimeter);
			this.traceControl.PhysicalSet.TypeSet.Position.AddPhysicalUnit(this.traceControl.PhysicalSet.UnitSet.Meter);
			this.traceControl.PhysicalSet.TypeSet.Position.AddPhysicalUnit(this.traceControl.PhysicalSet.UnitSet.Inch);

			// The two defaults choose which listed unit is preselected for SI and US display:
			// millimeter for SI and inch for US.
			this.traceControl.PhysicalSet.TypeSet.Position.DefaultPhysicalUnitSI =
				this.traceControl.PhysicalSet.UnitSet.Millimeter;
			this.traceControl.PhysicalSet.TypeSet.Position.DefaultPhysicalUnitUS =
				this.traceControl.PhysicalSet.UnitSet.Inch;

			// Velocity defaults to meters per second for SI and feet per second for US.
			this.traceControl.PhysicalSet.TypeSet.Velocity.ClearPhysicalUnits();
			this.traceControl.PhysicalSet.TypeSet.Velocity.AddPhysicalUnit(this.traceControl.PhysicalSet.UnitSet.MetersPerSecond);
			this.traceControl.PhysicalSet.TypeSet.Velocity.AddPhysicalUnit(this.traceControl.PhysicalSet.UnitSet.MillimetersPerSecond);
			this.traceControl.PhysicalSet.TypeSet.Velocity.AddPhysicalUnit(this.traceControl.PhysicalSet.UnitSet.InchPerSecond);
			this.traceControl.PhysicalSet.TypeSet.Velocity.AddPhysicalUnit(this.traceControl.PhysicalSet.UnitSet.FeetPerSecond);

			this.traceControl.PhysicalSet.TypeSet.Velocity.DefaultPhysicalUnitSI =
				this.traceControl.PhysicalSet.UnitSet.MetersPerSecond;
			this.traceControl.PhysicalSet.TypeSet.Velocity.DefaultPhysicalUnitUS =
				this.traceControl.PhysicalSet.UnitSet.FeetPerSecond;

			// Acceleration and deceleration get identical unit lists and defaults.
			this.traceControl.PhysicalSet.TypeSet.Acceleration.ClearPhysicalUnits();
			this.traceControl.PhysicalSet.TypeSet.Acceleration.AddPhysicalUnit(this.traceControl.PhysicalSet.UnitSet.MetersPerSecondSquared);
			this.traceControl.PhysicalSet.TypeSet.Acceleration.AddPhysicalUnit(this.traceControl.PhysicalSet.UnitSet.MillimetersPerSecondSquared);
			this.traceControl.PhysicalSet.TypeSet.Acceleration.AddPhysicalUnit(this.traceControl.PhysicalSet.UnitSet.InchPerSecondSquared);
			this.traceControl.PhysicalSet.TypeSet.Acceleration.AddPhysicalUnit(this.traceControl.PhysicalSet.UnitSet.FeetPerSecondSquared);

			this.traceControl.PhysicalSet.TypeSet.Acceleration.DefaultPhysicalUnitSI =
				this.traceControl.PhysicalSet.UnitSet.MetersPerSecondSquared;
			this.traceControl.PhysicalSet.TypeSet.Acceleration.DefaultPhysicalUnitUS =
				this.traceControl.PhysicalSet.UnitSet.FeetPerSecondSquared;

			this.traceControl.PhysicalSet.TypeSet.Deceleration.ClearPhysicalUnits();
			this.traceControl.PhysicalSet.TypeSet.Deceleration.AddPhysicalUnit(this.traceControl.PhysicalSet.UnitSet.MetersPerSecondSquared);
			this.traceControl.PhysicalSet.TypeSet.Deceleration.AddPhysicalUnit(this.traceControl.PhysicalSet.UnitSet.MillimetersPerSecondSquared);
			this.traceControl.PhysicalSet.TypeSet.Deceleration.AddPhysicalUnit(this.traceControl.PhysicalSet.UnitSet.InchPerSecondSquared);
			this.traceControl.PhysicalSet.TypeSet.Deceleration.AddPhysicalUnit(this.traceControl.PhysicalSet.UnitSet.FeetPerSecondSquared);

			this.traceControl.PhysicalSet.TypeSet.Deceleration.DefaultPhysicalUnitSI =
				this.traceControl.PhysicalSet.UnitSet.MetersPerSecondSquared;
			this.traceControl.PhysicalSet.TypeSet.Deceleration.DefaultPhysicalUnitUS =
				this.traceControl.PhysicalSet.UnitSet.FeetPerSecondSquared;

			// Linear force offers newton, kilonewton and pound-force.
			this.traceControl.PhysicalSet.TypeSet.ForceAbsolute.ClearPhysicalUnits();
			this.traceControl.PhysicalSet.TypeSet.ForceAbsolute.AddPhysicalUnit(this.traceControl.PhysicalSet.UnitSet.Newton);
			this.traceControl.PhysicalSet.TypeSet.ForceAbsolute.AddPhysicalUnit(this.traceControl.PhysicalSet.UnitSet.Kilonewton);
			this.traceControl.PhysicalSet.TypeSet.ForceAbsolute.AddPhysicalUnit(this.traceControl.PhysicalSet.UnitSet.PoundForce);
			this.traceControl.PhysicalSet.TypeSet.ForceAbsolute.DefaultPhysicalUnitSI =
				this.traceControl.PhysicalSet.UnitSet.Newton;
			this.traceControl.PhysicalSet.TypeSet.ForceAbsolute.DefaultPhysicalUnitUS =
				this.traceControl.PhysicalSet.UnitSet.PoundForce;

			// Rotative types offer only degree-based units, so the SI and US defaults are the same
			// unit.
			this.traceControl.PhysicalSet.TypeSet.PositionRotative.ClearPhysicalUnits();
			this.traceControl.PhysicalSet.TypeSet.PositionRotative.AddPhysicalUnit(this.traceControl.PhysicalSet.UnitSet.Degree);
			this.traceControl.PhysicalSet.TypeSet.PositionRotative.DefaultPhysicalUnitSI =
				this.traceControl.PhysicalSet.UnitSet.Degree;
			this.traceControl.PhysicalSet.TypeSet.PositionRotative.DefaultPhysicalUnitUS =
				this.traceControl.PhysicalSet.UnitSet.Degree;

			this.traceControl.PhysicalSet.TypeSet.VelocityRotative.ClearPhysicalUnits();
			this.traceControl.PhysicalSet.TypeSet.VelocityRotative.AddPhysicalUnit(this.traceControl.PhysicalSet.UnitSet.DegreePerSecond);

			this.traceControl.PhysicalSet.TypeSet.VelocityRotative.AddPhysicalUnit(this.traceControl.PhysicalSet.UnitSet.KiloDegreePerSecond);
			this.traceControl.PhysicalSet.TypeSet.VelocityRotative.DefaultPhysicalUnitSI =
				this.traceControl.PhysicalSet.UnitSet.DegreePerSecond;
			this.traceControl.PhysicalSet.TypeSet.VelocityRotative.DefaultPhysicalUnitUS =
				this.traceControl.PhysicalSet.UnitSet.DegreePerSecond;

			this.traceControl.PhysicalSet.TypeSet.AccelerationRotative.ClearPhysicalUnits();
			this.traceControl.PhysicalSet.TypeSet.AccelerationRotative.AddPhysicalUnit(this.traceControl.PhysicalSet.UnitSet.DegreePerSecondSquared);
			this.traceControl.PhysicalSet.TypeSet.AccelerationRotative.AddPhysicalUnit(this.traceControl.PhysicalSet.UnitSet.KiloDegreePerSecondSquared);
			this.traceControl.PhysicalSet.TypeSet.AccelerationRotative.DefaultPhysicalUnitSI =
				this.traceControl.PhysicalSet.UnitSet.DegreePerSecondSquared;
			this.traceControl.PhysicalSet.TypeSet.AccelerationRotative.DefaultPhysicalUnitUS =
				this.traceControl.PhysicalSet.UnitSet.DegreePerSecondSquared;

			this.traceControl.PhysicalSet.TypeSet.DecelerationRotative.ClearPhysicalUnits();
			this.traceControl.PhysicalSet.TypeSet.DecelerationRotative.AddPhysicalUnit(this.traceControl.PhysicalSet.UnitSet.DegreePerSecondSquared);
			this.traceControl.PhysicalSet.TypeSet.DecelerationRotative.AddPhysicalUnit(this.traceControl.PhysicalSet.UnitSet.KiloDegreePerSecondSquared);
			this.traceControl.PhysicalSet.TypeSet.DecelerationRotative.DefaultPhysicalUnitSI =
				this.traceControl.PhysicalSet.UnitSet.DegreePerSecondSquared;
			this.traceControl.PhysicalSet.TypeSet.DecelerationRotative.DefaultPhysicalUnitUS =
				this.traceControl.PhysicalSet.UnitSet.DegreePerSecondSquared;

			// Rotative force uses torque units, newton meter for SI and pound-force foot for US.
			this.traceControl.PhysicalSet.TypeSet.ForceAbsoluteRotative.ClearPhysicalUnits();
			this.traceControl.PhysicalSet.TypeSet.ForceAbsoluteRotative.AddPhysicalUnit(this.traceControl.PhysicalSet.UnitSet.NewtonMeter);
			this.traceControl.PhysicalSet.TypeSet.ForceAbsoluteRotative.AddPhysicalUnit(this.traceControl.PhysicalSet.UnitSet.PoundForceFoot);
			this.traceControl.PhysicalSet.TypeSet.ForceAbsoluteRotative.DefaultPhysicalUnitSI =
				this.traceControl.PhysicalSet.UnitSet.NewtonMeter;
			this.traceControl.PhysicalSet.TypeSet.ForceAbsoluteRotative.DefaultPhysicalUnitUS =
				this.traceControl.PhysicalSet.UnitSet.PoundForceFoot;
		}

		/// <summary>
		/// Shows the given trace data
		/// </summary>
		/// <param name="command">Command Name</param>
		/// <param name="e">Eventparameters</param>
		private void ShowTraceData(string command, CommandEventArgs e)
		{
			// The using block disposes the logger object when the handler returns, also on an
			// exception.
			using (new AutoMethodLogger(logger, "ShowTraceData"))
			{
				// Parse parameter
				TraceInfo traceInfo = e.Parameter as TraceInfo;
				// A parameter that is null or not a TraceInfo is ignored without any message.
				if (traceInfo != null)
				{
					try
					{
						// The axis index is read once, so the variable library and DisplayValues
						// use the same axis. The load button uses OnlineAxisIndex instead.
						int axisIndex = Params.Runtime.ActualAxisIndex.Value;
						TraceDataManager manager =
							new TraceDataManager(
							TraceVariable.GetLibrary(
							Params, axisIndex));

						// First switch to trace tab
						ServiceProvider.SendCommand("SelectTracePageCommand",
							CommandEventArgs.Empty);

						// Example: a translated title "Container" gives the page title "Trace
						// Container". The invariant culture keeps formatting independent of the
						// user's locale.
						string tracePageTitle = string.Format(
							CultureInfo.InvariantCulture,
							"Trace {0}",
							Translations.TraceContainerTitle.TranslatedMsg);

						// Draws the data into this page's trace control after the trace page has
						// been selected.
						manager.DisplayValues(
							this.traceControl,
							this.ServiceProvider,
							axisIndex,
							traceInfo.TraceData,
							tracePageTitle);

						// Show the trace info viewer
						ServiceProvider.SendCommand(
							"ShowTraceInfoViewerCommand",
							new CommandEventArgs(traceInfo));
					}
					catch (DocumentException ex)
					{
						// Only DocumentException is caught. Other exceptions leave the handler.
						// The error is reported by sending a command rather than showing a message
						// box directly.
						logger.Log(LogLevel.Error, "Error while processing trace data!", ex);

						// Show message box
						ServiceProvider.SendCommand(
							"ShowMessageBoxCommand",
							new MessageBoxCommandEventArgs(
							Translations.MessageBoxUploadTraceDataProcessingError.ID,
							Translations.MessageBoxUploadTraceDataErrorTitle.ID,
							System.Windows.Forms.MessageBoxButtons.OK,
							System.Windows.Forms.MessageBoxIcon.Error));
					}
				}
			}
		}


		/// <summary>
		/// Saves the actual displayed trace values to the persistance.
		/// </summary>
		/// <param name="command">Command Name</param>
		/// <param name="e">Eventparameters</param>
		private void SavePersistentTraceData(string command, CommandEventArgs e)
		{
			// Also serves the command registered as SavePersistentTraceDataCommand, so other parts
			// can trigger the save CleanupSP performs.
			using (new AutoMethodLogger(logger, "SavePersistentTraceData"))
			{
				this.traceControl.SavePersistentTraceData();
			}
		}

		private void btnLoadBinaryFile_Click(object sender, EventArgs e)
		{
			// Uses OnlineAxisIndex to choose the variable library used to decode the file.
			int axisIndex = Params.Runtime.OnlineAxisIndex.Value;

			TraceDataManager manager =
				new TraceDataManager(
					TraceVariable.GetLibrary(
						Params, axisIndex));

			// Example: a TraceDataPath of "Traces" gives the start folder "Traces\Upload".
			string traceDataPath = Path.Combine(Params.Trace.TraceDataPath.Value, "Upload");

			using (OpenFileDialog dlgOpenFile = new OpenFileDialog())
			{
				dlgOpenFile.InitialDirectory = traceDataPath;
				dlgOpenFile.ValidateNames = true;
				// RestoreDirectory puts back the process's current directory after the dialog
				// closes.
				dlgOpenFile.RestoreDirectory = true;
				dlgOpenFile.CheckPathExists = true;
				// CheckFileExists and Multiselect false ensure FileName names exactly one existing
				// file when the result is OK.
				dlgOpenFile.CheckFileExists = true;
				dlgOpenFile.Multiselect = false;
				// Only files whose names match traceData*.bin are listed.
				dlgOpenFile.Filter = "CMAX Binary Trace Data (traceData*.bin)|traceData*.bin";
				dlgOpenFile.DefaultExt = "bin";

				// The page owns the dialog, so the dialog stays modal to it.
				DialogResult result = dlgOpenFile.ShowDialog(this);

				// Cancelling the dialog leaves the display unchanged.
				if (result == DialogResult.OK)
				{
					// The file is shown by sending ShowTraceDataCommand, the name InitSP
					// registered ShowTraceData for, so display follows the same path as other
					// trace sources.
					try
					{
						// Read document
						TraceData traceData = manager.OpenDocument(dlgOpenFile.FileName);

						// Show trace data
						this.ServiceProvider.SendCommand(
							"ShowTraceDataCommand",
							new CommandEventArgs(
							new TraceInfo(dlgOpenFile.FileName, traceData)));
					}
					catch (DocumentException ex)
					{
						// Unlike ShowTraceData, this path shows the error directly with
						// MessageBox.Show, using translated text.
						logger.Log(LogLevel.Error, "Error while processing trace data!", ex);
						MessageBox.Show(
							Translations.MessageBoxTraceDataProcessingError.TranslatedMsg,
							Translations.MessageBoxTraceDataErrorTitle.TranslatedMsg,
							MessageBoxButtons.OK,
							MessageBoxIcon.Error);
					}
				}
			}
		}

		/// <summary>
		/// Builds the designer layout. The trace control fills the page, and the 38x38 button sits
		/// at (0, 446). Setting the button's child index to 0 last places it in front of the trace
		/// control.
		/// </summary>
		private void InitializeComponent()
		{
			this.traceControl = new Zallevia.EditorSDK.Forms.Trace.TraceControl();
			this.btnLoadBinaryFile = new Zallevia.EditorSDK.Forms.Button();
			this.SuspendLayout();
			// 
			// traceControl
			// 
			this.traceControl.AutoScroll = true;
			this.traceControl.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.traceControl.Command = null;
			this.traceControl.DefaultMeasurementSystem = Zallevia.EditorSDK.Forms.Trace.TraceControl.MeasurementSystem.SI;
			this.traceControl.DeviceFamilyShortName = "CMAX";
			this.traceControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.traceControl.HelpInfo.Bookmark = "TraceControl";
			this.traceControl.HelpInfo.HelpFile = "TraceControl";
			this.traceControl.HelpInfoConfigDialogHelpFile = "TraceConfigDialog";
			this.traceControl.HelpInfoGeneralHelpFile = "TraceControl";
			this.traceControl.HelpInfoMemoDialogHelpFile = "TraceMemoDialog";
			this.traceControl.LinkedVar = null;
			this.traceControl.Location = new System.Drawing.Point(0, 22);
			this.traceControl.Name = "traceControl";
			this.traceControl.Size = new System.Drawing.Size(1180, 588);
			this.traceControl.TabIndex = 5;
			this.traceControl.UploadTraceCommand = null;
			// 
			// btnLoadBinaryFile
			// 
			this.btnLoadBinaryFile.BackgroundImage = Zallevia.TORNETOR.PlugInImplementation.CMAX.Properties.Resources.Folder_Open_24x24;
			this.btnLoadBinaryFile.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.btnLoadBinaryFile.Command = null;
			this.btnLoadBinaryFile.Location = new System.Drawing.Point(0, 446);
			this.btnLoadBinaryFile.MouseDownCommand = null;
			this.btnLoadBinaryFile.MouseUpCommand = null;
			this.btnLoadBinaryFile.Name = "btnLoadBinaryFile";
			this.btnLoadBinaryFile.Size = new System.Drawing.Size(38, 38);
			this.btnLoadBinaryFile.TabIndex = 35;
			this.btnLoadBinaryFile.Translate = false;
			this.btnLoadBinaryFile.UseVisualStyleBackColor = true;
			this.btnLoadBinaryFile.Click += new System.EventHandler(this.btnLoadBinaryFile_Click);
			// 
			// TraceDataPage
			// 
			this.Controls.Add(this.btnLoadBinaryFile);
			this.Controls.Add(this.traceControl);
			this.HelpInfo.Bookmark = "";
			this.HelpInfo.Events.GotFocusEvent = false;
			this.HelpInfo.Events.MouseDownEvent = true;
			this.HelpInfo.HelpFile = "TraceControl";
			this.Name = "TraceDataPage";
			this.Size = new System.Drawing.Size(1180, 610);
			this.Controls.SetChildIndex(this.traceControl, 0);
			this.Controls.SetChildIndex(this.btnLoadBinaryFile, 0);
			this.ResumeLayout(false);
		}
	}
}
