/*
 * A status panel with five LEDs for the device's digital outputs: Ready, Fault, Start Acknowledge,
 * Motion Complete and 24 V load. The designer half builds the group box and LEDs. This half uses
 * three overrides of the base control to give each LED a translation key, the name of the status
 * variable it shows, and a help bookmark.
 */
using Zallevia.EditorSDK.Forms;

namespace Zallevia.TORNETOR.PlugInImplementation.Cmxh.UI.Controls
{
    public partial class DigitalOutputsUserControl : Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls.UndockableUserControl
    {
        public DigitalOutputsUserControl()
        {
            InitializeComponent();
        }

        protected override void SetupTranslations()
        {
            base.SetupTranslations();
            
            // The designer leaves every TranslationKey null, so these assignments are what tie the
            // group box and LED labels to translation entries. Keep the ledDOUTn order the same as
            // in SetupDataBinding so each label matches its signal.
            groupBoxOutputs.TranslationKey                  = Translations.OnlinePageDigitalIOOutputs.ID;
            ledDOUT1.LabelTranslationKey                    = Translations.OnlinePageDigitalIOOutputsReady.ID;
            ledDOUT2.LabelTranslationKey                    = Translations.OnlinePageDigitalIOOutputsFault.ID;
            ledDOUT3.LabelTranslationKey                    = Translations.OnlinePageDigitalIOOutputsStartAcknowledge.ID;
            ledDOUT4.LabelTranslationKey                    = Translations.OnlinePageDigitalIOOutputsMotionComplete.ID;
            ledDOUT5.LabelTranslationKey                    = Translations.OnlinePageDigitalIOOutputs24VLoad.ID;
        }

        protected override void SetupDataBinding()
        {
            base.SetupDataBinding();

            // Each LED gets the full name of one IO-bus output status parameter. For example,
            // ledDOUT5, labelled 24 V Load, is given the LoadVoltage name.
            ledDOUT1.LEDOnOffVarName                        = Params.CmmoBase.Device.Status.IOBus.Outputs.Ready.FullName;            
            ledDOUT2.LEDOnOffVarName                        = Params.CmmoBase.Device.Status.IOBus.Outputs.Fault.FullName;            
            ledDOUT3.LEDOnOffVarName                        = Params.CmmoBase.Device.Status.IOBus.Outputs.AckStart.FullName;            
            ledDOUT4.LEDOnOffVarName                        = Params.CmmoBase.Device.Status.IOBus.Outputs.MotionComplete.FullName;
            ledDOUT5.LEDOnOffVarName                        = Params.CmmoBase.Device.Status.IOBus.Outputs.LoadVoltage.FullName;
        }

        protected override void SetupHelp()
        {
            // The bookmark strings repeat the designer control names, so renaming a LED in the
            // designer needs the matching string changed here.
            HelpInfo.HelpFile                               = "DigitalOutputs";
            ledDOUT1.HelpInfo.Bookmark                      = "ledDOUT1";
            ledDOUT2.HelpInfo.Bookmark                      = "ledDOUT2";
            ledDOUT3.HelpInfo.Bookmark                      = "ledDOUT3";
            ledDOUT4.HelpInfo.Bookmark                      = "ledDOUT4";
            ledDOUT5.HelpInfo.Bookmark                      = "ledDOUT5";
        }
    }
}
