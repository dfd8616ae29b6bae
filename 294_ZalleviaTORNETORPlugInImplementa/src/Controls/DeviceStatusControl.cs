/*
 * Builds a drive status panel around one DeviceStateUserControl: four LED rows go on its left and
 * an operation-mode value row goes on its right, and InitSP then binds all of them to drive
 * parameters. The constructor creates the child control and its items, and InitSP must run after
 * it because InitSP sets labels, bindings and handlers on those items. The error and warning texts
 * live in two StringVar fields that the child control shows. They are rebuilt from the drive codes
 * and translated descriptions whenever a description or the language changes. User actions are
 * turned into named commands sent through ServiceProvider, and CleanupSP detaches the six handlers
 * that InitSP attaches.
 */
namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Controls
{
    using Zallevia.Common.Translation;
    using Zallevia.EditorSDK.Data;
    using Zallevia.TORNETOR.PlugInBase.Drives;
    using Zallevia.TORNETOR.PlugInBase.Drives.UI;
    using Zallevia.TORNETOR.PlugInBase.Drives.UI.Classes;
    using Zallevia.TORNETOR.PlugInBase.Drives.UI.Interfaces;

    public class DeviceStatusControl : CMAXBaseUserControl
    {
        #region Variables

        private LedStateListItem operationEnabledLED;
        private LedStateListItem releasedLED;
        private LedStateListItem readyLED;
        private LedStateListItem motionCompleteLED;
        private ValuePanelStateListItem operationModeItem;
        private Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.DeviceStateUserControl deviceStateUserControl;
        /// <summary>
        /// Holds the error line shown by the child control; UpdateErrorDescription rewrites its
        /// Value with text that is already translated.
        /// </summary>
        private readonly StringVar error = new StringVar("Error");
        private readonly StringVar warning = new StringVar("Warning");
        private System.ComponentModel.IContainer components = null;

        #endregion Variables

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="DeviceStatusControl"/> class.
        /// </summary>
        public DeviceStatusControl()
        {
            // Must come first because it creates deviceStateUserControl, which the setup calls and
            // the bookmark pass below dereference.
            this.InitializeComponent();
            this.deviceStateUserControl.HelpFile = "DeviceStatusUserControl";

            this.SetupLEDs();
            this.SetupStates();

            // Walks the child control's own controls to give help bookmarks to its inner warning
            // LED, error LED and optional checkbox.
            this.SetupMissingBookmarks(this.deviceStateUserControl.Controls);
        }

        #endregion Constructors

        #region Methods

        #region Protected

        /// <summary>
        /// Signal processing should register here.
        /// </summary>
        protected override void InitSP()
        {
            base.InitSP();

            // Setup
            this.deviceStateUserControl.WarningLEDVisible = true;
            // The error and warning texts arrive here translated and prefixed with a code, so the
            // child control's own translation is turned off.
            this.deviceStateUserControl.ErrorTranslate = false;
            this.deviceStateUserControl.WarningTranslate = false;

            this.operationEnabledLED.LabelTranslationKey = Translations.ReleaseLed.ID;
            this.releasedLED.LabelTranslationKey = Translations.ReleasedLed.ID;
            this.readyLED.LabelTranslationKey = Translations.ReadyLed.ID;
            this.motionCompleteLED.LabelTranslationKey = Translations.MotionCompleteLed.ID;

            this.operationModeItem.LabelTranslationKey = Translations.RunModeLabel.ID;
            // The mode row is deactivated according to the drive's Offline status parameter,
            // addressed by its full name.
            this.operationModeItem.DeactivatedVar = Params.Drives.Device.Status.Offline.FullName;

            this.deviceStateUserControl.TORNETORControlVar = Params.Drives.Device.Status.TORNETORControl;
            this.deviceStateUserControl.TORNETORControlEnabledVar = Params.Drives.Plugin.Status.WriteAccess;

            this.deviceStateUserControl.ControllerEnabledVar = Params.Drives.Plugin.Configuration.EnableOperationDesired;
            this.deviceStateUserControl.ErrorVar = Params.Drives.Device.Status.Error;
            this.deviceStateUserControl.WarningVar = Params.Drives.Device.Status.Warning;

            this.deviceStateUserControl.ErrorTextVar = this.error;
            this.deviceStateUserControl.WarningTextVar = this.warning;

            this.operationEnabledLED.LEDOnOffVarName = Params.Runtime.EnhancedStatus.Enable.FullName;
            this.releasedLED.LEDOnOffVarName = Params.Drives.Device.Status.EnableOperation.FullName;
            this.readyLED.LEDOnOffVarName = Params.Drives.Device.Status.Ready.FullName;
            this.motionCompleteLED.LEDOnOffVarName = Params.Drives.Device.Status.MotionComplete.FullName;
            this.operationModeItem.ValueVarLink = Params.Drives.Device.Status.ModeOfOperationIndex;

            this.deviceStateUserControl.OptionalCheckBoxTranslationKey = Translations.Clamp.ID;
            // The optional checkbox shows the runtime clamping state, and its enabled state
            // follows the TORNETORControl status.
            this.deviceStateUserControl.OptionalCheckBoxCheckedVar = this.Params.Runtime.DeviceStatus.Clamping;
            this.deviceStateUserControl.OptionalCheckBoxEnabledVar = this.Params.Drives.Device.Status.TORNETORControl;
            this.deviceStateUserControl.OptionalCheckBoxChangeRequested += this.deviceStateUserControl_OptionalCheckBoxChangeRequested;

            this.deviceStateUserControl.ControllerEnabledChanged += this.deviceStateUserControl_ControllerEnabledChanged;

            // Only axis 0's clamping-unit setting is watched; a change there toggles the
            // checkbox's visibility through UpdateClamping.
            Params.CMAX.Axis[0].Configuration.InstalledClampingUnit.ValueChanged += this.InstalledClampingUnit_ValueChanged;
            Params.Drives.Device.Status.ErrorDescription.ValueChanged += this.ErrorDescription_ValueChanged;
            Params.Drives.Device.Status.WarningDescription.ValueChanged += this.WarningDescription_ValueChanged;
            this.ServiceProvider.TransTable.LanguageChanged += this.TransTable_LanguageChanged;

            // These run once here so the checkbox and both texts are correct before any change
            // event fires.
            this.UpdateClamping();
            this.UpdateErrorDescription();
            this.UpdateWarningDescription();
        }

        /// <summary>
        /// Called by the HMI before the user control will be unloaded.
        /// Clean up all signal resources here.
        /// </summary>
        protected override void CleanupSP()
        {
            // Each removal mirrors a subscription made in InitSP; a missed one leaves the
            // parameter or translation table holding a reference to this control after unload.
            Params.CMAX.Axis[0].Configuration.InstalledClampingUnit.ValueChanged -= this.InstalledClampingUnit_ValueChanged;
            Params.Drives.Device.Status.ErrorDescription.ValueChanged -= this.ErrorDescription_ValueChanged;
            Params.Drives.Device.Status.WarningDescription.ValueChanged -= this.WarningDescription_ValueChanged;
            this.ServiceProvider.TransTable.LanguageChanged -= this.TransTable_LanguageChanged;
            this.deviceStateUserControl.ControllerEnabledChanged -= this.deviceStateUserControl_ControllerEnabledChanged;
            this.deviceStateUserControl.OptionalCheckBoxChangeRequested -= this.deviceStateUserControl_OptionalCheckBoxChangeRequested;

            // Complement
            base.CleanupSP();
        }

        /// <summary>
        /// Creates the four left-hand LEDs and adds them in this order. The operation-enabled LED
        /// is green and the other three are red. Their labels and on/off variables are set later,
        /// in InitSP.
        /// </summary>
        private void SetupLEDs()
        {
            this.operationEnabledLED = new LedStateListItem();
            this.operationEnabledLED.LEDColor = Zallevia.EditorSDK.Forms.LedColorType.Green;
            this.operationEnabledLED.HelpInfo.Bookmark = "LEDOperationEnabled";
            this.deviceStateUserControl.AddStateLeft(this.operationEnabledLED);

            this.releasedLED = new LedStateListItem();
            this.releasedLED.LEDColor = Zallevia.EditorSDK.Forms.LedColorType.Red;
            this.releasedLED.HelpInfo.Bookmark = "ReleasedLED";
            this.deviceStateUserControl.AddStateLeft(this.releasedLED);

            this.readyLED = new LedStateListItem();
            this.readyLED.LEDColor = Zallevia.EditorSDK.Forms.LedColorType.Red;
            this.readyLED.HelpInfo.Bookmark = "LEDReady";
            this.deviceStateUserControl.AddStateLeft(this.readyLED);

            this.motionCompleteLED = new LedStateListItem();
            this.motionCompleteLED.LEDColor = Zallevia.EditorSDK.Forms.LedColorType.Red;
            this.motionCompleteLED.HelpInfo.Bookmark = "LEDMotionComplete";
            this.deviceStateUserControl.AddStateLeft(this.motionCompleteLED);
        }

        private void SetupStates()
        {
            // The row's value comes from ModeOfOperationIndex, which InitSP binds to it.
            this.operationModeItem = new ValuePanelStateListItem();
            this.operationModeItem.EnumBinding = true;
            this.operationModeItem.ValueTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.operationModeItem.HelpInfo.Bookmark = "OperationMode";
            this.deviceStateUserControl.AddStateRight(this.operationModeItem);
        }

        /// <summary>
        /// Recurses into group boxes and assigns bookmarks to controls matched by their Name. The
        /// test uses exact type equality, so subclasses of these types are not matched.
        /// </summary>
        private void SetupMissingBookmarks(System.Windows.Forms.Control.ControlCollection controlsCollection)
        {
            foreach (var control in controlsCollection)
            {
                System.Type type = control.GetType();
                if (type == typeof(EditorSDK.Forms.GroupBox))
                {
                    this.SetupMissingBookmarks(((EditorSDK.Forms.GroupBox)control).Controls);
                }

                if (type == typeof(EditorSDK.Forms.LEDStateControl))
                {
                    Zallevia.EditorSDK.Forms.LEDStateControl s = (Zallevia.EditorSDK.Forms.LEDStateControl)control;
                    switch (s.Name)
                    {
                        case "ledStateWarning":
                            s.HelpInfo.Bookmark = "LEDWarning";
                            break;
                        case "ledStateError":
                            s.HelpInfo.Bookmark = "LEDError";
                            break;
                    }
                }

                if (type == typeof(EditorSDK.Forms.CheckBox))
                {
                    Zallevia.EditorSDK.Forms.CheckBox cb = (Zallevia.EditorSDK.Forms.CheckBox)control;
                    switch (cb.Name)
                    {
                        case "checkBoxOptional":
                            cb.HelpInfo.Bookmark = "Clamping ";
                            break;
                    }
                }
            }
        }

        private void UpdateErrorDescription()
        {
            // The result is "E" plus a code of at least two digits, then the translated
            // description. For example, code 7 with a description translated as "Overcurrent"
            // gives "E07 - Overcurrent", and code 123 gives "E123 - ...". When the code is 0 or
            // the description is the Nothing key, only the translated description is shown. This
            // runs on description or language changes, not on changes of ErrorCode alone.
            if (Params.Drives.Device.Data.ErrorCode.Value != 0 && Params.Drives.Device.Status.ErrorDescription.Value != DrivesConstants.Errors.Nothing.TranslationKey)
            {
                error.Value = string.Format("E{0:D2} - {1}", Params.Drives.Device.Data.ErrorCode.Value, this.ServiceProvider.TransTable.Translate(Params.Drives.Device.Status.ErrorDescription.Value));
            }
            else
            {
                error.Value = this.ServiceProvider.TransTable.Translate(Params.Drives.Device.Status.ErrorDescription.Value);
            }
        }

        private void UpdateWarningDescription()
        {
            // Same scheme as the error text with a "W" prefix. For example, warning code 5 gives
            // "W05 - " followed by the translated description; a code of 0 or the Nothing key
            // leaves only the translation.
            if (Params.Drives.Device.Data.WarningCode.Value != 0 && Params.Drives.Device.Status.WarningDescription.Value != DrivesConstants.Warnings.Nothing.TranslationKey)
            {
                warning.Value = string.Format("W{0:D2} - {1}", Params.Drives.Device.Data.WarningCode.Value, this.ServiceProvider.TransTable.Translate(Params.Drives.Device.Status.WarningDescription.Value));
            }
            else
            {
                warning.Value = this.ServiceProvider.TransTable.Translate(Params.Drives.Device.Status.WarningDescription.Value);
            }
        }

        private void UpdateClamping()
        {
            // Reads axis 0's InstalledClampingUnit flag directly as the checkbox's visibility.
            this.deviceStateUserControl.OptionalCheckBoxVisible = this.Params.CMAX.Axis[0].Configuration.InstalledClampingUnit.Value;
        }

        /// <summary>
        /// Handles the TORNETORControlChangeRequested event of the deviceStateUserControl control.
        /// </summary>
        private void deviceStateUserControl_TORNETORControlChangeRequested()
        {
            // This handler is wired in InitializeComponent rather than InitSP, so CleanupSP does
            // not detach it.
            ServiceProvider.SendCommand("ToggleTornetorControl", Zallevia.EditorSDK.CommandEventArgs.Empty);
        }

        /// <summary>
        /// Handles the ButtonAcknowledgeClicked event of the deviceStateUserControl control.
        /// </summary>
        private void deviceStateUserControl_ButtonAcknowledgeClicked()
        {
            // Like the TORNETOR handler above, this is wired in InitializeComponent and sends its
            // command with empty arguments.
            ServiceProvider.SendCommand("AcknowledgeErrorCommand", Zallevia.EditorSDK.CommandEventArgs.Empty);
        }

        private void deviceStateUserControl_ControllerEnabledChanged(bool controllerEnabled)
        {
            if (controllerEnabled)
            {
                // Both branches pass -1 as the command argument; only the command name depends on
                // the new state.
                ServiceProvider.SendCommand("EnableOperation", new Zallevia.EditorSDK.CommandEventArgs(-1));
            }
            else
            {
                ServiceProvider.SendCommand("DisableOperation", new Zallevia.EditorSDK.CommandEventArgs(-1));
            }
        }

        private void deviceStateUserControl_OptionalCheckBoxChangeRequested()
        {
            // Picks the command from the runtime Clamping value as it is read at the moment the
            // change is requested.
            if (this.Params.Runtime.DeviceStatus.Clamping.Value)
            {
                ServiceProvider.SendCommand("EnableBrakeCommand", Zallevia.EditorSDK.CommandEventArgs.Empty);
            }
            else
            {
                ServiceProvider.SendCommand("DisableBrakeCommand", Zallevia.EditorSDK.CommandEventArgs.Empty);
            }
        }

        private void InstalledClampingUnit_ValueChanged(object sender, System.EventArgs e)
        {
            this.UpdateClamping();
        }

        private void ErrorDescription_ValueChanged(object sender, System.EventArgs e)
        {
            this.UpdateErrorDescription();
        }

        private void WarningDescription_ValueChanged(object sender, System.EventArgs e)
        {
            this.UpdateWarningDescription();
        }

        private void TransTable_LanguageChanged(object sender, System.EventArgs e)
        {
            // Both texts are rebuilt because each one embeds a translation of its description key.
            this.UpdateErrorDescription();
            this.UpdateWarningDescription();
        }
        #endregion Protected

        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only on an explicit dispose and only when it
            // was created.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// The child control gets the same 420 by 216 size as this control and is anchored top,
        /// left and right. The ErrorTranslate and WarningTranslate values set to true here are
        /// overwritten with false in InitSP.
        /// </summary>
        private void InitializeComponent()
        {
            this.deviceStateUserControl = new Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.DeviceStateUserControl();
            this.SuspendLayout();
            // 
            // deviceStateUserControl
            // 
            this.deviceStateUserControl.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.deviceStateUserControl.Command = null;
            this.deviceStateUserControl.ErrorTranslate = true;
            this.deviceStateUserControl.HelpInfo.HelpFile = "DeviceStateUserControl";
            this.deviceStateUserControl.LinkedVar = null;
            this.deviceStateUserControl.Location = new System.Drawing.Point(0, 0);
            this.deviceStateUserControl.Name = "deviceStateUserControl";
            this.deviceStateUserControl.Size = new System.Drawing.Size(420, 216);
            this.deviceStateUserControl.TabIndex = 0;
            this.deviceStateUserControl.WarningTranslate = true;
            this.deviceStateUserControl.ButtonAcknowledgeClicked += new System.Windows.Forms.MethodInvoker(this.deviceStateUserControl_ButtonAcknowledgeClicked);
            this.deviceStateUserControl.TORNETORControlChangeRequested += new System.Windows.Forms.MethodInvoker(this.deviceStateUserControl_TORNETORControlChangeRequested);
            // 
            // DeviceStatusControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.deviceStateUserControl);
            this.Name = "DeviceStatusControl";
            this.Size = new System.Drawing.Size(420, 216);
            this.ResumeLayout(false);
        }
        #endregion Methods
    }
}
