/*
 * Builds a drive tuning page with three tabs (current, speed and position control), each listing
 * controller parameters as TweakValueControl rows bound to runtime temporary variables. Selecting
 * a tab rebuilds the rows and, when the drive is online, sends that tab's upload command; editing
 * a row sends the tab's download command, and Accept copies the temporary values into the live
 * controller parameters. OnSelection and OnDeselection attach and detach the device-state handlers
 * that call UpdateControl. The tabs exist only after InitSP has run, and every handler reads its
 * units and commands from the selected OptimizeTabPage.
 */
using System;
using System.Collections;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Managers;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInBase.Drives.Manager;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Controls;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.Common.Translation;
using System.Windows.Forms;
using Crownwood.DotNetMagic.Controls;
using Zallevia.TORNETOR.PlugInBase.Drives.Forms;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Classes;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.DataClasses;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.OutputPages
{
	/// <summary>
	/// Shown inside an outer tab; the ITabSelection calls mark the span during which the page
	/// listens to device variables.
	/// </summary>
	internal class OutputPageOptimize : CmmpAsOutputPage, ITabSelection
	{
		private Zallevia.TORNETOR.PlugInImplementation.CmmpAs.OutputPages.Controls.DeviceStateControl deviceStateControl;
		private System.ComponentModel.IContainer components;
		private Zallevia.EditorSDK.Forms.TabControl tabControl1;
		private Zallevia.EditorSDK.Forms.GroupBox groupBoxOptimize;
		private Zallevia.EditorSDK.Forms.Panel panelOptimizeControls;
		private Zallevia.EditorSDK.Forms.Button buttonAccept;
		private Zallevia.EditorSDK.Forms.Button buttonDefaults;
		private Zallevia.EditorSDK.Forms.Button buttonAutoDetect;
		private Zallevia.TORNETOR.PlugInImplementation.CmmpAs.OutputPages.Controls.TestModeControl testModeControl;
		/// <summary>
		/// Holds the first tab added, the current-control tab, so the selection handler can show
		/// the auto-detect button only there; it stays null until the first AddOptimizationTab call
		/// returns.
		/// </summary>
		private Crownwood.DotNetMagic.Controls.TabPage currentControlTab;

		public OutputPageOptimize( CmmpAsPlugIn plugin )
		{
			InitializeComponent();
		}

		protected override void InitSP()
		{
			// The help file is named after the runtime type, so a derived page would get its own
			// help file.
			base.HelpInfo.HelpFile = this.GetType().Name;
			buttonAccept.HelpInfo.Bookmark = buttonAccept.TranslationKey;
			buttonDefaults.HelpInfo.Bookmark = buttonDefaults.TranslationKey;
			buttonAutoDetect.HelpInfo.Bookmark = buttonAutoDetect.TranslationKey;
			base.InitSP();

			groupBoxOptimize.TranslationKey = Translations.OutputPageOptimizeHeader.ID;
			buttonAccept.TranslationKey = Translations.OutputPageOptimizeAccept.ID;
			buttonDefaults.TranslationKey = Translations.OutputPageOptimizeDefault.ID;
			buttonAutoDetect.TranslationKey = Translations.OutputPageOptimizeAutoDetect.ID;

			// One list is reused for all three tabs: ToArray copies its contents into a new typed
			// array, so the Clear calls below do not empty the arrays already handed to earlier
			// tabs.
			ArrayList units = new ArrayList();

            // Each unit pairs the live controller parameter with its runtime temporary copy,
            // followed by the display unit name and the names of the variables holding the lower
            // and upper limits.
            units.Add( new OptimizationUnit( Translations.ClosedLoopCurrentControlGain.ID,
            								Params.CmmpAs.Controller.ClosedLoopSettings.CurrentControl.Gain.FullName,
            								Params.Runtime.Plugin.Optimize.CurrentControl.Gain.FullName,
            								"Gain",
            								Params.Limits.Application.CurrentControlGain.Minimum.FullName,
            								Params.Limits.Application.CurrentControlGain.Maximum.FullName ) );
            units.Add( new OptimizationUnit( Translations.ClosedLoopCurrentControlTimeConstant.ID,
            								Params.CmmpAs.Controller.ClosedLoopSettings.CurrentControl.TimeConstant.FullName,
            								Params.Runtime.Plugin.Optimize.CurrentControl.TimeConstant.FullName,
            								"TimeFine",
            								Params.Limits.Application.TimeConstant.Minimum.FullName,
            								Params.Limits.Application.TimeConstant.Maximum.FullName ) );
            // Only this tab's return value is kept, for the auto-detect visibility rule.
            currentControlTab = AddOptimizationTab( Translations.ClosedLoopCurrentControl.ID,
            								(OptimizationUnit[])units.ToArray( typeof( OptimizationUnit ) ),
            								Commands.UploadOptimizeCurrentControl,
            								Commands.DownloadOptimizeCurrentControl );


			units.Clear();
            units.Add( new OptimizationUnit( Translations.ClosedLoopSpeedControlGain.ID,
            								Params.CmmpAs.Controller.ClosedLoopSettings.SpeedControl.Gain.FullName,
            								Params.Runtime.Plugin.Optimize.SpeedControl.Gain.FullName,
            								"Gain",
            								Params.Limits.Application.SpeedControlGain.Minimum.FullName,
            								Params.Limits.Application.SpeedControlGain.Maximum.FullName ) );
            units.Add( new OptimizationUnit( Translations.ClosedLoopSpeedControlTimeConstant.ID,
            								Params.CmmpAs.Controller.ClosedLoopSettings.SpeedControl.TimeConstant.FullName,
            								Params.Runtime.Plugin.Optimize.SpeedControl.TimeConstant.FullName,
            								"TimeFine",
            								Params.Limits.Application.TimeConstant.Minimum.FullName,
            								Params.Limits.Application.TimeConstant.Maximum.FullName ) );
            units.Add( new OptimizationUnit( Translations.ClosedLoopSpeedControlFilter.ID,
            								Params.CmmpAs.Controller.ClosedLoopSettings.SpeedControl.Filter.FullName,
            								Params.Runtime.Plugin.Optimize.SpeedControl.Filter.FullName,
            								"TimeFine",
            								Params.Limits.Application.SpeedFilter.Minimum.FullName,
            								Params.Limits.Application.SpeedFilter.Maximum.FullName ) );
            AddOptimizationTab( Translations.ClosedLoopSpeedControl.ID,
            								(OptimizationUnit[])units.ToArray( typeof( OptimizationUnit ) ),
            								Commands.UploadOptimizeSpeedControl,
            								Commands.DownloadOptimizeSpeedControl );


			units.Clear();
            units.Add( new OptimizationUnit( Translations.ClosedLoopPositionControlGain.ID,
            								Params.CmmpAs.Controller.ClosedLoopSettings.PositionControl.Gain.FullName,
            								Params.Runtime.Plugin.Optimize.PositionControl.Gain.FullName,
            								"Gain",
            								Params.Limits.Application.PositionControlGain.Minimum.FullName,
            								Params.Limits.Application.PositionControlGain.Maximum.FullName ) );
            // The upper limit here is the axis's positive velocity limit rather than an
            // application limit, so correction speed is bounded by the configured axis speed.
            units.Add( new OptimizationUnit( Translations.ClosedLoopPositionControlCorrectionSpeed.ID,
            								Params.CmmpAs.Controller.ClosedLoopSettings.PositionControl.CorrectionSpeed.FullName,
            								Params.Runtime.Plugin.Optimize.PositionControl.CorrectionSpeed.FullName,
            								"Velocity",
            								Params.Limits.Application.CorrectionSpeed.Minimum.FullName,
            								Params.CmmpAs.Axis.LimitSettings.GeneralLimitations.VelocityPositive.FullName ) );
            units.Add( new OptimizationUnit( Translations.ClosedLoopPositionControlDeadRange.ID,
            								Params.CmmpAs.Controller.ClosedLoopSettings.PositionControl.DeadRange.FullName,
            								Params.Runtime.Plugin.Optimize.PositionControl.DeadRange.FullName,
            								"Position",
            								Params.Limits.Application.DeadRange.Minimum.FullName,
            								Params.Limits.Application.DeadRange.Maximum.FullName ) );
			AddOptimizationTab( Translations.ClosedLoopPositionControl.ID,
            								(OptimizationUnit[])units.ToArray( typeof( OptimizationUnit ) ),
            								Commands.UploadOptimizePositionControl,
            								Commands.DownloadOptimizePositionControl );


			// Binds the test-mode control to the runtime docking flag that
			// TestModeControlUndocked_ValueChanged also watches.
			testModeControl.UndockedVar = Params.Runtime.Plugin.Docking.TestModeControlUndocked;
		}

		#region ITabSelection

		/// <summary>
		/// Refreshes first so the page shows the current state, then subscribes; each call adds
		/// another set of handlers, so every OnSelection must be followed by OnDeselection before
		/// the next one, or UpdateControl would run several times per change.
		/// </summary>
		public void OnSelection()
		{
			UpdateControl();

			Params.Drives.Device.Status.TORNETORControl.ValueChanged +=
				new EventHandler( TornetorControl_ValueChanged );
			Params.Drives.Device.Status.EnableOperation.ValueChanged +=
				new EventHandler( EnableOperation_ValueChanged );
			Params.Drives.Device.Status.Online.ValueChanged +=
				new EventHandler( Online_ValueChanged );
			Params.Runtime.Device.State.Mode.Downloading.ValueChanged +=
				new EventHandler( Downloading_ValueChanged );
			Params.CmmpAs.ApplicationData.Operation.OperationModeData.ProfilePositionMode.Used.ValueChanged +=
				new EventHandler( ProfilePositionModeUsed_ValueChanged );
			Params.Runtime.Plugin.Docking.TestModeControlUndocked.ValueChanged +=
				new EventHandler( TestModeControlUndocked_ValueChanged );
		}

		public void OnDeselection()
		{
			deviceStateControl.OnDeselection();
			testModeControl.OnDeselection();

			// Removing with a fresh delegate works because delegates compare equal when they name
			// the same method on the same instance.
			Params.Drives.Device.Status.TORNETORControl.ValueChanged -=
				new EventHandler( TornetorControl_ValueChanged );
			Params.Drives.Device.Status.EnableOperation.ValueChanged -=
				new EventHandler( EnableOperation_ValueChanged );
			Params.Drives.Device.Status.Online.ValueChanged -=
				new EventHandler( Online_ValueChanged );
			Params.Runtime.Device.State.Mode.Downloading.ValueChanged -=
				new EventHandler( Downloading_ValueChanged );
			Params.CmmpAs.ApplicationData.Operation.OperationModeData.ProfilePositionMode.Used.ValueChanged -=
				new EventHandler( ProfilePositionModeUsed_ValueChanged );
			Params.Runtime.Plugin.Docking.TestModeControlUndocked.ValueChanged -=
				new EventHandler( TestModeControlUndocked_ValueChanged );
		}

		#endregion

		private void ProfilePositionModeUsed_ValueChanged( object sender, EventArgs e )
		{
			UpdateControl();
		}

		private void TornetorControl_ValueChanged( object sender, EventArgs e )
		{
			UpdateControl();
		}

		private void EnableOperation_ValueChanged( object sender, EventArgs e )
		{
			UpdateControl();
		}

		private void Online_ValueChanged( object sender, EventArgs e )
		{
			UpdateControl();
		}

		/// <summary>
		/// Refreshes the temporary values of the selected tab from the drive while online, then
		/// enables controls from the online, TORNETOR-control and enable states.
		/// </summary>
		private void UpdateControl()
		{
			bool online = Params.Drives.Device.Status.Online.Value;
			bool tornetorControl = Params.Drives.Device.Status.TORNETORControl.Value;
			bool enableState = Params.Drives.Device.Status.EnableOperation.Value;

			// Only the upload depends on this check; the enable states below are applied whether
			// or not the drive is online.
			if ( online )
			{
				// The cast expects the selected tab to be an OptimizeTabPage, which holds for
				// every tab added through AddOptimizationTab.
				OptimizeTabPage tabPage =
					( OptimizeTabPage )tabControl1.SelectedTab;
				ServiceProvider.SendCommand( tabPage.UploadCommand, null );
			}
			buttonAccept.Enabled = online;
			buttonDefaults.Enabled = online;
			// Auto-detect needs TORNETOR control and a drive whose operation is not enabled.
			buttonAutoDetect.Enabled = tornetorControl && !enableState;
			// The cast in this foreach throws if the panel ever holds anything other than
			// TweakValueControl rows.
			foreach ( TweakValueControl tweakValueControl 
						in panelOptimizeControls.Controls )
			{ tweakValueControl.Deactivated = !online; }

			bool pmIsUsed = Params.CmmpAs.ApplicationData.Operation.OperationModeData.ProfilePositionMode.Used.Value;
			// The test-mode control is shown only while profile position mode is in use.
			testModeControl.Visible = pmIsUsed;
		}

		/// <summary>
		/// Gets all commands for cyclic updates
		/// </summary>
		/// <returns>Array of cyclic commands</returns>
		public string[] GetCyclicCommands()
		{
			// Paired by index with GetCyclicIntervals: UploadDynamicData goes with 800 and
			// UploadDynamicDataLessFrequent with 1500, so both arrays must keep the same length
			// and order.
			string[] commands = new string[] {
				"UploadDynamicData",
				"UploadDynamicDataLessFrequent",
			};

			return commands;
		}

		/// <summary>
		/// Gets the intervals in which to call cyclic commands
		/// </summary>
		/// <returns>array of intervals for cyclic commands</returns>
		public int[] GetCyclicIntervals()
		{
			int[] intervals = new int[] {
				800, // command 1
				1500, // command 2
			};

			return intervals;
		}

		/// <summary>
		/// Performs no checks: the page always reports itself valid.
		/// </summary>
		public bool IsValid()
		{
			return true;
		}

		private void tabControl1_SelectionChanged( Crownwood.DotNetMagic.Controls.TabControl sender, Crownwood.DotNetMagic.Controls.TabPage oldPage, Crownwood.DotNetMagic.Controls.TabPage newPage )
		{
			// Without a ServiceProvider, online stays false, so no upload is sent and the new rows
			// start deactivated.
			bool online = false;
			OptimizeTabPage tabPage = ( OptimizeTabPage )newPage;
			if ( ServiceProvider != null )
			{
				online = Params.Drives.Device.Status.Online.Value;
				if ( online )
				{ ServiceProvider.SendCommand( tabPage.UploadCommand, null ); }
			}

			// The panel is detached from the provider while its rows are torn down and rebuilt,
			// and reattached at the end.
			panelOptimizeControls.ServiceProvider = null;
			foreach ( object entity in panelOptimizeControls.Controls )
			{
				TweakValueControl tweakValueControl = ( TweakValueControl )entity;
				if ( tweakValueControl != null )
				{
					// Each old row is unhooked before disposal, so a discarded row can no longer
					// call Value_Changed and send the new tab's download command.
					tweakValueControl.TweakValueChanged -= new EventHandler( Value_Changed );
					tweakValueControl.ServiceProvider = null;
					tweakValueControl.Dispose();
				}
			}
			panelOptimizeControls.Controls.Clear();

			TweakValueControl control;
			// One row per unit of the new tab, in the order the units were added in InitSP.
			for ( int i = 0; i < tabPage.Units.Length; i++ )
			{
				control = new TweakValueControl(
					tabPage.Units[i].Label,
					tabPage.Units[i].TempVarName,
					tabPage.Units[i].UnitName,
					tabPage.Units[i].LowerLimitVarName,
					tabPage.Units[i].UpperLimitVarName );
				// Rows are stacked 42 pixels apart below a top margin of 8: the first three start
				// at y 8, 50 and 92, and the auto-scrolling panel scrolls if they exceed its
				// height.
				control.Location = new System.Drawing.Point( 10, i * 42 + 8 );

				control.TweakValueChanged +=
					new EventHandler( Value_Changed );
				panelOptimizeControls.Controls.Add( control );

				control.Deactivated = !online;
			}

			// auto detection is offered on the current control tab only
			buttonAutoDetect.Visible = ( currentControlTab == null || currentControlTab == tabPage );
			panelOptimizeControls.ServiceProvider = ServiceProvider;
		}

		/// <summary>
		/// Runs on every change of the flag but acts only once downloading has ended, re-reading
		/// the selected tab's temporary values; it does not check the online state first.
		/// </summary>
		private void Downloading_ValueChanged( object sender, EventArgs e )
		{
			OptimizeTabPage tabPage =
				( OptimizeTabPage )tabControl1.SelectedTab;

			bool downloading = Params.Runtime.Device.State.Mode.Downloading.Value;
			if ( !downloading )
			{
				ServiceProvider.SendCommand( tabPage.UploadCommand, null );
			}
		}

		/// <summary>
		/// Raised by any row of the selected tab; it always sends that tab's download command
		/// rather than one tied to the row that changed.
		/// </summary>
		private void Value_Changed( object sender, EventArgs e )
		{
			OptimizeTabPage tabPage =
				( OptimizeTabPage )tabControl1.SelectedTab;

			ServiceProvider.SendCommand( tabPage.DownloadCommand, null );
		}

		/// <summary>
		/// Wired to the Defaults button. The casts require the ServiceProvider to be a
		/// DrivesDataManager whose plugin defaults manager is a CmmpAsDefaultsManager, and throw
		/// otherwise. It resets the runtime optimize groups of all three tabs, not only the
		/// selected one.
		/// </summary>
		private void ButtonReset_Click( object sender, System.EventArgs e )
		{
			CmmpAsDefaultsManager manager =
				( CmmpAsDefaultsManager )( ( DrivesDataManager )ServiceProvider ).Plugin.DefaultsManager;
			manager.ResetClosedLoopSettingsDefaults(
				manager,
				Params.Runtime.Plugin.Optimize.CurrentControl,
				Params.Runtime.Plugin.Optimize.SpeedControl,
				Params.Runtime.Plugin.Optimize.PositionControl );
		}

		/// <summary>
		/// Wired to the Accept button. Copies each temporary value of the selected tab into its
		/// live controller parameter, leaving units on other tabs unchanged, then marks the
		/// closed-loop settings condition and edit mode as online-optimized.
		/// </summary>
		private void buttonImport_Click( object sender, System.EventArgs e )
		{
			OptimizeTabPage tabPage =
				( OptimizeTabPage )tabControl1.SelectedTab;

			foreach ( OptimizationUnit optimizationUnit in tabPage.Units )
			{
				ServiceProvider.GlobalVariables[
					optimizationUnit.VarName ].Value =
						ServiceProvider.GlobalVariables[
						optimizationUnit.TempVarName ].Value;
			}

			Params.CmmpAs.Controller.ClosedLoopSettings.ClosedLoopSettingsCondition.Value =
				CMMPASVarsT.ClosedLoopSettingsConditionEnum.OnlineOptimizedValues;
			Params.CmmpAs.Controller.ClosedLoopSettings.ClosedLoopEditMode.Value =
				CMMPASVarsT.ClosedLoopEditModeEnum.OnlineOptimizedValues;
		}

		/// <summary>
		/// Sends the current-control calibration command whatever tab is selected; only the
		/// button's visibility and enabled state limit when it can be pressed.
		/// </summary>
		private void buttonAutoDetect_Click( object sender, System.EventArgs e )
		{
			ServiceProvider.SendCommand( Commands.CalibrateCurrentControl, null );
		}

		private void TestModeControlUndocked_ValueChanged( object sender, EventArgs e )
		{
			bool showOptimizationTestMode = Params.Runtime.Plugin.Docking.TestModeControlUndocked.Value;
		}

		/// <summary>
		/// Wraps the arguments in an OptimizeTabPage titled with the header and returns the page as
		/// added to the tab control.
		/// </summary>
		public Crownwood.DotNetMagic.Controls.TabPage AddOptimizationTab(
			string header,
			OptimizationUnit[] units,
			string uploadCommand,
			string downloadCommand )
		{
			Crownwood.DotNetMagic.Controls.TabPage tabPage =
				new OptimizeTabPage( header, units, uploadCommand, downloadCommand );
			tabPage.Title = header;
			return tabControl1.TabPages.Add( tabPage );
		}

		/// <summary>
		/// Disposes the designer component container before the base page.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Designer layout places the device state control on the left, the optimize group box in
		/// the middle and the test-mode control on the right; Accept is wired to buttonImport_Click
		/// and Defaults to ButtonReset_Click.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.deviceStateControl = new Zallevia.TORNETOR.PlugInImplementation.CmmpAs.OutputPages.Controls.DeviceStateControl ();
			this.tabControl1 = new Zallevia.EditorSDK.Forms.TabControl();
			this.groupBoxOptimize = new Zallevia.EditorSDK.Forms.GroupBox( this.components );
			this.buttonAutoDetect = new Zallevia.EditorSDK.Forms.Button();
			this.panelOptimizeControls = new Zallevia.EditorSDK.Forms.Panel();
			this.buttonAccept = new Zallevia.EditorSDK.Forms.Button();
			this.buttonDefaults = new Zallevia.EditorSDK.Forms.Button();
			this.testModeControl = new Zallevia.TORNETOR.PlugInImplementation.CmmpAs.OutputPages.Controls.TestModeControl ();
			this.groupBoxOptimize.SuspendLayout();
			this.SuspendLayout();
			// 
			// deviceStateControl
			// 
			this.deviceStateControl.Command = null;
			this.deviceStateControl.HelpInfo.HelpFile = "DeviceStateControl";
			this.deviceStateControl.LinkedVar = null;
			this.deviceStateControl.Location = new System.Drawing.Point ( 8, 0);
			this.deviceStateControl.Name = "deviceStateControl";
			this.deviceStateControl.Size = new System.Drawing.Size ( 376, 216);
			this.deviceStateControl.TabIndex = 0;
			// 
			// tabControl1
			// 
			this.tabControl1.Command = null;
			this.tabControl1.ContinueCommand = null;
			this.tabControl1.Location = new System.Drawing.Point(8, 16);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.OfficeDockSides = false;
			this.tabControl1.OfficeHeaderBorder = true;
			this.tabControl1.OfficePixelBorder = false;
			this.tabControl1.OfficeStyle = Crownwood.DotNetMagic.Controls.OfficeStyle.LightEnhanced;
			this.tabControl1.PositionTop = true;
			this.tabControl1.Size = new System.Drawing.Size(320, 24);
			this.tabControl1.Style = Crownwood.DotNetMagic.Common.VisualStyle.Office2003;
			this.tabControl1.TabIndex = 1;
			this.tabControl1.TextTips = true;
			this.tabControl1.SelectionChanged += new Crownwood.DotNetMagic.Controls.SelectTabHandler(this.tabControl1_SelectionChanged);
			// 
			// groupBoxOptimize
			// 
			this.groupBoxOptimize.ComponentsEnabled = true;
			this.groupBoxOptimize.Controls.Add(this.buttonAutoDetect);
			this.groupBoxOptimize.Controls.Add(this.panelOptimizeControls);
			this.groupBoxOptimize.Controls.Add(this.buttonAccept);
			this.groupBoxOptimize.Controls.Add(this.buttonDefaults);
			this.groupBoxOptimize.Controls.Add(this.tabControl1);
			this.groupBoxOptimize.Location = new System.Drawing.Point(392, 0);
			this.groupBoxOptimize.Name = "groupBoxOptimize";
			this.groupBoxOptimize.Size = new System.Drawing.Size(336, 216);
			this.groupBoxOptimize.TabIndex = 3;
			this.groupBoxOptimize.TabStop = false;
			this.groupBoxOptimize.Text = "groupBoxOptimize";
			// 
			// buttonAutoDetect
			// 
			this.buttonAutoDetect.Command = null;
			this.buttonAutoDetect.Location = new System.Drawing.Point(16, 152);
			this.buttonAutoDetect.MouseDownCommand = null;
			this.buttonAutoDetect.MouseUpCommand = null;
			this.buttonAutoDetect.Name = "buttonAutoDetect";
			this.buttonAutoDetect.Size = new System.Drawing.Size(144, 23);
			this.buttonAutoDetect.TabIndex = 11;
			this.buttonAutoDetect.Text = "buttonAutoDetect";
			this.buttonAutoDetect.Click += new System.EventHandler(this.buttonAutoDetect_Click);
			// 
			// panelOptimizeControls
			// 
			this.panelOptimizeControls.AutoScroll = true;
			this.panelOptimizeControls.Location = new System.Drawing.Point(8, 40);
			this.panelOptimizeControls.Name = "panelOptimizeControls";
			this.panelOptimizeControls.Size = new System.Drawing.Size(320, 136);
			this.panelOptimizeControls.TabIndex = 10;
			// 
			// buttonAccept
			// 
			this.buttonAccept.Command = null;
			this.buttonAccept.Location = new System.Drawing.Point(224, 184);
			this.buttonAccept.MouseDownCommand = null;
			this.buttonAccept.MouseUpCommand = null;
			this.buttonAccept.Name = "buttonAccept";
			this.buttonAccept.Size = new System.Drawing.Size(104, 23);
			this.buttonAccept.TabIndex = 8;
			this.buttonAccept.Text = "buttonAccept";
			this.buttonAccept.Click += new System.EventHandler(this.buttonImport_Click);
			// 
			// buttonDefaults
			// 
			this.buttonDefaults.Command = null;
			this.buttonDefaults.Location = new System.Drawing.Point(16, 184);
			this.buttonDefaults.MouseDownCommand = null;
			this.buttonDefaults.MouseUpCommand = null;
			this.buttonDefaults.Name = "buttonDefaults";
			this.buttonDefaults.Size = new System.Drawing.Size(104, 23);
			this.buttonDefaults.TabIndex = 7;
			this.buttonDefaults.Text = "buttonDefaults";
			this.buttonDefaults.Click += new System.EventHandler(this.ButtonReset_Click);
			// 
			// testModeControl
			// 
			this.testModeControl.Command = null;
			this.testModeControl.HelpInfo.HelpFile = "DynamicDataUserControl";
			this.testModeControl.LinkedVar = null;
			this.testModeControl.Location = new System.Drawing.Point(732, 1);
			this.testModeControl.Name = "testModeControl";
			this.testModeControl.Size = new System.Drawing.Size(200, 216);
			this.testModeControl.TabIndex = 4;
			this.testModeControl.UndockedVar = null;
			// 
			// OutputPageOptimize
			// 
			this.AutoScroll = true;
			this.Controls.Add(this.groupBoxOptimize);
			this.Controls.Add(this.testModeControl);
			this.Controls.Add(this.deviceStateControl);
			this.Name = "OutputPageOptimize";
			this.Size = new System.Drawing.Size(1048, 224);
			this.groupBoxOptimize.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}

	/// <summary>
	/// Describes one tunable parameter and is only read through getters after construction. The
	/// selection handler builds rows from the label, temporary variable, unit name and limit names,
	/// while VarName is used only when Accept copies the temporary value into the live parameter.
	/// </summary>
	public class OptimizationUnit
	{
		public OptimizationUnit(
			string label,
			string varName,
			string tempVarName,
			string unitName,
			string lowerLimitVarName,
			string upperLimitVarName )
		{
			this.label = label;
			this.varName = varName;
			this.tempVarName = tempVarName;
			this.unitName = unitName;
			this.lowerLimitVarName = lowerLimitVarName;
			this.upperLimitVarName = upperLimitVarName;
		}

		public string Label
		{ get { return label; } }

		public string VarName
		{ get { return varName; } }

		public string TempVarName
		{ get { return tempVarName; } }

		public string UnitName
		{ get { return unitName; } }

        public string LowerLimitVarName
        { get { return lowerLimitVarName; } }

        public string UpperLimitVarName
        { get { return upperLimitVarName; } }

		private string label = null;
		private string varName = null;
		private string tempVarName = null;
		private string unitName = null;
        private string lowerLimitVarName;
        private string upperLimitVarName;
 	}
}
