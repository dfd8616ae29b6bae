/*
 * Shows nine digital drive inputs as LEDs and a record number in a read-only panel, all inside one
 * group box built by InitializeComponent. The three setup overrides each walk the same controls:
 * one swaps the designer's fixed German labels for translation keys, one links each LED and the
 * panel to device input variables, and one points context help at a file and per-LED bookmarks.
 * All three dereference fields that InitializeComponent creates, so they only work after it has
 * run.
 */
using Zallevia.Common.Translation;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls;

namespace Zallevia.TORNETOR.PlugInImplementation.Cmxh.UI.Controls
{
    public partial class DigitalInputsUserControl : UndockableUserControl
    {
        public DigitalInputsUserControl()
        {
            InitializeComponent();
        }

        protected override void SetupTranslations()
        {
            // The base setup runs before the control-specific keys are assigned.
            base.SetupTranslations();
            // The designer leaves every TranslationKey null and sets German Text, so these keys
            // supply the translated captions.
            groupBoxInputs.TranslationKey = ((TranslationItem)Translations.OnlinePageDigitalIOInputs).ID;
            ledDIN1.LabelTranslationKey = ((TranslationItem)Translations.OnlinePageDigitalIOInputsRecordSelection1).ID;
            ledDIN2.LabelTranslationKey = ((TranslationItem)Translations.OnlinePageDigitalIOInputsRecordSelection2).ID;
            ledDIN3.LabelTranslationKey = ((TranslationItem)Translations.OnlinePageDigitalIOInputsRecordSelection3).ID;
            ledDIN4.LabelTranslationKey = ((TranslationItem)Translations.OnlinePageDigitalIOInputsRecordSelection4).ID;
            ledDIN5.LabelTranslationKey = ((TranslationItem)Translations.OnlinePageDigitalIOInputsRecordSelection5).ID;
            ledDIN6.LabelTranslationKey = ((TranslationItem)Translations.OnlinePageDigitalIOInputsReserved).ID;
            ledDIN7.LabelTranslationKey = ((TranslationItem)Translations.OnlinePageDigitalIOInputsStartRecordExecution).ID;
            ledDIN8.LabelTranslationKey = ((TranslationItem)Translations.OnlinePageDigitalIOInputsControlEnable).ID;
            ledDIN9.LabelTranslationKey = ((TranslationItem)Translations.OnlinePageDigitalIOInputsFailureReset).ID;
            roValuePanelCurrentPosition.LabelTranslationKey = ((TranslationItem)Translations.OnlinePageOperateDynamicDataRecordNumber).ID;
        }

        protected override void SetupDataBinding()
        {
            base.SetupDataBinding();
            // The inputs node is read once, and every binding below comes from it.
            var inputs = Params.CmmoBase.Device.Status.IOBus.Inputs;
            // LEDs bind by the variable's full name string, while the record number panel below
            // receives the Variable object itself.
            ledDIN1.LEDOnOffVarName = ((Variable)inputs.RecordSelection1).FullName;
            ledDIN2.LEDOnOffVarName = ((Variable)inputs.RecordSelection2).FullName;
            ledDIN3.LEDOnOffVarName = ((Variable)inputs.RecordSelection3).FullName;
            ledDIN4.LEDOnOffVarName = ((Variable)inputs.RecordSelection4).FullName;
            ledDIN5.LEDOnOffVarName = ((Variable)inputs.RecordSelection5).FullName;
            ledDIN6.LEDOnOffVarName = ((Variable)inputs.RecordSelection6).FullName;
            ledDIN7.LEDOnOffVarName = ((Variable)inputs.Start).FullName;
            ledDIN8.LEDOnOffVarName = ((Variable)inputs.Enable).FullName;
            ledDIN9.LEDOnOffVarName = ((Variable)inputs.Reset).FullName;
            // This binds the panel's value; its LabelTranslationKey is assigned in
            // SetupTranslations.
            roValuePanelCurrentPosition.ValueVarLink = (Variable)inputs.RecordNumber;
        }

        protected override void SetupHelp()
        {
            // Each bookmark string equals the LED's control name; the cast exposes HelpInfo from
            // Zallevia.EditorSDK.Forms.UserControl.
            HelpInfo.HelpFile = "DigitalInputs";
            ((Zallevia.EditorSDK.Forms.UserControl)ledDIN1).HelpInfo.Bookmark = "ledDIN1";
            ((Zallevia.EditorSDK.Forms.UserControl)ledDIN2).HelpInfo.Bookmark = "ledDIN2";
            ((Zallevia.EditorSDK.Forms.UserControl)ledDIN3).HelpInfo.Bookmark = "ledDIN3";
            ((Zallevia.EditorSDK.Forms.UserControl)ledDIN4).HelpInfo.Bookmark = "ledDIN4";
            ((Zallevia.EditorSDK.Forms.UserControl)ledDIN5).HelpInfo.Bookmark = "ledDIN5";
            ((Zallevia.EditorSDK.Forms.UserControl)ledDIN6).HelpInfo.Bookmark = "ledDIN6";
            ((Zallevia.EditorSDK.Forms.UserControl)ledDIN7).HelpInfo.Bookmark = "ledDIN7";
            ((Zallevia.EditorSDK.Forms.UserControl)ledDIN8).HelpInfo.Bookmark = "ledDIN8";
            ((Zallevia.EditorSDK.Forms.UserControl)ledDIN9).HelpInfo.Bookmark = "ledDIN9";
        }
    }
}
