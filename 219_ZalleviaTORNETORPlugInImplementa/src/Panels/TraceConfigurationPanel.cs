/*
 * Binds the trace configuration page's controls to the `Params.CmmpAs.TraceConfiguration`
 * parameters and keeps the two in step in both directions. `InitSP` first loads each control from
 * the parameters, then subscribes to control and parameter change events, and `CleanupSP` detaches
 * the same handlers. A signal change on the channel chosen as trigger source re-selects which
 * threshold variable the threshold panel edits. `UpdateTriggerThresholdValue` then converts that
 * threshold into `Trigger.Threshold.DeviceValue`. The free communication object and filter values
 * of each channel decide the label of that channel's freely selectable combo entry. Two flags stop
 * the display-mode radio buttons and the display-mode parameters from re-triggering each other.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Zallevia.Common;
using Zallevia.Common.Translation;
using Zallevia.EditorSDK.SPLib;
using Zallevia.EditorSDK.Forms;
using Zallevia.EditorSDK.Data;
using Zallevia.Common.Parameter;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Managers;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Dialogs;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Calculator.PositionSmall;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Calculator.Velocity;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Calculator.Current;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Calculator.Degree;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Calculator.Voltage;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Filters;
using Zallevia.EditorSDK.Connection;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Panels
{
    public partial class TraceConfigurationPanel : CmmpAsMainPage
    {
        /// <summary>
        /// Groups numeric trace signals by physical quantity so one switch can pick the threshold
        /// variable, its unit type and its device-value conversion.
        /// </summary>
        public enum SignalUnitType
        {
            Velocity,
            Position,
            Current,
            Voltage,
            Degree,
            Digital,
            /// <summary>
            /// `GetUnitTypeFromSignal` does not return this member; signals it does not list fall
            /// to its default of `Digital`.
            /// </summary>
            Inactive,
            Numeric,
        }

        #region Constructor
        /// <summary>
        /// Builds the designer controls and then attaches the time base filter. The filter is
        /// attached after `InitializeComponent` because that method sets `ComboBoxFilter` to null
        /// on the time base combo.
        /// </summary>
        public TraceConfigurationPanel()
		{
            InitializeComponent();
            // Attached to the combo panel and not the inner combo, so it applies to whatever
            // `Trigger.Duration` entries `comboPanelTimeBase` shows.
            this.comboPanelTimeBase.ComboBoxFilter = new TraceConfigurationTimeBaseFilter();
        } 
        #endregion

        #region Overridden methods of base class CmmpAsMainPage

        #region InitSP
        /// <summary>
        /// Order matters here: controls are filled from the parameters before any change handler is
        /// attached. Setting radio buttons and values during loading therefore cannot write back,
        /// reset signals or clear thresholds.
        /// </summary>
        protected override void InitSP()
        {
            base.InitSP();

            // These set the channel radio buttons before their `CheckedChanged` handlers exist. If
            // the handlers were attached first, loading would call `UpdateTraceChannelN`, which
            // resets both signals of the channel to Inactive.
            LoadTraceChannel1();
            LoadTraceChannel2();
            LoadTraceChannel3();
            LoadTraceChannel4();
            UpdateDelayTime();
            // `false` keeps the stored threshold values. The call still binds the threshold panel
            // to the variable that matches the current trigger-source signal and subscribes to
            // that variable.
            UpdateTriggerThreshold( false );
            UpdateTriggerControlsEnabled();
            // Rebuilds each channel's numeric signal list, so the free communication object entry
            // already shows the label for the stored object and filter.
            UpdateControlsChannel1();
            UpdateControlsChannel2();
            UpdateControlsChannel3();
            UpdateControlsChannel4();

            // Only the digital button of each pair is wired. Switching a pair in either direction
            // changes this button's `Checked` state, so one handler covers both directions.
            this.radioButtonDigitalDataChannel1.CheckedChanged += new EventHandler( this.radioButtonDigitalDataChannel1_CheckedChanged );
            this.radioButtonDigitalDataChannel2.CheckedChanged += new EventHandler( this.radioButtonDigitalDataChannel2_CheckedChanged );
            this.radioButtonDigitalDataChannel3.CheckedChanged += new EventHandler( this.radioButtonDigitalDataChannel3_CheckedChanged );
            this.radioButtonDigitalDataChannel4.CheckedChanged += new EventHandler( this.radioButtonDigitalDataChannel4_CheckedChanged );

            // Any numeric signal change may alter the trigger threshold unit and may clear the
            // free object settings; see `numericTraceSignal1_ValueChanged`.
            Params.CmmpAs.TraceConfiguration.Channels[0].NumericSignal.ValueChanged += new EventHandler( this.numericTraceSignal1_ValueChanged );
            Params.CmmpAs.TraceConfiguration.Channels[1].NumericSignal.ValueChanged += new EventHandler( this.numericTraceSignal2_ValueChanged );
            Params.CmmpAs.TraceConfiguration.Channels[2].NumericSignal.ValueChanged += new EventHandler( this.numericTraceSignal3_ValueChanged );
            Params.CmmpAs.TraceConfiguration.Channels[3].NumericSignal.ValueChanged += new EventHandler( this.numericTraceSignal4_ValueChanged );

            Params.CmmpAs.TraceConfiguration.Channels[0].DigitalSignal.ValueChanged += new EventHandler( this.digitalTraceSignal1_ValueChanged );
            Params.CmmpAs.TraceConfiguration.Channels[1].DigitalSignal.ValueChanged += new EventHandler( this.digitalTraceSignal2_ValueChanged );
            Params.CmmpAs.TraceConfiguration.Channels[2].DigitalSignal.ValueChanged += new EventHandler( this.digitalTraceSignal3_ValueChanged );
            Params.CmmpAs.TraceConfiguration.Channels[3].DigitalSignal.ValueChanged += new EventHandler( this.digitalTraceSignal4_ValueChanged );

            // The object number and the filter of a channel share one handler per channel. A
            // change to either relabels that channel's free communication object entry.
            Params.CmmpAs.TraceConfiguration.Channels[0].CommandObject.AsyncValueChanged += new EventHandler( this.FreeCo1_ValueChanged );
            Params.CmmpAs.TraceConfiguration.Channels[1].CommandObject.AsyncValueChanged += new EventHandler( this.FreeCo2_ValueChanged );
            Params.CmmpAs.TraceConfiguration.Channels[2].CommandObject.AsyncValueChanged += new EventHandler( this.FreeCo3_ValueChanged );
            Params.CmmpAs.TraceConfiguration.Channels[3].CommandObject.AsyncValueChanged += new EventHandler( this.FreeCo4_ValueChanged );

            Params.CmmpAs.TraceConfiguration.Channels[0].Filter.AsyncValueChanged += new EventHandler( this.FreeCo1_ValueChanged );
            Params.CmmpAs.TraceConfiguration.Channels[1].Filter.AsyncValueChanged += new EventHandler( this.FreeCo2_ValueChanged );
            Params.CmmpAs.TraceConfiguration.Channels[2].Filter.AsyncValueChanged += new EventHandler( this.FreeCo3_ValueChanged );
            Params.CmmpAs.TraceConfiguration.Channels[3].Filter.AsyncValueChanged += new EventHandler( this.FreeCo4_ValueChanged );

            // Forcing the trigger enables or disables the trigger controls. Changing the source
            // re-selects the threshold variable and resets the threshold values.
            Params.CmmpAs.TraceConfiguration.Trigger.Force.ValueChanged += new EventHandler( this.forceTrigger_ValueChanged );
            Params.CmmpAs.TraceConfiguration.Trigger.Source.ValueChanged += new EventHandler( this.triggerSource_ValueChanged );
            Params.CmmpAs.TraceConfiguration.Time.Delay.TimeValue.ValueChanged += new EventHandler( this.delayTime_ValueChanged );
            Params.CmmpAs.TraceConfiguration.TraceActive.ValueChanged += new EventHandler( this.TraceActive_ValueChanged );

            Params.CmmpAs.TraceConfiguration.Trigger.Edge.ValueChanged += new EventHandler( this.triggerEdge_ValueChanged );
            Params.CmmpAs.TraceConfiguration.DisplayMode.Target.ValueChanged += new EventHandler( this.DisplayModeTarget_ValueChanged );
            Params.CmmpAs.TraceConfiguration.DisplayMode.OverrideMode.ValueChanged += new EventHandler( this.DisplayModeOverrideMode_ValueChanged );

            // Placed after the edge handler is attached. If setting the rising button raises its
            // designer-wired `CheckedChanged`, the handler writes back the edge that was just
            // read.
            UpdateTriggerEdgeControls();

            // Runs with `_loadingDisplayMode` set, so the designer-wired display-mode handlers do
            // not save while the buttons are being filled.
            LoadDisplayMode();
        }
        #endregion

        #region CleanupSP
        /// <summary>
        /// Detaches every handler that `InitSP` attached, in matching pairs. Removal works because
        /// C# delegates with the same target and method compare equal.
        /// </summary>
        protected override void CleanupSP()
        {
            // Each `-=` must mirror an `InitSP` subscription exactly. If one is missed, the
            // parameter keeps this page alive and calls into it after cleanup.
            Params.CmmpAs.TraceConfiguration.Channels[0].NumericSignal.ValueChanged -= new EventHandler( this.numericTraceSignal1_ValueChanged );
            Params.CmmpAs.TraceConfiguration.Channels[1].NumericSignal.ValueChanged -= new EventHandler( this.numericTraceSignal2_ValueChanged );
            Params.CmmpAs.TraceConfiguration.Channels[2].NumericSignal.ValueChanged -= new EventHandler( this.numericTraceSignal3_ValueChanged );
            Params.CmmpAs.TraceConfiguration.Channels[3].NumericSignal.ValueChanged -= new EventHandler( this.numericTraceSignal4_ValueChanged );

            Params.CmmpAs.TraceConfiguration.Channels[0].DigitalSignal.ValueChanged -= new EventHandler( this.digitalTraceSignal1_ValueChanged );
            Params.CmmpAs.TraceConfiguration.Channels[1].DigitalSignal.ValueChanged -= new EventHandler( this.digitalTraceSignal2_ValueChanged );
            Params.CmmpAs.TraceConfiguration.Channels[2].DigitalSignal.ValueChanged -= new EventHandler( this.digitalTraceSignal3_ValueChanged );
            Params.CmmpAs.TraceConfiguration.Channels[3].DigitalSignal.ValueChanged -= new EventHandler( this.digitalTraceSignal4_ValueChanged );

            Params.CmmpAs.TraceConfiguration.Channels[0].CommandObject.AsyncValueChanged -= new EventHandler( this.FreeCo1_ValueChanged );
            Params.CmmpAs.TraceConfiguration.Channels[1].CommandObject.AsyncValueChanged -= new EventHandler( this.FreeCo2_ValueChanged );
            Params.CmmpAs.TraceConfiguration.Channels[2].CommandObject.AsyncValueChanged -= new EventHandler( this.FreeCo3_ValueChanged );
            Params.CmmpAs.TraceConfiguration.Channels[3].CommandObject.AsyncValueChanged -= new EventHandler( this.FreeCo4_ValueChanged );

            Params.CmmpAs.TraceConfiguration.Channels[0].Filter.AsyncValueChanged -= new EventHandler( this.FreeCo1_ValueChanged );
            Params.CmmpAs.TraceConfiguration.Channels[1].Filter.AsyncValueChanged -= new EventHandler( this.FreeCo2_ValueChanged );
            Params.CmmpAs.TraceConfiguration.Channels[2].Filter.AsyncValueChanged -= new EventHandler( this.FreeCo3_ValueChanged );
            Params.CmmpAs.TraceConfiguration.Channels[3].Filter.AsyncValueChanged -= new EventHandler( this.FreeCo4_ValueChanged );

            Params.CmmpAs.TraceConfiguration.Trigger.Force.ValueChanged -= new EventHandler( this.forceTrigger_ValueChanged );
            Params.CmmpAs.TraceConfiguration.Trigger.Source.ValueChanged -= new EventHandler( this.triggerSource_ValueChanged );
            Params.CmmpAs.TraceConfiguration.Time.Delay.TimeValue.ValueChanged -= new EventHandler( this.delayTime_ValueChanged );
            Params.CmmpAs.TraceConfiguration.TraceActive.ValueChanged -= new EventHandler( this.TraceActive_ValueChanged );
            Params.CmmpAs.TraceConfiguration.Trigger.Edge.ValueChanged -= new EventHandler( this.triggerEdge_ValueChanged );
            Params.CmmpAs.TraceConfiguration.DisplayMode.Target.ValueChanged -= new EventHandler( this.DisplayModeTarget_ValueChanged );
            Params.CmmpAs.TraceConfiguration.DisplayMode.OverrideMode.ValueChanged -= new EventHandler( this.DisplayModeOverrideMode_ValueChanged );

            // The radio button handlers are detached as well, so a later `InitSP` re-attaches them
            // only once.
            this.radioButtonDigitalDataChannel1.CheckedChanged -= new EventHandler( this.radioButtonDigitalDataChannel1_CheckedChanged );
            this.radioButtonDigitalDataChannel2.CheckedChanged -= new EventHandler( this.radioButtonDigitalDataChannel2_CheckedChanged );
            this.radioButtonDigitalDataChannel3.CheckedChanged -= new EventHandler( this.radioButtonDigitalDataChannel3_CheckedChanged );
            this.radioButtonDigitalDataChannel4.CheckedChanged -= new EventHandler( this.radioButtonDigitalDataChannel4_CheckedChanged );

            // The threshold variable is subscribed by name through `GlobalVariables`. It is
            // detached here, and the name is cleared so a later `UpdateTriggerThreshold` does not
            // try to detach it a second time.
            if (triggerThresholdVariable != null)
            {
                this.ServiceProvider.GlobalVariables[triggerThresholdVariable].ValueChanged -= new EventHandler( triggerThresholdDeviceVariable_ValueChanged );
                triggerThresholdVariable = null;
            }
            base.CleanupSP();
        }
        #endregion

        #region SetupDataBinding
        /// <summary>
        /// Binds controls to parameters by full variable name, or by variable object for the
        /// channel combos.
        /// </summary>
        protected override void SetupDataBinding()
        {
            // Replaces the designer value of 1 on both trigger mode buttons with the enum values.
            // Each button then stands for one value of the shared `Trigger.Mode` variable.
            radioButtonSingleTrigger.GroupIndex = (int)CMMPASVarsT.TraceTriggerModeEnum.Single;
            radioButtonNormalTrigger.GroupIndex = (int)CMMPASVarsT.TraceTriggerModeEnum.Normal;

            // The digital and numeric combos of a channel bind to separate parameters. Which one
            // is active is decided by `Deactivated`, set in `LoadTraceChannelN` and
            // `UpdateTraceChannelN`.
            comboBoxDigitalDataChannel1.ValueVarLink = (SimpleVar)Params.CmmpAs.TraceConfiguration.Channels[0].DigitalSignal;
            comboBoxNumericDataChannel1.ValueVarLink = (SimpleVar)Params.CmmpAs.TraceConfiguration.Channels[0].NumericSignal;

            comboBoxDigitalDataChannel2.ValueVarLink = (SimpleVar)Params.CmmpAs.TraceConfiguration.Channels[1].DigitalSignal;
            comboBoxNumericDataChannel2.ValueVarLink = (SimpleVar)Params.CmmpAs.TraceConfiguration.Channels[1].NumericSignal;

            comboBoxDigitalDataChannel3.ValueVarLink = (SimpleVar)Params.CmmpAs.TraceConfiguration.Channels[2].DigitalSignal;
            comboBoxNumericDataChannel3.ValueVarLink = (SimpleVar)Params.CmmpAs.TraceConfiguration.Channels[2].NumericSignal;

            comboBoxDigitalDataChannel4.ValueVarLink = (SimpleVar)Params.CmmpAs.TraceConfiguration.Channels[3].DigitalSignal;
            comboBoxNumericDataChannel4.ValueVarLink = (SimpleVar)Params.CmmpAs.TraceConfiguration.Channels[3].NumericSignal;

            // The delay panel edits `Delay.DisplayValue`. The grey label beside it is filled from
            // `Delay.TimeValue` by `UpdateDelayTime`.
            comboPanelTimeBase.ValueVar = Params.CmmpAs.TraceConfiguration.Time.Duration.FullName;
            valuePanelDelay.ValueVar = Params.CmmpAs.TraceConfiguration.Time.Delay.DisplayValue.FullName;
            flagEditForceTrigger.CheckedVar = Params.CmmpAs.TraceConfiguration.Trigger.Force.FullName;
            comboPanelTriggerSource.ValueVar = Params.CmmpAs.TraceConfiguration.Trigger.Source.FullName;

            // Both buttons point at the same variable. Whichever button's `GroupIndex` equals the
            // variable's value shows as checked.
            radioButtonSingleTrigger.GroupVar = Params.CmmpAs.TraceConfiguration.Trigger.Mode.FullName;
            radioButtonNormalTrigger.GroupVar = Params.CmmpAs.TraceConfiguration.Trigger.Mode.FullName;
        }
        #endregion

        #region SetupUnitTypes

        /// <summary>
        /// Gives the threshold panel an initial unit type. `UpdateTriggerThreshold` later replaces
        /// it with the unit of the trigger-source signal, or null for digital sources.
        /// </summary>
        protected override void SetupUnitTypes()
        {
            valuePanelThreshold.UnitType = "Time";
        }

        #endregion

        #region SetupTranslations
        /// <summary>
        /// Assigns translation keys. The four channel groups share the same digital and numeric
        /// data keys and differ only in the group caption.
        /// </summary>
        protected override void SetupTranslations()
        {
            groupBoxTraceChannel1.TranslationKey = Translations.TraceConfigurationChannel1.ID;
            radioButtonDigitalDataChannel1.TranslationKey = Translations.TraceConfigurationDigitalData.ID;
            radioButtonNumericDataChannel1.TranslationKey = Translations.TraceConfigurationNumericData.ID;

            groupBoxTraceChannel2.TranslationKey = Translations.TraceConfigurationChannel2.ID;
            radioButtonDigitalDataChannel2.TranslationKey = Translations.TraceConfigurationDigitalData.ID;
            radioButtonNumericDataChannel2.TranslationKey = Translations.TraceConfigurationNumericData.ID;

            groupBoxTraceChannel3.TranslationKey = Translations.TraceConfigurationChannel3.ID;
            radioButtonDigitalDataChannel3.TranslationKey = Translations.TraceConfigurationDigitalData.ID;
            radioButtonNumericDataChannel3.TranslationKey = Translations.TraceConfigurationNumericData.ID;

            groupBoxTraceChannel4.TranslationKey = Translations.TraceConfigurationChannel4.ID;
            radioButtonDigitalDataChannel4.TranslationKey = Translations.TraceConfigurationDigitalData.ID;
            radioButtonNumericDataChannel4.TranslationKey = Translations.TraceConfigurationNumericData.ID;

            groupBoxTraceControl.TranslationKey = Translations.TraceConfigurationControl.ID;
            comboPanelTimeBase.LabelTranslationKey = Translations.TraceConfigurationTimeBase.ID;
            valuePanelDelay.LabelTranslationKey = Translations.TraceConfigurationDelay.ID;

            groupBoxTrigger.TranslationKey = Translations.TraceConfigurationTrigger.ID;
            flagEditForceTrigger.TranslationKey = Translations.TraceSignalForce.ID;
            comboPanelTriggerSource.LabelTranslationKey = Translations.TraceConfigurationSource.ID;
            labelTriggerEdge.TranslationKey = Translations.TraceConfigurationEdge.ID;
            radioButtonRaisingEdge.TranslationKey = Translations.TraceTriggerEdgeRising.ID;
            radioButtonTrailingEdge.TranslationKey = Translations.TraceTriggerEdgeFalling.ID;
            valuePanelThreshold.LabelTranslationKey = Translations.TraceConfigurationThreshold.ID;

            labelTriggerMode.TranslationKey = Translations.TraceConfigurationTriggerMode.ID;
            radioButtonSingleTrigger.TranslationKey = Translations.TraceTriggerModeSingle.ID;
            radioButtonNormalTrigger.TranslationKey = Translations.TraceTriggerModeNormal.ID;

            groupBoxDisplayModeGroup.TranslationKey = Translations.TraceConfigurationDisplayMode.ID;
            radioButtonNewPage.TranslationKey = Translations.TraceConfigurationDisplayModeNewPage.ID;
            radioButtonSameViewReplace.TranslationKey = Translations.TraceConfigurationDisplayModeSameViewReplace.ID;
            radioButtonSameViewOverlay.TranslationKey = Translations.TraceConfigurationDisplayModeSameViewOverlay.ID;
        }
        #endregion

        #region SetupHelp
        /// <summary>
        /// The help file is named after the runtime type, and most bookmarks reuse translation
        /// keys. It reads the keys assigned in `SetupTranslations`, so the bookmarks equal those
        /// keys only if that method has run first.
        /// </summary>
        protected override void SetupHelp()
        {
            HelpInfo.HelpFile = GetType().Name;

            // Each channel combo takes the bookmark of the radio button that activates it, so a
            // numeric or digital combo opens the same help topic as its button.
            this.radioButtonDigitalDataChannel1.HelpInfo.Bookmark = this.radioButtonDigitalDataChannel1.TranslationKey;
            this.radioButtonNumericDataChannel1.HelpInfo.Bookmark = this.radioButtonNumericDataChannel1.TranslationKey;
            this.comboBoxDigitalDataChannel1.HelpInfo.Bookmark = this.radioButtonDigitalDataChannel1.TranslationKey;
            this.comboBoxNumericDataChannel1.HelpInfo.Bookmark = this.radioButtonNumericDataChannel1.TranslationKey;

            this.comboBoxDigitalDataChannel2.HelpInfo.Bookmark = this.radioButtonDigitalDataChannel2.TranslationKey;
            this.comboBoxNumericDataChannel2.HelpInfo.Bookmark = this.radioButtonNumericDataChannel2.TranslationKey;
            this.radioButtonDigitalDataChannel2.HelpInfo.Bookmark = this.radioButtonDigitalDataChannel2.TranslationKey;
            this.radioButtonNumericDataChannel2.HelpInfo.Bookmark = this.radioButtonNumericDataChannel2.TranslationKey;

            this.comboBoxDigitalDataChannel3.HelpInfo.Bookmark = this.radioButtonDigitalDataChannel3.TranslationKey;
            this.comboBoxNumericDataChannel3.HelpInfo.Bookmark = this.radioButtonNumericDataChannel3.TranslationKey;
            this.radioButtonDigitalDataChannel3.HelpInfo.Bookmark = this.radioButtonDigitalDataChannel3.TranslationKey;
            this.radioButtonNumericDataChannel3.HelpInfo.Bookmark = this.radioButtonNumericDataChannel3.TranslationKey;

            this.comboBoxDigitalDataChannel4.HelpInfo.Bookmark = this.radioButtonDigitalDataChannel4.TranslationKey;
            this.comboBoxNumericDataChannel4.HelpInfo.Bookmark = this.radioButtonNumericDataChannel4.TranslationKey;
            this.radioButtonDigitalDataChannel4.HelpInfo.Bookmark = this.radioButtonDigitalDataChannel4.TranslationKey;
            this.radioButtonNumericDataChannel4.HelpInfo.Bookmark = this.radioButtonNumericDataChannel4.TranslationKey;

            // Combo and value panels carry their key in `LabelTranslationKey` rather than
            // `TranslationKey`, so their bookmarks come from there.
            this.comboPanelTimeBase.HelpInfo.Bookmark = comboPanelTimeBase.LabelTranslationKey;
            this.valuePanelDelay.HelpInfo.Bookmark = valuePanelDelay.LabelTranslationKey;

            this.flagEditForceTrigger.HelpInfo.Bookmark = this.flagEditForceTrigger.TranslationKey;
            this.comboPanelTriggerSource.HelpInfo.Bookmark = this.comboPanelTriggerSource.LabelTranslationKey;
            // Both edge buttons share the edge label's key and therefore open one help topic.
            this.radioButtonTrailingEdge.HelpInfo.Bookmark = this.labelTriggerEdge.TranslationKey;
            this.radioButtonRaisingEdge.HelpInfo.Bookmark = this.labelTriggerEdge.TranslationKey;
            this.valuePanelThreshold.HelpInfo.Bookmark = this.valuePanelThreshold.LabelTranslationKey;

            // via framework translation "DisplayModeTargetNewPage", switched off because of Equipment Editor "DisplayModeNewPage"
            this.radioButtonNewPage.HelpInfo.Bookmark = "DisplayModeNewPage";
            // via framework translation "DisplayModeTargetCurrentPage", switched off because of Equipment Editor "DisplayModeSamePageReplace"
            this.radioButtonSameViewReplace.HelpInfo.Bookmark = "DisplayModeSamePageReplace";
            // via framework translation "DisplayModeOverrideModeOverlay", switched off because of Equipment Editor "DisplayModeSamePageOverlay"
            this.radioButtonSameViewOverlay.HelpInfo.Bookmark = "DisplayModeSamePageOverlay";

            // The trigger mode buttons use their own keys, unlike the edge buttons.
            this.radioButtonSingleTrigger.HelpInfo.Bookmark = this.radioButtonSingleTrigger.TranslationKey;
            this.radioButtonNormalTrigger.HelpInfo.Bookmark = this.radioButtonNormalTrigger.TranslationKey;
        }

        #endregion

        #region CheckdChanged event handlers for Channel 1 - 4 RadioButtons
        /// <summary>
        /// Raised when channel 1's digital button is checked or unchecked. Either way the channel's
        /// signal type is rewritten and both its signals are reset.
        /// </summary>
        private void radioButtonDigitalDataChannel1_CheckedChanged( object sender, System.EventArgs e )
        {
            UpdateTraceChannel1();
        }

        private void radioButtonDigitalDataChannel2_CheckedChanged( object sender, System.EventArgs e )
        {
            UpdateTraceChannel2();
        }

        private void radioButtonDigitalDataChannel3_CheckedChanged( object sender, System.EventArgs e )
        {
            UpdateTraceChannel3();
        }

        private void radioButtonDigitalDataChannel4_CheckedChanged( object sender, System.EventArgs e )
        {
            UpdateTraceChannel4();
        }
        #endregion

        #region PV event handlers

        /// <summary>
        /// Handles a changed numeric signal on channel 1 by resetting the trigger threshold if
        /// channel 1 is the trigger source, then clearing the free object settings unless the free
        /// object entry is selected.
        /// </summary>
        private void numericTraceSignal1_ValueChanged( object sender, System.EventArgs e )
        {
            // Only the channel that feeds the trigger matters. If another channel changes, its new
            // unit does not affect the threshold panel.
            if ( Params.CmmpAs.TraceConfiguration.Trigger.Source.Value == CMMPASVarsT.TraceTriggerSourceEnum.Entry1 )
            {
                UpdateTriggerThreshold( true );
            }

            // The object number and filter are kept only while the freely selectable communication
            // object is the selected signal.
            switch (Params.CmmpAs.TraceConfiguration.Channels[0].NumericSignal.Value)
            {
                case CMMPASVarsT.TraceSignalNumericEnum.NumericFreelySelectableCommunicationObject:
                    break;
                default:
                    // Writing zero fires the `AsyncValueChanged` handlers for `CommandObject` and
                    // `Filter`, which relabel this channel's free object entry back to its default
                    // text.
                    Params.CmmpAs.TraceConfiguration.Channels[0].CommandObject.Value = 0;
                    Params.CmmpAs.TraceConfiguration.Channels[0].Filter.Value = 0;
                    break;
            }
        }

        private void numericTraceSignal2_ValueChanged( object sender, System.EventArgs e )
        {
            if (Params.CmmpAs.TraceConfiguration.Trigger.Source.Value == CMMPASVarsT.TraceTriggerSourceEnum.Entry2)
            {
                UpdateTriggerThreshold( true );
            }

            switch (Params.CmmpAs.TraceConfiguration.Channels[1].NumericSignal.Value)
            {
                case CMMPASVarsT.TraceSignalNumericEnum.NumericFreelySelectableCommunicationObject:
                    break;
                default:
                    Params.CmmpAs.TraceConfiguration.Channels[1].CommandObject.Value = 0;
                    Params.CmmpAs.TraceConfiguration.Channels[1].Filter.Value = 0;
                    break;
            }
        }

        private void numericTraceSignal3_ValueChanged( object sender, System.EventArgs e )
        {
            if (Params.CmmpAs.TraceConfiguration.Trigger.Source.Value == CMMPASVarsT.TraceTriggerSourceEnum.Entry3)
            {
                UpdateTriggerThreshold( true );
            }

            switch (Params.CmmpAs.TraceConfiguration.Channels[2].NumericSignal.Value)
            {
                case CMMPASVarsT.TraceSignalNumericEnum.NumericFreelySelectableCommunicationObject:
                    break;
                default:
                    Params.CmmpAs.TraceConfiguration.Channels[2].CommandObject.Value = 0;
                    Params.CmmpAs.TraceConfiguration.Channels[2].Filter.Value = 0;
                    break;
            }
        }

        private void numericTraceSignal4_ValueChanged( object sender, System.EventArgs e )
        {
            if (Params.CmmpAs.TraceConfiguration.Trigger.Source.Value == CMMPASVarsT.TraceTriggerSourceEnum.Entry4)
            {
                UpdateTriggerThreshold( true );
            }

            switch (Params.CmmpAs.TraceConfiguration.Channels[3].NumericSignal.Value)
            {
                case CMMPASVarsT.TraceSignalNumericEnum.NumericFreelySelectableCommunicationObject:
                    break;
                default:
                    Params.CmmpAs.TraceConfiguration.Channels[3].CommandObject.Value = 0;
                    Params.CmmpAs.TraceConfiguration.Channels[3].Filter.Value = 0;
                    break;
            }

        }

        /// <summary>
        /// A digital signal change on the trigger-source channel resets the threshold. No free
        /// object settings exist for digital signals, so nothing else is cleared.
        /// </summary>
        private void digitalTraceSignal1_ValueChanged( object sender, System.EventArgs e )
        {
            if (Params.CmmpAs.TraceConfiguration.Trigger.Source.Value == CMMPASVarsT.TraceTriggerSourceEnum.Entry1)
            {
                UpdateTriggerThreshold( true );
            }
        }

        private void digitalTraceSignal2_ValueChanged( object sender, System.EventArgs e )
        {
            if (Params.CmmpAs.TraceConfiguration.Trigger.Source.Value == CMMPASVarsT.TraceTriggerSourceEnum.Entry2)
            {
                UpdateTriggerThreshold( true );
            }
        }

        private void digitalTraceSignal3_ValueChanged( object sender, System.EventArgs e )
        {
            if (Params.CmmpAs.TraceConfiguration.Trigger.Source.Value == CMMPASVarsT.TraceTriggerSourceEnum.Entry3)
            {
                UpdateTriggerThreshold( true );
            }
        }

        private void digitalTraceSignal4_ValueChanged( object sender, System.EventArgs e )
        {
            if (Params.CmmpAs.TraceConfiguration.Trigger.Source.Value == CMMPASVarsT.TraceTriggerSourceEnum.Entry4)
            {
                UpdateTriggerThreshold( true );
            }
        }

        /// <summary>
        /// Runs for both the object number and the filter of channel 1. It rebuilds the channel's
        /// numeric entry list so the free object label matches the new values.
        /// </summary>
        private void FreeCo1_ValueChanged( object sender, EventArgs e )
        {
            UpdateControlsChannel1();
        }

        private void FreeCo2_ValueChanged( object sender, EventArgs e )
        {
            UpdateControlsChannel2();
        }

        private void FreeCo3_ValueChanged( object sender, EventArgs e )
        {
            UpdateControlsChannel3();
        }

        private void FreeCo4_ValueChanged( object sender, EventArgs e )
        {
            UpdateControlsChannel4();
        }

        /// <summary>
        /// Any new source may carry a different unit, so the stored thresholds are reset and the
        /// panel is re-bound.
        /// </summary>
        private void triggerSource_ValueChanged( object sender, System.EventArgs e )
        {
            UpdateTriggerThreshold( true ); 
            
        }

        /// <summary>
        /// Raised by whichever threshold variable `UpdateTriggerThreshold` last subscribed. It
        /// recomputes `Trigger.Threshold.DeviceValue` from the edited value.
        /// </summary>
        private void triggerThresholdDeviceVariable_ValueChanged( object sender, System.EventArgs e )
        {
            UpdateTriggerThresholdValue();
        }

        /// <summary>
        /// The force flag decides whether source, edge and threshold can be edited.
        /// </summary>
        private void forceTrigger_ValueChanged( object sender, System.EventArgs e )
        {
            UpdateTriggerControlsEnabled();
        }

        /// <summary>
        /// Refreshes the scaled delay text whenever the delay time changes.
        /// </summary>
        private void delayTime_ValueChanged( object sender, System.EventArgs e )
        {
            UpdateDelayTime();
        }

        /// <summary>
        /// The whole page is locked while a trace is running; see `UpdateControls`.
        /// </summary>
        private void TraceActive_ValueChanged( object sender, System.EventArgs e )
        {
            UpdateControls();
        }
        #endregion


        /// <summary>
        /// `SelectionChangeCommitted` comes from a selection the user commits, not from a value set
        /// in code. The free object dialog therefore opens only on a user choice.
        /// </summary>
        private void comboBoxNumericDataChannel1_SelectionChangeCommitted( object sender, EventArgs e )
        {
            // The channel number is passed 1-based, matching `ShowFreeSelectableCoDialog` and
            // `UpdateComboBoxEntries`.
            if (CmmpAsLogic.IsTraceComboBoxItemFreeSelectableCO( ((Zallevia.EditorSDK.Forms.ComboBox)sender), 1, this.ServiceProvider ))
            {
                ShowFreeSelectableCoDialog( 1 );
            }
        }

        private void comboBoxNumericDataChannel2_SelectionChangeCommitted( object sender, EventArgs e )
        {
            if (CmmpAsLogic.IsTraceComboBoxItemFreeSelectableCO( ((Zallevia.EditorSDK.Forms.ComboBox)sender), 2, this.ServiceProvider ))
            {
                ShowFreeSelectableCoDialog( 2 );
            }
        }

        private void comboBoxNumericDataChannel3_SelectionChangeCommitted( object sender, EventArgs e )
        {
            if (CmmpAsLogic.IsTraceComboBoxItemFreeSelectableCO( ((Zallevia.EditorSDK.Forms.ComboBox)sender), 3, this.ServiceProvider ))
            {
                ShowFreeSelectableCoDialog( 3 );
            }
        }

        private void comboBoxNumericDataChannel4_SelectionChangeCommitted( object sender, EventArgs e )
        {
            if (CmmpAsLogic.IsTraceComboBoxItemFreeSelectableCO( ((Zallevia.EditorSDK.Forms.ComboBox)sender), 4, this.ServiceProvider ))
            {
                ShowFreeSelectableCoDialog( 4 );
            }
        }

        /// <summary>
        /// Only the rising button is wired. Choosing trailing reaches this handler when it clears
        /// the rising button in `panel1`, and then the ternary yields `Trailing`.
        /// </summary>
        private void radioButtonRaisingEdge_CheckedChanged( object sender, EventArgs e )
        {
            CMMPASVarsT.TraceTriggerEdgeEnum triggerEdge =
                radioButtonRaisingEdge.Checked ? CMMPASVarsT.TraceTriggerEdgeEnum.Rising :
                CMMPASVarsT.TraceTriggerEdgeEnum.Trailing;

            // Writing the edge fires `triggerEdge_ValueChanged`, which re-checks the buttons from
            // the value just written.
            Params.CmmpAs.TraceConfiguration.Trigger.Edge.Value = triggerEdge;
        }

        /// <summary>
        /// Keeps both edge buttons in line with the parameter when it changes outside this page.
        /// </summary>
        private void triggerEdge_ValueChanged( object sender, EventArgs e )
        {
            UpdateTriggerEdgeControls();
        }

        /// <summary>
        /// `SaveDisplayMode` writes `Target` before `OverrideMode`. Reloading between those two
        /// writes would read the old override mode and reset the buttons, so saves are ignored
        /// here.
        /// </summary>
        private void DisplayModeTarget_ValueChanged( object sender, EventArgs e )
        {
            if (!_savingDisplayMode)
            {
                LoadDisplayMode();
            }
        }

        private void DisplayModeOverrideMode_ValueChanged( object sender, EventArgs e )
        {
            if (!_savingDisplayMode)
            {
                LoadDisplayMode();
            }
        }

        /// <summary>
        /// Unchecking the previous button also raises `CheckedChanged`, so saving happens only for
        /// the button that became checked, and only when the change did not come from
        /// `LoadDisplayMode`.
        /// </summary>
        private void radioButtonNewPage_CheckedChanged( object sender, EventArgs e )
        {
            if (!_loadingDisplayMode && radioButtonNewPage.Checked)
            {
                SaveDisplayMode();
            }
        }

        private void radioButtonSameViewReplace_CheckedChanged( object sender, EventArgs e )
        {
            if (!_loadingDisplayMode && radioButtonSameViewReplace.Checked)
            {
                SaveDisplayMode();
            }
        }

        private void radioButtonSameViewOverlay_CheckedChanged( object sender, EventArgs e )
        {
            if (!_loadingDisplayMode && radioButtonSameViewOverlay.Checked)
            {
                SaveDisplayMode();
            }
        }
        #endregion
        #region UpdateTraceChannels
        #region common
        /// <summary>
        /// Shows channel 1's stored signal type. A type other than Numeric or Digital leaves both
        /// buttons unchecked and both combos deactivated.
        /// </summary>
        private void LoadTraceChannel1()
        {
            CMMPASVarsT.TraceSignalTypeEnum selectedSignalType = Params.CmmpAs.TraceConfiguration.Channels[0].SignalType.Value;
            // Both assignments are needed: setting one radio button to false does not check the
            // other one.
            this.radioButtonNumericDataChannel1.Checked = (selectedSignalType == CMMPASVarsT.TraceSignalTypeEnum.Numeric);
            this.radioButtonDigitalDataChannel1.Checked = (selectedSignalType == CMMPASVarsT.TraceSignalTypeEnum.Digital);
            // Only the combo that matches the checked button stays active.
            comboBoxDigitalDataChannel1.Deactivated = !this.radioButtonDigitalDataChannel1.Checked;
            comboBoxNumericDataChannel1.Deactivated = !this.radioButtonNumericDataChannel1.Checked;
        }

        private void LoadTraceChannel2()
        {
            CMMPASVarsT.TraceSignalTypeEnum selectedSignalType = Params.CmmpAs.TraceConfiguration.Channels[1].SignalType.Value;
            this.radioButtonNumericDataChannel2.Checked = (selectedSignalType == CMMPASVarsT.TraceSignalTypeEnum.Numeric);
            this.radioButtonDigitalDataChannel2.Checked = (selectedSignalType == CMMPASVarsT.TraceSignalTypeEnum.Digital);
            comboBoxDigitalDataChannel2.Deactivated = !this.radioButtonDigitalDataChannel2.Checked;
            comboBoxNumericDataChannel2.Deactivated = !this.radioButtonNumericDataChannel2.Checked;
        }

        private void LoadTraceChannel3()
        {
            CMMPASVarsT.TraceSignalTypeEnum selectedSignalType = Params.CmmpAs.TraceConfiguration.Channels[2].SignalType.Value;
            this.radioButtonNumericDataChannel3.Checked = (selectedSignalType == CMMPASVarsT.TraceSignalTypeEnum.Numeric);
            this.radioButtonDigitalDataChannel3.Checked = (selectedSignalType == CMMPASVarsT.TraceSignalTypeEnum.Digital);
            comboBoxDigitalDataChannel3.Deactivated = !this.radioButtonDigitalDataChannel3.Checked;
            comboBoxNumericDataChannel3.Deactivated = !this.radioButtonNumericDataChannel3.Checked;
        }

        private void LoadTraceChannel4()
        {
            CMMPASVarsT.TraceSignalTypeEnum selectedSignalType = Params.CmmpAs.TraceConfiguration.Channels[3].SignalType.Value;
            this.radioButtonNumericDataChannel4.Checked = (selectedSignalType == CMMPASVarsT.TraceSignalTypeEnum.Numeric);
            this.radioButtonDigitalDataChannel4.Checked = (selectedSignalType == CMMPASVarsT.TraceSignalTypeEnum.Digital);
            comboBoxDigitalDataChannel4.Deactivated = !this.radioButtonDigitalDataChannel4.Checked;
            comboBoxNumericDataChannel4.Deactivated = !this.radioButtonNumericDataChannel4.Checked;
        }

        /// <summary>
        /// Writes channel 1's signal type from its radio buttons. It then resets both signals to
        /// Inactive, so a signal chosen under the old type is never kept under the new one.
        /// </summary>
        private void UpdateTraceChannel1()
        {
            // Any state other than digital checked counts as numeric. This includes the case where
            // neither button is checked.
            if (this.radioButtonDigitalDataChannel1.Checked)
            {
                Params.CmmpAs.TraceConfiguration.Channels[0].SignalType.Value = CMMPASVarsT.TraceSignalTypeEnum.Digital;
            }
            else
            {
                Params.CmmpAs.TraceConfiguration.Channels[0].SignalType.Value = CMMPASVarsT.TraceSignalTypeEnum.Numeric;
            }

            // Set signals to inactive when signal type is changed
            Params.CmmpAs.TraceConfiguration.Channels[0].NumericSignal.Value = CMMPASVarsT.TraceSignalNumericEnum.Inactive;
            // Setting `NumericSignal` to Inactive fires `numericTraceSignal1_ValueChanged`. That
            // clears the free object settings and resets the threshold if channel 1 is the trigger
            // source.
            Params.CmmpAs.TraceConfiguration.Channels[0].DigitalSignal.Value = CMMPASVarsT.TraceSignalDigitalEnum.Inactive;

            // Follows the radio buttons rather than the value just written; the two agree here.
            comboBoxDigitalDataChannel1.Deactivated = !this.radioButtonDigitalDataChannel1.Checked;
            comboBoxNumericDataChannel1.Deactivated = !this.radioButtonNumericDataChannel1.Checked;
        }

        private void UpdateTraceChannel2()
        {
            if (this.radioButtonDigitalDataChannel2.Checked)
            {
                Params.CmmpAs.TraceConfiguration.Channels[1].SignalType.Value = CMMPASVarsT.TraceSignalTypeEnum.Digital;
            }
            else
            {
                Params.CmmpAs.TraceConfiguration.Channels[1].SignalType.Value = CMMPASVarsT.TraceSignalTypeEnum.Numeric;
            }

            // Set signals to inactive when signal type is changed
            Params.CmmpAs.TraceConfiguration.Channels[1].NumericSignal.Value = CMMPASVarsT.TraceSignalNumericEnum.Inactive;
            Params.CmmpAs.TraceConfiguration.Channels[1].DigitalSignal.Value = CMMPASVarsT.TraceSignalDigitalEnum.Inactive;

            comboBoxDigitalDataChannel2.Deactivated = !this.radioButtonDigitalDataChannel2.Checked;
            comboBoxNumericDataChannel2.Deactivated = !this.radioButtonNumericDataChannel2.Checked;
        }

        private void UpdateTraceChannel3()
        {
            if (this.radioButtonDigitalDataChannel3.Checked)
            {
                Params.CmmpAs.TraceConfiguration.Channels[2].SignalType.Value = CMMPASVarsT.TraceSignalTypeEnum.Digital;
            }
            else
            {
                Params.CmmpAs.TraceConfiguration.Channels[2].SignalType.Value = CMMPASVarsT.TraceSignalTypeEnum.Numeric;
            }

            // Set signals to inactive when signal type is changed
            Params.CmmpAs.TraceConfiguration.Channels[2].NumericSignal.Value = CMMPASVarsT.TraceSignalNumericEnum.Inactive;
            Params.CmmpAs.TraceConfiguration.Channels[2].DigitalSignal.Value = CMMPASVarsT.TraceSignalDigitalEnum.Inactive;

            comboBoxDigitalDataChannel3.Deactivated = !this.radioButtonDigitalDataChannel3.Checked;
            comboBoxNumericDataChannel3.Deactivated = !this.radioButtonNumericDataChannel3.Checked;
        }

        private void UpdateTraceChannel4()
        {
            if (this.radioButtonDigitalDataChannel4.Checked)
            {
                Params.CmmpAs.TraceConfiguration.Channels[3].SignalType.Value = CMMPASVarsT.TraceSignalTypeEnum.Digital;
            }
            else
            {
                Params.CmmpAs.TraceConfiguration.Channels[3].SignalType.Value = CMMPASVarsT.TraceSignalTypeEnum.Numeric;
            }

            // Set signals to inactive when signal type is changed
            Params.CmmpAs.TraceConfiguration.Channels[3].NumericSignal.Value = CMMPASVarsT.TraceSignalNumericEnum.Inactive;
            Params.CmmpAs.TraceConfiguration.Channels[3].DigitalSignal.Value = CMMPASVarsT.TraceSignalDigitalEnum.Inactive;

            comboBoxDigitalDataChannel4.Deactivated = !this.radioButtonDigitalDataChannel4.Checked;
            comboBoxNumericDataChannel4.Deactivated = !this.radioButtonNumericDataChannel4.Checked;
        }
        #endregion
        #endregion

        #region UpdateTriggerThreshols
        /// <summary>
        /// Maps a numeric trace signal to the quantity used for its trigger threshold. For example,
        /// `NumericSpeedActualValueFiltered` maps to `Velocity`, and `NumericRotorPosition` maps to
        /// `Degree`.
        /// </summary>
        public static SignalUnitType GetUnitTypeFromSignal( CMMPASVarsT.TraceSignalNumericEnum signal )
        {
            switch (signal)
            {
                case CMMPASVarsT.TraceSignalNumericEnum.NumericPositionSetpoint:
                case CMMPASVarsT.TraceSignalNumericEnum.NumericPositionActualValue:
                case CMMPASVarsT.TraceSignalNumericEnum.NumericFollowingDistance:
                    return SignalUnitType.Position;

                case CMMPASVarsT.TraceSignalNumericEnum.NumericSpeedSetpoint:
                case CMMPASVarsT.TraceSignalNumericEnum.NumericSpeedActualValue:
                case CMMPASVarsT.TraceSignalNumericEnum.NumericSpeedActualValueFiltered:
                    return SignalUnitType.Velocity;

                case CMMPASVarsT.TraceSignalNumericEnum.NumericRealCurrentSetpoint:
                case CMMPASVarsT.TraceSignalNumericEnum.NumericRealCurrentActualValue:
                case CMMPASVarsT.TraceSignalNumericEnum.NumericReactiveCurrentSetpoint:
                case CMMPASVarsT.TraceSignalNumericEnum.NumericReactiveCurrentActualValue:
                case CMMPASVarsT.TraceSignalNumericEnum.NumericPhaseCurrent:
                    return SignalUnitType.Current;

                case CMMPASVarsT.TraceSignalNumericEnum.NumericRotorPosition:
                    return SignalUnitType.Degree;
               
                case CMMPASVarsT.TraceSignalNumericEnum.NumericDCBusVoltage:
                case CMMPASVarsT.TraceSignalNumericEnum.NumericAnalogInput0:
                case CMMPASVarsT.TraceSignalNumericEnum.NumericAnalogInput1:
                case CMMPASVarsT.TraceSignalNumericEnum.NumericAnalogInput2:
                case CMMPASVarsT.TraceSignalNumericEnum.NumericAnalogOutput0:
                case CMMPASVarsT.TraceSignalNumericEnum.NumericAnalogOutput1:
                    return SignalUnitType.Voltage;

                case CMMPASVarsT.TraceSignalNumericEnum.NumericOperatingMode:
                case CMMPASVarsT.TraceSignalNumericEnum.NumericStatusDigitalInput:
                case CMMPASVarsT.TraceSignalNumericEnum.NumericStatusDigitalOutput:
                case CMMPASVarsT.TraceSignalNumericEnum.NumericFreelySelectableCommunicationObject:
                    return SignalUnitType.Numeric;

                // Every signal not listed, including Inactive and any value added to the enum
                // later, is treated as `Digital`. That disables threshold entry in
                // `UpdateTriggerThreshold` and `UpdateTriggerControlsEnabled`.
                default:
                    return SignalUnitType.Digital;
            }
        }

        /// <summary>
        /// Chooses the threshold variable and unit that match the trigger-source channel's numeric
        /// signal. With `resetValues` true, it first puts every per-unit threshold back to a start
        /// value. It ends by subscribing to the chosen variable and refreshing the device value.
        /// </summary>
        private void UpdateTriggerThreshold( bool resetValues )
        {
            // The previous variable's handler is removed first, so at most one threshold variable
            // is subscribed at a time.
            if (triggerThresholdVariable != null)
            {
                this.ServiceProvider.GlobalVariables[triggerThresholdVariable].ValueChanged -= new EventHandler( triggerThresholdDeviceVariable_ValueChanged );
            }

            // All per-unit thresholds are reset together, not just the one for the new unit. A
            // later switch back to another unit therefore starts from its start value too.
            if  (resetValues)
            {
                Params.CmmpAs.TraceConfiguration.Trigger.Threshold.Numeric.DisplayValue.Value = 0d;
                Params.CmmpAs.TraceConfiguration.Trigger.Threshold.Current.Value = 0d;

                // The position threshold starts at the value nearest zero that the software limits
                // allow. With limits 10..500 it becomes 10, with -500..-10 it becomes -10, and
                // with -100..100 it becomes 0.
                double swMin = Params.CmmpAs.Axis.Measure.SoftwareLimitNegative.Value;
                double swMax = Params.CmmpAs.Axis.Measure.SoftwareLimitPositive.Value;
                if (swMin > 0d)
                {
                    Params.CmmpAs.TraceConfiguration.Trigger.Threshold.Position.Value = swMin;
                }
                else if (swMax < 0d)
                {
                    Params.CmmpAs.TraceConfiguration.Trigger.Threshold.Position.Value = swMax;
                }
                else
                {
                    Params.CmmpAs.TraceConfiguration.Trigger.Threshold.Position.Value = 0d;
                }
                Params.CmmpAs.TraceConfiguration.Trigger.Threshold.Degree.Value = 0d;
                Params.CmmpAs.TraceConfiguration.Trigger.Threshold.Velocity.Value = 0d;
                Params.CmmpAs.TraceConfiguration.Trigger.Threshold.Voltage.Value = 0d;
            }

            // The threshold is editable only when the trigger is not forced. The digital case
            // below can still disable it.
            valuePanelThreshold.Enabled = !(bool)flagEditForceTrigger.Checked;

            // The source enum's integer value is used directly as the `Channels` index. The
            // `Entry` values must therefore line up with channel positions 0..3.
            int i = (int)Params.CmmpAs.TraceConfiguration.Trigger.Source.Value;
            switch (TraceConfigurationPanel.GetUnitTypeFromSignal( Params.CmmpAs.TraceConfiguration.Channels[i].NumericSignal.Value ))
            {
                case SignalUnitType.Current:
                    {
                        // The current scaling range is made symmetric around the application
                        // maximum. A maximum of 5 gives a scaling range of -5..5 for the threshold
                        // entry.
                        double maxValue = Params.Limits.Application.Current.Maximum.Value;
                        Params.Limits.Application.ScalingCurrent.Maximum.Value = maxValue;
                        Params.Limits.Application.ScalingCurrent.Minimum.Value = -maxValue;
                        valuePanelThreshold.ValueVar = Params.CmmpAs.TraceConfiguration.Trigger.Threshold.Current.FullName;
                        triggerThresholdVariable = Params.CmmpAs.TraceConfiguration.Trigger.Threshold.Current.FullName;
                        valuePanelThreshold.UnitType = "Current";
                        break;
                    }

                case SignalUnitType.Degree:
                    {
                        valuePanelThreshold.ValueVar = Params.CmmpAs.TraceConfiguration.Trigger.Threshold.Degree.FullName;
                        triggerThresholdVariable = Params.CmmpAs.TraceConfiguration.Trigger.Threshold.Degree.FullName;
                        valuePanelThreshold.UnitType = "Degree";
                        break;
                    }

                // Digital sources have no numeric threshold, so the panel is unbound, blanked and
                // disabled. `triggerThresholdVariable` becomes null, so nothing is subscribed
                // below.
                case SignalUnitType.Digital:
                    {
                        valuePanelThreshold.ValueVar = null;
                        triggerThresholdVariable = null;
                        valuePanelThreshold.UnitType = null;
                        valuePanelThreshold.ValueText = "";
                        valuePanelThreshold.UnitText = "";
                        valuePanelThreshold.Enabled = false;
                        break;
                    }

                case SignalUnitType.Inactive:
                    {
                        valuePanelThreshold.ValueVar = null;
                        triggerThresholdVariable = null;
                        valuePanelThreshold.UnitType = null;
                        valuePanelThreshold.ValueText = "";
                        valuePanelThreshold.UnitText = "";
                        valuePanelThreshold.Enabled = false;
                        break;
                    }

                case SignalUnitType.Position:
                    {
                        valuePanelThreshold.ValueVar = Params.CmmpAs.TraceConfiguration.Trigger.Threshold.Position.FullName;
                        triggerThresholdVariable = Params.CmmpAs.TraceConfiguration.Trigger.Threshold.Position.FullName;
                        valuePanelThreshold.UnitType = "Position";
                        break;
                    }

                case SignalUnitType.Velocity:
                    {
                        double maxValue = Params.Limits.Application.Velocity.Maximum.Value;
                        Params.Limits.Application.ScalingVelocity.Maximum.Value = maxValue;
                        Params.Limits.Application.ScalingVelocity.Minimum.Value = -maxValue;
                        valuePanelThreshold.ValueVar = Params.CmmpAs.TraceConfiguration.Trigger.Threshold.Velocity.FullName;
                        triggerThresholdVariable = Params.CmmpAs.TraceConfiguration.Trigger.Threshold.Velocity.FullName;
                        valuePanelThreshold.UnitType = "Velocity";
                        break;
                    }

                case SignalUnitType.Voltage:
                    {
                        valuePanelThreshold.ValueVar = Params.CmmpAs.TraceConfiguration.Trigger.Threshold.Voltage.FullName;
                        triggerThresholdVariable = Params.CmmpAs.TraceConfiguration.Trigger.Threshold.Voltage.FullName;
                        valuePanelThreshold.UnitType = "Voltage";
                        break;
                    }

                // Numeric-only signals are edited directly as the raw device value, using the
                // 32-bit unsigned unit type.
                case SignalUnitType.Numeric:
                    {
                        valuePanelThreshold.ValueVar = Params.CmmpAs.TraceConfiguration.Trigger.Threshold.Numeric.DeviceValue.FullName;
                        triggerThresholdVariable = Params.CmmpAs.TraceConfiguration.Trigger.Threshold.Numeric.DeviceValue.FullName;
                        valuePanelThreshold.UnitType = "UnsignedInt32Bit";
                        break;
                    }
            }

            // Subscribed by full name. `CleanupSP` and the next call to this method detach by the
            // same name.
            if (triggerThresholdVariable != null)
            {
                this.ServiceProvider.GlobalVariables[triggerThresholdVariable].ValueChanged += new EventHandler( triggerThresholdDeviceVariable_ValueChanged );
            }

            // Recomputes the device value immediately, because the variable chosen or the reset
            // values may have changed it.
            UpdateTriggerThresholdValue();
        }

        /// <summary>
        /// Converts the threshold for the trigger-source signal's unit into device units and stores
        /// it in `Trigger.Threshold.DeviceValue`. It reads the same channel and unit mapping as
        /// `UpdateTriggerThreshold`, so the two must change together.
        /// </summary>
        public void UpdateTriggerThresholdValue()
        {
            // Digital and other unlisted units match no case below, so they keep this value of 1
            // as their device threshold.
            Int64 threshold = 0x0001;
            int i = (int)Params.CmmpAs.TraceConfiguration.Trigger.Source.Value;
            switch (TraceConfigurationPanel.GetUnitTypeFromSignal( Params.CmmpAs.TraceConfiguration.Channels[i].NumericSignal.Value ))
            {
                case SignalUnitType.Current:
                    {
                        threshold = MapCurrent.CalculateDeviceValue( Params.CmmpAs.TraceConfiguration.Trigger.Threshold.Current.Value );
                        break;
                    }

                case SignalUnitType.Degree:
                    {
                        threshold = MapDegree.CalculateDeviceValue( Params.CmmpAs.TraceConfiguration.Trigger.Threshold.Degree.Value );
                        break;
                    }

                case SignalUnitType.Position:
                    {
                        // Position and velocity conversions also take the service provider, while
                        // the current, degree and voltage conversions take only the value.
                        threshold = MapPositionSmall.CalculateDeviceValue( this.ServiceProvider, Params.CmmpAs.TraceConfiguration.Trigger.Threshold.Position.Value );
                        break;
                    }

                case SignalUnitType.Velocity:
                    {
                        threshold = MapVelocity.CalculateDeviceValue( this.ServiceProvider, Params.CmmpAs.TraceConfiguration.Trigger.Threshold.Velocity.Value );
                        break;
                    }

                case SignalUnitType.Voltage:
                    {
                        threshold = MapVoltage.CalculateDeviceValue( Params.CmmpAs.TraceConfiguration.Trigger.Threshold.Voltage.Value );
                        break;
                    }

                case SignalUnitType.Numeric:
                    {
                        // No conversion is applied: the numeric threshold is already entered in
                        // device units.
                        threshold = Params.CmmpAs.TraceConfiguration.Trigger.Threshold.Numeric.DeviceValue.Value;
                        break;
                    }
            }

            // The 64-bit result is narrowed to int. In an unchecked context, values outside the
            // int range keep only their low 32 bits.
            Params.CmmpAs.TraceConfiguration.Trigger.Threshold.DeviceValue.Value = (int)threshold;
        } 
        #endregion

        #region UpdateDelayTime
        /// <summary>
        /// Formats `Delay.TimeValue` for the grey label, treating the stored value as milliseconds
        /// and scaling it to a readable unit. For example, 0.25 shows as "250.000 µs", 12.5 as
        /// "12.500 ms" and 2500 as "2.500 s".
        /// </summary>
        private void UpdateDelayTime()
        {
            double delay = Params.CmmpAs.TraceConfiguration.Time.Delay.TimeValue.Value;
            string unit = "ms";
            // The bounds are inclusive, so exactly 1 shows as "1000.000 µs" and 0 shows as "0.000
            // µs". Negative delays are scaled by their magnitude in the same way.
            if (Math.Abs( delay ) <= 1)
            {
                delay = delay * 1000;
                unit = "µs";
            }
            else if (Math.Abs( delay ) >= 1000)
            {
                delay = delay / 1000;
                unit = "s";
            }
            // `String.Format` without a culture uses the current culture's decimal separator.
            labelDelayTime.Text = String.Format( "{0:F3} {1}", delay, unit );
        } 
        #endregion

        #region UpdateControlsChannel1 -4
        /// <summary>
        /// Passes the 1-based channel number; `UpdateComboBoxEntries` subtracts one to index
        /// `Channels`.
        /// </summary>
        private void UpdateControlsChannel1()
        {
            UpdateComboBoxEntries( comboBoxNumericDataChannel1, 1 );
        }

        private void UpdateControlsChannel2()
        {
            UpdateComboBoxEntries( comboBoxNumericDataChannel2, 2 );
        }

        private void UpdateControlsChannel3()
        {
            UpdateComboBoxEntries( comboBoxNumericDataChannel3, 3 );
        }

        private void UpdateControlsChannel4()
        {
            UpdateComboBoxEntries( comboBoxNumericDataChannel4, 4 );
        }
        #endregion

        #region UpdateTriggerControlsEnabled
        /// <summary>
        /// Disables the source, edge and threshold controls while the trigger is forced. The
        /// threshold also stays disabled when the source signal has no numeric unit.
        /// </summary>
        private void UpdateTriggerControlsEnabled()
        {
            bool forceControlsVisible = !(bool)flagEditForceTrigger.Checked;
            comboPanelTriggerSource.Enabled = forceControlsVisible;
            labelTriggerEdge.Enabled = forceControlsVisible;
            radioButtonRaisingEdge.Enabled = forceControlsVisible;
            radioButtonTrailingEdge.Enabled = forceControlsVisible;
            // Uses the same source-as-index rule as `UpdateTriggerThreshold`.
            int i = (int)Params.CmmpAs.TraceConfiguration.Trigger.Source.Value;
            var unitType = TraceConfigurationPanel.GetUnitTypeFromSignal(Params.CmmpAs.TraceConfiguration.Channels[i].NumericSignal.Value);
            // Kept in line with the `Enabled` rules in `UpdateTriggerThreshold`, which run on a
            // source or signal change rather than on a force change.
            this.valuePanelThreshold.Enabled =  forceControlsVisible &&
                                                unitType != SignalUnitType.Inactive &&
                                                unitType != SignalUnitType.Digital;
        }
        #endregion

        #region UpdateComboBoxEntries
        /// <summary>
        /// Rebuilds the entry list of a channel's `NumericSignal` so its freely selectable
        /// communication object entry shows the right label. The label is the default one when the
        /// object number and filter are both 0, and the channel-specific one otherwise. All other
        /// entries are re-added unchanged, in their original order.
        /// </summary>
        private void UpdateComboBoxEntries( Zallevia.EditorSDK.Forms.ComboBox cb, int channel )
        {
            // The combo is unbound while the shared entry list is cleared and refilled. Rebinding
            // at the end makes it show the rebuilt entries.
            cb.ValueVar = null;
            // `channel` is 1-based; all callers pass 1 to 4.
            SimpleVar signal = Params.CmmpAs.TraceConfiguration.Channels[channel - 1].NumericSignal;
            int freeCo = Params.CmmpAs.TraceConfiguration.Channels[channel - 1].CommandObject.Value;
            int freeFilter = Params.CmmpAs.TraceConfiguration.Channels[channel - 1].Filter.Value;
          
            // here we temporarily save the current enumEntries
            ParaEnum tempEnumEntries = ((ParaEnum)signal.EnumEntries.Clone());

            // here we clear the enumEntries of the variable signal
            signal.EnumEntries.Clear();

            // here we iterate thorough the temporarily stored enumEntries
            for (int i = 0; i < tempEnumEntries.Count; i++)
            {
                // in case we find a freeSelectedco entry we do some specific stuff
                if (tempEnumEntries[i].Value == (int)CMMPASVarsT.TraceSignalNumericEnum.NumericFreelySelectableCommunicationObject)
                {
                    // if the index and the filter are zero, then we display the default freeselectableco
                    if (freeCo == 0 && freeFilter == 0)
                    {
                        signal.EnumEntries.Add( Translations.TraceSignalNumericFreelySelectableCommunicationObject.ID, (int)CMMPASVarsT.TraceSignalNumericEnum.NumericFreelySelectableCommunicationObject );
                    }
                    // otherwise we display the "FreeCommunicationObject_X:CoDescription" string
                    else
                    {
                        // Only channels 1 to 4 have a channel-specific label. For any other
                        // number, no free object entry would be re-added.
                        switch (channel)
                        {
                            case 1:
                                signal.EnumEntries.Add( Translations.TraceFreeCommunicationObject1.ID, (int)CMMPASVarsT.TraceSignalNumericEnum.NumericFreelySelectableCommunicationObject );
                                break;
                            case 2:
                                signal.EnumEntries.Add( Translations.TraceFreeCommunicationObject2.ID, (int)CMMPASVarsT.TraceSignalNumericEnum.NumericFreelySelectableCommunicationObject );
                                break;
                            case 3:
                                signal.EnumEntries.Add( Translations.TraceFreeCommunicationObject3.ID, (int)CMMPASVarsT.TraceSignalNumericEnum.NumericFreelySelectableCommunicationObject );
                                break;
                            case 4:
                                signal.EnumEntries.Add( Translations.TraceFreeCommunicationObject4.ID, (int)CMMPASVarsT.TraceSignalNumericEnum.NumericFreelySelectableCommunicationObject );
                                break;

                        }
                    }
                }
                // in case we find a normal entry we readd it to the enumEntry list
                else
                {
                    // Non-free entries are re-added as the same objects taken from the clone.
                    signal.EnumEntries.Add( tempEnumEntries[i] );
                }
            }

            // Rebinds by full name to the same variable whose entries were just rebuilt.
            cb.ValueVar = Params.CmmpAs.TraceConfiguration.Channels[channel - 1].NumericSignal.FullName;
        }
        #endregion

        #region UpdateControls
        /// <summary>
        /// Locks the entire page while a trace is active, so no setting changes during a running
        /// trace.
        /// </summary>
        private void UpdateControls()
        {
            // The null check lets this run before the parameters are available, in which case the
            // page keeps its current enabled state.
            if (Params != null)
                this.Enabled = !Params.CmmpAs.TraceConfiguration.TraceActive.Value;
        }
        #endregion

        #region ShowFreeSelectableCoDialog
        /// <summary>
        /// Opens the free communication object dialog modally over this page for a 1-based channel.
        /// The values the dialog stores come back through the `FreeCoN_ValueChanged` handlers.
        /// </summary>
        private void ShowFreeSelectableCoDialog(int channel)
        {
            TraceFreeCommunicationObjectDialog.ShowDialog(this, this.ServiceProvider, channel);
        } 
        #endregion


        #region UpdateTriggerEdgeControls
        /// <summary>
        /// Mirrors `Trigger.Edge` into the two buttons. An edge value other than `Rising` or
        /// `Trailing` leaves both unchecked.
        /// </summary>
        private void UpdateTriggerEdgeControls()
        {
            CMMPASVarsT.TraceTriggerEdgeEnum triggerEdge = Params.CmmpAs.TraceConfiguration.Trigger.Edge.Value;

            // Setting the rising button can raise its designer-wired handler, which writes back
            // the same edge value read above.
            this.radioButtonRaisingEdge.Checked = (triggerEdge == CMMPASVarsT.TraceTriggerEdgeEnum.Rising);
            this.radioButtonTrailingEdge.Checked = (triggerEdge == CMMPASVarsT.TraceTriggerEdgeEnum.Trailing);
        }
        #endregion

        #region Display Mode
        /// <summary>
        /// Shows the stored target and override mode as one of three radio buttons. `NewPage`
        /// ignores the override mode. `ActualPage` with an override mode other than `Replace` or
        /// `Overlay` leaves all three unchecked.
        /// </summary>
        private void LoadDisplayMode()
        {
            // Set before any `Checked` assignment, so the buttons' `CheckedChanged` handlers skip
            // `SaveDisplayMode` during loading.
            _loadingDisplayMode = true;
            CMMPASVarsT.TraceTargetEnum variableTarget = Params.CmmpAs.TraceConfiguration.DisplayMode.Target.Value;
            CMMPASVarsT.TraceOverrideModeEnum variableOverrideMode = Params.CmmpAs.TraceConfiguration.DisplayMode.OverrideMode.Value;

            // Each button is set from the values read above, not from the other buttons, so the
            // order of the three assignments does not matter.
            this.radioButtonNewPage.Checked = variableTarget == CMMPASVarsT.TraceTargetEnum.NewPage;
            this.radioButtonSameViewReplace.Checked = variableTarget == CMMPASVarsT.TraceTargetEnum.ActualPage && variableOverrideMode == CMMPASVarsT.TraceOverrideModeEnum.Replace;
            this.radioButtonSameViewOverlay.Checked = variableTarget == CMMPASVarsT.TraceTargetEnum.ActualPage && variableOverrideMode == CMMPASVarsT.TraceOverrideModeEnum.Overlay;
            // Cleared only after the last button is set. An exception in between would leave
            // saving blocked until the next successful load.
            _loadingDisplayMode = false;
        }

        /// <summary>
        /// Writes the checked button back as a target plus an override mode. For `NewPage` only the
        /// target is written, and the stored override mode is left as it was.
        /// </summary>
        private void SaveDisplayMode()
        {
            // Set so the `ValueChanged` handlers on `Target` and `OverrideMode` do not reload the
            // buttons midway through this save.
            _savingDisplayMode = true;
            if (this.radioButtonNewPage.Checked)
                Params.CmmpAs.TraceConfiguration.DisplayMode.Target.Value = CMMPASVarsT.TraceTargetEnum.NewPage;
            else
            {
                // The target is written before the override mode. This gap is why
                // `_savingDisplayMode` must suppress reloading until both are written.
                Params.CmmpAs.TraceConfiguration.DisplayMode.Target.Value = CMMPASVarsT.TraceTargetEnum.ActualPage;
                if (this.radioButtonSameViewReplace.Checked)
                    Params.CmmpAs.TraceConfiguration.DisplayMode.OverrideMode.Value = CMMPASVarsT.TraceOverrideModeEnum.Replace;
                else if (this.radioButtonSameViewOverlay.Checked)
                    Params.CmmpAs.TraceConfiguration.DisplayMode.OverrideMode.Value = CMMPASVarsT.TraceOverrideModeEnum.Overlay;
            }
            // Cleared at the end. An exception in between would keep parameter changes from
            // reloading the buttons.
            _savingDisplayMode = false;
        }
        #endregion
        /// <summary>
        /// True while `LoadDisplayMode` sets the display-mode buttons, so their `CheckedChanged`
        /// handlers do not save.
        /// </summary>
        private bool _loadingDisplayMode;
        /// <summary>
        /// True while `SaveDisplayMode` writes the parameters, so their change handlers do not
        /// reload the buttons.
        /// </summary>
        private bool _savingDisplayMode;

        /// <summary>
        /// Created in `InitializeComponent`. The group boxes and radio buttons built with it are
        /// disposed through it in `Dispose`.
        /// </summary>
        private IContainer components;
        /// <summary>
        /// Full name of the global variable the threshold panel is bound to and subscribed on, or
        /// null when the source signal has no numeric threshold.
        /// </summary>
        private string triggerThresholdVariable;

    }
}
