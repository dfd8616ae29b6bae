/*
 * Shows the base data of the S3 safety module (serial number, revision, version and firmware
 * version) and its current safety status as a labelled, coloured and possibly flashing LED.
 * Everything shown depends on the device Online flag: while offline every field is cleared and the
 * LED shows the undefined state. OnSelection subscribes one handler per display to both Online and
 * that display's own parameter, then refreshes all displays once. OnDeselection and CleanupSP
 * remove exactly the same subscriptions. A 500 ms timer, started only for some statuses, makes the
 * LED flash by toggling it on each tick.
 */
using System;
using System.Windows.Forms;
using System.Timers;
using System.Threading;

using Zallevia.Common;

using Zallevia.TORNETOR.PlugInBase.Drives;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Panels.Controller.Safety
{
    public partial class SafetyBaseDataF3Panel : SafetyBasePanel
    {
        /// <summary>
        /// The timer is created after InitializeComponent, and its Elapsed handler is only attached
        /// in OnSelection, so ticks cannot reach the panel before it is selected.
        /// </summary>
        public SafetyBaseDataF3Panel()
            : base()
        {
            InitializeComponent();

            // The interval is 500 ms and each tick flips the LED, so a flashing LED is lit for 500
            // ms and dark for 500 ms, a full cycle of one second.
            ledStateControlTimer = new System.Timers.Timer(500);
            // With the panel as SynchronizingObject, Elapsed is marshalled onto the control's UI
            // thread, which lets the handler change LED properties directly instead of from a
            // thread-pool thread.
            ledStateControlTimer.SynchronizingObject = this;
            // The timer starts stopped; only UpdateModuleLabels turns it on, for the statuses that
            // should flash.
            ledStateControlTimer.Enabled = false;

            SafetyRelated = true;
        }

        /// <summary>
        /// Every += here has a matching -= in both OnDeselection and CleanupSP. A subscription
        /// added here must also be removed in both places, or its handler keeps running after the
        /// panel is left or cleaned up.
        /// </summary>
        public override void OnSelection()
        {
            base.OnSelection();

            Params.Drives.Device.Status.Online.ValueChanged += ModuleSerialNumber_ValueChanged;
            Params.CmmpAs.Controller.Safety.S3.ModuleSerialNumber.ValueChanged += ModuleSerialNumber_ValueChanged;

            Params.Drives.Device.Status.Online.ValueChanged += ModuleRevision_ValueChanged;
            Params.CmmpAs.Controller.Safety.S3.ModuleRevision.ValueChanged += ModuleRevision_ValueChanged;

            Params.Drives.Device.Status.Online.ValueChanged += ModuleFirmwareVersion_ValueChanged;
            Params.CmmpAs.Controller.Safety.S3.ModuleFirmwareVersion.ValueChanged += ModuleFirmwareVersion_ValueChanged;

            Params.Drives.Device.Status.Online.ValueChanged += ModuleStateLabel_ValueChanged;
            Params.CmmpAs.Controller.Safety.S3.ModuleSafetyStatus.ValueChanged += ModuleStateLabel_ValueChanged;

            Params.Drives.Device.Status.Online.ValueChanged += LedFlashingState_ValueChanged;
            ledStateControlTimer.Elapsed += LedFlashingState_ValueChanged;

            // These four calls fill the displays with the current values right away instead of
            // waiting for the next ValueChanged event.
            UpdateModuleSerialNumber();
            UpdateModuleRevisionAndVersion();
            UpdateModuleFirmwareVersion();
            UpdateModuleLabels();
        }

        /// <summary>
        /// Mirrors the subscriptions made in OnSelection and detaches them before the base class
        /// deselects the panel.
        /// </summary>
        public override void OnDeselection()
        {
            Params.Drives.Device.Status.Online.ValueChanged -= ModuleSerialNumber_ValueChanged;
            Params.CmmpAs.Controller.Safety.S3.ModuleSerialNumber.ValueChanged -= ModuleSerialNumber_ValueChanged;

            Params.Drives.Device.Status.Online.ValueChanged -= ModuleRevision_ValueChanged;
            Params.CmmpAs.Controller.Safety.S3.ModuleRevision.ValueChanged -= ModuleRevision_ValueChanged;

            Params.Drives.Device.Status.Online.ValueChanged -= ModuleFirmwareVersion_ValueChanged;
            Params.CmmpAs.Controller.Safety.S3.ModuleFirmwareVersion.ValueChanged -= ModuleFirmwareVersion_ValueChanged;

            Params.Drives.Device.Status.Online.ValueChanged -= ModuleStateLabel_ValueChanged;
            Params.CmmpAs.Controller.Safety.S3.ModuleSafetyStatus.ValueChanged -= ModuleStateLabel_ValueChanged;

            Params.Drives.Device.Status.Online.ValueChanged -= LedFlashingState_ValueChanged;
            ledStateControlTimer.Elapsed -= LedFlashingState_ValueChanged;

            base.OnDeselection();
        }

        /// <summary>
        /// Removes the same handlers as OnDeselection, so cleanup also detaches them if the panel
        /// is discarded while still selected.
        /// </summary>
        protected override void CleanupSP()
        {
            Params.Drives.Device.Status.Online.ValueChanged -= ModuleSerialNumber_ValueChanged;
            Params.CmmpAs.Controller.Safety.S3.ModuleSerialNumber.ValueChanged -= ModuleSerialNumber_ValueChanged;

            Params.Drives.Device.Status.Online.ValueChanged -= ModuleRevision_ValueChanged;
            Params.CmmpAs.Controller.Safety.S3.ModuleRevision.ValueChanged -= ModuleRevision_ValueChanged;

            Params.Drives.Device.Status.Online.ValueChanged -= ModuleFirmwareVersion_ValueChanged;
            Params.CmmpAs.Controller.Safety.S3.ModuleFirmwareVersion.ValueChanged -= ModuleFirmwareVersion_ValueChanged;

            Params.Drives.Device.Status.Online.ValueChanged -= ModuleStateLabel_ValueChanged;
            Params.CmmpAs.Controller.Safety.S3.ModuleSafetyStatus.ValueChanged -= ModuleStateLabel_ValueChanged;

            Params.Drives.Device.Status.Online.ValueChanged -= LedFlashingState_ValueChanged;
            ledStateControlTimer.Elapsed -= LedFlashingState_ValueChanged;

            base.CleanupSP();
        }

        #region Translations and help.

        /// <summary>
        /// The keys set here replace the placeholder texts from the designer. The LED label starts
        /// with the undefined-status key, which UpdateModuleLabels later swaps for the key of the
        /// actual status.
        /// </summary>
        protected override void SetupTranslations()
        {
            base.SetupTranslations();

            groupBoxProperties.TranslationKey = Translations.SafetyModuleProperties.ID;
            valuePanelSerialNumber.LabelTranslationKey = Translations.SafetyModuleSerialNumber.ID;
            valuePanelRevision.LabelTranslationKey = Translations.SafetyModuleRevision.ID;
            valuePanelVersion.LabelTranslationKey = Translations.SafetyModuleVersion.ID;
            valuePanelFwVersion.LabelTranslationKey = Translations.SafetyFirmwareVersion.ID;

            groupBoxState.TranslationKey = Translations.SafetyState.ID;
            labelState.TranslationKey = Translations.SafetyCurrentStatus.ID;
            ledStateControlState.LabelTranslationKey = Translations.SafetyCurrentStatusUndefined.ID;

            buttonStartSafetyTool.TranslationKey = Translations.SafetyToolStartButton.ID;
            buttonConfirmModule.TranslationKey = Translations.SafetyConfirmModuleButton.ID;
        }

        /// <summary>
        /// The help file is named after the runtime type. The bookmarks copy whatever translation
        /// keys are set at the moment this runs, so they rely on SetupTranslations having assigned
        /// those keys first.
        /// </summary>
        protected override void SetupHelp()
        {
            base.SetupHelp();

            this.HelpInfo.HelpFile = GetType().Name;

            buttonStartSafetyTool.HelpInfo.Bookmark = buttonStartSafetyTool.TranslationKey;
            buttonConfirmModule.HelpInfo.Bookmark = buttonConfirmModule.TranslationKey;

            valuePanelSerialNumber.HelpInfo.Bookmark = valuePanelSerialNumber.LabelTranslationKey;
            valuePanelRevision.HelpInfo.Bookmark = valuePanelRevision.LabelTranslationKey;
            valuePanelVersion.HelpInfo.Bookmark = valuePanelVersion.LabelTranslationKey;
            valuePanelFwVersion.HelpInfo.Bookmark = valuePanelFwVersion.LabelTranslationKey;
        }

        #endregion

        #region Signal handlers.

        /// <summary>
        /// Each handler ignores its sender and arguments and re-reads the current state, which is
        /// why the same handler can serve both the Online event and the parameter's own event.
        /// </summary>
        void ModuleSerialNumber_ValueChanged(object sender, EventArgs e)
        {
            UpdateModuleSerialNumber();
        }

        void ModuleRevision_ValueChanged(object sender, EventArgs e)
        {
            UpdateModuleRevisionAndVersion();
        }

        void ModuleFirmwareVersion_ValueChanged(object sender, EventArgs e)
        {
            UpdateModuleFirmwareVersion();
        }

        void ModuleStateLabel_ValueChanged(object sender, EventArgs e)
        {
            UpdateModuleLabels();
        }

        /// <summary>
        /// Runs both on every timer tick and on every Online change.
        /// </summary>
        void LedFlashingState_ValueChanged(object sender, EventArgs e)
        {
            UpdateLedState();
        }

        private void buttonStartSafetyTool_Click(object sender, EventArgs e)
        {
        }

        #endregion

        #region Private methods.

        /// <summary>
        /// While online, the panel is linked to the parameter, so it follows the live value by
        /// itself. While offline, the link is removed and the text is blanked so that no serial
        /// number from the last connection stays visible.
        /// </summary>
        private void UpdateModuleSerialNumber()
        {
            if (Params.Drives.Device.Status.Online.Value)
            {
                valuePanelSerialNumber.ValueVarLink = Params.CmmpAs.Controller.Safety.S3.ModuleSerialNumber;
            }
            else
            {
                valuePanelSerialNumber.ValueVarLink = null;
                valuePanelSerialNumber.ValueText = string.Empty;
            }
        }

        /// <summary>
        /// Unlike serial number and firmware, these two panels are not linked to a variable. Their
        /// text is written here from one packed value, so it only changes through ModuleRevision or
        /// Online events.
        /// </summary>
        private void UpdateModuleRevisionAndVersion()
        {
            if (Params.Drives.Device.Status.Online.Value)
            {
                int revision = Params.CmmpAs.Controller.Safety.S3.ModuleRevision.Value;

                // Example: a value of 0x0312 (786) gives rev = 3 and ver = 0x12 = 18. Any bits
                // above the low 16 stay in rev, because only the low byte is masked off for ver.
                int rev = (revision >> 8);               // Get high byte.
                int ver = (revision & 0x00FF);           // Get low byte.

                // The "00" format pads to at least two digits: 3 becomes "03", 12 stays "12" and
                // 123 stays "123". The version gets no padding.
                valuePanelRevision.ValueText = string.Format("{0:00}", rev);
                valuePanelVersion.ValueText = string.Format("{0}", ver);
            }
            else
            {
                valuePanelRevision.ValueText = string.Empty;
                valuePanelVersion.ValueText = string.Empty;
            }
        }

        private void UpdateModuleFirmwareVersion()
        {
            if (Params.Drives.Device.Status.Online.Value)
            {
                valuePanelFwVersion.ValueVarLink = Params.CmmpAs.Controller.Safety.S3.ModuleFirmwareVersion;
            }
            else
            {
                valuePanelFwVersion.ValueVarLink = null;
                valuePanelFwVersion.ValueText = string.Empty;
            }
        }

        /// <summary>
        /// Maps the safety status to a label key, an LED colour and a steady or flashing LED.
        /// Service is yellow and flashing, normal operation yellow and steady, function requested
        /// green and flashing, function reached green and steady, function violated red and steady,
        /// error in the safety circuit red and flashing. Any other value, like the offline state,
        /// shows the undefined label with the LED colour Off and no flashing.
        /// </summary>
        private void UpdateModuleLabels()
        {
            if (Params.Drives.Device.Status.Online.Value == true)
            {
                switch (Params.CmmpAs.Controller.Safety.S3.ModuleSafetyStatus.Value)
                {
                    case CMMPASVarsT.SafetyCurrentStatusEnum.Service:
                        ledStateControlState.LabelTranslationKey = Translations.SafetyCurrentStatusService.ID;
                        // Every branch turns the LED off, sets the colour, then turns it on again,
                        // so each new status starts with the LED lit, whatever flash phase the
                        // timer last left it in.
                        ledStateControlState.LEDOnOff = false;
                        ledStateControlState.LEDColor = Zallevia.EditorSDK.Forms.LedColorType.Yellow;
                        ledStateControlState.LEDOnOff = true;
                        ledStateControlTimer.Enabled = true;
                        break;
                    case CMMPASVarsT.SafetyCurrentStatusEnum.NormalOperation:
                        ledStateControlState.LabelTranslationKey = Translations.SafetyCurrentStatusNormal.ID;
                        ledStateControlState.LEDOnOff = false;
                        ledStateControlState.LEDColor = Zallevia.EditorSDK.Forms.LedColorType.Yellow;
                        ledStateControlState.LEDOnOff = true;
                        ledStateControlTimer.Enabled = false;
                        break;
                    case CMMPASVarsT.SafetyCurrentStatusEnum.FunctionRequested:
                        ledStateControlState.LabelTranslationKey = Translations.SafetyCurrentStatusFunctionRequested.ID;
                        ledStateControlState.LEDOnOff = false;
                        ledStateControlState.LEDColor = Zallevia.EditorSDK.Forms.LedColorType.Green;
                        ledStateControlState.LEDOnOff = true;
                        ledStateControlTimer.Enabled = true;
                        break;
                    case CMMPASVarsT.SafetyCurrentStatusEnum.FunctionReached:
                        ledStateControlState.LabelTranslationKey = Translations.SafetyCurrentStatusFunctionReached.ID;
                        ledStateControlState.LEDOnOff = false;
                        ledStateControlState.LEDColor = Zallevia.EditorSDK.Forms.LedColorType.Green;
                        ledStateControlState.LEDOnOff = true;
                        ledStateControlTimer.Enabled = false;
                        break;
                    case CMMPASVarsT.SafetyCurrentStatusEnum.FunctionViolated:
                        ledStateControlState.LabelTranslationKey = Translations.SafetyCurrentStatusFunctionViolated.ID;
                        ledStateControlState.LEDOnOff = false;
                        ledStateControlState.LEDColor = Zallevia.EditorSDK.Forms.LedColorType.Red;
                        ledStateControlState.LEDOnOff = true;
                        ledStateControlTimer.Enabled = false;
                        break;
                    case CMMPASVarsT.SafetyCurrentStatusEnum.ErrorSafetyCircuit:
                        ledStateControlState.LabelTranslationKey = Translations.SafetyCurrentStatusErrorSafetyCircuit.ID;
                        ledStateControlState.LEDOnOff = false;
                        ledStateControlState.LEDColor = Zallevia.EditorSDK.Forms.LedColorType.Red;
                        ledStateControlState.LEDOnOff = true;
                        ledStateControlTimer.Enabled = true;
                        break;
                    default:
                        ledStateControlState.LabelTranslationKey = Translations.SafetyCurrentStatusUndefined.ID;
                        ledStateControlState.LEDOnOff = false;
                        ledStateControlState.LEDColor = Zallevia.EditorSDK.Forms.LedColorType.Off;
                        ledStateControlState.LEDOnOff = true;
                        ledStateControlTimer.Enabled = false;
                        break;
                }
            }
            else
            {
                // Going offline also stops the timer, so the LED cannot keep flashing while the
                // device is disconnected.
                ledStateControlState.LabelTranslationKey = Translations.SafetyCurrentStatusUndefined.ID;
                ledStateControlState.LEDOnOff = false;
                ledStateControlState.LEDColor = Zallevia.EditorSDK.Forms.LedColorType.Off;
                ledStateControlState.LEDOnOff = true;
                ledStateControlTimer.Enabled = false;
             }
        }

        /// <summary>
        /// While online, each call flips the LED between on and off, which produces the flashing at
        /// the timer interval. While offline, the timer is stopped and the LED is left on, so it
        /// rests in the Off colour set by UpdateModuleLabels instead of in a dark flash phase.
        /// </summary>
        private void UpdateLedState()
        {
            if (Params.Drives.Device.Status.Online.Value == true)
            {
                if (ledStateControlState.LEDOnOff == true)
                    ledStateControlState.LEDOnOff = false;
                else
                    ledStateControlState.LEDOnOff = true;
            }
            else
            {
                ledStateControlTimer.Enabled = false;
                ledStateControlState.LEDOnOff = true;
            }
        }

        #endregion
    }
}
