/*
 * Edits an axis controller's trace setup: two recorded channels, a trigger, timing values and how
 * curves are painted, each control bound to a parameter under
 * Params.Cmmx.Axis.Controller.TraceConfiguration. Each channel and the trigger has a numeric and a
 * digital combo, both bound to the same signal variable; a radio pair picks which combo is live.
 * InitSP binds controls, syncs the radios from the stored signals, then subscribes handlers.
 * Toggling a radio resets that signal to Inactive, except while PasteVariables is syncing the
 * radios. Parameter change events drive the threshold's unit and binding, the paint-mode radios
 * and the page's enabled state.
 */
using System;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Forms;
using Zallevia.TORNETOR.PlugInBase.Drives.CopyPaste;
using Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Calculator;
using Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Filters;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Panels.Controller
{
    using static CMMXBaseVarsT;

    public class TraceConfigurationPanel : AxisPage
    {
        /// <summary>
        /// True only while PasteVariables re-syncs the radio buttons, so the Reset methods keep the
        /// pasted signal types instead of writing Inactive over them.
        /// </summary>
        private bool _pasteActive;

        /// <summary>
        /// Channel 1, channel 2 and the trigger each get a numeric and a digital combo; the two
        /// combos of a pair share one SignalType variable and differ only in their filter and in
        /// which one is deactivated.
        /// </summary>
        private ComboBox comboBoxDigitalDataChannel1;
        private ComboBox comboBoxDigitalDataChannel2;
        private ComboBox comboBoxDigitalDataTrigger;
        private ComboBox comboBoxNumericDataChannel1;
        private ComboBox comboBoxNumericDataChannel2;
        private ComboBox comboBoxNumericDataTrigger;
        private ComboPanel comboPanelPaintTo;
        private ComboPanel comboPanelTriggerEdge;
        /// <summary>
        /// Container that owns the group boxes and radio buttons created in InitializeComponent;
        /// Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private GroupBox groupBoxDisplayModeGroup;
        private GroupBox groupBoxTraceChannel1;
        private GroupBox groupBoxTraceChannel2;
        private GroupBox groupBoxTraceControl;
        private GroupBox groupBoxTrigger;
        private GroupBox groupBoxTriggerModeGroup;
        private RadioButton radioButtonDigitalDataChannel1;
        private RadioButton radioButtonDigitalDataChannel2;
        private RadioButton radioButtonDigitalDataTrigger;
        private RadioButton radioButtonNormalTrigger;
        private RadioButton radioButtonNumericDataChannel1;
        private RadioButton radioButtonNumericDataChannel2;
        private RadioButton radioButtonNumericDataTrigger;
        private RadioButton radioButtonOverwriteCurves;
        private RadioButton radioButtonPaintOverCurves;
        private RadioButton radioButtonSingleTrigger;
        private ValuePanel valuePanelDelay;
        private ValuePanel valuePanelSampleTime;
        private ValuePanel valuePanelThreshold;
        private ValuePanel valuePanelTimeBase;

        #region Constuctors/Destructors

        /// <summary>
        /// Builds the controls only; no translation keys, help bookmarks or parameter bindings are
        /// set on this path.
        /// </summary>
        public TraceConfigurationPanel()
        {
            InitializeComponent();
        }

        /// <summary>
        /// SetTranslationKeys must run before SetBookmarks, because most bookmarks are copied from
        /// the translation keys set there.
        /// </summary>
        public TraceConfigurationPanel(AxisPageConfiguration configuration)
            : base(configuration)
        {
            InitializeComponent();
            SetTranslationKeys();
            SetBookmarks();
        }

        #endregion

        #region Members

        /// <summary>
        /// Unit category of a trace signal; it chooses the threshold conversion and unit, and
        /// Digital decides which radio of a pair is checked.
        /// </summary>
        public enum SignalType
        {
            Velocity,
            Position,
            Current,
            Voltage,
            Degree,
            Digital
        }

        /// <summary>
        /// Any signal not listed here, Inactive included, maps to Digital. For example, a channel
        /// set to Inactive shows its digital radio checked after UpdateCheckedState.
        /// </summary>
        public static SignalType GetSignalUnitType(TraceSignalEnum function)
        {
            switch (function)
            {
                case TraceSignalEnum.RevolutionSetpoint:
                case TraceSignalEnum.RevolutionRaw:
                case TraceSignalEnum.RevolutionFiltered:
                    return SignalType.Velocity;

                // A following error is handled in position units, like the actual and setpoint
                // positions below.
                case TraceSignalEnum.FollowingError:
                    return SignalType.Position;

                case TraceSignalEnum.PositionActualValue:
                case TraceSignalEnum.PositionSetpoint:
                    return SignalType.Position;

                case TraceSignalEnum.PhaseCurrent:
                case TraceSignalEnum.ActiveCurrentActualValue:
                case TraceSignalEnum.ReactiveCurrentActualValue:
                case TraceSignalEnum.ActiveCurrentSetpoint:
                case TraceSignalEnum.ReactiveCurrentSetpoint:
                    return SignalType.Current;

                case TraceSignalEnum.RotorPosition:
                    return SignalType.Degree;

                case TraceSignalEnum.DCBusVoltage:
                    return SignalType.Voltage;
                default:
                    return SignalType.Digital;
            }
        }

        public override void PasteVariables(CopyPasteVariable[] pastedVariables)
        {
            // The base call writes the pasted values first, so UpdateCheckedState sees the new
            // signal types; the flag around it stops the radio handlers that this sync triggers
            // from resetting those types.
            base.PasteVariables(pastedVariables);
            _pasteActive = true;
            UpdateCheckedState();
            _pasteActive = false;
        }

        /// <summary>
        /// Re-reads the override mode each time the page is selected, since it is not bound to a
        /// control like the other settings.
        /// </summary>
        public override void OnSelection()
        {
            base.OnSelection();
            // Only Replace checks the overwrite radio; every other mode value shows as paint-over.
            if (Params.Cmmx.Axis.Controller.TraceConfiguration.DisplayMode.OverrideMode.Value ==
                TraceOverrideModeEnum.Replace)
            {
                radioButtonOverwriteCurves.Checked = true;
                radioButtonPaintOverCurves.Checked = false;
            }
            else
            {
                radioButtonOverwriteCurves.Checked = false;
                radioButtonPaintOverCurves.Checked = true;
            }
        }

        /// <summary>
        /// Order matters: bind, set filters, sync radios, then subscribe handlers, then refresh
        /// dependent state.
        /// </summary>
        protected override void InitSP()
        {
            base.InitSP();

            // Both combos of each pair point at the same variable, so picking in either one
            // changes the same stored signal.
            comboBoxNumericDataChannel1.ValueVarLink = Params.Cmmx.Axis.Controller.TraceConfiguration.Channels[0].SignalType;
            comboBoxDigitalDataChannel1.ValueVarLink = Params.Cmmx.Axis.Controller.TraceConfiguration.Channels[0].SignalType;
            comboBoxDigitalDataChannel2.ValueVarLink = Params.Cmmx.Axis.Controller.TraceConfiguration.Channels[1].SignalType;
            comboBoxNumericDataChannel2.ValueVarLink = Params.Cmmx.Axis.Controller.TraceConfiguration.Channels[1].SignalType;
            comboBoxDigitalDataTrigger.ValueVarLink = Params.Cmmx.Axis.Controller.TraceConfiguration.Trigger.SignalType;
            comboBoxNumericDataTrigger.ValueVarLink = Params.Cmmx.Axis.Controller.TraceConfiguration.Trigger.SignalType;

            comboPanelTriggerEdge.ValueVarLink = Params.Cmmx.Axis.Controller.TraceConfiguration.Trigger.Edge;
            valuePanelTimeBase.ValueVarLink = Params.Cmmx.Axis.Controller.TraceConfiguration.Timebase;
            valuePanelSampleTime.ValueVarLink = Params.Cmmx.Axis.Controller.TraceConfiguration.ScreenTime;
            // Delay is bound to its display value; sample time is bound to ScreenTime and is shown
            // read-only (not editable, no tab stop).
            valuePanelDelay.ValueVarLink = Params.Cmmx.Axis.Controller.TraceConfiguration.Delay.DisplayValue;

            // Each trigger-mode radio gets its own GroupIndex while both link to Trigger.Mode, so
            // the pair together edits that one variable.
            radioButtonNormalTrigger.GroupIndex = 65536;
            radioButtonSingleTrigger.GroupIndex = 131072;
            radioButtonNormalTrigger.GroupVarLink = Params.Cmmx.Axis.Controller.TraceConfiguration.Trigger.Mode;
            radioButtonSingleTrigger.GroupVarLink = Params.Cmmx.Axis.Controller.TraceConfiguration.Trigger.Mode;

            comboPanelPaintTo.ValueVarLink = Params.Cmmx.Axis.Controller.TraceConfiguration.DisplayMode.Target;

            // Sample time and delay are shown in seconds; the threshold's unit is chosen later by
            // UpdateThreshold.
            valuePanelSampleTime.UnitType = "TimeSeconds";
            valuePanelDelay.UnitType = "TimeSeconds";

            // The second argument is true for the numeric combos and false for the digital ones;
            // the third is true only for the two trigger combos.
            comboBoxNumericDataChannel1.ComboBoxFilter = new TraceSignalTypeFilter(AxisIndex, true, false);
            comboBoxDigitalDataChannel1.ComboBoxFilter = new TraceSignalTypeFilter(AxisIndex, false, false);
            comboBoxNumericDataChannel2.ComboBoxFilter = new TraceSignalTypeFilter(AxisIndex, true, false);
            comboBoxDigitalDataChannel2.ComboBoxFilter = new TraceSignalTypeFilter(AxisIndex, false, false);
            comboBoxNumericDataTrigger.ComboBoxFilter = new TraceSignalTypeFilter(AxisIndex, true, true);
            comboBoxDigitalDataTrigger.ComboBoxFilter = new TraceSignalTypeFilter(AxisIndex, false, true);

            // Runs before the CheckedChanged handlers below are attached, so the initial sync
            // cannot reset any stored signal to Inactive.
            UpdateCheckedState();

            // One handler serves both paint radios: it reads the overwrite button's Checked state,
            // so any change of it stores Replace or Overlay.
            radioButtonOverwriteCurves.CheckedChanged += RadioButtonOverwriteCurvesCheckedChanged;

            radioButtonNumericDataTrigger.CheckedChanged += RadioButtonNumericDataTriggerCheckedChanged;
            radioButtonDigitalDataTrigger.CheckedChanged += RadioButtonDigitalDataTriggerCheckedChanged;

            radioButtonNumericDataChannel2.CheckedChanged += RadioButtonNumericDataChannel2CheckedChanged;
            radioButtonDigitalDataChannel2.CheckedChanged += RadioButtonDigitalDataChannel2CheckedChanged;

            radioButtonDigitalDataChannel1.CheckedChanged += RadioButtonDigitalDataChannel1CheckedChanged;
            radioButtonNumericDataChannel1.CheckedChanged += RadioButtonNumericDataChannel1CheckedChanged;
            // These three parameter subscriptions are the ones CleanupSP removes.
            Params.Cmmx.Axis.Controller.TraceConfiguration.Trigger.SignalType.ValueChanged +=
                TriggerSignalTypeValueChanged;
            Params.Cmmx.Axis.Controller.TraceConfiguration.DisplayMode.Target.ValueChanged +=
                DisplayModeTargetValueChanged;
            Params.Cmmx.Axis.Controller.TraceConfiguration.TraceActive.ValueChanged += TraceActiveValueChanged;

            // UpdateThreshold runs after UpdateControls and also sets the threshold's Deactivated
            // state, so at startup its rule, based only on the trigger signal's unit, is the one
            // left in force.
            UpdateControls();
            UpdateThreshold();
            UpdateDisplayMode();
        }

        /// <summary>
        /// Detaches the parameter events subscribed in InitSP before the base cleanup runs.
        /// </summary>
        protected override void CleanupSP()
        {
            Params.Cmmx.Axis.Controller.TraceConfiguration.Trigger.SignalType.ValueChanged -=
                TriggerSignalTypeValueChanged;
            Params.Cmmx.Axis.Controller.TraceConfiguration.DisplayMode.Target.ValueChanged -=
                DisplayModeTargetValueChanged;
            Params.Cmmx.Axis.Controller.TraceConfiguration.TraceActive.ValueChanged -= TraceActiveValueChanged;
            base.CleanupSP();
        }

        /// <summary>
        /// The digital and numeric radios of all three groups share the same two keys, so their
        /// help bookmarks need extra text to tell the trigger apart.
        /// </summary>
        protected void SetTranslationKeys()
        {
            groupBoxTraceChannel1.TranslationKey = Translations.TraceConfigurationChannel1.ID;
            radioButtonDigitalDataChannel1.TranslationKey = Translations.TraceConfigurationDigitalData.ID;
            radioButtonNumericDataChannel1.TranslationKey = Translations.TraceConfigurationNumericData.ID;

            groupBoxTraceChannel2.TranslationKey = Translations.TraceConfigurationChannel2.ID;
            radioButtonDigitalDataChannel2.TranslationKey = Translations.TraceConfigurationDigitalData.ID;
            radioButtonNumericDataChannel2.TranslationKey = Translations.TraceConfigurationNumericData.ID;


            groupBoxTrigger.TranslationKey = Translations.TraceConfigurationTrigger.ID;
            radioButtonDigitalDataTrigger.TranslationKey = Translations.TraceConfigurationDigitalData.ID;
            radioButtonNumericDataTrigger.TranslationKey = Translations.TraceConfigurationNumericData.ID;
            comboPanelTriggerEdge.LabelTranslationKey = Translations.TraceConfigurationEdge.ID;
            valuePanelThreshold.LabelTranslationKey = Translations.TraceConfigurationThreshold.ID;

            groupBoxTraceControl.TranslationKey = Translations.TraceConfigurationControl.ID;
            valuePanelTimeBase.LabelTranslationKey = Translations.TraceConfigurationTimeBase.ID;
            valuePanelSampleTime.LabelTranslationKey = Translations.TraceConfigurationSampleTime.ID;
            valuePanelDelay.LabelTranslationKey = Translations.TraceConfigurationDelay.ID;

            groupBoxTriggerModeGroup.TranslationKey = Translations.TraceConfigurationTriggerMode.ID;
            groupBoxDisplayModeGroup.TranslationKey = Translations.TraceConfigurationDisplayMode.ID;

            radioButtonNormalTrigger.TranslationKey = Translations.TriggerModeNormal.ID;
            radioButtonSingleTrigger.TranslationKey = Translations.TriggerModeSingle.ID;
            comboPanelPaintTo.LabelTranslationKey = Translations.PaintTraceCurvesTo.ID;
            radioButtonOverwriteCurves.TranslationKey = Translations.TraceOverrideModeReplace.ID;
            radioButtonPaintOverCurves.TranslationKey = Translations.TraceOverrideModeOverlay.ID;
        }

        /// <summary>
        /// Reads TranslationKey and LabelTranslationKey, so it depends on SetTranslationKeys having
        /// run first.
        /// </summary>
        protected void SetBookmarks()
        {
            // Uses the runtime type's name, so a derived panel points at a help file of its own
            // name.
            HelpInfo.HelpFile = GetType().Name;

            radioButtonDigitalDataChannel1.HelpInfo.Bookmark = radioButtonDigitalDataChannel1.TranslationKey;
            radioButtonNumericDataChannel1.HelpInfo.Bookmark = radioButtonNumericDataChannel1.TranslationKey;

            comboBoxNumericDataChannel1.HelpInfo.Bookmark = radioButtonNumericDataChannel1.HelpInfo.Bookmark;
            comboBoxDigitalDataChannel1.HelpInfo.Bookmark = radioButtonDigitalDataChannel1.HelpInfo.Bookmark;

            comboBoxDigitalDataChannel2.HelpInfo.Bookmark = radioButtonDigitalDataChannel2.HelpInfo.Bookmark;
            comboBoxNumericDataChannel2.HelpInfo.Bookmark = radioButtonNumericDataChannel2.HelpInfo.Bookmark;

            radioButtonDigitalDataChannel2.HelpInfo.Bookmark = radioButtonDigitalDataChannel2.TranslationKey;
            radioButtonNumericDataChannel2.HelpInfo.Bookmark = radioButtonNumericDataChannel2.TranslationKey;

            // The "Trigger" suffix gives the trigger radios bookmarks distinct from the channel
            // radios, which carry the same translation keys.
            radioButtonDigitalDataTrigger.HelpInfo.Bookmark = radioButtonDigitalDataTrigger.TranslationKey + "Trigger";
            radioButtonNumericDataTrigger.HelpInfo.Bookmark = radioButtonNumericDataTrigger.TranslationKey + "Trigger";

            // The trigger combos copy the radio bookmarks set just above, so each combo opens the
            // same help topic as its radio.
            comboBoxDigitalDataTrigger.HelpInfo.Bookmark = radioButtonDigitalDataTrigger.HelpInfo.Bookmark;
            comboBoxNumericDataTrigger.HelpInfo.Bookmark = radioButtonNumericDataTrigger.HelpInfo.Bookmark;
            // Label-based controls take their bookmark from LabelTranslationKey rather than
            // TranslationKey.
            comboPanelTriggerEdge.HelpInfo.Bookmark = comboPanelTriggerEdge.LabelTranslationKey;
            valuePanelThreshold.HelpInfo.Bookmark = valuePanelThreshold.LabelTranslationKey;

            valuePanelTimeBase.HelpInfo.Bookmark = valuePanelTimeBase.LabelTranslationKey;
            valuePanelSampleTime.HelpInfo.Bookmark = valuePanelSampleTime.LabelTranslationKey;
            valuePanelDelay.HelpInfo.Bookmark = valuePanelDelay.LabelTranslationKey;

            radioButtonNormalTrigger.HelpInfo.Bookmark = radioButtonNormalTrigger.TranslationKey;
            radioButtonSingleTrigger.HelpInfo.Bookmark = radioButtonSingleTrigger.TranslationKey;

            comboPanelPaintTo.HelpInfo.Bookmark = comboPanelPaintTo.LabelTranslationKey;
            radioButtonOverwriteCurves.HelpInfo.Bookmark = radioButtonOverwriteCurves.TranslationKey;
            radioButtonPaintOverCurves.HelpInfo.Bookmark = radioButtonPaintOverCurves.TranslationKey;
        }

        /// <summary>
        /// Writes the override mode straight into the parameter; OnSelection does the reverse when
        /// the page is shown.
        /// </summary>
        private void RadioButtonOverwriteCurvesCheckedChanged(object sender, EventArgs e)
        {
            var overrideMode = radioButtonOverwriteCurves.Checked
                ? TraceOverrideModeEnum.Replace
                : TraceOverrideModeEnum.Overlay;
            Params.Cmmx.Axis.Controller.TraceConfiguration.DisplayMode.OverrideMode.Value = overrideMode;
        }

        private void DisplayModeTargetValueChanged(object sender, EventArgs e)
        {
            UpdateDisplayMode();
        }

        /// <summary>
        /// Called from InitSP and whenever DisplayMode.Target changes, keeping the paint radios in
        /// step with the target.
        /// </summary>
        private void UpdateDisplayMode()
        {
            // Replace versus overlay only applies when painting to the actual page; for any other
            // target both radios are disabled but keep their state.
            bool enableOverrideMode = Params.Cmmx.Axis.Controller.TraceConfiguration.DisplayMode.Target.Value ==
                                      TraceTargetEnum.ActualPage;

            radioButtonOverwriteCurves.Enabled = enableOverrideMode;
            radioButtonPaintOverCurves.Enabled = enableOverrideMode;
        }

        /// <summary>
        /// Each radio handler resets its signal before refreshing, so a newly chosen kind starts
        /// with no signal rather than one the other combo's filter would not offer.
        /// </summary>
        private void RadioButtonNumericDataChannel1CheckedChanged(object sender, EventArgs e)
        {
            ResetChannel1();
            UpdateControls();
        }

        private void RadioButtonDigitalDataChannel1CheckedChanged(object sender, EventArgs e)
        {
            ResetChannel1();
            UpdateControls();
        }

        private void RadioButtonNumericDataChannel2CheckedChanged(object sender, EventArgs e)
        {
            ResetChannel2();
            UpdateControls();
        }

        private void RadioButtonDigitalDataChannel2CheckedChanged(object sender, EventArgs e)
        {
            ResetChannel2();
            UpdateControls();
        }

        private void RadioButtonNumericDataTriggerCheckedChanged(object sender, EventArgs e)
        {
            ResetTrigger();
            UpdateControls();
        }

        private void RadioButtonDigitalDataTriggerCheckedChanged(object sender, EventArgs e)
        {
            ResetTrigger();
            UpdateControls();
        }

        /// <summary>
        /// The trigger's unit can change with its signal, so the threshold is rebound and converted
        /// again.
        /// </summary>
        private void TriggerSignalTypeValueChanged(object sender, EventArgs e)
        {
            UpdateThreshold();
        }

        /// <summary>
        /// Starting or stopping a trace locks or unlocks the whole page through UpdateControls.
        /// </summary>
        private void TraceActiveValueChanged(object sender, EventArgs e)
        {
            UpdateControls();
        }

        /// <summary>
        /// Derives radio state from the stored signals rather than from the controls, so it is
        /// correct after a paste or at startup. Setting Checked can raise the radio handlers;
        /// callers either attach them afterwards or set _pasteActive first.
        /// </summary>
        private void UpdateCheckedState()
        {
            SignalType signalUnitTypeChannel1 = GetSignalUnitType(Params.Cmmx.Axis.Controller.TraceConfiguration
                .Channels[0].SignalType.Value);
            SignalType signalUnitTypeChannel2 = GetSignalUnitType(Params.Cmmx.Axis.Controller.TraceConfiguration
                .Channels[1].SignalType.Value);
            SignalType signalUnitTypeTrigger =
                GetSignalUnitType(Params.Cmmx.Axis.Controller.TraceConfiguration.Trigger.SignalType.Value);

            // Digital includes Inactive, because GetSignalUnitType maps unlisted signals to
            // Digital.
            bool isDigitalMode1 = signalUnitTypeChannel1 == SignalType.Digital;
            bool isDigitalMode2 = signalUnitTypeChannel2 == SignalType.Digital;
            bool isDigitalMode3 = signalUnitTypeTrigger == SignalType.Digital;

            radioButtonDigitalDataChannel1.Checked = isDigitalMode1;
            radioButtonNumericDataChannel1.Checked = !isDigitalMode1;

            radioButtonDigitalDataChannel2.Checked = isDigitalMode2;
            radioButtonNumericDataChannel2.Checked = !isDigitalMode2;

            radioButtonDigitalDataTrigger.Checked = isDigitalMode3;
            radioButtonNumericDataTrigger.Checked = !isDigitalMode3;
        }

        /// <summary>
        /// Recomputes enabled and deactivated state from the radios and parameters; safe to call
        /// repeatedly because it only assigns.
        /// </summary>
        private void UpdateControls()
        {
            // Disables the whole page while a trace is running, so no setting can change
            // mid-recording.
            Enabled = !Params.Cmmx.Axis.Controller.TraceConfiguration.TraceActive.Value;

            // Only the combo whose radio is checked stays active; the other of the pair is
            // deactivated.
            comboBoxDigitalDataChannel1.Deactivated = !radioButtonDigitalDataChannel1.Checked;
            comboBoxNumericDataChannel1.Deactivated = !radioButtonNumericDataChannel1.Checked;

            comboBoxDigitalDataChannel2.Deactivated = !radioButtonDigitalDataChannel2.Checked;
            comboBoxNumericDataChannel2.Deactivated = !radioButtonNumericDataChannel2.Checked;

            comboBoxDigitalDataTrigger.Deactivated = !radioButtonDigitalDataTrigger.Checked;
            comboBoxNumericDataTrigger.Deactivated = !radioButtonNumericDataTrigger.Checked;

            TraceSignalEnum triggerFunction = Params.Cmmx.Axis.Controller.TraceConfiguration.Trigger.SignalType.Value;
            // The threshold stays active only if the numeric trigger radio is checked and the
            // trigger signal has a numeric unit. Example: numeric radio checked but the signal
            // still Inactive gives Digital, so the threshold is deactivated.
            valuePanelThreshold.Deactivated = !radioButtonNumericDataTrigger.Checked ||
                                              GetSignalUnitType(triggerFunction) == SignalType.Digital;
        }

        /// <summary>
        /// Converts the stored raw threshold into the display variable of the trigger's unit, then
        /// rebinds the threshold panel to that variable and unit. Digital has no case, so its
        /// binding and unit stay as they were and only the deactivation below applies.
        /// </summary>
        private void UpdateThreshold()
        {
            TraceSignalEnum triggerFunction = Params.Cmmx.Axis.Controller.TraceConfiguration.Trigger.SignalType.Value;
            // The raw device value is the one source for every unit; each case writes a fresh
            // display value from it before the panel shows it.
            int thresholdInternalValue =
                Params.Cmmx.Axis.Controller.TraceConfiguration.Trigger.Threshold.DeviceValue.Value;

            SignalType signalUnitType = GetSignalUnitType(triggerFunction);
            // Velocity and position conversions also take the axis index; current, degree and
            // voltage take only the raw value.
            switch (signalUnitType)
            {
                case SignalType.Velocity:
                    Params.Cmmx.Axis.Controller.TraceConfiguration.Trigger.Threshold.Velocity.Value =
                        MapToDisplayValueVelocity.CalculateDisplayValue(
                            ServiceProvider,
                            AxisIndex, thresholdInternalValue);

                    // The rebind comes after the display value is written, so the panel shows the
                    // converted number for the new unit.
                    valuePanelThreshold.ValueVarLink =
                        Params.Cmmx.Axis.Controller.TraceConfiguration.Trigger.Threshold.Velocity;
                    // UnitTypeVelocity and UnitTypePosition come from the static import of
                    // CMMXBaseVarsT; the remaining cases use literal unit names.
                    valuePanelThreshold.UnitType = UnitTypeVelocity;
                    break;
                case SignalType.Position:
                    Params.Cmmx.Axis.Controller.TraceConfiguration.Trigger.Threshold.Position.Value =
                        MapToDisplayValuePosition.CalculateDisplayValue(
                            ServiceProvider, AxisIndex, thresholdInternalValue);

                    valuePanelThreshold.ValueVarLink =
                        Params.Cmmx.Axis.Controller.TraceConfiguration.Trigger.Threshold.Position;
                    valuePanelThreshold.UnitType = UnitTypePosition;
                    break;
                case SignalType.Current:
                    Params.Cmmx.Axis.Controller.TraceConfiguration.Trigger.Threshold.Current.Value =
                        MapToDisplayValueCurrent.CalculateDisplayValue(
                            ServiceProvider,
                            thresholdInternalValue);

                    valuePanelThreshold.ValueVarLink =
                        Params.Cmmx.Axis.Controller.TraceConfiguration.Trigger.Threshold.Current;
                    valuePanelThreshold.UnitType = "Current";
                    break;
                case SignalType.Degree:
                    Params.Cmmx.Axis.Controller.TraceConfiguration.Trigger.Threshold.Degree.Value =
                        MapToDisplayValueDegree.CalculateDisplayValue(
                            ServiceProvider,
                            thresholdInternalValue);

                    valuePanelThreshold.ValueVarLink =
                        Params.Cmmx.Axis.Controller.TraceConfiguration.Trigger.Threshold.Degree;
                    valuePanelThreshold.UnitType = "Degree";
                    break;
                case SignalType.Voltage:
                    Params.Cmmx.Axis.Controller.TraceConfiguration.Trigger.Threshold.Voltage.Value =
                        MapToDisplayValueVoltage.CalculateDisplayValue(
                            ServiceProvider,
                            thresholdInternalValue);

                    valuePanelThreshold.ValueVarLink =
                        Params.Cmmx.Axis.Controller.TraceConfiguration.Trigger.Threshold.Voltage;
                    valuePanelThreshold.UnitType = "Voltage";
                    break;
            }

            // Depends only on the signal's unit, not on the radio, unlike the rule in
            // UpdateControls.
            valuePanelThreshold.Deactivated = (signalUnitType == SignalType.Digital);
        }

        /// <summary>
        /// Skipped during a paste so the pasted signal type survives the radio sync.
        /// </summary>
        private void ResetChannel1()
        {
            if (_pasteActive)
            {
                return;
            }

            // Inactive falls under Digital in GetSignalUnitType, so the next UpdateCheckedState
            // shows the digital radio for this channel.
            Params.Cmmx.Axis.Controller.TraceConfiguration.Channels[0].SignalType.Value = TraceSignalEnum.Inactive;
        }

        private void ResetChannel2()
        {
            if (_pasteActive)
            {
                return;
            }

            Params.Cmmx.Axis.Controller.TraceConfiguration.Channels[1].SignalType.Value = TraceSignalEnum.Inactive;
        }

        /// <summary>
        /// Also skipped during a paste; outside it, clears the trigger signal and sets a raw
        /// threshold default that suits the newly chosen kind.
        /// </summary>
        private void ResetTrigger()
        {
            if (_pasteActive)
            {
                return;
            }

            // Changing the signal fires TriggerSignalTypeValueChanged when its ValueChanged event
            // runs, so the threshold's binding is refreshed before the raw value is written below.
            Params.Cmmx.Axis.Controller.TraceConfiguration.Trigger.SignalType.Value = TraceSignalEnum.Inactive;
            // Raw threshold becomes 1 when the digital trigger radio is checked and 0 otherwise;
            // this is the device value that UpdateThreshold converts.
            Params.Cmmx.Axis.Controller.TraceConfiguration.Trigger.Threshold.DeviceValue.Value =
                radioButtonDigitalDataTrigger.Checked ? 1 : 0;
        }

        #endregion

        #region Wizard generated code

        /// <summary>
        /// Releases the components container, which holds the group boxes and radio buttons, before
        /// the base class disposes the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and lays out the six group boxes and their controls with layout suspended until
        /// all are added. Group boxes and radio buttons are registered with the components
        /// container; combos and panels are not. The numeric radios start checked until
        /// UpdateCheckedState syncs them, and each label text here is a placeholder for the
        /// translation keys set later.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupBoxTraceChannel1 = new GroupBox(this.components);
            this.comboBoxDigitalDataChannel1 = new ComboBox();
            this.comboBoxNumericDataChannel1 = new ComboBox();
            this.radioButtonDigitalDataChannel1 = new RadioButton(this.components);
            this.radioButtonNumericDataChannel1 = new RadioButton(this.components);
            this.groupBoxTraceChannel2 = new GroupBox(this.components);
            this.comboBoxDigitalDataChannel2 = new ComboBox();
            this.comboBoxNumericDataChannel2 = new ComboBox();
            this.radioButtonDigitalDataChannel2 = new RadioButton(this.components);
            this.radioButtonNumericDataChannel2 = new RadioButton(this.components);
            this.groupBoxTrigger = new GroupBox(this.components);
            this.valuePanelThreshold = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.comboBoxDigitalDataTrigger = new ComboBox();
            this.comboBoxNumericDataTrigger = new ComboBox();
            this.radioButtonDigitalDataTrigger = new RadioButton(this.components);
            this.radioButtonNumericDataTrigger = new RadioButton(this.components);
            this.comboPanelTriggerEdge = new Zallevia.EditorSDK.Forms.ComboPanel();
            this.groupBoxTraceControl = new GroupBox(this.components);
            this.valuePanelDelay = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.valuePanelSampleTime = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.valuePanelTimeBase = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.groupBoxTriggerModeGroup = new GroupBox(this.components);
            this.radioButtonSingleTrigger = new RadioButton(this.components);
            this.radioButtonNormalTrigger = new RadioButton(this.components);
            this.groupBoxDisplayModeGroup = new GroupBox(this.components);
            this.radioButtonPaintOverCurves = new RadioButton(this.components);
            this.radioButtonOverwriteCurves = new RadioButton(this.components);
            this.comboPanelPaintTo = new ComboPanel();
            this.groupBoxTraceChannel1.SuspendLayout();
            this.groupBoxTraceChannel2.SuspendLayout();
            this.groupBoxTrigger.SuspendLayout();
            this.groupBoxTraceControl.SuspendLayout();
            this.groupBoxTriggerModeGroup.SuspendLayout();
            this.groupBoxDisplayModeGroup.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxTraceChannel1
            // 
            this.groupBoxTraceChannel1.ComponentsEnabled = true;
            this.groupBoxTraceChannel1.Controls.Add(this.comboBoxDigitalDataChannel1);
            this.groupBoxTraceChannel1.Controls.Add(this.comboBoxNumericDataChannel1);
            this.groupBoxTraceChannel1.Controls.Add(this.radioButtonDigitalDataChannel1);
            this.groupBoxTraceChannel1.Controls.Add(this.radioButtonNumericDataChannel1);
            this.groupBoxTraceChannel1.Location = new System.Drawing.Point(8, 8);
            this.groupBoxTraceChannel1.Name = "groupBoxTraceChannel1";
            this.groupBoxTraceChannel1.Size = new System.Drawing.Size(304, 88);
            this.groupBoxTraceChannel1.TabIndex = 0;
            this.groupBoxTraceChannel1.TabStop = false;
            this.groupBoxTraceChannel1.Text = "groupBoxTraceChannel1";
            this.groupBoxTraceChannel1.TranslationKey = null;
            // 
            // comboBoxDigitalDataChannel1
            // 
            this.comboBoxDigitalDataChannel1.ComboBoxFilter = null;
            this.comboBoxDigitalDataChannel1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDigitalDataChannel1.Location = new System.Drawing.Point(152, 48);
            this.comboBoxDigitalDataChannel1.Name = "comboBoxDigitalDataChannel1";
            this.comboBoxDigitalDataChannel1.Size = new System.Drawing.Size(128, 21);
            this.comboBoxDigitalDataChannel1.TabIndex = 3;
            // 
            // comboBoxNumericDataChannel1
            // 
            this.comboBoxNumericDataChannel1.ComboBoxFilter = null;
            this.comboBoxNumericDataChannel1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxNumericDataChannel1.Location = new System.Drawing.Point(152, 24);
            this.comboBoxNumericDataChannel1.Name = "comboBoxNumericDataChannel1";
            this.comboBoxNumericDataChannel1.Size = new System.Drawing.Size(128, 21);
            this.comboBoxNumericDataChannel1.TabIndex = 2;
            // 
            // radioButtonDigitalDataChannel1
            // 
            this.radioButtonDigitalDataChannel1.Location = new System.Drawing.Point(8, 48);
            this.radioButtonDigitalDataChannel1.Name = "radioButtonDigitalDataChannel1";
            this.radioButtonDigitalDataChannel1.Size = new System.Drawing.Size(144, 24);
            this.radioButtonDigitalDataChannel1.TabIndex = 1;
            this.radioButtonDigitalDataChannel1.Text = "radioButtonDigitalDataChannel1";
            this.radioButtonDigitalDataChannel1.TranslationKey = null;
            // 
            // radioButtonNumericDataChannel1
            // 
            this.radioButtonNumericDataChannel1.Checked = true;
            this.radioButtonNumericDataChannel1.Location = new System.Drawing.Point(8, 24);
            this.radioButtonNumericDataChannel1.Name = "radioButtonNumericDataChannel1";
            this.radioButtonNumericDataChannel1.Size = new System.Drawing.Size(144, 24);
            this.radioButtonNumericDataChannel1.TabIndex = 0;
            this.radioButtonNumericDataChannel1.TabStop = true;
            this.radioButtonNumericDataChannel1.Text = "radioButtonNumericDataChannel1";
            this.radioButtonNumericDataChannel1.TranslationKey = null;
            // 
            // groupBoxTraceChannel2
            // 
            this.groupBoxTraceChannel2.ComponentsEnabled = true;
            this.groupBoxTraceChannel2.Controls.Add(this.comboBoxDigitalDataChannel2);
            this.groupBoxTraceChannel2.Controls.Add(this.comboBoxNumericDataChannel2);
            this.groupBoxTraceChannel2.Controls.Add(this.radioButtonDigitalDataChannel2);
            this.groupBoxTraceChannel2.Controls.Add(this.radioButtonNumericDataChannel2);
            this.groupBoxTraceChannel2.Location = new System.Drawing.Point(8, 104);
            this.groupBoxTraceChannel2.Name = "groupBoxTraceChannel2";
            this.groupBoxTraceChannel2.Size = new System.Drawing.Size(304, 88);
            this.groupBoxTraceChannel2.TabIndex = 1;
            this.groupBoxTraceChannel2.TabStop = false;
            this.groupBoxTraceChannel2.Text = "groupBoxTraceChannel2";
            this.groupBoxTraceChannel2.TranslationKey = null;
            // 
            // comboBoxDigitalDataChannel2
            // 
            this.comboBoxDigitalDataChannel2.ComboBoxFilter = null;
            this.comboBoxDigitalDataChannel2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDigitalDataChannel2.Location = new System.Drawing.Point(152, 48);
            this.comboBoxDigitalDataChannel2.Name = "comboBoxDigitalDataChannel2";
            this.comboBoxDigitalDataChannel2.Size = new System.Drawing.Size(128, 21);
            this.comboBoxDigitalDataChannel2.TabIndex = 3;
            // 
            // comboBoxNumericDataChannel2
            // 
            this.comboBoxNumericDataChannel2.ComboBoxFilter = null;
            this.comboBoxNumericDataChannel2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxNumericDataChannel2.Location = new System.Drawing.Point(152, 24);
            this.comboBoxNumericDataChannel2.Name = "comboBoxNumericDataChannel2";
            this.comboBoxNumericDataChannel2.Size = new System.Drawing.Size(128, 21);
            this.comboBoxNumericDataChannel2.TabIndex = 2;
            // 
            // radioButtonDigitalDataChannel2
            // 
            this.radioButtonDigitalDataChannel2.Location = new System.Drawing.Point(8, 48);
            this.radioButtonDigitalDataChannel2.Name = "radioButtonDigitalDataChannel2";
            this.radioButtonDigitalDataChannel2.Size = new System.Drawing.Size(144, 24);
            this.radioButtonDigitalDataChannel2.TabIndex = 1;
            this.radioButtonDigitalDataChannel2.Text = "radioButtonDigitalDataChannel2";
            this.radioButtonDigitalDataChannel2.TranslationKey = null;
            // 
            // radioButtonNumericDataChannel2
            // 
            this.radioButtonNumericDataChannel2.Checked = true;
            this.radioButtonNumericDataChannel2.Location = new System.Drawing.Point(8, 24);
            this.radioButtonNumericDataChannel2.Name = "radioButtonNumericDataChannel2";
            this.radioButtonNumericDataChannel2.Size = new System.Drawing.Size(144, 24);
            this.radioButtonNumericDataChannel2.TabIndex = 0;
            this.radioButtonNumericDataChannel2.TabStop = true;
            this.radioButtonNumericDataChannel2.Text = "radioButtonNumericDataChannel2";
            this.radioButtonNumericDataChannel2.TranslationKey = null;
            // 
            // groupBoxTrigger
            // 
            this.groupBoxTrigger.ComponentsEnabled = true;
            this.groupBoxTrigger.Controls.Add(this.valuePanelThreshold);
            this.groupBoxTrigger.Controls.Add(this.comboBoxDigitalDataTrigger);
            this.groupBoxTrigger.Controls.Add(this.comboBoxNumericDataTrigger);
            this.groupBoxTrigger.Controls.Add(this.radioButtonDigitalDataTrigger);
            this.groupBoxTrigger.Controls.Add(this.radioButtonNumericDataTrigger);
            this.groupBoxTrigger.Controls.Add(this.comboPanelTriggerEdge);
            this.groupBoxTrigger.Location = new System.Drawing.Point(320, 8);
            this.groupBoxTrigger.Name = "groupBoxTrigger";
            this.groupBoxTrigger.Size = new System.Drawing.Size(322, 136);
            this.groupBoxTrigger.TabIndex = 3;
            this.groupBoxTrigger.TabStop = false;
            this.groupBoxTrigger.Text = "groupBoxTrigger";
            this.groupBoxTrigger.TranslationKey = null;
            // 
            // valuePanelThreshold
            // 
            this.valuePanelThreshold.Command = null;
            this.valuePanelThreshold.DisplayFormat.ReadOnly = false;
            this.valuePanelThreshold.EditFormat.ReadOnly = false;
            this.valuePanelThreshold.LabelText = "valuePanelThreshold";
            this.valuePanelThreshold.LabelWidth = 144;
            this.valuePanelThreshold.LinkedVar = null;
            this.valuePanelThreshold.Location = new System.Drawing.Point(8, 104);
            this.valuePanelThreshold.MaxValue = 0D;
            this.valuePanelThreshold.MinValue = 0D;
            this.valuePanelThreshold.Name = "valuePanelThreshold";
            this.valuePanelThreshold.Size = new System.Drawing.Size(306, 24);
            this.valuePanelThreshold.TabIndex = 5;
            this.valuePanelThreshold.UnitWidth = 40;
            this.valuePanelThreshold.ValueText = "";
            // 
            // comboBoxDigitalDataTrigger
            // 
            this.comboBoxDigitalDataTrigger.ComboBoxFilter = null;
            this.comboBoxDigitalDataTrigger.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDigitalDataTrigger.Location = new System.Drawing.Point(152, 48);
            this.comboBoxDigitalDataTrigger.Name = "comboBoxDigitalDataTrigger";
            this.comboBoxDigitalDataTrigger.Size = new System.Drawing.Size(146, 21);
            this.comboBoxDigitalDataTrigger.TabIndex = 3;
            // 
            // comboBoxNumericDataTrigger
            // 
            this.comboBoxNumericDataTrigger.ComboBoxFilter = null;
            this.comboBoxNumericDataTrigger.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxNumericDataTrigger.Location = new System.Drawing.Point(152, 24);
            this.comboBoxNumericDataTrigger.Name = "comboBoxNumericDataTrigger";
            this.comboBoxNumericDataTrigger.Size = new System.Drawing.Size(146, 21);
            this.comboBoxNumericDataTrigger.TabIndex = 2;
            // 
            // radioButtonDigitalDataTrigger
            // 
            this.radioButtonDigitalDataTrigger.Location = new System.Drawing.Point(8, 48);
            this.radioButtonDigitalDataTrigger.Name = "radioButtonDigitalDataTrigger";
            this.radioButtonDigitalDataTrigger.Size = new System.Drawing.Size(144, 24);
            this.radioButtonDigitalDataTrigger.TabIndex = 1;
            this.radioButtonDigitalDataTrigger.Text = "radioButtonDigitalDataTrigger";
            this.radioButtonDigitalDataTrigger.TranslationKey = null;
            // 
            // radioButtonNumericDataTrigger
            // 
            this.radioButtonNumericDataTrigger.Checked = true;
            this.radioButtonNumericDataTrigger.Location = new System.Drawing.Point(8, 24);
            this.radioButtonNumericDataTrigger.Name = "radioButtonNumericDataTrigger";
            this.radioButtonNumericDataTrigger.Size = new System.Drawing.Size(144, 24);
            this.radioButtonNumericDataTrigger.TabIndex = 0;
            this.radioButtonNumericDataTrigger.TabStop = true;
            this.radioButtonNumericDataTrigger.Text = "radioButtonNumericDataTrigger";
            this.radioButtonNumericDataTrigger.TranslationKey = null;
            // 
            // comboPanelTriggerEdge
            // 
            this.comboPanelTriggerEdge.ComboBoxFilter = null;
            this.comboPanelTriggerEdge.Command = null;
            this.comboPanelTriggerEdge.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboPanelTriggerEdge.LabelText = "comboPanelTriggerEdge";
            this.comboPanelTriggerEdge.LabelWidth = 144;
            this.comboPanelTriggerEdge.LinkedVar = null;
            this.comboPanelTriggerEdge.Location = new System.Drawing.Point(8, 80);
            this.comboPanelTriggerEdge.Name = "comboPanelTriggerEdge";
            this.comboPanelTriggerEdge.SelectedIndex = -1;
            this.comboPanelTriggerEdge.SelectedItem = null;
            this.comboPanelTriggerEdge.SelectedValue = null;
            this.comboPanelTriggerEdge.Size = new System.Drawing.Size(306, 21);
            this.comboPanelTriggerEdge.TabIndex = 4;
            // 
            // groupBoxTraceControl
            // 
            this.groupBoxTraceControl.ComponentsEnabled = true;
            this.groupBoxTraceControl.Controls.Add(this.valuePanelDelay);
            this.groupBoxTraceControl.Controls.Add(this.valuePanelSampleTime);
            this.groupBoxTraceControl.Controls.Add(this.valuePanelTimeBase);
            this.groupBoxTraceControl.Location = new System.Drawing.Point(8, 200);
            this.groupBoxTraceControl.Name = "groupBoxTraceControl";
            this.groupBoxTraceControl.Size = new System.Drawing.Size(304, 120);
            this.groupBoxTraceControl.TabIndex = 2;
            this.groupBoxTraceControl.TabStop = false;
            this.groupBoxTraceControl.Text = "groupBoxTraceControl";
            this.groupBoxTraceControl.TranslationKey = null;
            // 
            // valuePanelDelay
            // 
            this.valuePanelDelay.Command = null;
            this.valuePanelDelay.DisplayFormat.ReadOnly = false;
            this.valuePanelDelay.EditFormat.ReadOnly = false;
            this.valuePanelDelay.LabelText = "valuePanelDelay";
            this.valuePanelDelay.LabelWidth = 144;
            this.valuePanelDelay.LinkedVar = null;
            this.valuePanelDelay.Location = new System.Drawing.Point(8, 72);
            this.valuePanelDelay.MaxValue = 0D;
            this.valuePanelDelay.MinValue = 0D;
            this.valuePanelDelay.Name = "valuePanelDelay";
            this.valuePanelDelay.Size = new System.Drawing.Size(288, 24);
            this.valuePanelDelay.TabIndex = 8;
            this.valuePanelDelay.UnitWidth = 40;
            this.valuePanelDelay.ValueText = "";
            // 
            // valuePanelSampleTime
            // 
            this.valuePanelSampleTime.Command = null;
            this.valuePanelSampleTime.DisplayFormat.ReadOnly = false;
            this.valuePanelSampleTime.Editable = false;
            this.valuePanelSampleTime.EditFormat.ReadOnly = false;
            this.valuePanelSampleTime.LabelText = "valuePanelSampleTime";
            this.valuePanelSampleTime.LabelWidth = 144;
            this.valuePanelSampleTime.LinkedVar = null;
            this.valuePanelSampleTime.Location = new System.Drawing.Point(8, 48);
            this.valuePanelSampleTime.MaxValue = 0D;
            this.valuePanelSampleTime.MinValue = 0D;
            this.valuePanelSampleTime.Name = "valuePanelSampleTime";
            this.valuePanelSampleTime.Size = new System.Drawing.Size(288, 24);
            this.valuePanelSampleTime.TabIndex = 7;
            this.valuePanelSampleTime.TabStop = false;
            this.valuePanelSampleTime.UnitWidth = 40;
            this.valuePanelSampleTime.ValueBackColor = System.Drawing.SystemColors.Control;
            this.valuePanelSampleTime.ValueText = "";
            // 
            // valuePanelTimeBase
            // 
            this.valuePanelTimeBase.Command = null;
            this.valuePanelTimeBase.DisplayFormat.ReadOnly = false;
            this.valuePanelTimeBase.EditFormat.ReadOnly = false;
            this.valuePanelTimeBase.LabelText = "valuePanelTimeBase";
            this.valuePanelTimeBase.LabelWidth = 144;
            this.valuePanelTimeBase.LinkedVar = null;
            this.valuePanelTimeBase.Location = new System.Drawing.Point(8, 24);
            this.valuePanelTimeBase.MaxValue = 0D;
            this.valuePanelTimeBase.MinValue = 0D;
            this.valuePanelTimeBase.Name = "valuePanelTimeBase";
            this.valuePanelTimeBase.Size = new System.Drawing.Size(288, 24);
            this.valuePanelTimeBase.TabIndex = 6;
            this.valuePanelTimeBase.UnitWidth = 40;
            this.valuePanelTimeBase.ValueText = "";
            // 
            // groupBoxTriggerModeGroup
            // 
            this.groupBoxTriggerModeGroup.ComponentsEnabled = true;
            this.groupBoxTriggerModeGroup.Controls.Add(this.radioButtonSingleTrigger);
            this.groupBoxTriggerModeGroup.Controls.Add(this.radioButtonNormalTrigger);
            this.groupBoxTriggerModeGroup.Location = new System.Drawing.Point(320, 152);
            this.groupBoxTriggerModeGroup.Name = "groupBoxTriggerModeGroup";
            this.groupBoxTriggerModeGroup.Size = new System.Drawing.Size(322, 56);
            this.groupBoxTriggerModeGroup.TabIndex = 4;
            this.groupBoxTriggerModeGroup.TabStop = false;
            this.groupBoxTriggerModeGroup.Text = "groupBoxTriggerModeGroup";
            this.groupBoxTriggerModeGroup.TranslationKey = null;
            // 
            // radioButtonSingleTrigger
            // 
            this.radioButtonSingleTrigger.Location = new System.Drawing.Point(152, 24);
            this.radioButtonSingleTrigger.Name = "radioButtonSingleTrigger";
            this.radioButtonSingleTrigger.Size = new System.Drawing.Size(144, 24);
            this.radioButtonSingleTrigger.TabIndex = 1;
            this.radioButtonSingleTrigger.Text = "radioButtonSingleTrigger";
            this.radioButtonSingleTrigger.TranslationKey = null;
            // 
            // radioButtonNormalTrigger
            // 
            this.radioButtonNormalTrigger.Location = new System.Drawing.Point(8, 24);
            this.radioButtonNormalTrigger.Name = "radioButtonNormalTrigger";
            this.radioButtonNormalTrigger.Size = new System.Drawing.Size(136, 24);
            this.radioButtonNormalTrigger.TabIndex = 0;
            this.radioButtonNormalTrigger.Text = "radioButtonNormalTrigger";
            this.radioButtonNormalTrigger.TranslationKey = null;
            // 
            // groupBoxDisplayModeGroup
            // 
            this.groupBoxDisplayModeGroup.ComponentsEnabled = true;
            this.groupBoxDisplayModeGroup.Controls.Add(this.radioButtonPaintOverCurves);
            this.groupBoxDisplayModeGroup.Controls.Add(this.radioButtonOverwriteCurves);
            this.groupBoxDisplayModeGroup.Controls.Add(this.comboPanelPaintTo);
            this.groupBoxDisplayModeGroup.Location = new System.Drawing.Point(320, 216);
            this.groupBoxDisplayModeGroup.Name = "groupBoxDisplayModeGroup";
            this.groupBoxDisplayModeGroup.Size = new System.Drawing.Size(322, 104);
            this.groupBoxDisplayModeGroup.TabIndex = 5;
            this.groupBoxDisplayModeGroup.TabStop = false;
            this.groupBoxDisplayModeGroup.Text = "groupBoxDisplayModeGroup";
            this.groupBoxDisplayModeGroup.TranslationKey = null;
            // 
            // radioButtonPaintOverCurves
            // 
            this.radioButtonPaintOverCurves.Location = new System.Drawing.Point(152, 72);
            this.radioButtonPaintOverCurves.Name = "radioButtonPaintOverCurves";
            this.radioButtonPaintOverCurves.Size = new System.Drawing.Size(144, 24);
            this.radioButtonPaintOverCurves.TabIndex = 2;
            this.radioButtonPaintOverCurves.Text = "radioButtonPaintOverCurves";
            this.radioButtonPaintOverCurves.TranslationKey = null;
            // 
            // radioButtonOverwriteCurves
            // 
            this.radioButtonOverwriteCurves.Location = new System.Drawing.Point(152, 48);
            this.radioButtonOverwriteCurves.Name = "radioButtonOverwriteCurves";
            this.radioButtonOverwriteCurves.Size = new System.Drawing.Size(162, 24);
            this.radioButtonOverwriteCurves.TabIndex = 1;
            this.radioButtonOverwriteCurves.Text = "radioButtonOverwriteCurves";
            this.radioButtonOverwriteCurves.TranslationKey = null;
            // 
            // comboPanelPaintTo
            // 
            this.comboPanelPaintTo.ComboBoxFilter = null;
            this.comboPanelPaintTo.Command = null;
            this.comboPanelPaintTo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboPanelPaintTo.LabelText = "comboPanelPaintTo";
            this.comboPanelPaintTo.LabelWidth = 144;
            this.comboPanelPaintTo.LinkedVar = null;
            this.comboPanelPaintTo.Location = new System.Drawing.Point(8, 24);
            this.comboPanelPaintTo.Name = "comboPanelPaintTo";
            this.comboPanelPaintTo.SelectedIndex = -1;
            this.comboPanelPaintTo.SelectedItem = null;
            this.comboPanelPaintTo.SelectedValue = null;
            this.comboPanelPaintTo.Size = new System.Drawing.Size(306, 24);
            this.comboPanelPaintTo.TabIndex = 0;
            // 
            // TraceConfigurationPanel
            // 
            this.Controls.Add(this.groupBoxDisplayModeGroup);
            this.Controls.Add(this.groupBoxTriggerModeGroup);
            this.Controls.Add(this.groupBoxTraceControl);
            this.Controls.Add(this.groupBoxTrigger);
            this.Controls.Add(this.groupBoxTraceChannel2);
            this.Controls.Add(this.groupBoxTraceChannel1);
            this.HelpInfo.Bookmark = "";
            this.HelpInfo.HelpFile = null;
            this.Name = "TraceConfigurationPanel";
            this.Size = new System.Drawing.Size(1401, 764);
            this.groupBoxTraceChannel1.ResumeLayout(false);
            this.groupBoxTraceChannel2.ResumeLayout(false);
            this.groupBoxTrigger.ResumeLayout(false);
            this.groupBoxTraceControl.ResumeLayout(false);
            this.groupBoxTriggerModeGroup.ResumeLayout(false);
            this.groupBoxDisplayModeGroup.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
