/*
 * A left-docked WinForms command panel holds next, previous, upload, download, compile, reset and
 * help buttons, plus an options group with two check boxes bound to global variables. The
 * constructor sets translation keys, help bookmarks, command names and tooltips. InitSP subscribes
 * to four global variables and then lays out and enables the buttons; CleanupSP removes the same
 * four handlers. Visibility setters store a flag and re-run LayoutButtons, which stacks the
 * visible controls top-down. Enabled setters store a flag and re-run UpdateButtons, which combines
 * the flags with the online, communicate and compile variables. Members for sync, store, restore,
 * trace and store encoder always report off and ignore writes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Forms;
using Zallevia.EditorSDK.Forms.Grid;
using Zallevia.TORNETOR.PlugInBase.Drives.Dialog;
using Zallevia.TORNETOR.PlugInBase.Drives.Forms;

namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.Controls
{
	/// <summary>
	/// Summary description for CmxrCommandUserControl.
	/// </summary>
	internal class CmxrCommandUserControl : CommandUserControl
	{
		#region ControlHandling

		/// <summary>
		/// Owns the components created with it (groupBoxOptions and toolTipProvider), so Dispose
		/// releases them together with the control.
		/// </summary>
		private IContainer components;
		private Zallevia.EditorSDK.Forms.Button buttonHelp;
		private Zallevia.EditorSDK.Forms.Button buttonUpload;
		private Zallevia.EditorSDK.Forms.Button buttonDownload;
		private Zallevia.EditorSDK.Forms.Button buttonPrevious;
		private Zallevia.EditorSDK.Forms.Button buttonNext;
		private ToolTipProvider toolTipProvider;
		private Zallevia.EditorSDK.Forms.Panel panelCommand;
		private Zallevia.EditorSDK.Forms.GroupBox groupBoxOptions;
		private Zallevia.EditorSDK.Forms.CheckBox checkBoxConfig;
		private Zallevia.EditorSDK.Forms.CheckBox checkBoxPrograms;
		private Zallevia.EditorSDK.Forms.Button buttonReset;
		private Zallevia.EditorSDK.Forms.Button buttonCompile;

		// Private Members of UserControl
		private bool helpButtonVisible = true;
		/// <summary>
		/// Requested visibility, all true by default; LayoutButtons reads these flags rather than
		/// the controls' Visible property when deciding which controls take up space.
		/// </summary>
		private bool uploadButtonVisible = true;
		private bool downloadButtonVisible = true;
		private bool previousButtonVisible = true;
		private bool nextButtonVisible = true;

		/// <summary>
		/// Requested enabled state; UpdateButtons copies these to the buttons, except that upload
		/// and download stay disabled unless the device is online, communication is selected and
		/// the compile variable is set.
		/// </summary>
		private bool helpButtonEnabled = true;
		private bool uploadButtonEnabled = true;
		private bool downloadButtonEnabled = true;
		private bool previousButtonEnabled = true;
		private bool nextButtonEnabled = true;

		/// <summary>
		/// Disposes the owned components only on an explicit dispose, then lets the base release
		/// the control itself.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}

		/// <summary>
		/// The positions set here are only initial; next, reset and compile all start at (10, 10)
		/// and overlap until LayoutButtons stacks them once InitSP runs. Layout is suspended around
		/// the property setup so the panel and group box lay out once at the end.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.buttonHelp = new Zallevia.EditorSDK.Forms.Button();
			this.buttonUpload = new Zallevia.EditorSDK.Forms.Button();
			this.buttonDownload = new Zallevia.EditorSDK.Forms.Button();
			this.buttonPrevious = new Zallevia.EditorSDK.Forms.Button();
			this.buttonNext = new Zallevia.EditorSDK.Forms.Button();
			this.panelCommand = new Zallevia.EditorSDK.Forms.Panel();
			this.groupBoxOptions = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
			this.buttonReset = new Zallevia.EditorSDK.Forms.Button();
			this.buttonCompile = new Zallevia.EditorSDK.Forms.Button();
			this.checkBoxConfig = new Zallevia.EditorSDK.Forms.CheckBox();
			this.checkBoxPrograms = new Zallevia.EditorSDK.Forms.CheckBox();
			this.toolTipProvider = new Zallevia.EditorSDK.Forms.ToolTipProvider(this.components);
			this.groupBoxOptions.SuspendLayout();
			this.panelCommand.SuspendLayout();
			this.SuspendLayout();
			// 
			// buttonHelp
			// 
			this.buttonHelp.Location = new System.Drawing.Point(10, 344);
			this.buttonHelp.MouseDownCommand = null;
			this.buttonHelp.MouseUpCommand = null;
			this.buttonHelp.Name = "buttonHelp";
			this.buttonHelp.Size = new System.Drawing.Size(85, 23);
			this.buttonHelp.TabIndex = 303;
			this.buttonHelp.Text = "buttonHelp";
			// 
			// buttonUpload
			// 
			this.buttonUpload.Location = new System.Drawing.Point(10, 88);
			this.buttonUpload.MouseDownCommand = null;
			this.buttonUpload.MouseUpCommand = null;
			this.buttonUpload.Name = "buttonUpload";
			this.buttonUpload.Size = new System.Drawing.Size(85, 23);
			this.buttonUpload.TabIndex = 103;
			this.buttonUpload.Text = "buttonUpload";
			this.buttonUpload.Click += new System.EventHandler(this.UploadButton_Click);
			// 
			// buttonDownload
			// 
			this.buttonDownload.Location = new System.Drawing.Point(10, 120);
			this.buttonDownload.MouseDownCommand = null;
			this.buttonDownload.MouseUpCommand = null;
			this.buttonDownload.Name = "buttonDownload";
			this.buttonDownload.Size = new System.Drawing.Size(85, 23);
			this.buttonDownload.TabIndex = 104;
			this.buttonDownload.Text = "buttonDownload";
			this.buttonDownload.Click += new System.EventHandler(this.DownloadButton_Click);
			// 
			// buttonPrevious
			// 
			this.buttonPrevious.Location = new System.Drawing.Point(10, 40);
			this.buttonPrevious.MouseDownCommand = null;
			this.buttonPrevious.MouseUpCommand = null;
			this.buttonPrevious.Name = "buttonPrevious";
			this.buttonPrevious.Size = new System.Drawing.Size(85, 23);
			this.buttonPrevious.TabIndex = 102;
			this.buttonPrevious.Text = "buttonPrevious";
			// 
			// buttonNext
			// 
			this.buttonNext.Location = new System.Drawing.Point(10, 10);
			this.buttonNext.MouseDownCommand = null;
			this.buttonNext.MouseUpCommand = null;
			this.buttonNext.Name = "buttonNext";
			this.buttonNext.Size = new System.Drawing.Size(85, 23);
			this.buttonNext.TabIndex = 101;
			this.buttonNext.Text = "buttonNext";
			// 
			// buttonReset
			// 
			this.buttonReset.Location = new System.Drawing.Point(10, 10);
			this.buttonReset.MouseDownCommand = null;
			this.buttonReset.MouseUpCommand = null;
			this.buttonReset.Name = "buttonReset";
			this.buttonReset.Size = new System.Drawing.Size(85, 43);
			this.buttonReset.TabIndex = 302;
			this.buttonReset.Text = "buttonReset";
			// 
			// buttonCompile
			// 
			this.buttonCompile.Location = new System.Drawing.Point(10, 10);
			this.buttonCompile.MouseDownCommand = null;
			this.buttonCompile.MouseUpCommand = null;
			this.buttonCompile.Name = "buttonCompile";
			this.buttonCompile.Size = new System.Drawing.Size(85, 43);
			this.buttonCompile.TabIndex = 301;
			this.buttonCompile.Text = "buttonCompile";
			// 
			// groupBoxOptions
			// 
			this.groupBoxOptions.ComponentsEnabled = true;
			this.groupBoxOptions.Controls.Add(this.checkBoxPrograms);
			this.groupBoxOptions.Controls.Add(this.checkBoxConfig);
			this.groupBoxOptions.Location = new System.Drawing.Point(56, 40);
			this.groupBoxOptions.Name = "groupBoxOptions";
			this.groupBoxOptions.Size = new System.Drawing.Size(85, 66);
			this.groupBoxOptions.TabIndex = 200;
			this.groupBoxOptions.TabStop = false;
			this.groupBoxOptions.Text = "groupBoxOptions";
			this.groupBoxOptions.TransKey = null;
			// 
			// checkBoxConfig
			// 
			this.checkBoxConfig.CheckedVarLink = null;
			this.checkBoxConfig.Location = new System.Drawing.Point(8, 16);
			this.checkBoxConfig.Name = "checkBoxConfig";
			this.checkBoxConfig.Size = new System.Drawing.Size(72, 24);
			this.checkBoxConfig.TabIndex = 201;
			this.checkBoxConfig.Text = "checkBox1";
			// 
			// checkBoxPrograms
			// 
			this.checkBoxPrograms.CheckedVarLink = null;
			this.checkBoxPrograms.Location = new System.Drawing.Point(8, 36);
			this.checkBoxPrograms.Name = "checkBoxPrograms";
			this.checkBoxPrograms.Size = new System.Drawing.Size(72, 24);
			this.checkBoxPrograms.TabIndex = 202;
			this.checkBoxPrograms.Text = "checkBox2";
			// 
			// panelCommand
			// 
			this.panelCommand.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panelCommand.Controls.Add(this.buttonHelp);
			this.panelCommand.Controls.Add(this.buttonUpload);
			this.panelCommand.Controls.Add(this.buttonDownload);
			this.panelCommand.Controls.Add(this.buttonPrevious);
			this.panelCommand.Controls.Add(this.buttonNext);
			this.panelCommand.Controls.Add(this.groupBoxOptions);
			this.panelCommand.Controls.Add(this.buttonReset);
			this.panelCommand.Controls.Add(this.buttonCompile);
			this.panelCommand.Dock = System.Windows.Forms.DockStyle.Left;
			this.panelCommand.Location = new System.Drawing.Point(0, 0);
			this.panelCommand.Name = "panelCommand";
			this.panelCommand.Size = new System.Drawing.Size(105, 379);
			this.panelCommand.TabIndex = 99;
			this.panelCommand.TabStop = true;
			// 
			// CmxrCommandUserControl
			// 
			this.AutoScroll = true;
			this.Controls.Add(this.panelCommand);
			this.Name = "CommandUserControl";
			this.Size = new System.Drawing.Size(110, 379);
			this.groupBoxOptions.ResumeLayout(false);
			this.panelCommand.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion

		#region Constructor
		/// <summary>
		/// Designer setup runs first, so every control exists before the translation keys, bindings
		/// and commands below are assigned to it.
		/// </summary>
		public CmxrCommandUserControl()
		{
			this.InitializeComponent();

			this.buttonHelp.TranslationKey = "HelpButton";
			this.buttonUpload.TranslationKey = "UploadButton";
			this.buttonDownload.TranslationKey = "DownloadButton";
			this.buttonPrevious.TranslationKey = "PreviousButton";
			this.buttonNext.TranslationKey = "NextButton";

			this.groupBoxOptions.TransKey = "CommandUserControl_Options";
			this.checkBoxConfig.TranslationKey = "CommandUserControl_Options_Config";
			this.checkBoxPrograms.TranslationKey = "CommandUserControl_Options_Programs";
			this.buttonReset.TranslationKey = "CommandUserControl_Reset";
			this.buttonCompile.TranslationKey = "CommandUserControl_Compile";

			// Binds each check box to a global variable by full name; InitSP listens to the same
			// two variables, so toggling a box re-runs UpdateButtons and can enable or disable
			// upload and download.
			this.checkBoxConfig.CheckedVar = Constants.Params.Runtime.Gui.CommunicateConfig.Fullname;
			this.checkBoxPrograms.CheckedVar = Constants.Params.Runtime.Gui.CommunicatePrograms.Fullname;

			// set context sensitive helps
			this.buttonHelp.HelpInfo.Bookmark = "HelpButton";
			this.buttonUpload.HelpInfo.Bookmark = "UploadButton";
			this.buttonDownload.HelpInfo.Bookmark = "DownloadButton";
			this.buttonPrevious.HelpInfo.Bookmark = "PreviousButton";
			this.buttonNext.HelpInfo.Bookmark = "NextButton";
			this.checkBoxConfig.HelpInfo.Bookmark = "CommandUserControl_Options_Config";
			this.checkBoxPrograms.HelpInfo.Bookmark = "CommandUserControl_Options_Programs";			
			this.buttonReset.HelpInfo.Bookmark = "CommandUserControl_Reset";
			this.buttonCompile.HelpInfo.Bookmark = "CommandUserControl_Compile";

			// Uses the runtime type name, so a derived class would look up a help file under its
			// own name.
			this.HelpInfo.HelpFile = this.GetType().Name;

			// Help, next, previous, reset and compile act through command names; upload and
			// download have no command here and go through their Click handlers instead, so the
			// user can confirm first.
			this.buttonHelp.Command = "HelpCommand";
			this.buttonNext.Command = "NextCommand";
			this.buttonPrevious.Command = "PreviousCommand";
			this.buttonReset.Command = "ResetDevice";
			this.buttonCompile.Command = "Compile";
			// Compile's enabled state follows this variable directly; UpdateButtons also reads the
			// same variable as one of the conditions for upload and download.
			this.buttonCompile.EnabledVar = Constants.Params.Runtime.Gui.EnableCompileButton.Fullname;

			this.toolTipProvider.SetToolTip(this.buttonNext, "Tooltip.NextPage");
			this.toolTipProvider.SetToolTip(this.buttonPrevious, "Tooltip.PreviousPage");
			this.toolTipProvider.SetToolTip(this.buttonUpload, "Tooltip.Upload");
			this.toolTipProvider.SetToolTip(this.buttonDownload, "Tooltip.Download");
			this.toolTipProvider.SetToolTip(this.buttonHelp, "Tooltip.Help");
			this.toolTipProvider.SetToolTip(this.buttonReset, "Tooltip_Reset");			
		}
		#endregion

		#region Members of base (UserControlBase)
		/// <summary>
		/// Initialize object with current serviceProvider. This method must be called after calling of
		/// the constructor with serviceprovider, if it is not possible to specify the serviceProvider
		/// as a parameter of the constructor.
		/// Do not call this method instead of setting ServiceProvider directly.
		/// </summary>
		protected override void InitSP()
		{
			// Call the base first
			base.InitSP();

			// Register on the variable changed events
			this.ServiceProvider.GlobalVariables[Constants.Params.Drives.Device.Status.Online.Fullname].ValueChanged += this.Online_ValueChanged;
			// The handlers registered here and on the line above each just call UpdateButtons. The
			// two calls after the subscriptions set the initial layout and enabled state, now that
			// ServiceProvider is available for reading the variables.
			this.ServiceProvider.GlobalVariables[Constants.Params.Runtime.Gui.CommunicateConfig.Fullname].ValueChanged += this.CommunicateConfig_ValueChanged;
			this.ServiceProvider.GlobalVariables[Constants.Params.Runtime.Gui.CommunicatePrograms.Fullname].ValueChanged += this.CommunicatePrograms_ValueChanged;
			this.ServiceProvider.GlobalVariables[Constants.Params.Runtime.Gui.EnableCompileButton.Fullname].ValueChanged += this.CompilerActive_ValueChanged;
			// Remove unused buttons, reposition visible buttons
			this.LayoutButtons();
			// Enable/disable buttons
			this.UpdateButtons();
		}

		/// <summary>
		/// Release references here to all objects that are created by calling the InitSP() method. This
		/// method is called during e.g. closing of the active file (this object should not be referenced
		/// after call of this method any more)
		/// </summary>
		protected override void CleanupSP()
		{
			// Removes exactly the four handlers added in InitSP, before the base cleanup, while
			// ServiceProvider and its global variables are still reachable.
			this.ServiceProvider.GlobalVariables[Constants.Params.Drives.Device.Status.Online.Fullname].ValueChanged -= this.Online_ValueChanged;
			this.ServiceProvider.GlobalVariables[Constants.Params.Runtime.Gui.CommunicateConfig.Fullname].ValueChanged -= this.CommunicateConfig_ValueChanged;
			this.ServiceProvider.GlobalVariables[Constants.Params.Runtime.Gui.CommunicatePrograms.Fullname].ValueChanged -= this.CommunicatePrograms_ValueChanged;
			this.ServiceProvider.GlobalVariables[Constants.Params.Runtime.Gui.EnableCompileButton.Fullname].ValueChanged -= this.CompilerActive_ValueChanged;

			// Base cleanup runs last, after this control has detached from the global variables.
			base.CleanupSP();
		}

		/// <summary>
		/// Gets / sets whether the "Help button" is visible
		/// </summary>
		public override bool HelpButtonVisible
		{
			get { return this.helpButtonVisible; }
			set
			{
				this.helpButtonVisible = value;
				// Sets both the flag and the control, then re-runs layout so the controls below
				// close up the gap left by a hidden button or move down to make room for a shown
				// one.
				this.buttonHelp.Visible = value;
				this.LayoutButtons();
			}
		}

		/// <summary>
		/// Gets / sets whether the "Upload button" is visible
		/// </summary>
		public override bool UploadButtonVisible
		{
			get { return this.uploadButtonVisible; }
			set
			{
				this.uploadButtonVisible = value;
				this.buttonUpload.Visible = value;
				this.LayoutButtons();
			}
		}

		/// <summary>
		/// Gets / sets whether the "Download button" is visible
		/// </summary>
		public override bool DownloadButtonVisible
		{
			get { return this.downloadButtonVisible; }
			set
			{
				this.downloadButtonVisible = value;
				this.buttonDownload.Visible = value;
				this.LayoutButtons();
			}
		}

		/// <summary>
		/// Gets / sets whether the "Previous button" is visible
		/// </summary>
		public override bool PreviousButtonVisible
		{
			get { return this.previousButtonVisible; }
			set
			{
				this.previousButtonVisible = value;
				this.buttonPrevious.Visible = value;
				this.LayoutButtons();
			}
		}

		/// <summary>
		/// Gets / sets whether the "Next button" is visible
		/// </summary>
		public override bool NextButtonVisible
		{
			get { return this.nextButtonVisible; }
			set
			{
				this.nextButtonVisible = value;
				this.buttonNext.Visible = value;
				this.LayoutButtons();
			}
		}

		/// <summary>
		/// Gets / sets whether the "Help button" is enabled
		/// </summary>
		public override bool HelpButtonEnabled
		{
			get { return this.helpButtonEnabled; }
			set
			{
				this.helpButtonEnabled = value;
				// The button is not touched here; UpdateButtons applies all enabled flags
				// together, so the online and communicate conditions still apply to upload and
				// download.
				this.UpdateButtons();
			}
		}

		/// <summary>
		/// Gets / sets whether the "Upload button" is enabled
		/// </summary>
		public override bool UploadButtonEnabled
		{
			get { return this.uploadButtonEnabled; }
			set
			{
				this.uploadButtonEnabled = value;
				this.UpdateButtons();
			}
		}

		/// <summary>
		/// Gets / sets whether the "Download button" is enabled
		/// </summary>
		public override bool DownloadButtonEnabled
		{
			get { return this.downloadButtonEnabled; }
			set
			{
				this.downloadButtonEnabled = value;
				this.UpdateButtons();
			}
		}

		/// <summary>
		/// Gets / sets whether the "Previous button" is enabled
		/// </summary>
		public override bool PreviousButtonEnabled
		{
			get { return this.previousButtonEnabled; }
			set
			{
				this.previousButtonEnabled = value;
				this.UpdateButtons();
			}
		}

		/// <summary>
		/// Gets / sets whether the "Next button" is enabled
		/// </summary>
		public override bool NextButtonEnabled
		{
			get { return this.nextButtonEnabled; }
			set
			{
				this.nextButtonEnabled = value;
				this.UpdateButtons();
			}
		}

		/// <summary>
		/// Gets / sets whether the "sync button" is visible
		/// </summary>
		public override bool SyncButtonVisible
		{
			// This panel has no sync button: the getter always returns false and the setter
			// discards the value, as do the other fixed members below.
			get { return false; }
			set { }
		}

		/// <summary>
		/// Gets / sets whether the "store button" is visible
		/// </summary>
		public override bool StoreButtonVisible
		{
			get { return false; }
			set { }
		}

		/// <summary>
		/// Gets / sets whether the "restore button" is visible
		/// </summary>
		public override bool RestoreButtonVisible
		{
			get { return false; }
			set { }
		}

		/// <summary>
		/// Gets / sets whether the "trace button" is visible
		/// </summary>
		public override bool TraceButtonVisible
		{
			get { return false; }
			set { }
		}

		/// <summary>
		/// Gets / sets whether the "sync button" is enabled
		/// </summary>
		public override bool SyncButtonEnabled
		{
			get { return false; }
			set { }
		}

		/// <summary>
		/// Gets / sets whether the "restore button" is enabled
		/// </summary>
		public override bool RestoreButtonEnabled
		{
			get { return false; }
			set { }
		}

		/// <summary>
		/// Gets / sets whether the "trace button" is enabled
		/// </summary>
		public override bool TraceButtonEnabled
		{
			get { return false; }
			set { }
		}

		/// <summary>
		/// Gets / sets whether the "store button" is enabled
		/// </summary>
		public override bool StoreButtonEnabled
		{
			get { return false; }
			set { }
		}

		/// <summary>
		/// Gets / sets trace running state
		/// </summary>
		public override TraceState TraceButtonState
		{
			// Returns the zero value of TraceState; writes are ignored.
			get { return default(TraceState); }
			set { }
		}

		/// <summary>
		/// Gets / sets whether the "store encoder button" is visible
		/// </summary>
		public override bool StoreEncoderButtonVisible
		{
			get { return false; }
			set { }
		}

		/// <summary>
		/// Gets / sets whether the "store encoder button" is enabled
		/// </summary>
		public override bool StoreEncoderButtonEnabled
		{
			get { return false; }
			set { }
		}
		#endregion

		#region Event Handler
		/// <summary>
		/// Shows a Yes/No warning with the second button (No) as default, so pressing Enter does
		/// not start the transfer. Only Yes sends "UploadCommand" with a null argument.
		/// </summary>
		void UploadButton_Click(object sender, EventArgs e)
		{
			DialogResult selectedOption = Zallevia.TORNETOR.PlugInBase.Drives.Dialog.MessageBox.Show(this, this.ServiceProvider, "MessageDialog.Upload", "MessageDialog.UploadTitle", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);
			
			if (selectedOption == DialogResult.Yes)
			{
				this.ServiceProvider.SendCommand("UploadCommand", new CommandEventArgs(null));
			}
		}

		/// <summary>
		/// Same confirmation flow as upload, sending "DownloadCommand" only when the user answers
		/// Yes.
		/// </summary>
		void DownloadButton_Click(object sender, EventArgs e)
		{
			DialogResult selectedOption = Zallevia.TORNETOR.PlugInBase.Drives.Dialog.MessageBox.Show(this, this.ServiceProvider, "MessageDialog.Download", "MessageDialog.DownloadTitle", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);
			
			if (selectedOption == DialogResult.Yes)
			{
				this.ServiceProvider.SendCommand("DownloadCommand", new CommandEventArgs(null));
			}
		}

		/// <summary>
		/// Device online state affects reset, upload and download, so any change re-evaluates all
		/// buttons.
		/// </summary>
		void Online_ValueChanged(object sender, EventArgs e)
		{
			this.UpdateButtons();
		}
		#endregion

		#region private Methods
		/// <summary>
		/// Remove unused buttons
		/// </summary>
		private void LayoutButtons()
		{
			// Example with everything visible: next 10→39, previous 39→68, +5 gives 73, upload
			// 73→102, download 102→131, options 131→203, +5 gives 208, compile 208→257, +5 gives
			// 262, reset 262→311, +5 gives 316 for help. Hiding previous moves everything below it
			// up by 29.
			this.panelCommand.SuspendLayout();

			int nPosition = 10;

			nPosition = RepositionControl(this.buttonNext, this.nextButtonVisible, nPosition);
			nPosition = RepositionControl(this.buttonPrevious, this.previousButtonVisible, nPosition);
			nPosition += 5;
			nPosition = RepositionControl(this.buttonUpload, this.uploadButtonVisible, nPosition);
			nPosition = RepositionControl(this.buttonDownload, this.downloadButtonVisible, nPosition);
			// The options group, compile and reset are always placed; of the stacked controls,
			// only next, previous, upload, download and help can be hidden from the layout.
			nPosition = RepositionControl(this.groupBoxOptions, true, nPosition);
			nPosition += 5;
			nPosition = RepositionControl(this.buttonCompile, true, nPosition);
			nPosition += 5;
			nPosition = RepositionControl(this.buttonReset, true, nPosition);
			nPosition += 5;
			RepositionControl(this.buttonHelp, this.helpButtonVisible, nPosition);

			// The scroll height is measured from the help button's current location plus its
			// height and 8; with everything visible that is 316 + 23 + 8 = 347.
			this.AutoScrollMinSize = new Size(Width, this.buttonHelp.Location.Y + this.buttonHelp.Height + 8);

			this.panelCommand.ResumeLayout(false);
		}

		/// <summary>
		/// Moves control to current position if visible
		/// </summary>
		/// <returns>Next position for control below</returns>
		private static int RepositionControl(System.Windows.Forms.Control control, bool visible, int currentPositionY)
		{
			// Every placed control goes to x = 10 and the next slot is 6 pixels below its bottom
			// edge. A hidden control keeps its old location and takes up no space in the stack.
			if (visible)
			{
				control.Location = new Point(10, currentPositionY);
				return currentPositionY + control.Height + 6;
			}
			return currentPositionY;
		}

		/// <summary>
		/// Enable/Disable buttons
		/// </summary>
		private void UpdateButtons()
		{
			// These three follow their flags alone, with no dependence on device state.
			this.buttonHelp.Enabled = this.helpButtonEnabled;
			this.buttonNext.Enabled = this.nextButtonEnabled;
			this.buttonPrevious.Enabled = this.previousButtonEnabled;

			// Get the online Status
			var onlineStatus = false; 
			var communicate = false;
			var compilerActive = false;

			// Before InitSP, or after the provider is gone, all three stay false, which disables
			// reset, upload and download.
			if(this.ServiceProvider != null)
			{
				onlineStatus = Constants.Params.Drives.Device.Status.Online.GetValue(this.ServiceProvider);
				// Communication counts as selected if either the config or the programs check box
				// variable is true.
				communicate = Constants.Params.Runtime.Gui.CommunicateConfig.GetValue(this.ServiceProvider) || Constants.Params.Runtime.Gui.CommunicatePrograms.GetValue(this.ServiceProvider);
				compilerActive = Constants.Params.Runtime.Gui.EnableCompileButton.GetValue(this.ServiceProvider);
			}

			// Reset depends only on the device being online, not on the user's enabled flags.
			this.buttonReset.Enabled = onlineStatus;

			// Enable/disable buttons
			if (onlineStatus && communicate && compilerActive)
			{
				// All three conditions must hold before the user's flags apply; for example,
				// online with config checked but the compile variable false leaves both buttons
				// disabled whatever their flags say.
				this.buttonDownload.Enabled = this.downloadButtonEnabled;
                this.buttonUpload.Enabled = this.uploadButtonEnabled;
			}
			else
			{
				this.buttonDownload.Enabled = false;
				this.buttonUpload.Enabled = false;
			}
		}

		/// <summary>
		/// Each check box change can switch the communicate condition, so all buttons are
		/// re-evaluated.
		/// </summary>
		void CommunicateConfig_ValueChanged(object sender, EventArgs e)
		{
			this.UpdateButtons();
		}
		void CommunicatePrograms_ValueChanged(object sender, EventArgs e)
		{
			this.UpdateButtons();
		}

		/// <summary>
		/// Handles changes of the compile variable, which is one of the three conditions gating
		/// upload and download.
		/// </summary>
		private void CompilerActive_ValueChanged(object sender, EventArgs e)
		{
			this.UpdateButtons();
		}

		#endregion		
	}
}
