/*
 * Shows eleven LED indicators for a drive's digital outputs and relabels and rebinds them
 * according to the application's control profile and, for the BCD5 profile, the IO bus mode input.
 * InitSP subscribes to change events on the mode input and on the control profile, and CleanupSP
 * removes those subscriptions. UpdateLedBinding is the one place the labels and bindings are
 * chosen; it runs on init, on translation setup, on data-binding setup and on either change event.
 * Each profile sets translation keys first and then the variable names that drive each LED's
 * on/off state. Outputs 8 to 11 have the same meaning and bindings in both profiles.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Zallevia.EditorSDK.Forms;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInBase.Drives.UI;
using Zallevia.EditorSDK.Data;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoSt.UI.Controls
{
    public partial class DigitalOutputsUserControl : UndockableUserControl
    {
        /// <summary>
        /// Taken from ledDOUT1, which gets no explicit font in the designer, so this is whatever
        /// font it has once InitializeComponent has run.
        /// </summary>
        Font normalFont;
        /// <summary>
        /// Taken from ledDOUT6, which the designer sets to 8.25 pt italic; BCD5 restores it after
        /// the valve profile has switched DOUT6 and DOUT7 to the normal font.
        /// </summary>
        Font italicFont;

        public DigitalOutputsUserControl()
        {
            // Must run before the font fields are read, because the LED controls only exist after
            // it.
            InitializeComponent();

            //set font
            normalFont = ledDOUT1.Font; // Variable allways normal, statement always italic
            italicFont = ledDOUT6.Font; 
        }

        /// <summary>
        /// Subscribes before calling UpdateLedBinding, so the LEDs match the current profile and
        /// mode at once and follow every later change.
        /// </summary>
        protected override void InitSP()
        {
            // Base initialisation runs first, before Params is used for the subscriptions.
            base.InitSP();

            Params.CmmoBase.Device.Status.IOBus.Inputs.Mode.ValueChanged += new EventHandler(Mode_ValueChanged);
            Params.CmmoBase.Data.ApplicationData.ControlProfile.ValueChanged += new EventHandler(ControlProfile_ValueChanged);
            UpdateLedBinding();
        }

        protected override void CleanupSP()
        {
            // A new EventHandler built from the same target and method equals the one added in
            // InitSP, so these lines do remove the earlier subscriptions.
            Params.CmmoBase.Device.Status.IOBus.Inputs.Mode.ValueChanged -= new EventHandler(Mode_ValueChanged);
            Params.CmmoBase.Data.ApplicationData.ControlProfile.ValueChanged -= new EventHandler(ControlProfile_ValueChanged);

            base.CleanupSP();
        }

        /// <summary>
        /// Sets the group box key and then reapplies the profile-dependent LED labels.
        /// </summary>
        protected override void SetupTranslations()
        {
            base.SetupTranslations();

            groupBoxOutputs.TranslationKey = Translations.OnlinePageDigitalIOOutputs.ID;

            // Repeats the full binding so the translation keys chosen for the active profile are
            // set again after base translation setup.
            UpdateLedBinding();
        }

        protected override void SetupDataBinding()
        {
            base.SetupDataBinding();

            // The LED bindings depend on the control profile, so they are chosen here and not
            // fixed in the designer.
            UpdateLedBinding();

        }

        /// <summary>
        /// Each bookmark string equals the LED's control name; the base help setup is not called
        /// here.
        /// </summary>
        protected override void SetupHelp()
        {
            // Inside Help for Digital Outputs Mode
            HelpInfo.HelpFile = "DigitalOutputs";

            // Bookmark for every LED
            ledDOUT1.HelpInfo.Bookmark = "ledDOUT1";
            // Bookmark names follow the control names DOUT1 to DOUT11.
            ledDOUT2.HelpInfo.Bookmark = "ledDOUT2";
            ledDOUT3.HelpInfo.Bookmark = "ledDOUT3";
            ledDOUT4.HelpInfo.Bookmark = "ledDOUT4";
            ledDOUT5.HelpInfo.Bookmark = "ledDOUT5";
            ledDOUT6.HelpInfo.Bookmark = "ledDOUT6";
            ledDOUT7.HelpInfo.Bookmark = "ledDOUT7";
            ledDOUT8.HelpInfo.Bookmark = "ledDOUT8";
            ledDOUT9.HelpInfo.Bookmark = "ledDOUT9";
            ledDOUT10.HelpInfo.Bookmark = "ledDOUT10";
            ledDOUT11.HelpInfo.Bookmark = "ledDOUT11";
        }

        /// <summary>
        /// Mode only changes the DOUT2 label in the BCD5 profile, but the whole binding is
        /// reapplied.
        /// </summary>
        private void Mode_ValueChanged(object sender, EventArgs e)
        {
            UpdateLedBinding();
        }

        private void ControlProfile_ValueChanged(object sender, EventArgs e)
        {
            UpdateLedBinding();
        }

        /// <summary>
        /// Translations are applied before data bindings in both branches. For a profile other than
        /// BCD5 or VALVEINTERFACE, neither branch runs and the LEDs keep their last labels, fonts
        /// and bindings.
        /// </summary>
        private void UpdateLedBinding()
        {
            if (Params.CmmoBase.Data.ApplicationData.ControlProfile.Value == CMMOBaseVarsT.ControlProfilesEnum.BCD5)
            {
                SetBcdLedBinding_Translations();
                SetBcdLedBinding_DataBinding();

            }
            else if (Params.CmmoBase.Data.ApplicationData.ControlProfile.Value == CMMOBaseVarsT.ControlProfilesEnum.VALVEINTERFACE)
            {
                SetValveLedBinding_Translations();
                SetValveLedBinding_DataBinding();
            }
        }

        /// <summary>
        /// In BCD5, DOUT6 and DOUT7 are configurable outputs, so their TextVar is bound to the full
        /// names of the DOUT6 and DOUT7 variables and they are shown in italic.
        /// </summary>
        private void SetBcdLedBinding_Translations()
        {
            ledDOUT6.TextVar = Params.CmmoBase.Data.Controller.DigitalIO.DOUT6.FullName;
            ledDOUT7.TextVar = Params.CmmoBase.Data.Controller.DigitalIO.DOUT7.FullName; 

            // back to italic
            ledDOUT6.Font = italicFont;
            ledDOUT7.Font = italicFont;  

            ledDOUT1.LabelTranslationKey = Translations.OnlinePageDigitalIOOutputsMotionComplete.ID;
            // Example: Mode.Value false gives DOUT2 the Start Acknowledge key; true gives the
            // Teach Acknowledge key.
            if (!Params.CmmoBase.Device.Status.IOBus.Inputs.Mode.Value) // Manual mode
            {
                ledDOUT2.LabelTranslationKey = Translations.OnlinePageDigitalIOOutputsStartAcknowledge.ID;
            }
            else
            {
                ledDOUT2.LabelTranslationKey = Translations.OnlinePageDigitalIOOutputsTeachAcknowledge.ID;
            }

            ledDOUT3.LabelTranslationKey = Translations.OnlinePageDigitalIOOutputsStopped.ID;
            ledDOUT4.LabelTranslationKey = Translations.OnlinePageDigitalIOOutputsOnMove.ID;
            ledDOUT5.LabelTranslationKey = Translations.OnlinePageDigitalIOOutputsAlarm.ID;
            ledDOUT6.LabelTranslationKey = Translations.OnlinePageDigitalIOOutputsConfigurable1.ID;
            ledDOUT7.LabelTranslationKey = Translations.OnlinePageDigitalIOOutputsConfigurable2.ID;
            ledDOUT8.LabelTranslationKey = Translations.OnlinePageDigitalIOOutputsInZone.ID;
            ledDOUT9.LabelTranslationKey = Translations.OnlinePageDigitalIOOutputsReferenced.ID;
            ledDOUT10.LabelTranslationKey = Translations.OnlinePageDigitalIOOutputsReady.ID;
            ledDOUT11.LabelTranslationKey = Translations.OnlinePageDigitalIOOutputsTorqueLimitReached.ID;
        }

        /// <summary>
        /// Each LED's on/off state follows the IO bus output variable named by the full name
        /// assigned to it; DOUT2 follows AckStart whatever the mode.
        /// </summary>
        private void SetBcdLedBinding_DataBinding()
        {
            ledDOUT1.LEDOnOffVarName = Params.CmmoBase.Device.Status.IOBus.Outputs.MotionComplete.FullName;

            ledDOUT2.LEDOnOffVarName = Params.CmmoBase.Device.Status.IOBus.Outputs.AckStart.FullName;
            
            ledDOUT3.LEDOnOffVarName = Params.CmmoBase.Device.Status.IOBus.Outputs.Stopped.FullName;
            ledDOUT4.LEDOnOffVarName = Params.CmmoBase.Device.Status.IOBus.Outputs.OnMove.FullName;
            ledDOUT5.LEDOnOffVarName = Params.CmmoBase.Device.Status.IOBus.Outputs.Alarm.FullName;
            ledDOUT6.LEDOnOffVarName = Params.CmmoBase.Device.Status.IOBus.Outputs.Configurable1.FullName;
            ledDOUT7.LEDOnOffVarName = Params.CmmoBase.Device.Status.IOBus.Outputs.Configurable2.FullName;
            ledDOUT8.LEDOnOffVarName = Params.CmmoBase.Device.Status.IOBus.Outputs.InZone.FullName;
            ledDOUT9.LEDOnOffVarName = Params.CmmoBase.Device.Status.IOBus.Outputs.Referenced.FullName;
            ledDOUT10.LEDOnOffVarName = Params.CmmoBase.Device.Status.IOBus.Outputs.Ready.FullName;
            ledDOUT11.LEDOnOffVarName = Params.CmmoBase.Device.Status.IOBus.Outputs.TorqueLimitReached.FullName; 
        }

        /// <summary>
        /// The valve profile has no configurable texts, so DOUT6 and DOUT7 lose their TextVar and
        /// switch to the normal font.
        /// </summary>
        private void SetValveLedBinding_Translations()
        {
            // clear, if its not available in the UI
            ledDOUT6.TextVar = "";
            ledDOUT7.TextVar = "";

            //set normal font
            ledDOUT6.Font = normalFont;
            ledDOUT7.Font = normalFont;


            // Outputs 1 to 7 report reaching positions 1 to 7; outputs 8 to 11 keep the same keys
            // as in BCD5.
            ledDOUT1.LabelTranslationKey = Translations.OnlinePageDigitalIOOutputsOnPosition1.ID;
            ledDOUT2.LabelTranslationKey = Translations.OnlinePageDigitalIOOutputsOnPosition2.ID;
            ledDOUT3.LabelTranslationKey = Translations.OnlinePageDigitalIOOutputsOnPosition3.ID;
            ledDOUT4.LabelTranslationKey = Translations.OnlinePageDigitalIOOutputsOnPosition4.ID;
            ledDOUT5.LabelTranslationKey = Translations.OnlinePageDigitalIOOutputsOnPosition5.ID;
            ledDOUT6.LabelTranslationKey = Translations.OnlinePageDigitalIOOutputsOnPosition6.ID;
            ledDOUT7.LabelTranslationKey = Translations.OnlinePageDigitalIOOutputsOnPosition7.ID;

            ledDOUT8.LabelTranslationKey = Translations.OnlinePageDigitalIOOutputsInZone.ID;
            ledDOUT9.LabelTranslationKey = Translations.OnlinePageDigitalIOOutputsReferenced.ID;
            ledDOUT10.LabelTranslationKey = Translations.OnlinePageDigitalIOOutputsReady.ID;
            ledDOUT11.LabelTranslationKey = Translations.OnlinePageDigitalIOOutputsTorqueLimitReached.ID;

            // Only this profile sets Enabled; the BCD5 path leaves Enabled as it was last set.
            ledDOUT6.Enabled = true;
            ledDOUT7.Enabled = true;

            ledDOUT8.Enabled = true;
        }

        /// <summary>
        /// DOUT1 to DOUT7 follow the on-position outputs for positions 1 to 7, and DOUT8 to DOUT11
        /// use the same variables as in BCD5.
        /// </summary>
        private void SetValveLedBinding_DataBinding()
        {
            ledDOUT1.LEDOnOffVarName = Params.CmmoBase.Device.Status.IOBus.Outputs.OnPositionNumber1.FullName;
            ledDOUT2.LEDOnOffVarName = Params.CmmoBase.Device.Status.IOBus.Outputs.OnPositionNumber2.FullName;
            ledDOUT3.LEDOnOffVarName = Params.CmmoBase.Device.Status.IOBus.Outputs.OnPositionNumber3.FullName;
            ledDOUT4.LEDOnOffVarName = Params.CmmoBase.Device.Status.IOBus.Outputs.OnPositionNumber4.FullName;
            ledDOUT5.LEDOnOffVarName = Params.CmmoBase.Device.Status.IOBus.Outputs.OnPositionNumber5.FullName;
            ledDOUT6.LEDOnOffVarName = Params.CmmoBase.Device.Status.IOBus.Outputs.OnPositionNumber6.FullName;
            ledDOUT7.LEDOnOffVarName = Params.CmmoBase.Device.Status.IOBus.Outputs.OnPositionNumber7.FullName;
            ledDOUT8.LEDOnOffVarName = Params.CmmoBase.Device.Status.IOBus.Outputs.InZone.FullName;
            ledDOUT9.LEDOnOffVarName = Params.CmmoBase.Device.Status.IOBus.Outputs.Referenced.FullName;
            ledDOUT10.LEDOnOffVarName = Params.CmmoBase.Device.Status.IOBus.Outputs.Ready.FullName;
            ledDOUT11.LEDOnOffVarName = Params.CmmoBase.Device.Status.IOBus.Outputs.TorqueLimitReached.FullName;

            // Repeats the Enabled settings of the translation step, so DOUT6 to DOUT8 are enabled
            // after this step even if it is called without that step.
            ledDOUT6.Enabled = true;
            ledDOUT7.Enabled = true;

            ledDOUT8.Enabled = true;
        }
    }
}
