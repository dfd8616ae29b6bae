using System;
using System.Timers;
using Ctrl = Zallevia.EditorSDK.Forms;
using Zallevia.Common.Log;
using Zallevia.EditorSDK.Forms.KeyboardShortcut;
using Zallevia.EditorSDK.PlugInInterface;
using Zallevia.EditorSDK.Service;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.Interfaces.PlugInInterface;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Params.CmmpAs.Controller.Safety.S3;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Panels.Controller.Safety
{
    public partial class SafetyFunctionPanel : SafetyBasePanel
    {
        #region constructor

        /// <summary>
        /// Constructor
        /// </summary>
        public SafetyFunctionPanel()
        {
            InitializeComponent();
            // One 500 ms timer is shared by all seven lamps and runs from construction on. A lamp
            // blinks only while its handler is attached to Elapsed. Each tick flips it, so one
            // on/off cycle takes 1 s.
            ledStateControlTimer = new Timer(500) { SynchronizingObject = this, Enabled = true };
            SafetyRelated = true;
        }
        #endregion

        #region override base methodes
        /// <summary>
        /// Was called when the current panel was selected
        /// </summary>
        public override void OnSelection()
        {
            // Handlers are registered before the first draw, so a change that arrives in between
            // is not lost. The full update is still needed because no event fires for values that
            // are already present.
            RegisterEventHandlers();
            // This draws all seven lamps from their current values, since the panel may be
            // selected long after those values last changed.
            UpdateAllLedStateControls();
        }

        /// <summary>
        /// Was called when the current panel was deselected
        /// </summary>
        public override void OnDeselection()
        {
            // While deselected the panel stops reacting to status and online changes. The lamps
            // keep their last state until the next selection redraws them.
            DeregisterEventHandlers();
        }

        /// <summary>
        /// Called at end of execution no matter if this panel was loaded or not.
        /// </summary>
        protected override void CleanupSP()
        {
            // This can run for a panel that was never selected. Removing handlers that were never
            // added does nothing, so deregistering here is harmless either way.
            DeregisterEventHandlers();

            // Local handlers are removed first, so no event reaches this panel while the base
            // class cleans up.
            base.CleanupSP();
        }
        #endregion

        #region language feaures, help system, access to controls

        /// <summary>
        /// Resolves translation keys for univoque display with the right language.
        /// </summary>
        protected override void SetupTranslations()
        {
            // Safety functions 
            groupBoxSafetyFunctions.TranslationKey = Translations.SafetyFunctionsStates.ID;     // "Safety Functions - States"
            labelStateSTO.TranslationKey = Translations.SafetyFunctionsStatesSTO.ID;            // "STO:"
            // Every lamp starts with the "undefined" label until its first update replaces it.
            ledStateControlStateSTO.LabelTranslationKey = Translations.SafetyFunctionsStatusUndefined.ID;
            labelStateSS1.TranslationKey = Translations.SafetyFunctionsStatesSS1.ID;            // "SS1:"
            ledStateControlStateSS1.LabelTranslationKey = Translations.SafetyFunctionsStatusUndefined.ID;
            labelStateSS2.TranslationKey = Translations.SafetyFunctionsStatesSS2.ID;            // "SS2:"
            ledStateControlStateSS2.LabelTranslationKey = Translations.SafetyFunctionsStatusUndefined.ID;
            labelStateSOS.TranslationKey = Translations.SafetyFunctionsStatesSOS.ID;            // "SOS:"
            ledStateControlStateSOS.LabelTranslationKey = Translations.SafetyFunctionsStatusUndefined.ID;
            labelStateSSR.TranslationKey = Translations.SafetyFunctionsStatesSSR.ID;            // "SSR:"
            ledStateControlStateSSR.LabelTranslationKey = Translations.SafetyFunctionsStatusUndefined.ID;
            labelStateSTM.TranslationKey = Translations.SafetyFunctionsStatesSTM.ID;            // "STM:"
            ledStateControlStateSTM.LabelTranslationKey = Translations.SafetyFunctionsStatusUndefined.ID;
            labelStateSLI.TranslationKey = Translations.SafetyFunctionsStatesSLI.ID;            // "SLI:"
            ledStateControlStateSLI.LabelTranslationKey = Translations.SafetyFunctionsStatusUndefined.ID;
        }

        /// <summary>
        /// Equips every control with help URL if available.
        /// </summary>
        protected override void SetupHelp()
        {
            // The help file is looked up by the class name, so renaming this class changes which
            // help topic is found.
            HelpInfo.HelpFile = GetType().Name;
        }
        #endregion

        #region Status Changed Event handlers

        /// <summary>
        /// Safe Torque off (STO) Current LED value status
        /// </summary>
        private void StoStatus_ValueChanged(object sender, EventArgs e)
        {
            // This handler is also subscribed to the drive's online event. The lamp is therefore
            // re-evaluated on connect and disconnect, not only when the status value changes.
            UpdateSafetyLedStateControl(ref ledStateControlStateSTO, Params.CmmpAs.Controller.Safety.S3.ModuleSafetyFunctionStoStatus.Value, StoLed_ValueChanged, ref ledStateControlTimer);
        }

        /// <summary>
        /// Safe stop 1 (SS1) Current LED value status
        /// </summary>
        private void Ss1Status_ValueChanged(object sender, EventArgs e)
        {
            UpdateSafetyLedStateControl(ref ledStateControlStateSS1, Params.CmmpAs.Controller.Safety.S3.ModuleSafetyFunctionSs1Status.Value, Ss1Led_ValueChanged, ref ledStateControlTimer);
        }

        /// <summary>
        /// Safe stop 2 (SS2) Current LED value status
        /// </summary>
        private void Ss2Status_ValueChanged(object sender, EventArgs e)
        {
            UpdateSafetyLedStateControl(ref ledStateControlStateSS2, Params.CmmpAs.Controller.Safety.S3.ModuleSafetyFunctionSs2Status.Value, Ss2Led_ValueChanged, ref ledStateControlTimer);
        }

        /// <summary>
        /// Safe operating stop (SOS) Current LED value status
        /// </summary>
        private void SosStatus_ValueChanged(object sender, EventArgs e)
        {
            UpdateSafetyLedStateControl(ref ledStateControlStateSOS, Params.CmmpAs.Controller.Safety.S3.ModuleSafetyFunctionSosStatus.Value, SosLed_ValueChanged, ref ledStateControlTimer);
        }

        /// <summary>
        /// Safe acceleration range (SAR or SSR) Current LED value status
        /// </summary>
        private void SsrStatus_ValueChanged(object sender, EventArgs e)
        {
            UpdateSafetyLedStateControl(ref ledStateControlStateSSR, Params.CmmpAs.Controller.Safety.S3.ModuleSafetyFunctionSsrStatus.Value, SsrLed_ValueChanged, ref ledStateControlTimer);
        }

        /// <summary>
        /// Safe torque monitor (STM) Current LED value status
        /// </summary>
        private void StmStatus_ValueChanged(object sender, EventArgs e)
        {
            UpdateSafetyLedStateControl(ref ledStateControlStateSTM, Params.CmmpAs.Controller.Safety.S3.ModuleSafetyFunctionStmStatus.Value, StmLed_ValueChanged, ref ledStateControlTimer);
        }

        /// <summary>
        /// Safe limited increment (SLI) Current LED value status
        /// </summary>
        private void SliStatus_ValueChanged(object sender, EventArgs e)
        {
            UpdateSafetyLedStateControl(ref ledStateControlStateSLI, Params.CmmpAs.Controller.Safety.S3.ModuleSafetyFunctionSliStatus.Value, SliLed_ValueChanged, ref ledStateControlTimer);
        }
        #endregion

        #region LED ValueChanged Event handler called from timer

        /// <summary>
        /// Safe Torque off (STO) Timer callback function
        /// </summary>
        /// <param name="sender">
        /// An object that contains no event data occurs when the LED state has changed,
        /// then LED will be switch to old state
        /// </param>
        /// <param name="e">An object that contains no event data.</param>
        private void StoLed_ValueChanged(object sender, EventArgs e)
        {
            // This same method serves as the timer callback and as an online-event handler. It is
            // passed itself so that ToggleLed can detach it from the timer when the drive is
            // offline.
            ToggleLed(ref ledStateControlTimer, StoLed_ValueChanged, ref ledStateControlStateSTO);
        }

        /// <summary>
        /// Safe stop 1 (SS1) Timer callback function
        /// </summary>
        /// <param name="sender">
        /// An object that contains no event data occurs when the LED state has changed,
        /// then LED will be switch to old state
        /// </param>
        /// <param name="e">An object that contains no event data.</param>
        private void Ss1Led_ValueChanged(object sender, EventArgs e)
        {
            ToggleLed(ref ledStateControlTimer, Ss1Led_ValueChanged, ref ledStateControlStateSS1);
        }

        /// <summary>
        /// Safe stop 2 (SS2) Timer callback function
        /// </summary>
        /// <param name="sender">
        /// An object that contains no event data occurs when the LED state has changed,
        /// then LED will be switch to old state
        /// </param>
        /// <param name="e">An object that contains no event data.</param>
        private void Ss2Led_ValueChanged(object sender, EventArgs e)
        {
            ToggleLed(ref ledStateControlTimer, Ss2Led_ValueChanged, ref ledStateControlStateSS2);
        }

        /// <summary>
        /// Safe operating stop (SOS) Timer callback function
        /// </summary>
        /// <param name="sender">
        /// An object that contains no event data occurs when the LED state has changed,
        /// then LED will be switch to old state
        /// </param>
        /// <param name="e">An object that contains no event data.</param>
        private void SosLed_ValueChanged(object sender, EventArgs e)
        {
            ToggleLed(ref ledStateControlTimer, SosLed_ValueChanged, ref ledStateControlStateSOS);
        }

        /// <summary>
        /// Safe acceleration range (SAR or SSR) Timer callback function
        /// </summary>
        /// <param name="sender">
        /// An object that contains no event data occurs when the LED state has changed,
        /// then LED will be switch to old state
        /// </param>
        /// <param name="e">An object that contains no event data.</param>
        private void SsrLed_ValueChanged(object sender, EventArgs e)
        {
            ToggleLed(ref ledStateControlTimer, SsrLed_ValueChanged, ref ledStateControlStateSSR);
        }

        /// <summary>
        /// Safe torque monitor (STM) Timer callback function
        /// </summary>
        /// <param name="sender">
        /// An object that contains no event data occurs when the LED state has changed,
        /// then LED will be switch to old state
        /// </param>
        /// <param name="e">An object that contains no event data.</param>
        private void StmLed_ValueChanged(object sender, EventArgs e)
        {
            ToggleLed(ref ledStateControlTimer, StmLed_ValueChanged, ref ledStateControlStateSTM);
        }

        /// <summary>
        /// Safe limited increment (SLI) Timer callback function
        /// </summary>
        /// <param name="sender">
        /// An object that contains no event data occurs when the LED state has changed,
        /// then LED will be switch to old state
        /// </param>
        /// <param name="e">An object that contains no event data.</param>
        private void SliLed_ValueChanged(object sender, EventArgs e)
        {
            ToggleLed(ref ledStateControlTimer, SliLed_ValueChanged, ref ledStateControlStateSLI);
        }

        #endregion

        #region Safety LedController methodes

        /// <summary>
        /// Updates a safety LED state control according to the safety function state.
        /// </summary>
        /// <param name="ledControl">reference to LEDStateControl for changing state like Color and Text</param>
        /// <param name="controlState">actual LED control state (normal, requested,reached, violated, undefined)</param>
        /// <param name="ledEventHandler">EventHandler type System.Timers.ElapsedEventHandler LED are toggling in Time intervall</param>
        /// <param name="ledTimer">Timer for LED toggling</param>
        private void UpdateSafetyLedStateControl(ref Ctrl.LEDStateControl ledControl, CMMPASVarsT.SafetyFunctionStatusEnum controlState, ElapsedEventHandler ledEventHandler, ref Timer ledTimer)
        {
            //  is drive online ?
            if (((IDrivesVarsT)Params).Drives.Device.Status.Online.Value)
            {
                // Any value not listed below, including values added to the enum later, falls to
                // the grey "undefined" lamp.
                switch (controlState)
                {
                    // normal operation
                    case CMMPASVarsT.SafetyFunctionStatusEnum.NormalOperation:
                        ledControl.LabelTranslationKey = Translations.SafetyFunctionsStatusNormal.ID; // "normal"
                        // The lamp is set off, recoloured and switched on again, so it always ends
                        // lit in the new colour, whatever blink phase it was in before.
                        ledControl.LEDOnOff = false;
                        ledControl.LEDColor = Ctrl.LedColorType.Green;
                        ledControl.LEDOnOff = true;
                        // Leaving the requested state stops blinking. Removing a handler that was
                        // never attached does nothing, so this is harmless in every case.
                        ledTimer.Elapsed -= ledEventHandler;
                        break;
                    // function requested
                    case CMMPASVarsT.SafetyFunctionStatusEnum.FunctionRequested:
                        // Requested is the only state whose handler is attached to the timer, so
                        // it is the only one that blinks. Reached uses the same yellow but stays
                        // steady.
                        ledControl.LabelTranslationKey = Translations.SafetyFunctionsStatusRequested.ID; // "requested"
                        ledControl.LEDOnOff = false;
                        ledControl.LEDColor = Ctrl.LedColorType.Yellow;
                        ledControl.LEDOnOff = true;
                        // Detaching before attaching keeps exactly one copy of this handler on the
                        // timer. Event delegates accept duplicates, so repeated "requested"
                        // updates would otherwise stack copies. Each tick would then toggle the
                        // lamp once per copy, and an even number of copies would leave it looking
                        // steady.
                        ledTimer.Elapsed -= ledEventHandler;
                        ledTimer.Elapsed += ledEventHandler;
                        break;
                    // function active
                    case CMMPASVarsT.SafetyFunctionStatusEnum.FunctionReached:
                        ledControl.LabelTranslationKey = Translations.SafetyFunctionsStatusReached.ID; // "reached"
                        ledControl.LEDOnOff = false;
                        ledControl.LEDColor = Ctrl.LedColorType.Yellow;
                        ledControl.LEDOnOff = true;
                        ledTimer.Elapsed -= ledEventHandler;
                        break;
                    // function violated
                    case CMMPASVarsT.SafetyFunctionStatusEnum.FunctionViolated:
                        ledControl.LabelTranslationKey = Translations.SafetyFunctionsStatusViolated.ID; // "violated"
                        ledControl.LEDOnOff = false;
                        ledControl.LEDColor = Ctrl.LedColorType.Red;
                        ledControl.LEDOnOff = true;
                        ledTimer.Elapsed -= ledEventHandler;
                        break;
                    // undefined state
                    default:
                        ledControl.LabelTranslationKey = Translations.SafetyFunctionsStatusUndefined.ID;// "undefined"
                        ledControl.LEDOnOff = false;
                        ledControl.LEDColor = Ctrl.LedColorType.Gray;
                        ledControl.LEDOnOff = true;
                        ledTimer.Elapsed -= ledEventHandler;
                        break;
                }
            }
            else
            {
                // The handler is detached before the lamp goes dark, so a timer tick can no longer
                // relight a lamp that was blinking.
                ledTimer.Elapsed -= ledEventHandler;
                ledControl.LEDColor = Ctrl.LedColorType.Gray;
                ledControl.LEDOnOff = false;
                ledControl.LabelTranslationKey = Translations.SafetyFunctionsStatusUndefined.ID;
            }
        }

        /// <summary>
        /// If drive is online, the LED will be switch on and off periodically. Otherwise the LED is switched off and the toggling stops.
        /// </summary>
        /// <param name="ledTimer">Timer for LED toggling</param>
        /// <param name="ledEventHandler">Timer callback to remove when the drive is offline</param>
        /// <param name="ledControl">reference to LEDStateControl to toggle</param>
        private void ToggleLed(ref Timer ledTimer, ElapsedEventHandler ledEventHandler, ref Ctrl.LEDStateControl ledControl)
        {
            if (((IDrivesVarsT)Params).Drives.Device.Status.Online.Value)
            {
                // Each tick inverts the current on/off state. With the 500 ms interval the lamp is
                // lit half of each second.
                if (ledControl.LEDOnOff)
                    ledControl.LEDOnOff = false;
                else
                    ledControl.LEDOnOff = true;
            }
            else// exit if not online
            {
                // The LED handlers are also subscribed to the online event, so going offline
                // darkens the lamp and stops its blinking even before the next tick.
                ledControl.LEDOnOff = false;
                ledTimer.Elapsed -= ledEventHandler;
            }
        }
        #endregion

        #region internal methodes
        /// <summary>
        /// updates all safety LEDstatus
        /// </summary>
        private void UpdateAllLedStateControls()
        {
            // This makes the same calls the status handlers make, one per function, so a selection
            // shows the same result an event would produce.
            UpdateSafetyLedStateControl(ref ledStateControlStateSTO, Params.CmmpAs.Controller.Safety.S3.ModuleSafetyFunctionStoStatus.Value, StoLed_ValueChanged, ref ledStateControlTimer);
            UpdateSafetyLedStateControl(ref ledStateControlStateSS1, Params.CmmpAs.Controller.Safety.S3.ModuleSafetyFunctionSs1Status.Value, Ss1Led_ValueChanged, ref ledStateControlTimer);
            UpdateSafetyLedStateControl(ref ledStateControlStateSS2, Params.CmmpAs.Controller.Safety.S3.ModuleSafetyFunctionSs2Status.Value, Ss2Led_ValueChanged, ref ledStateControlTimer);
            UpdateSafetyLedStateControl(ref ledStateControlStateSOS, Params.CmmpAs.Controller.Safety.S3.ModuleSafetyFunctionSosStatus.Value, SosLed_ValueChanged, ref ledStateControlTimer);
            UpdateSafetyLedStateControl(ref ledStateControlStateSSR, Params.CmmpAs.Controller.Safety.S3.ModuleSafetyFunctionSsrStatus.Value, SsrLed_ValueChanged, ref ledStateControlTimer);
            UpdateSafetyLedStateControl(ref ledStateControlStateSTM, Params.CmmpAs.Controller.Safety.S3.ModuleSafetyFunctionStmStatus.Value, StmLed_ValueChanged, ref ledStateControlTimer);
            UpdateSafetyLedStateControl(ref ledStateControlStateSLI, Params.CmmpAs.Controller.Safety.S3.ModuleSafetyFunctionSliStatus.Value, SliLed_ValueChanged, ref ledStateControlTimer);
        }

        /// <summary>
        /// Register event handlers
        /// 
        /// 1. LED triggered Status_ChangeEvent
        /// </summary>
        private void RegisterEventHandlers()
        {
            // LED triggered Event
            ((IDrivesVarsT)Params).Drives.Device.Status.Online.ValueChanged += StoLed_ValueChanged;
            ((IDrivesVarsT)Params).Drives.Device.Status.Online.ValueChanged += StoStatus_ValueChanged;
            // The online event calls its handlers in subscription order. For each function, the
            // LED handler runs first and may flip the lamp once. The status handler then rewrites
            // colour, label and on/off from the current state, so it must stay subscribed after
            // the LED handler.
            Params.CmmpAs.Controller.Safety.S3.ModuleSafetyFunctionStoStatus.ValueChanged += StoStatus_ValueChanged;

            ((IDrivesVarsT)Params).Drives.Device.Status.Online.ValueChanged += Ss1Led_ValueChanged;
            ((IDrivesVarsT)Params).Drives.Device.Status.Online.ValueChanged += Ss1Status_ValueChanged;
            Params.CmmpAs.Controller.Safety.S3.ModuleSafetyFunctionSs1Status.ValueChanged += Ss1Status_ValueChanged;

            ((IDrivesVarsT)Params).Drives.Device.Status.Online.ValueChanged += Ss2Led_ValueChanged;
            ((IDrivesVarsT)Params).Drives.Device.Status.Online.ValueChanged += Ss2Status_ValueChanged;
            Params.CmmpAs.Controller.Safety.S3.ModuleSafetyFunctionSs2Status.ValueChanged += Ss2Status_ValueChanged;

            ((IDrivesVarsT)Params).Drives.Device.Status.Online.ValueChanged += SosLed_ValueChanged;
            ((IDrivesVarsT)Params).Drives.Device.Status.Online.ValueChanged += SosStatus_ValueChanged;
            Params.CmmpAs.Controller.Safety.S3.ModuleSafetyFunctionSosStatus.ValueChanged += SosStatus_ValueChanged;

            ((IDrivesVarsT)Params).Drives.Device.Status.Online.ValueChanged += SsrLed_ValueChanged;
            ((IDrivesVarsT)Params).Drives.Device.Status.Online.ValueChanged += SsrStatus_ValueChanged;
            Params.CmmpAs.Controller.Safety.S3.ModuleSafetyFunctionSsrStatus.ValueChanged += SsrStatus_ValueChanged;

            ((IDrivesVarsT)Params).Drives.Device.Status.Online.ValueChanged += StmLed_ValueChanged;
            ((IDrivesVarsT)Params).Drives.Device.Status.Online.ValueChanged += StmStatus_ValueChanged;
            Params.CmmpAs.Controller.Safety.S3.ModuleSafetyFunctionStmStatus.ValueChanged += StmStatus_ValueChanged;

            ((IDrivesVarsT)Params).Drives.Device.Status.Online.ValueChanged += SliLed_ValueChanged;
            ((IDrivesVarsT)Params).Drives.Device.Status.Online.ValueChanged += SliStatus_ValueChanged;
            Params.CmmpAs.Controller.Safety.S3.ModuleSafetyFunctionSliStatus.ValueChanged += SliStatus_ValueChanged;
        }

        /// <summary>
        /// Deregister event handlers
        /// 
        /// 1. LED triggered Status_ChangeEvent
        /// </summary>
        private void DeregisterEventHandlers()
        {
            // LED triggered Event
            ((IDrivesVarsT)Params).Drives.Device.Status.Online.ValueChanged -= StoLed_ValueChanged;
            ((IDrivesVarsT)Params).Drives.Device.Status.Online.ValueChanged -= StoStatus_ValueChanged;
            Params.CmmpAs.Controller.Safety.S3.ModuleSafetyFunctionStoStatus.ValueChanged -= StoStatus_ValueChanged;

            ((IDrivesVarsT)Params).Drives.Device.Status.Online.ValueChanged -= Ss1Led_ValueChanged;
            ((IDrivesVarsT)Params).Drives.Device.Status.Online.ValueChanged -= Ss1Status_ValueChanged;
            Params.CmmpAs.Controller.Safety.S3.ModuleSafetyFunctionSs1Status.ValueChanged -= Ss1Status_ValueChanged;

            ((IDrivesVarsT)Params).Drives.Device.Status.Online.ValueChanged -= Ss2Led_ValueChanged;
            ((IDrivesVarsT)Params).Drives.Device.Status.Online.ValueChanged -= Ss2Status_ValueChanged;
            Params.CmmpAs.Controller.Safety.S3.ModuleSafetyFunctionSs2Status.ValueChanged -= Ss2Status_ValueChanged;

            ((IDrivesVarsT)Params).Drives.Device.Status.Online.ValueChanged -= SosLed_ValueChanged;
            ((IDrivesVarsT)Params).Drives.Device.Status.Online.ValueChanged -= SosStatus_ValueChanged;
            Params.CmmpAs.Controller.Safety.S3.ModuleSafetyFunctionSosStatus.ValueChanged -= SosStatus_ValueChanged;

            ((IDrivesVarsT)Params).Drives.Device.Status.Online.ValueChanged -= SsrLed_ValueChanged;
            ((IDrivesVarsT)Params).Drives.Device.Status.Online.ValueChanged -= SsrStatus_ValueChanged;
            Params.CmmpAs.Controller.Safety.S3.ModuleSafetyFunctionSsrStatus.ValueChanged -= SsrStatus_ValueChanged;

            ((IDrivesVarsT)Params).Drives.Device.Status.Online.ValueChanged -= StmLed_ValueChanged;
            ((IDrivesVarsT)Params).Drives.Device.Status.Online.ValueChanged -= StmStatus_ValueChanged;
            Params.CmmpAs.Controller.Safety.S3.ModuleSafetyFunctionStmStatus.ValueChanged -= StmStatus_ValueChanged;

            ((IDrivesVarsT)Params).Drives.Device.Status.Online.ValueChanged -= SliLed_ValueChanged;
            ((IDrivesVarsT)Params).Drives.Device.Status.Online.ValueChanged -= SliStatus_ValueChanged;
            Params.CmmpAs.Controller.Safety.S3.ModuleSafetyFunctionSliStatus.ValueChanged -= SliStatus_ValueChanged;
        }
        #endregion
    }
}
