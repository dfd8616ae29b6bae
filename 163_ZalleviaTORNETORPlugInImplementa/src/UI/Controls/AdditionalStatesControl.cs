/*
 * Shows a group of state LEDs whose entries follow the axis input configuration. InitSP attaches
 * one handler to the type settings of both inputs and builds the list once. Every later change to
 * those settings rebuilds it through UpdateLeds, and CleanupSP detaches the same four handlers.
 * Each rebuild clears and refills the list, so it never keeps entries from an earlier
 * configuration.
 */
using Zallevia.EditorSDK.Forms.Trace;
using Zallevia.TORNETOR.PlugInBase.Drives.UI.Classes;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls
{
    public partial class AdditionalStatesControl : CmmoBaseUserControl
    {
        public AdditionalStatesControl()
        {
            InitializeComponent();

            stateListUserControl.Customizable = false;

            HelpInfo.HelpFile = "AdditionalStates";
            // The inner list gets the same help file key as this control, so both carry the same
            // key.
            stateListUserControl.HelpFile = HelpInfo.HelpFile;
        }

        protected override void InitSP()
        {
            base.InitSP();

            groupBox.TranslationKey = Translations.OnlinePageOperateAdditionalStates.ID;
            // All four settings feed the same handler, so changing Type or TypeSpecial on either
            // input rebuilds the list; subscribing here ties the handlers to the span between
            // InitSP and CleanupSP.
            Params.CmmoBase.Data.Axis.Options.Input1.Type.ValueChanged += AxisOptions_ValueChanged;
            Params.CmmoBase.Data.Axis.Options.Input1.TypeSpecial.ValueChanged += AxisOptions_ValueChanged;
            Params.CmmoBase.Data.Axis.Options.Input2.Type.ValueChanged += AxisOptions_ValueChanged;
            Params.CmmoBase.Data.Axis.Options.Input2.TypeSpecial.ValueChanged += AxisOptions_ValueChanged;
            // Builds the initial list, since no ValueChanged event has fired yet for the settings
            // already in place.
            UpdateLeds(); 
        }

        protected override void CleanupSP()
        {
            // This must detach exactly the four handlers attached in InitSP; a leftover one would
            // keep rebuilding this control's list after cleanup.
            Params.CmmoBase.Data.Axis.Options.Input1.Type.ValueChanged -= AxisOptions_ValueChanged;
            Params.CmmoBase.Data.Axis.Options.Input1.TypeSpecial.ValueChanged -= AxisOptions_ValueChanged;
            Params.CmmoBase.Data.Axis.Options.Input2.Type.ValueChanged -= AxisOptions_ValueChanged;
            Params.CmmoBase.Data.Axis.Options.Input2.TypeSpecial.ValueChanged -= AxisOptions_ValueChanged;
            base.CleanupSP();
        }

        private void AxisOptions_ValueChanged(object sender, System.EventArgs e)
        {
            UpdateLeds();
        }

        private void UpdateLeds()
        {
            // Clearing first makes each call a full rebuild, so the result depends only on the
            // current settings, not on how often the method ran.
            stateListUserControl.ClearStateItems();

            // The homing-valid and external-stop entries are always added; only the switch entries
            // below depend on the input configuration.
            stateListUserControl.AddStateItem(new LedStateListItem
            {
                LEDColor = EditorSDK.Forms.LedColorType.Bright,
                LabelTranslationKey = Translations.OnlinePageOperateAdditionalStatesHomingValid.ID,
                LEDOnOffVarName = Params.CmmoBase.Device.Status.HomingValid.FullName,
            });

            stateListUserControl.AddStateItem(new LedStateListItem
            {
                LEDColor = EditorSDK.Forms.LedColorType.Dark,
                LabelTranslationKey = Translations.OnlinePageOperateAdditionalStatesExternStop.ID,
                LEDOnOffVarName = Params.CmmoBase.Runtime.ExternStop.FullName,
            });

            // Either input set to a negative limit switch adds this entry, and if both inputs use
            // that type it is still added once, because the checks are joined by OR; switch
            // entries appear in the order negative, positive, homing.
            if (Params.CmmoBase.Data.Axis.Options.Input1.Type.Value == CMMOBaseVarsT.AxisOptionsInputTypesEnum.LimitSwitchNegative ||
                Params.CmmoBase.Data.Axis.Options.Input2.Type.Value == CMMOBaseVarsT.AxisOptionsInputTypesEnum.LimitSwitchNegative)
            {
                stateListUserControl.AddStateItem(new LedStateListItem
                {
                    LEDColor = EditorSDK.Forms.LedColorType.Dark,
                    LabelTranslationKey = Translations.OnlinePageOperateAdditionalStatesLimitSwitchNegative.ID,
                    LEDOnOffVarName = Params.CmmoBase.Device.Status.LimitSwitchNegative.FullName,
                });
            }

            if (Params.CmmoBase.Data.Axis.Options.Input1.Type.Value == CMMOBaseVarsT.AxisOptionsInputTypesEnum.LimitSwitchPositive ||
                Params.CmmoBase.Data.Axis.Options.Input2.Type.Value == CMMOBaseVarsT.AxisOptionsInputTypesEnum.LimitSwitchPositive)
            {
                stateListUserControl.AddStateItem(new LedStateListItem
                {
                    LEDColor = EditorSDK.Forms.LedColorType.Dark,
                    LabelTranslationKey = Translations.OnlinePageOperateAdditionalStatesLimitSwitchPositive.ID,
                    LEDOnOffVarName = Params.CmmoBase.Device.Status.LimitSwitchPositive.FullName,
                });
            }

            // For example, Input1 as HomingSwitch and Input2 as LimitSwitchPositive give four
            // entries: homing valid, extern stop, positive limit switch, homing switch.
            if (Params.CmmoBase.Data.Axis.Options.Input1.Type.Value == CMMOBaseVarsT.AxisOptionsInputTypesEnum.HomingSwitch ||
                Params.CmmoBase.Data.Axis.Options.Input2.Type.Value == CMMOBaseVarsT.AxisOptionsInputTypesEnum.HomingSwitch)
            {
                stateListUserControl.AddStateItem(new LedStateListItem
                {
                    LEDColor = EditorSDK.Forms.LedColorType.Dark,
                    LabelTranslationKey = Translations.OnlinePageOperateAdditionalStatesHomingSwitch.ID,
                    LEDOnOffVarName = Params.CmmoBase.Device.Status.HomingSwitch.FullName,
                });
            }
        }
    }
}
