/*
 * Shows live drive state in an inherited device-state panel and connects its brake button to the
 * device. InitSP binds the brake variables, adds a handler for brake change requests and
 * subscribes to four variable change events, and CleanupSP removes the same handlers, so the two
 * must stay paired. A brake request sends "DisableBrake" only after the user confirms a dialog,
 * and sends "EnableBrake" without asking. Brake visibility follows the motor configuration, and
 * the device-control group box is enabled only with write access and an active connection.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using Zallevia.Common;

using Zallevia.TORNETOR.PlugInBase.Drives.UI.Classes;
using Zallevia.TORNETOR.PlugInBase.Drives.UI.Interfaces;
using Zallevia.TORNETOR.PlugInBase.Drives.Dialog;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls
{
    /// <summary>
    /// User control to display live device state information
    /// </summary>
    public class DeviceStateControl : Zallevia.TORNETOR.PlugInBase.Drives.Forms.DrivesDeviceStateUserControl
    {
        #region Construction

        /// <summary>
        /// Sets which parts of the inherited panel show: warnings that cannot be acknowledged, the
        /// brake and the device-control group box, but no status code. InitSP recomputes
        /// BrakeVisible and GroupBoxDeviceControlEnabled from live values, so these two are only
        /// starting values.
        /// </summary>
        public DeviceStateControl()
        {
            InitializeComponent();

            WarningVisible = true;
            StatusCodeVisible = false;
            BrakeVisible = true;
            GroupBoxDeviceControlEnabled = true;
            WarningAcknowledgeable = false;
        }
        #endregion

        #region Properties

        /// <summary>
        /// The variables of this plug-in.
        /// </summary>
        protected ICMMOBaseVarsT Params
        {
            // Yields null when no service provider is set. Otherwise the explicit cast throws if
            // the global variables do not implement ICMMOBaseVarsT.
            get { return (ICMMOBaseVarsT)ServiceProvider?.GlobalVariables; }
        }

        /// <summary>
        /// Gets translations for this user control.
        /// </summary>
        protected CMMOBaseTranslationTable Translations
        {
            // There is no null-conditional here, so this needs a service provider to be set before
            // it is read.
            get { return (CMMOBaseTranslationTable)ServiceProvider.TransTable; }
        }

        #endregion

        #region Standard SP methods

        /// <summary>
        /// Initializes this user controls SP handling.
        /// Called before setting translation, document or
        /// service provider.
        /// </summary>
        protected override void InitSP()
        {
            // copy help info from inherited file
            HelpInfo.HelpFile = deviceStateUserControl.HelpInfo.HelpFile;
            base.InitSP();

            // Hands the brake-activated and brake-control-enabled variables to the inherited
            // panel, which InitSP can only do once Params is reachable after the base
            // initialisation.
            BrakeActiveVar = Params.CmmoBase.Runtime.Brake.BrakeActivated;
            BrakeEnabledVar = Params.CmmoBase.Runtime.Brake.BrakeControlEnabled;

            // Each subscription in this block has a matching removal in CleanupSP. Adding one
            // without the other keeps this control attached to the variables after cleanup.
            BrakeActiveChangeRequested += DeviceStateControl_BrakeActiveChangeRequested;

            Params.CmmoBase.Data.Configuration.Motor.IsBrakeInstalled.ValueChanged += BrakeInstalled_ValueChanged;
            Params.Drives.Device.Status.Online.ValueChanged += Online_ValueChanged;
            Params.Drives.Plugin.Status.WriteAccess.ValueChanged += WriteAccess_ValueChanged;
            Params.Drives.Device.Status.EnableOperation.ValueChanged += EnableOperation_ValueChanged;

            // Runs both updates once so the starting state matches the current values, because the
            // handlers above only react to later changes.
            UpdateBrakeVisible();
            UpdateGroupBoxDeviceControlEnable();
        }

        /// <summary>
        /// Cleans up this user controls SP handling.
        /// </summary>
        protected override void CleanupSP()
        {
            BrakeActiveChangeRequested -= DeviceStateControl_BrakeActiveChangeRequested;

            Params.CmmoBase.Data.Configuration.Motor.IsBrakeInstalled.ValueChanged -= BrakeInstalled_ValueChanged;
            Params.Drives.Device.Status.Online.ValueChanged -= Online_ValueChanged;
            Params.Drives.Plugin.Status.WriteAccess.ValueChanged -= WriteAccess_ValueChanged;
            Params.Drives.Device.Status.EnableOperation.ValueChanged -= EnableOperation_ValueChanged;
            // Handlers are removed before the base cleanup runs, mirroring InitSP, where the base
            // runs first.
            base.CleanupSP();
        }

        /// <summary>
        /// Sets up the device state leds
        /// </summary>
        protected override void SetupLEDs()
		{
			// Adds four LEDs to the left column in this order: yellow on EnableOperation, yellow
			// on StoStatus, green on Ready and green on MotionComplete. Each LED takes its on/off
			// state from the variable whose full name it carries, and each has its own help
			// bookmark.
			LedStateListItem stateListItemReleaseLed = new LedStateListItem
			{
				LEDColor = Zallevia.EditorSDK.Forms.LedColorType.ledYellow,
				LabelTranslationKey = Translations.ReleaseLed.ID,
				LEDOnOffVarName = Params.Drives.Device.Status.EnableOperation.FullName,
				HelpInfo = {Bookmark = "LEDOperationEnabled"}
			};
            deviceStateUserControl.AddStateLeft(stateListItemReleaseLed);

			LedStateListItem stateListItemStopLed = new LedStateListItem
			{
				LEDColor = Zallevia.EditorSDK.Forms.LedColorType.ledYellow,
				LabelTranslationKey = Translations.OnlinePageToLED.ID,
				LEDOnOffVarName = Params.CmmoBase.Runtime.StoStatus.FullName,
				HelpInfo = {Bookmark = "LEDStop"}
			};
            deviceStateUserControl.AddStateLeft(stateListItemStopLed);

			LedStateListItem stateListItemReadyLed = new LedStateListItem
			{
				LEDColor = Zallevia.EditorSDK.Forms.LedColorType.ledGreen,
				LabelTranslationKey = Translations.ReadyLed.ID,
				LEDOnOffVarName = Params.Drives.Device.Status.Ready.FullName,
				HelpInfo = {Bookmark = "LEDReady"}
			};
            deviceStateUserControl.AddStateLeft(stateListItemReadyLed);

			LedStateListItem stateListItemMotionCompleteLed = new LedStateListItem
			{
				LEDColor = Zallevia.EditorSDK.Forms.LedColorType.ledGreen,
				LabelTranslationKey = Translations.MotionCompleteLed.ID,
				LEDOnOffVarName = Params.Drives.Device.Status.MotionComplete.FullName,
				HelpInfo = {Bookmark = "LEDMotionComplete"}
			};
            deviceStateUserControl.AddStateLeft(stateListItemMotionCompleteLed);
        }

        #endregion

        #region Brake handling methods and actions

        /// <summary>
        /// Toggles the brake from its current value. If BrakeActivated is true, the user must
        /// confirm a warning whose default button is Cancel before "DisableBrake" is sent. If it is
        /// false, "EnableBrake" is sent at once.
        /// </summary>
        private void DeviceStateControl_BrakeActiveChangeRequested()
        {
            bool isBrakeActive = Params.CmmoBase.Runtime.Brake.BrakeActivated.Value;
            if (isBrakeActive)
            {
                var result = Zallevia.TORNETOR.PlugInBase.Drives.Dialog.MessageBox.Show(null, ServiceProvider,
                    Translations.DialogBrakeReleaseBrake.ID,
                    Translations.DialogBrakeTitle.ID,
                    MessageBoxButtons.OKCancel,
                    MessageBoxIcon.Exclamation,
                    MessageBoxDefaultButton.Button2);

                // Any result other than OK sends nothing, so the brake stays active.
                if (result == DialogResult.OK)
                {
                    ServiceProvider.SendCommand("DisableBrake");
                }
            }
            else
            {
                ServiceProvider.SendCommand("EnableBrake");
            }
        }
        #endregion

        #region Varaible change and update actions

        private void BrakeInstalled_ValueChanged(object sender, EventArgs e)
        {
            UpdateBrakeVisible();
        }

        private void Online_ValueChanged(object sender, EventArgs e)
        {
            UpdateGroupBoxDeviceControlEnable();
        }

        private void WriteAccess_ValueChanged(object sender, EventArgs e)
        {
            UpdateGroupBoxDeviceControlEnable();
        }

        private void EnableOperation_ValueChanged(object sender, EventArgs e)
        {
            // Only while TORNETORControl is false is the actual enable state copied into
            // EnableOperationDesired. For example, EnableOperation turning true with
            // TORNETORControl false sets the desired value to true, while with TORNETORControl
            // true the desired value is left unchanged.
            if (Params != null && !Params.Drives.Device.Status.TORNETORControl.Value)
            {
                //keep desired value up-to-date
                Params.Drives.Plugin.Configuration.EnableOperationDesired.Value = Params.Drives.Device.Status.EnableOperation.Value;
            }
        }

        /// <summary>
        /// This is called when the user control is leaved.
        /// </summary>
        public void OnDeselection()
        {
            // When the control is left while operation is not enabled, "EnableBrake" is sent.
            // While operation is enabled, nothing is sent.
            bool serverEnabled = Params.Drives.Device.Status.EnableOperation.Value;
            if (!serverEnabled)
            {
                ServiceProvider.SendCommand("EnableBrake");
            }
        }

        /// <summary>
        /// Update the brake visible property dependening on the config data
        /// </summary>
        public void UpdateBrakeVisible()
        {
            // The brake control is shown exactly when the motor configuration says a brake is
            // installed, and this is re-run on each change of that flag.
            bool brakeVisible = Params.CmmoBase.Data.Configuration.Motor.IsBrakeInstalled.Value;
            BrakeVisible = brakeVisible;
        }

        /// <summary>
        /// Update the group box device control enabled
        /// </summary>
        private void UpdateGroupBoxDeviceControlEnable()
        {
            bool hasWriteAccess = Params.Drives.Plugin.Status.WriteAccess.Value;
            // Both conditions must hold. For example, write access true with ConnectionStatus
            // other than Active leaves the group box disabled. This runs on changes of Online and
            // WriteAccess and once in InitSP.
            bool connectionMode = Params.CmmoBase.Device.ConnectionInformation.ConnectionStatus.Value == CMMOBaseVarsT.ConnectionStatusEnum.Active;
            GroupBoxDeviceControlEnabled = hasWriteAccess && connectionMode;
        }
        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Stays null here because InitializeComponent creates no container, so Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) 
                components.Dispose();
            base.Dispose(disposing);
        }

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
            // 
            // deviceStateUserControl
            // 
		    deviceStateUserControl.HelpInfo.HelpFile = "DeviceStateUserControl";
			// 
			// DeviceStateControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Name = "DeviceStateControl";
			this.ResumeLayout(false);
		}
        #endregion
    }
}
