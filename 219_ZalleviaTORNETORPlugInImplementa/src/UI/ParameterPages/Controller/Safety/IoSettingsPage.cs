/*
 * Shows the state of safety I/O signals as LED indicators, kept in step with parameter values only
 * while the page is selected. OnSelection subscribes to the ValueChanged events of the device
 * online flag and fourteen signal parameters, then refreshes every LED. OnDeselection and
 * CleanupSP remove the same subscriptions. Each signal handler recomputes only its own LED through
 * UpdateSafetyLedStateControl. A change of the online flag recomputes all fourteen LEDs, because
 * the offline state overrides every signal value. Controls named Din use green when active; the
 * Dout controls and the C control use yellow.
 */
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Forms;
using Zallevia.TORNETOR.PlugInBase.Drives;
using System;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.UI.ParameterPages.Controller.Safety
{
    public partial class IoSettingsPage : BaseSafetyPage
    {
        public IoSettingsPage()
        {
            // InitializeComponent creates every LED and label field, so it has to run before any
            // other member dereferences those fields.
            InitializeComponent();
            SafetyRelated = true;
        }

        public override void OnSelection()
        {
            // Subscribing before the refresh means a value that changes after this point still
            // reaches a handler. The refresh that follows picks up values that changed while the
            // page had no subscriptions.
            RegisterEventHandlers();
            UpdateAllLedStateControls();
        }

        public override void OnDeselection()
        {
            // Removes the handlers that RegisterEventHandlers added, so parameter changes no
            // longer repaint LEDs on a page that is not shown. A later OnSelection adds them again
            // and refreshes all LEDs.
            DeregisterEventHandlers();
        }

        protected override void CleanupSP()
        {
            // Unsubscribes before the base cleanup runs, so the parameter objects no longer hold
            // delegates that point at this page or its controls.
            DeregisterEventHandlers();
            base.CleanupSP();
        }

        protected override void SetupTranslations()
        {
            // Each of the 24 labels gets a key made of the common IOMapping prefix plus its signal
            // name. The one exception is label24V, whose key ends in Entry24V instead of matching
            // its designer text.
            labelDin40A.TranslationKey = "CmmpAs.UI.ParameterPages.Controller.Safety.IoSettingsPage.Text.IOMapping.DIN40A";
            labelDin40B.TranslationKey = "CmmpAs.UI.ParameterPages.Controller.Safety.IoSettingsPage.Text.IOMapping.DIN40B";
            labelDin42A.TranslationKey = "CmmpAs.UI.ParameterPages.Controller.Safety.IoSettingsPage.Text.IOMapping.DIN42A";
            labelDin42B.TranslationKey = "CmmpAs.UI.ParameterPages.Controller.Safety.IoSettingsPage.Text.IOMapping.DIN42B";
            labelDout40A.TranslationKey = "CmmpAs.UI.ParameterPages.Controller.Safety.IoSettingsPage.Text.IOMapping.DOUT40A";
            labelDout40B.TranslationKey = "CmmpAs.UI.ParameterPages.Controller.Safety.IoSettingsPage.Text.IOMapping.DOUT40B";
            labelDin44.TranslationKey = "CmmpAs.UI.ParameterPages.Controller.Safety.IoSettingsPage.Text.IOMapping.DIN44";
            labelDin45.TranslationKey = "CmmpAs.UI.ParameterPages.Controller.Safety.IoSettingsPage.Text.IOMapping.DIN45";
            labelDin46.TranslationKey = "CmmpAs.UI.ParameterPages.Controller.Safety.IoSettingsPage.Text.IOMapping.DIN46";
            labelDin47.TranslationKey = "CmmpAs.UI.ParameterPages.Controller.Safety.IoSettingsPage.Text.IOMapping.DIN47";
            labelDin48.TranslationKey = "CmmpAs.UI.ParameterPages.Controller.Safety.IoSettingsPage.Text.IOMapping.DIN48";
            labelDin49.TranslationKey = "CmmpAs.UI.ParameterPages.Controller.Safety.IoSettingsPage.Text.IOMapping.DIN49";
            labelDin41A.TranslationKey = "CmmpAs.UI.ParameterPages.Controller.Safety.IoSettingsPage.Text.IOMapping.DIN41A";
            labelDin41B.TranslationKey = "CmmpAs.UI.ParameterPages.Controller.Safety.IoSettingsPage.Text.IOMapping.DIN41B";
            labelDin43A.TranslationKey = "CmmpAs.UI.ParameterPages.Controller.Safety.IoSettingsPage.Text.IOMapping.DIN43A";
            labelDin43B.TranslationKey = "CmmpAs.UI.ParameterPages.Controller.Safety.IoSettingsPage.Text.IOMapping.DIN43B";
            labelDout41A.TranslationKey = "CmmpAs.UI.ParameterPages.Controller.Safety.IoSettingsPage.Text.IOMapping.DOUT41A";
            labelDout41B.TranslationKey = "CmmpAs.UI.ParameterPages.Controller.Safety.IoSettingsPage.Text.IOMapping.DOUT41B";
            labelDout42A.TranslationKey = "CmmpAs.UI.ParameterPages.Controller.Safety.IoSettingsPage.Text.IOMapping.DOUT42A";
            labelDout42B.TranslationKey = "CmmpAs.UI.ParameterPages.Controller.Safety.IoSettingsPage.Text.IOMapping.DOUT42B";
            labelC1A.TranslationKey = "CmmpAs.UI.ParameterPages.Controller.Safety.IoSettingsPage.Text.IOMapping.C1A";
            labelC2A.TranslationKey = "CmmpAs.UI.ParameterPages.Controller.Safety.IoSettingsPage.Text.IOMapping.C2A";
            label24V.TranslationKey = "CmmpAs.UI.ParameterPages.Controller.Safety.IoSettingsPage.Text.IOMapping.Entry24V";
            labelGND.TranslationKey = "CmmpAs.UI.ParameterPages.Controller.Safety.IoSettingsPage.Text.IOMapping.GND";
        }

        protected override void SetupHelp()
        {
            // Uses the same help file name that the designer already assigns to HelpInfo.HelpFile.
            HelpInfo.HelpFile = "IoSettingsPage";
        }

        private void ModuleStatusAllIOs_ValueChanged(object sender, EventArgs e)
        {
            // Every LED depends on the online flag, so this handler recomputes all of them. For
            // example, when the device goes offline, all fourteen LEDs become DISABLED and are
            // switched off, whatever their signal values are.
            UpdateAllLedStateControls();
        }

        private void ModuleStatusDin40_ValueChanged(object sender, EventArgs e)
        {
            // Reads the current parameter Value instead of using the event arguments, so the LED
            // always reflects the latest state, including the online check made inside
            // UpdateSafetyLedStateControl.
            UpdateSafetyLedStateControl(ref ledStateControlDin40, Params.CmmpAs.Controller.Safety.S3.ModuleSafetyIODin40.Value, LedColorType.GREEN);
        }

        private void ModuleStatusDin42_ValueChanged(object sender, EventArgs e)
        {
            UpdateSafetyLedStateControl(ref ledStateControlDin42, Params.CmmpAs.Controller.Safety.S3.ModuleSafetyIODin42.Value, LedColorType.GREEN);
        }

        private void ModuleStatusDout40_ValueChanged(object sender, EventArgs e)
        {
            // Output signals pass YELLOW, so when they are active they look different from the
            // green inputs.
            UpdateSafetyLedStateControl(ref ledStateControlDout40, Params.CmmpAs.Controller.Safety.S3.ModuleSafetyIODout40.Value, LedColorType.YELLOW);
        }

        private void ModuleStatusDin44_ValueChanged(object sender, EventArgs e)
        {
            UpdateSafetyLedStateControl(ref ledStateControlDin44, Params.CmmpAs.Controller.Safety.S3.ModuleSafetyIODin44.Value, LedColorType.GREEN);
        }

        private void ModuleStatusDin45_ValueChanged(object sender, EventArgs e)
        {
            UpdateSafetyLedStateControl(ref ledStateControlDin45, Params.CmmpAs.Controller.Safety.S3.ModuleSafetyIODin45.Value, LedColorType.GREEN);
        }

        private void ModuleStatusDin46_ValueChanged(object sender, EventArgs e)
        {
            UpdateSafetyLedStateControl(ref ledStateControlDin46, Params.CmmpAs.Controller.Safety.S3.ModuleSafetyIODin46.Value, LedColorType.GREEN);
        }

        private void ModuleStatusDin47_ValueChanged(object sender, EventArgs e)
        {
            UpdateSafetyLedStateControl(ref ledStateControlDin47, Params.CmmpAs.Controller.Safety.S3.ModuleSafetyIODin47.Value, LedColorType.GREEN);
        }

        private void ModuleStatusDin48_ValueChanged(object sender, EventArgs e)
        {
            UpdateSafetyLedStateControl(ref ledStateControlDin48, Params.CmmpAs.Controller.Safety.S3.ModuleSafetyIODin48.Value, LedColorType.GREEN);
        }

        private void ModuleStatusDin49_ValueChanged(object sender, EventArgs e)
        {
            UpdateSafetyLedStateControl(ref ledStateControlDin49, Params.CmmpAs.Controller.Safety.S3.ModuleSafetyIODin49.Value, LedColorType.GREEN);
        }

        private void ModuleStatusDin41_ValueChanged(object sender, EventArgs e)
        {
            UpdateSafetyLedStateControl(ref ledStateControlDin41, Params.CmmpAs.Controller.Safety.S3.ModuleSafetyIODin41.Value, LedColorType.GREEN);
        }

        private void ModuleStatusDin43_ValueChanged(object sender, EventArgs e)
        {
            UpdateSafetyLedStateControl(ref ledStateControlDin43, Params.CmmpAs.Controller.Safety.S3.ModuleSafetyIODin43.Value, LedColorType.GREEN);
        }

        private void ModuleStatusDout41_ValueChanged(object sender, EventArgs e)
        {
            UpdateSafetyLedStateControl(ref ledStateControlDout41, Params.CmmpAs.Controller.Safety.S3.ModuleSafetyIODout41.Value, LedColorType.YELLOW);
        }

        private void ModuleStatusDout42_ValueChanged(object sender, EventArgs e)
        {
            UpdateSafetyLedStateControl(ref ledStateControlDout42, Params.CmmpAs.Controller.Safety.S3.ModuleSafetyIODout42.Value, LedColorType.YELLOW);
        }

        private void ModuleStatusC_ValueChanged(object sender, EventArgs e)
        {
            // The C signal is treated like the outputs and uses YELLOW when active.
            UpdateSafetyLedStateControl(ref ledStateControlC, Params.CmmpAs.Controller.Safety.S3.ModuleSafetyIOC.Value, LedColorType.YELLOW);
        }

        private void RegisterEventHandlers()
        {
            // The online flag is subscribed together with the signals, because a change in
            // connectivity alters every LED even when no signal parameter changes. Each call adds
            // another set of subscriptions, so OnSelection and OnDeselection are expected to
            // alternate.
            Params.Drives.Device.Status.Online.ValueChanged += ModuleStatusAllIOs_ValueChanged;
            Params.CmmpAs.Controller.Safety.S3.ModuleSafetyIODin40.ValueChanged += ModuleStatusDin40_ValueChanged;
            Params.CmmpAs.Controller.Safety.S3.ModuleSafetyIODin42.ValueChanged += ModuleStatusDin42_ValueChanged;
            Params.CmmpAs.Controller.Safety.S3.ModuleSafetyIODout40.ValueChanged += ModuleStatusDout40_ValueChanged;
            Params.CmmpAs.Controller.Safety.S3.ModuleSafetyIODin44.ValueChanged += ModuleStatusDin44_ValueChanged;
            Params.CmmpAs.Controller.Safety.S3.ModuleSafetyIODin45.ValueChanged += ModuleStatusDin45_ValueChanged;
            Params.CmmpAs.Controller.Safety.S3.ModuleSafetyIODin46.ValueChanged += ModuleStatusDin46_ValueChanged;
            Params.CmmpAs.Controller.Safety.S3.ModuleSafetyIODin47.ValueChanged += ModuleStatusDin47_ValueChanged;
            Params.CmmpAs.Controller.Safety.S3.ModuleSafetyIODin48.ValueChanged += ModuleStatusDin48_ValueChanged;
            Params.CmmpAs.Controller.Safety.S3.ModuleSafetyIODin49.ValueChanged += ModuleStatusDin49_ValueChanged;
            Params.CmmpAs.Controller.Safety.S3.ModuleSafetyIODin41.ValueChanged += ModuleStatusDin41_ValueChanged;
            Params.CmmpAs.Controller.Safety.S3.ModuleSafetyIODin43.ValueChanged += ModuleStatusDin43_ValueChanged;
            Params.CmmpAs.Controller.Safety.S3.ModuleSafetyIODout41.ValueChanged += ModuleStatusDout41_ValueChanged;
            Params.CmmpAs.Controller.Safety.S3.ModuleSafetyIODout42.ValueChanged += ModuleStatusDout42_ValueChanged;
            Params.CmmpAs.Controller.Safety.S3.ModuleSafetyIOC.ValueChanged += ModuleStatusC_ValueChanged;
        }

        private void DeregisterEventHandlers()
        {
            // Must list exactly the same parameter and handler pairs as RegisterEventHandlers. A
            // pair left out here would keep the page subscribed after deselection and cleanup.
            Params.Drives.Device.Status.Online.ValueChanged -= ModuleStatusAllIOs_ValueChanged;
            Params.CmmpAs.Controller.Safety.S3.ModuleSafetyIODin40.ValueChanged -= ModuleStatusDin40_ValueChanged;
            Params.CmmpAs.Controller.Safety.S3.ModuleSafetyIODin42.ValueChanged -= ModuleStatusDin42_ValueChanged;
            Params.CmmpAs.Controller.Safety.S3.ModuleSafetyIODout40.ValueChanged -= ModuleStatusDout40_ValueChanged;
            Params.CmmpAs.Controller.Safety.S3.ModuleSafetyIODin44.ValueChanged -= ModuleStatusDin44_ValueChanged;
            Params.CmmpAs.Controller.Safety.S3.ModuleSafetyIODin45.ValueChanged -= ModuleStatusDin45_ValueChanged;
            Params.CmmpAs.Controller.Safety.S3.ModuleSafetyIODin46.ValueChanged -= ModuleStatusDin46_ValueChanged;
            Params.CmmpAs.Controller.Safety.S3.ModuleSafetyIODin47.ValueChanged -= ModuleStatusDin47_ValueChanged;
            Params.CmmpAs.Controller.Safety.S3.ModuleSafetyIODin48.ValueChanged -= ModuleStatusDin48_ValueChanged;
            Params.CmmpAs.Controller.Safety.S3.ModuleSafetyIODin49.ValueChanged -= ModuleStatusDin49_ValueChanged;
            Params.CmmpAs.Controller.Safety.S3.ModuleSafetyIODin41.ValueChanged -= ModuleStatusDin41_ValueChanged;
            Params.CmmpAs.Controller.Safety.S3.ModuleSafetyIODin43.ValueChanged -= ModuleStatusDin43_ValueChanged;
            Params.CmmpAs.Controller.Safety.S3.ModuleSafetyIODout41.ValueChanged -= ModuleStatusDout41_ValueChanged;
            Params.CmmpAs.Controller.Safety.S3.ModuleSafetyIODout42.ValueChanged -= ModuleStatusDout42_ValueChanged;
            Params.CmmpAs.Controller.Safety.S3.ModuleSafetyIOC.ValueChanged -= ModuleStatusC_ValueChanged;
        }

        /// <summary>
        /// Maps the online flag and one signal value to an LED state in three cases. Online and
        /// active gives the given colour, lit. Online and inactive gives DISABLED, lit. Offline
        /// gives DISABLED, switched off. For example, online with Din45 true gives a lit green LED,
        /// and online with Din45 false gives a lit LED in the DISABLED colour.
        /// </summary>
        private void UpdateSafetyLedStateControl(ref LEDStateControl ledControl, bool controlState, LedColorType ledColor)
        {
            // The online flag is checked first, so the signal value is ignored while the device is
            // offline.
            if (Params.Drives.Device.Status.Online.Value)
            {
                if (controlState)
                {
                    // Both online branches switch the LED off, set the colour, and switch it back
                    // on. Either way it ends lit in the chosen colour.
                    ledControl.LEDOnOff = false;
                    ledControl.LEDColor = ledColor;
                    ledControl.LEDOnOff = true;
                }
                else
                {
                    // An inactive signal still shows a lit LED, only in the DISABLED colour. This
                    // keeps "online but inactive" visually separate from "offline", where the LED
                    // is switched off.
                    ledControl.LEDOnOff = false;
                    ledControl.LEDColor = LedColorType.DISABLED;
                    ledControl.LEDOnOff = true;
                }
            }
            else
            {
                // Offline only sets the colour and then switches the LED off; there is no off/on
                // sequence here.
                ledControl.LEDColor = LedColorType.DISABLED;
                ledControl.LEDOnOff = false;
            }
        }

        /// <summary>
        /// Recomputes all fourteen LEDs from their current parameter values, using the same colour
        /// per control as the individual handlers. It is called on selection and whenever the
        /// online flag changes.
        /// </summary>
        private void UpdateAllLedStateControls()
        {
            // The order of these calls does not matter, because each one reads its own parameter
            // and writes only its own control.
            UpdateSafetyLedStateControl(ref ledStateControlDin40, Params.CmmpAs.Controller.Safety.S3.ModuleSafetyIODin40.Value, LedColorType.GREEN);
            UpdateSafetyLedStateControl(ref ledStateControlDin42, Params.CmmpAs.Controller.Safety.S3.ModuleSafetyIODin42.Value, LedColorType.GREEN);
            UpdateSafetyLedStateControl(ref ledStateControlDout40, Params.CmmpAs.Controller.Safety.S3.ModuleSafetyIODout40.Value, LedColorType.YELLOW);
            UpdateSafetyLedStateControl(ref ledStateControlDin44, Params.CmmpAs.Controller.Safety.S3.ModuleSafetyIODin44.Value, LedColorType.GREEN);
            UpdateSafetyLedStateControl(ref ledStateControlDin45, Params.CmmpAs.Controller.Safety.S3.ModuleSafetyIODin45.Value, LedColorType.GREEN);
            UpdateSafetyLedStateControl(ref ledStateControlDin46, Params.CmmpAs.Controller.Safety.S3.ModuleSafetyIODin46.Value, LedColorType.GREEN);
            UpdateSafetyLedStateControl(ref ledStateControlDin47, Params.CmmpAs.Controller.Safety.S3.ModuleSafetyIODin47.Value, LedColorType.GREEN);
            UpdateSafetyLedStateControl(ref ledStateControlDin48, Params.CmmpAs.Controller.Safety.S3.ModuleSafetyIODin48.Value, LedColorType.GREEN);
            UpdateSafetyLedStateControl(ref ledStateControlDin49, Params.CmmpAs.Controller.Safety.S3.ModuleSafetyIODin49.Value, LedColorType.GREEN);
            UpdateSafetyLedStateControl(ref ledStateControlDin41, Params.CmmpAs.Controller.Safety.S3.ModuleSafetyIODin41.Value, LedColorType.GREEN);
            UpdateSafetyLedStateControl(ref ledStateControlDin43, Params.CmmpAs.Controller.Safety.S3.ModuleSafetyIODin43.Value, LedColorType.GREEN);
            UpdateSafetyLedStateControl(ref ledStateControlDout41, Params.CmmpAs.Controller.Safety.S3.ModuleSafetyIODout41.Value, LedColorType.YELLOW);
            UpdateSafetyLedStateControl(ref ledStateControlDout42, Params.CmmpAs.Controller.Safety.S3.ModuleSafetyIODout42.Value, LedColorType.YELLOW);
            UpdateSafetyLedStateControl(ref ledStateControlC, Params.CmmpAs.Controller.Safety.S3.ModuleSafetyIOC.Value, LedColorType.YELLOW);
        }
    }
}
