/*
 * Serves as the editor page for closed-loop controller tuning: it binds eight editable value
 * panels (current, speed and position control) and five read-only panels to parameter variables,
 * then gives them unit types, translation keys and help bookmarks. Between OnSelection and
 * OnDeselection it listens to parameter change events, and each change to a tuning value promotes
 * the shared ClosedLoopSettingsCondition to its "manually changed" counterpart and restyles the
 * fonts. That condition variable is the central state: it picks the hint text and colour and
 * decides whether a value equal to its default is drawn in italics. The track bar and the
 * AdjustmentValue variable mirror each other, while simulate and reset go out as commands through
 * the service provider.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInBase.Drives.Communication;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Panels
{
    public partial class ClosedLoopPanel : CmmpAsMainPage
    {
        /// <summary>
        /// InitializeComponent has to run before the next two lines, because it creates
        /// editabilityUserControl. The help file is taken from the runtime type name, so a derived
        /// page would get its own name, and the editability control is given the same help file.
        /// </summary>
        public ClosedLoopPanel()
        {
            InitializeComponent();
            HelpInfo.HelpFile = GetType().Name;
            editabilityUserControl.HelpInfo.HelpFile = HelpInfo.HelpFile;
        }

        /// <summary>
        /// The editable panels receive the variable's full name as a string through ValueVar,
        /// whereas the read-only panels receive the variable object through ValueVarLink. Total
        /// load comes from ApplicationData and the cycle times from Configuration, not from
        /// ClosedLoopSettings, so those panels follow variables that this page never writes.
        /// </summary>
        protected override void SetupDataBinding()
        {
            valuePanelPositionControlDeadRange.ValueVar = Params.CmmpAs.Controller.ClosedLoopSettings.PositionControl.DeadRange.FullName;
            valuePanelPositionControlCorrectionSpeed.ValueVar = Params.CmmpAs.Controller.ClosedLoopSettings.PositionControl.CorrectionSpeed.FullName;
            valuePanelPositionControlGain.ValueVar = Params.CmmpAs.Controller.ClosedLoopSettings.PositionControl.Gain.FullName;
            valuePanelSpeedControlFilter.ValueVar = Params.CmmpAs.Controller.ClosedLoopSettings.SpeedControl.Filter.FullName;
            valuePanelSpeedControlTimeConstant.ValueVar = Params.CmmpAs.Controller.ClosedLoopSettings.SpeedControl.TimeConstant.FullName;
            valuePanelSpeedControlGain.ValueVar = Params.CmmpAs.Controller.ClosedLoopSettings.SpeedControl.Gain.FullName;
            valuePanelCurrentControlTimeConstant.ValueVar = Params.CmmpAs.Controller.ClosedLoopSettings.CurrentControl.TimeConstant.FullName;
            valuePanelCurrentControlGain.ValueVar = Params.CmmpAs.Controller.ClosedLoopSettings.CurrentControl.Gain.FullName;
            roValuePanelTotalLoad.ValueVarLink = Params.CmmpAs.ApplicationData.Environment.TotalLoad;
            roValuePanelInertiaRatio.ValueVarLink = Params.CmmpAs.Controller.ClosedLoopSettings.InertiaRatio;
            roValuePanelCycleTimeCurrent.ValueVarLink = Params.CmmpAs.Configuration.Controller.CycleTimeCurrent;
            roValuePanelCycleTimeVelocity.ValueVarLink = Params.CmmpAs.Configuration.Controller.CycleTimeVelocity;
            roValuePanelCycleTimePosition.ValueVarLink = Params.CmmpAs.Configuration.Controller.CycleTimePosition;
        }

        /// <summary>
        /// Unit types are plain strings. The inertia ratio panel gets none, which matches its empty
        /// designer unit text and its ratio-style value.
        /// </summary>
        protected override void SetupUnitTypes()
        {
            valuePanelPositionControlDeadRange.UnitType = "Position";
            valuePanelPositionControlCorrectionSpeed.UnitType = "Velocity";
            valuePanelPositionControlGain.UnitType = "Gain";
            valuePanelSpeedControlFilter.UnitType = "TimeFine";
            valuePanelSpeedControlTimeConstant.UnitType = "TimeFine";
            valuePanelSpeedControlGain.UnitType = "Gain";
            valuePanelCurrentControlTimeConstant.UnitType = "TimeFine";
            valuePanelCurrentControlGain.UnitType = "Gain";
            roValuePanelTotalLoad.UnitType = "Weight";
            roValuePanelCycleTimeCurrent.UnitType = "TimeMicroSeconds";
            roValuePanelCycleTimeVelocity.UnitType = "TimeMicroSeconds";
            roValuePanelCycleTimePosition.UnitType = "TimeMicroSeconds";
        }

        /// <summary>
        /// Two keys set here are not final. labelHint's key is replaced by UpdateControls, and
        /// roValuePanelTotalLoad's label key is replaced by UpdateTotalLoadLabel, both on every
        /// OnSelection.
        /// </summary>
        protected override void SetupTranslations()
        {
            valuePanelPositionControlDeadRange.LabelTranslationKey = Translations.ClosedLoopPositionControlDeadRange.ID;
            valuePanelPositionControlCorrectionSpeed.LabelTranslationKey = Translations.ClosedLoopPositionControlCorrectionSpeed.ID;
            valuePanelPositionControlGain.LabelTranslationKey = Translations.ClosedLoopPositionControlGain.ID;
            valuePanelSpeedControlFilter.LabelTranslationKey = Translations.ClosedLoopSpeedControlFilter.ID;
            valuePanelSpeedControlTimeConstant.LabelTranslationKey = Translations.ClosedLoopSpeedControlTimeConstant.ID;
            valuePanelSpeedControlGain.LabelTranslationKey = Translations.ClosedLoopSpeedControlGain.ID;
            valuePanelCurrentControlTimeConstant.LabelTranslationKey = Translations.ClosedLoopCurrentControlTimeConstant.ID;
            valuePanelCurrentControlGain.LabelTranslationKey = Translations.ClosedLoopCurrentControlGain.ID;
            roValuePanelTotalLoad.LabelTranslationKey = Translations.ApplicationDataTotalLoad.ID;
            roValuePanelInertiaRatio.LabelTranslationKey = Translations.ClosedLoopInertiaRatio.ID;
            groupBoxCycleTimes.TranslationKey = Translations.ClosedLoopCycleTimes.ID;
            roValuePanelCycleTimeCurrent.LabelTranslationKey = Translations.ClosedLoopCycleTimeCurrent.ID;
            roValuePanelCycleTimeVelocity.LabelTranslationKey = Translations.ClosedLoopCycleTimeVelocity.ID;
            roValuePanelCycleTimePosition.LabelTranslationKey = Translations.ClosedLoopCycleTimePosition.ID;
            groupBoxSimulation.TranslationKey = Translations.ApplicationDataSimulationData.ID;
            groupBoxCalculation.TranslationKey = Translations.ClosedLoopCalculation.ID;
            groupBoxPositionControl.TranslationKey = Translations.ClosedLoopPositionControl.ID;
            groupBoxSpeedControl.TranslationKey = Translations.ClosedLoopSpeedControl.ID;
            groupBoxCurrentControl.TranslationKey = Translations.ClosedLoopCurrentControl.ID;
            buttonSimulateOpt.TranslationKey = Translations.Simulate.ID;
            labelSoft.TranslationKey = Translations.ClosedLoopSoft.ID;
            labelMiddle.TranslationKey = Translations.ClosedLoopMiddle.ID;
            labelHard.TranslationKey = Translations.ClosedLoopHard.ID;
            editabilityUserControl.WarningMessageTranslationKey = Translations.WarningTextDangerousModificationClosedLoop.ID;
            labelHint.TranslationKey = Translations.ClosedLoopHintDefaultValues.ID;
        }

        /// <summary>
        /// Each bookmark copies the translation key that is current at call time, so this relies on
        /// SetupTranslations having run first. If it runs earlier, the bookmarks keep whatever keys
        /// the controls had before. Only the eight editable panels and the simulate button get
        /// bookmarks here.
        /// </summary>
        protected override void SetupHelp()
        {
            valuePanelPositionControlDeadRange.HelpInfo.Bookmark = valuePanelPositionControlDeadRange.LabelTranslationKey;
            valuePanelPositionControlCorrectionSpeed.HelpInfo.Bookmark = valuePanelPositionControlCorrectionSpeed.LabelTranslationKey;
            valuePanelPositionControlGain.HelpInfo.Bookmark = valuePanelPositionControlGain.LabelTranslationKey;
            valuePanelSpeedControlFilter.HelpInfo.Bookmark = valuePanelSpeedControlFilter.LabelTranslationKey;
            valuePanelSpeedControlTimeConstant.HelpInfo.Bookmark = valuePanelSpeedControlTimeConstant.LabelTranslationKey;
            valuePanelSpeedControlGain.HelpInfo.Bookmark = valuePanelSpeedControlGain.LabelTranslationKey;
            valuePanelCurrentControlTimeConstant.HelpInfo.Bookmark = valuePanelCurrentControlTimeConstant.LabelTranslationKey;
            valuePanelCurrentControlGain.HelpInfo.Bookmark = valuePanelCurrentControlGain.LabelTranslationKey;
            buttonSimulateOpt.HelpInfo.Bookmark = buttonSimulateOpt.TranslationKey;
        }

        /// <summary>
        /// The motor id, axis id and AdjustmentValue are observed through ValueChanged, and the
        /// closed-loop variables through AsyncValueChanged. Nothing is observed while the page is
        /// deselected, so all derived UI state is recomputed once after subscribing.
        /// </summary>
        public override void OnSelection()
        {
            base.OnSelection();
            Params.CmmpAs.Configuration.Motor.Id.ValueChanged += new EventHandler(MotorId_ValueChanged);
            Params.CmmpAs.Configuration.Axis.Id.ValueChanged += new EventHandler(AxisType_ValueChanged);
            Params.CmmpAs.Controller.ClosedLoopSettings.ClosedLoopSettingsCondition.AsyncValueChanged += new EventHandler(ClosedLoopSettingsCondition_ValueChanged);
            Params.CmmpAs.Controller.ClosedLoopSettings.CurrentControl.Gain.AsyncValueChanged += new EventHandler(CurrentControlGain_ValueChanged);
            Params.CmmpAs.Controller.ClosedLoopSettings.CurrentControl.TimeConstant.AsyncValueChanged += new EventHandler(CurrentControlTimeConstant_ValueChanged);
            Params.CmmpAs.Controller.ClosedLoopSettings.PositionControl.CorrectionSpeed.AsyncValueChanged += new EventHandler(PositionControlCorrectionSpeed_ValueChanged);
            Params.CmmpAs.Controller.ClosedLoopSettings.PositionControl.DeadRange.AsyncValueChanged += new EventHandler(PositionControlDeadRange_ValueChanged);
            Params.CmmpAs.Controller.ClosedLoopSettings.PositionControl.Gain.AsyncValueChanged += new EventHandler(PositionControlGain_ValueChanged);
            Params.CmmpAs.Controller.ClosedLoopSettings.SpeedControl.Filter.AsyncValueChanged += new EventHandler(SpeedControlFilter_ValueChanged);
            Params.CmmpAs.Controller.ClosedLoopSettings.SpeedControl.Gain.AsyncValueChanged += new EventHandler(SpeedControlGain_ValueChanged);
            Params.CmmpAs.Controller.ClosedLoopSettings.SpeedControl.TimeConstant.AsyncValueChanged += new EventHandler(SpeedControlTimeConstant_ValueChanged);
            Params.CmmpAs.Controller.ClosedLoopSettings.AdjustmentValue.ValueChanged += new EventHandler(AdjustmentValue_ValueChanged);
            // UpdateControls sets the hint's text key before UpdateHintColor sets its colour.
            // UpdateTrackBar copies the stored adjustment value into the slider, so the designer's
            // initial 50 never survives a selection.
            UpdateControls();
            UpdateTotalLoadLabel();
            UpdateInertiaRatioVisible();
            UpdateAllFonts();
            UpdateTrackBar();
            UpdateHintColor();
        }

        /// <summary>
        /// Each removal here must match an addition in OnSelection, with the same event and the
        /// same handler method. A handler added in only one of the two methods would either stay
        /// attached after deselection or be attached once more on every selection.
        /// </summary>
        public override void OnDeselection()
        {
            base.OnDeselection();
            Params.CmmpAs.Configuration.Motor.Id.ValueChanged -= new EventHandler(MotorId_ValueChanged);
            Params.CmmpAs.Configuration.Axis.Id.ValueChanged -= new EventHandler(AxisType_ValueChanged);
            Params.CmmpAs.Controller.ClosedLoopSettings.ClosedLoopSettingsCondition.AsyncValueChanged -= new EventHandler(ClosedLoopSettingsCondition_ValueChanged);
            Params.CmmpAs.Controller.ClosedLoopSettings.CurrentControl.Gain.AsyncValueChanged -= new EventHandler(CurrentControlGain_ValueChanged);
            Params.CmmpAs.Controller.ClosedLoopSettings.CurrentControl.TimeConstant.AsyncValueChanged -= new EventHandler(CurrentControlTimeConstant_ValueChanged);
            Params.CmmpAs.Controller.ClosedLoopSettings.PositionControl.CorrectionSpeed.AsyncValueChanged -= new EventHandler(PositionControlCorrectionSpeed_ValueChanged);
            Params.CmmpAs.Controller.ClosedLoopSettings.PositionControl.DeadRange.AsyncValueChanged -= new EventHandler(PositionControlDeadRange_ValueChanged);
            Params.CmmpAs.Controller.ClosedLoopSettings.PositionControl.Gain.AsyncValueChanged -= new EventHandler(PositionControlGain_ValueChanged);
            Params.CmmpAs.Controller.ClosedLoopSettings.SpeedControl.Filter.AsyncValueChanged -= new EventHandler(SpeedControlFilter_ValueChanged);
            Params.CmmpAs.Controller.ClosedLoopSettings.SpeedControl.Gain.AsyncValueChanged -= new EventHandler(SpeedControlGain_ValueChanged);
            Params.CmmpAs.Controller.ClosedLoopSettings.SpeedControl.TimeConstant.AsyncValueChanged -= new EventHandler(SpeedControlTimeConstant_ValueChanged);
            Params.CmmpAs.Controller.ClosedLoopSettings.AdjustmentValue.ValueChanged -= new EventHandler(AdjustmentValue_ValueChanged);
        }

        /// <summary>
        /// A new adapter is built on every read. Only the eight editable panels are wrapped as
        /// SynchronisationUnits, so the read-only load, ratio and cycle-time panels take no part in
        /// upload or download. A single upload command and a single download command cover all
        /// eight units.
        /// </summary>
        public override CommunicationAdapter CommunicationAdapter
        {
            get
            {
                ArrayList units = new ArrayList();
                units.Add(new SynchronisationUnit(valuePanelCurrentControlGain));
                units.Add(new SynchronisationUnit(valuePanelCurrentControlTimeConstant));
                units.Add(new SynchronisationUnit(valuePanelPositionControlGain));
                units.Add(new SynchronisationUnit(valuePanelPositionControlCorrectionSpeed));
                units.Add(new SynchronisationUnit(valuePanelPositionControlDeadRange));
                units.Add(new SynchronisationUnit(valuePanelSpeedControlGain));
                units.Add(new SynchronisationUnit(valuePanelSpeedControlTimeConstant));
                units.Add(new SynchronisationUnit(valuePanelSpeedControlFilter));
                string pageName = Translations.TreeViewClosedLoop.ID;
                string[] uploadCommands = new string[] { "UploadPageClosedLoopCurrentControl" };
                string[] downloadCommands = new string[] { "DownloadPageClosedLoopCurrentControl" };
                // ArrayList.ToArray(Type) returns a plain Array, so the cast to
                // SynchronisationUnit[] is needed.
                return new CommunicationAdapter(pageName, uploadCommands, downloadCommands, (SynchronisationUnit[])units.ToArray(typeof(SynchronisationUnit)));
            }
        }

        /// <summary>
        /// This is a short-circuiting AND over seven validity flags. The control groups are checked
        /// as a whole through GetVar(). Total load, the cycle times and AdjustmentValue do not
        /// affect the result.
        /// </summary>
        public override bool IsValid()
        {
            return Params.CmmpAs.Controller.ClosedLoopSettings.ClosedLoopEditMode.Valid
                && Params.CmmpAs.Controller.ClosedLoopSettings.ClosedLoopSettingsCondition.Valid
                && Params.CmmpAs.Controller.ClosedLoopSettings.CurrentControl.GetVar().Valid
                && Params.CmmpAs.Controller.ClosedLoopSettings.ExpertMode.Valid
                && Params.CmmpAs.Controller.ClosedLoopSettings.InertiaRatio.Valid
                && Params.CmmpAs.Controller.ClosedLoopSettings.PositionControl.GetVar().Valid
                && Params.CmmpAs.Controller.ClosedLoopSettings.SpeedControl.GetVar().Valid;
        }

        /// <summary>
        /// Seeds the editability control from the stored ExpertMode flag after the base
        /// initialisation. The reverse direction, from control to variable, is handled by
        /// editabilityUserControl_EditableChanged.
        /// </summary>
        protected override void InitSP()
        {
            base.InitSP();
            editabilityUserControl.Editable = Params.CmmpAs.Controller.ClosedLoopSettings.ExpertMode.Value;
        }

        /// <summary>
        /// A motor change can change IsElgl and the user-defined motor's validity, which
        /// UpdateControls uses for enablement. Only UpdateControls is re-run here.
        /// </summary>
        private void MotorId_ValueChanged(object sender, EventArgs e)
        {
            UpdateControls();
        }

        /// <summary>
        /// Although the name says axis type, this handles changes to the axis id. It re-runs
        /// enablement and the hint, but not UpdateInertiaRatioVisible or UpdateTotalLoadLabel,
        /// which run only on selection.
        /// </summary>
        private void AxisType_ValueChanged(object sender, EventArgs e)
        {
            UpdateControls();
        }

        /// <summary>
        /// Sends the simulate command with no argument. The button can only be clicked while
        /// UpdateControls has left it enabled.
        /// </summary>
        private void buttonSimulateOpt_Click(object sender, EventArgs e)
        {
            this.ServiceProvider.SendCommand(Commands.Simulate, null);
        }

        /// <summary>
        /// The condition feeds three outputs: the hint text key and the enablement in
        /// UpdateControls, the italic rule in UpdateAllFonts, and the red or normal colour in
        /// UpdateHintColor. All three are refreshed together here.
        /// </summary>
        private void ClosedLoopSettingsCondition_ValueChanged(object sender, EventArgs e)
        {
            UpdateControls();
            UpdateAllFonts();
            UpdateHintColor();
        }

        /// <summary>
        /// Runs when the panel is losing focus. It only restyles the font from the variable's
        /// current value and leaves e.Cancel alone, so validation never blocks the focus change.
        /// The other seven _Validating handlers below follow the same pattern for their own
        /// variable.
        /// </summary>
        private void valuePanelCurrentControlGain_Validating(object sender, CancelEventArgs e)
        {
            UpdateControlFont(valuePanelCurrentControlGain, Params.CmmpAs.Controller.ClosedLoopSettings.CurrentControl.Gain, Params.CmmpAs.Controller.ClosedLoopSettings.Defaults.CurrentControl.Gain);
        }

        /// <summary>
        /// The condition is promoted before the font is updated, so UpdateControlFont reads the new
        /// condition. For example, with edit mode ManuallyValues, DefaultValues becomes
        /// DefaultValuesManuallyChanged, which still allows italics when the value equals its
        /// default. If assigning the condition raises its change event,
        /// ClosedLoopSettingsCondition_ValueChanged also refreshes all fonts and the hint.
        /// </summary>
        private void CurrentControlGain_ValueChanged(object sender, EventArgs e)
        {
            UpdateClosedLoopSettingsCondition();
            UpdateControlFont(valuePanelCurrentControlGain, Params.CmmpAs.Controller.ClosedLoopSettings.CurrentControl.Gain, Params.CmmpAs.Controller.ClosedLoopSettings.Defaults.CurrentControl.Gain);
        }

        private void valuePanelCurrentControlTimeConstant_Validating(object sender, CancelEventArgs e)
        {
            UpdateControlFont(valuePanelCurrentControlTimeConstant, Params.CmmpAs.Controller.ClosedLoopSettings.CurrentControl.TimeConstant, Params.CmmpAs.Controller.ClosedLoopSettings.Defaults.CurrentControl.TimeConstant);
        }

        private void CurrentControlTimeConstant_ValueChanged(object sender, EventArgs e)
        {
            UpdateClosedLoopSettingsCondition();
            UpdateControlFont(valuePanelCurrentControlTimeConstant, Params.CmmpAs.Controller.ClosedLoopSettings.CurrentControl.TimeConstant, Params.CmmpAs.Controller.ClosedLoopSettings.Defaults.CurrentControl.TimeConstant);
        }

        private void valuePanelPositionControlCorrectionSpeed_Validating(object sender, CancelEventArgs e)
        {
            UpdateControlFont(valuePanelPositionControlCorrectionSpeed, Params.CmmpAs.Controller.ClosedLoopSettings.PositionControl.CorrectionSpeed, Params.CmmpAs.Controller.ClosedLoopSettings.Defaults.PositionControl.CorrectionSpeed);
        }

        private void PositionControlCorrectionSpeed_ValueChanged(object sender, EventArgs e)
        {
            UpdateClosedLoopSettingsCondition();
            UpdateControlFont(valuePanelPositionControlCorrectionSpeed, Params.CmmpAs.Controller.ClosedLoopSettings.PositionControl.CorrectionSpeed, Params.CmmpAs.Controller.ClosedLoopSettings.Defaults.PositionControl.CorrectionSpeed);
        }

        private void valuePanelPositionControlDeadRange_Validating(object sender, CancelEventArgs e)
        {
            UpdateControlFont(valuePanelPositionControlDeadRange, Params.CmmpAs.Controller.ClosedLoopSettings.PositionControl.DeadRange, Params.CmmpAs.Controller.ClosedLoopSettings.Defaults.PositionControl.DeadRange);
        }

        private void PositionControlDeadRange_ValueChanged(object sender, EventArgs e)
        {
            UpdateClosedLoopSettingsCondition();
            UpdateControlFont(valuePanelPositionControlDeadRange, Params.CmmpAs.Controller.ClosedLoopSettings.PositionControl.DeadRange, Params.CmmpAs.Controller.ClosedLoopSettings.Defaults.PositionControl.DeadRange);
        }

        private void valuePanelPositionControlGain_Validating(object sender, CancelEventArgs e)
        {
            UpdateControlFont(valuePanelPositionControlGain, Params.CmmpAs.Controller.ClosedLoopSettings.PositionControl.Gain, Params.CmmpAs.Controller.ClosedLoopSettings.Defaults.PositionControl.Gain);
        }

        private void PositionControlGain_ValueChanged(object sender, EventArgs e)
        {
            UpdateClosedLoopSettingsCondition();
            UpdateControlFont(valuePanelPositionControlGain, Params.CmmpAs.Controller.ClosedLoopSettings.PositionControl.Gain, Params.CmmpAs.Controller.ClosedLoopSettings.Defaults.PositionControl.Gain);
        }

        private void valuePanelSpeedControlFilter_Validating(object sender, CancelEventArgs e)
        {
            UpdateControlFont(valuePanelSpeedControlFilter, Params.CmmpAs.Controller.ClosedLoopSettings.SpeedControl.Filter, Params.CmmpAs.Controller.ClosedLoopSettings.Defaults.SpeedControl.Filter);
        }

        private void SpeedControlFilter_ValueChanged(object sender, EventArgs e)
        {
            UpdateClosedLoopSettingsCondition();
            UpdateControlFont(valuePanelSpeedControlFilter, Params.CmmpAs.Controller.ClosedLoopSettings.SpeedControl.Filter, Params.CmmpAs.Controller.ClosedLoopSettings.Defaults.SpeedControl.Filter);
        }

        private void valuePanelSpeedControlGain_Validating(object sender, CancelEventArgs e)
        {
            UpdateControlFont(valuePanelSpeedControlGain, Params.CmmpAs.Controller.ClosedLoopSettings.SpeedControl.Gain, Params.CmmpAs.Controller.ClosedLoopSettings.Defaults.SpeedControl.Gain);
        }

        private void SpeedControlGain_ValueChanged(object sender, EventArgs e)
        {
            UpdateClosedLoopSettingsCondition();
            UpdateControlFont(valuePanelSpeedControlGain, Params.CmmpAs.Controller.ClosedLoopSettings.SpeedControl.Gain, Params.CmmpAs.Controller.ClosedLoopSettings.Defaults.SpeedControl.Gain);
        }

        private void valuePanelSpeedControlTimeConstant_Validating(object sender, CancelEventArgs e)
        {
            UpdateControlFont(valuePanelSpeedControlTimeConstant, Params.CmmpAs.Controller.ClosedLoopSettings.SpeedControl.TimeConstant, Params.CmmpAs.Controller.ClosedLoopSettings.Defaults.SpeedControl.TimeConstant);
        }

        /// <summary>
        /// This is the only value handler that also refreshes the hint colour.
        /// </summary>
        private void SpeedControlTimeConstant_ValueChanged(object sender, EventArgs e)
        {
            UpdateClosedLoopSettingsCondition();
            UpdateControlFont(valuePanelSpeedControlTimeConstant, Params.CmmpAs.Controller.ClosedLoopSettings.SpeedControl.TimeConstant, Params.CmmpAs.Controller.ClosedLoopSettings.Defaults.SpeedControl.TimeConstant);
            UpdateHintColor();
        }

        /// <summary>
        /// Shared by all eight editable panels. Simply focusing a panel switches the edit mode to
        /// ManuallyValues, even if nothing is typed, and that mode is what makes the next value
        /// change promote the condition in UpdateClosedLoopSettingsCondition.
        /// </summary>
        private void valuePanel_Enter(object sender, EventArgs e)
        {
            Params.CmmpAs.Controller.ClosedLoopSettings.ClosedLoopEditMode.Value = CMMPASVarsT.ClosedLoopEditModeEnum.ManuallyValues;
        }

        /// <summary>
        /// Writes the control's state back to ExpertMode before refreshing, because UpdateControls
        /// reads ExpertMode to decide which panels are editable.
        /// </summary>
        private void editabilityUserControl_EditableChanged()
        {
            Params.CmmpAs.Controller.ClosedLoopSettings.ExpertMode.Value = editabilityUserControl.Editable;
            UpdateControls();
            UpdateAllFonts();
        }

        /// <summary>
        /// Resets the slider to 50, the midpoint of its 0 to 100 range, but does not write
        /// AdjustmentValue. Setting TrackBar.Value in code does not raise Scroll, so the variable
        /// keeps whatever value the reset command leaves it with.
        /// </summary>
        private void editabilityUserControl_ResetToDefaults()
        {
            this.ServiceProvider.SendCommand(Commands.ResetClosedLoopSettings, null);
            tBClosedLoopAdjustment.Value = 50;
        }

        /// <summary>
        /// Scroll is raised only by mouse or keyboard movement, so only user changes are written to
        /// the variable. The resulting AdjustmentValue change calls UpdateTrackBar, which assigns
        /// the same value back without raising Scroll again, so no loop forms.
        /// </summary>
        private void tBClosedLoopAdjustment_Scroll(object sender, EventArgs e)
        {
            Params.CmmpAs.Controller.ClosedLoopSettings.AdjustmentValue.Value = tBClosedLoopAdjustment.Value;
        }

        private void AdjustmentValue_ValueChanged(object sender, EventArgs e)
        {
            UpdateTrackBar();
        }

        /// <summary>
        /// The speed filter is always editable, and the other seven panels only in expert mode.
        /// Simulate needs all three conditions at once: the axis is not both user-defined and
        /// linear, the motor is not Elgl, and the user-defined motor group is valid. For example, a
        /// user-defined linear axis disables it even with a valid motor. The slider and its three
        /// labels depend only on Elgl.
        /// </summary>
        private void UpdateControls()
        {
            bool isElgl = Params.Runtime.Plugin.Configuration.Motor.IsElgl.Value;
            bool expertMode = Params.CmmpAs.Controller.ClosedLoopSettings.ExpertMode.Value;
            bool isUserDefinedLinearAxis = Params.CmmpAs.Configuration.Axis.IsUserDefined.Value && Params.CmmpAs.Configuration.Axis.IsLinear.Value;
            bool userDefinedMotorValid = Params.CmmpAs.Configuration.UserDefinedMotor.GetVar().Valid;
            valuePanelSpeedControlFilter.Editable = true;
            valuePanelSpeedControlGain.Editable = expertMode;
            valuePanelSpeedControlTimeConstant.Editable = expertMode;
            valuePanelPositionControlCorrectionSpeed.Editable = expertMode;
            valuePanelPositionControlDeadRange.Editable = expertMode;
            valuePanelPositionControlGain.Editable = expertMode;
            valuePanelCurrentControlGain.Editable = expertMode;
            valuePanelCurrentControlTimeConstant.Editable = expertMode;
            buttonSimulateOpt.Enabled = !isUserDefinedLinearAxis && !isElgl && userDefinedMotorValid;
            tBClosedLoopAdjustment.Enabled = !isElgl;
            labelSoft.Enabled = !isElgl;
            labelMiddle.Enabled = !isElgl;
            labelHard.Enabled = !isElgl;
            // The hint key is the enum entry text looked up by the condition's integer value, so
            // each condition selects its own hint translation and replaces the key set in
            // SetupTranslations.
            Variable conditionVar = Params.CmmpAs.Controller.ClosedLoopSettings.ClosedLoopSettingsCondition;
            string hintKey = conditionVar.EnumEntries.GetText((int)Params.CmmpAs.Controller.ClosedLoopSettings.ClosedLoopSettingsCondition.Value);
            labelHint.TranslationKey = hintKey;
        }

        /// <summary>
        /// Italics mark a value that still equals its default, and only while the condition is
        /// DefaultValues or DefaultValuesManuallyChanged. Every other case gets regular style. If
        /// either variable is null, the panel is left untouched. A new font is created only when
        /// the style actually differs, and it is built from Control.DefaultFont's family and size
        /// rather than the panel's previous font.
        /// </summary>
        private void UpdateControlFont(Zallevia.EditorSDK.Forms.ValuePanel valuePanel, Variable currentVar, Variable defaultVar)
        {
            CMMPASVarsT.ClosedLoopSettingsConditionEnum condition = Params.CmmpAs.Controller.ClosedLoopSettings.ClosedLoopSettingsCondition.Value;
            if (currentVar != null && defaultVar != null)
            {
                if (condition == CMMPASVarsT.ClosedLoopSettingsConditionEnum.DefaultValues || condition == CMMPASVarsT.ClosedLoopSettingsConditionEnum.DefaultValuesManuallyChanged)
                {
                    // The values are compared with ==. When they match, the next steps apply
                    // italics and pad the text.
                    if (currentVar.Value == defaultVar.Value)
                    {
                        if (valuePanel.ValueFont.Style != FontStyle.Italic)
                            valuePanel.ValueFont = new Font(System.Windows.Forms.Control.DefaultFont.FontFamily, System.Windows.Forms.Control.DefaultFont.Size, FontStyle.Italic);
                        // For italic values, one trailing space is appended to non-empty text, for
                        // example "2,5" becomes "2,5 ". The EndsWith check keeps repeated calls
                        // from adding more spaces. The regular-style branches leave ValueText as
                        // it is.
                        if (valuePanel.ValueText.Length > 0 && !valuePanel.ValueText.EndsWith(" "))
                        {
                            valuePanel.ValueText = valuePanel.ValueText.TrimEnd(' ') + " ";
                        }
                    }
                    else
                    {
                        if (valuePanel.ValueFont.Style != FontStyle.Regular)
                            valuePanel.ValueFont = new Font(System.Windows.Forms.Control.DefaultFont.FontFamily, System.Windows.Forms.Control.DefaultFont.Size, FontStyle.Regular);
                    }
                }
                else
                {
                    if (valuePanel.ValueFont.Style != FontStyle.Regular)
                        valuePanel.ValueFont = new Font(System.Windows.Forms.Control.DefaultFont.FontFamily, System.Windows.Forms.Control.DefaultFont.Size, FontStyle.Regular);
                }
            }
        }

        /// <summary>
        /// Applies the italic-or-regular rule to all eight editable panels, each paired with its
        /// matching Defaults variable. It is called on selection, on condition changes and when
        /// editability changes.
        /// </summary>
        private void UpdateAllFonts()
        {
            UpdateControlFont(valuePanelCurrentControlGain, Params.CmmpAs.Controller.ClosedLoopSettings.CurrentControl.Gain, Params.CmmpAs.Controller.ClosedLoopSettings.Defaults.CurrentControl.Gain);
            UpdateControlFont(valuePanelCurrentControlTimeConstant, Params.CmmpAs.Controller.ClosedLoopSettings.CurrentControl.TimeConstant, Params.CmmpAs.Controller.ClosedLoopSettings.Defaults.CurrentControl.TimeConstant);
            UpdateControlFont(valuePanelPositionControlCorrectionSpeed, Params.CmmpAs.Controller.ClosedLoopSettings.PositionControl.CorrectionSpeed, Params.CmmpAs.Controller.ClosedLoopSettings.Defaults.PositionControl.CorrectionSpeed);
            UpdateControlFont(valuePanelPositionControlDeadRange, Params.CmmpAs.Controller.ClosedLoopSettings.PositionControl.DeadRange, Params.CmmpAs.Controller.ClosedLoopSettings.Defaults.PositionControl.DeadRange);
            UpdateControlFont(valuePanelPositionControlGain, Params.CmmpAs.Controller.ClosedLoopSettings.PositionControl.Gain, Params.CmmpAs.Controller.ClosedLoopSettings.Defaults.PositionControl.Gain);
            UpdateControlFont(valuePanelSpeedControlFilter, Params.CmmpAs.Controller.ClosedLoopSettings.SpeedControl.Filter, Params.CmmpAs.Controller.ClosedLoopSettings.Defaults.SpeedControl.Filter);
            UpdateControlFont(valuePanelSpeedControlGain, Params.CmmpAs.Controller.ClosedLoopSettings.SpeedControl.Gain, Params.CmmpAs.Controller.ClosedLoopSettings.Defaults.SpeedControl.Gain);
            UpdateControlFont(valuePanelSpeedControlTimeConstant, Params.CmmpAs.Controller.ClosedLoopSettings.SpeedControl.TimeConstant, Params.CmmpAs.Controller.ClosedLoopSettings.Defaults.SpeedControl.TimeConstant);
        }

        /// <summary>
        /// Only ManuallyValues mode promotes the condition to a manually changed state.
        /// CalculatedValues and InvalidValues both map to CalculatedValuesManuallyChanged.
        /// Conditions that are already manually changed have no case here and stay as they are. In
        /// UploadedValues or SyncValues mode, any value change resets the condition to
        /// UploadedValues. In any other edit mode the condition is left unchanged.
        /// </summary>
        private void UpdateClosedLoopSettingsCondition()
        {
            CMMPASVarsT.ClosedLoopSettingsConditionEnum condition = Params.CmmpAs.Controller.ClosedLoopSettings.ClosedLoopSettingsCondition.Value;
            CMMPASVarsT.ClosedLoopEditModeEnum editMode = Params.CmmpAs.Controller.ClosedLoopSettings.ClosedLoopEditMode.Value;
            if (editMode == CMMPASVarsT.ClosedLoopEditModeEnum.ManuallyValues)
            {
                switch (condition)
                {
                    case CMMPASVarsT.ClosedLoopSettingsConditionEnum.CalculatedValues:
                    case CMMPASVarsT.ClosedLoopSettingsConditionEnum.InvalidValues:
                        Params.CmmpAs.Controller.ClosedLoopSettings.ClosedLoopSettingsCondition.Value = CMMPASVarsT.ClosedLoopSettingsConditionEnum.CalculatedValuesManuallyChanged;
                        break;
                    case CMMPASVarsT.ClosedLoopSettingsConditionEnum.DefaultValues:
                        Params.CmmpAs.Controller.ClosedLoopSettings.ClosedLoopSettingsCondition.Value = CMMPASVarsT.ClosedLoopSettingsConditionEnum.DefaultValuesManuallyChanged;
                        break;
                    case CMMPASVarsT.ClosedLoopSettingsConditionEnum.UploadedValues:
                        Params.CmmpAs.Controller.ClosedLoopSettings.ClosedLoopSettingsCondition.Value = CMMPASVarsT.ClosedLoopSettingsConditionEnum.UploadedValuesManuallyChanged;
                        break;
                    case CMMPASVarsT.ClosedLoopSettingsConditionEnum.OnlineOptimizedValues:
                        Params.CmmpAs.Controller.ClosedLoopSettings.ClosedLoopSettingsCondition.Value = CMMPASVarsT.ClosedLoopSettingsConditionEnum.OnlineOptimizedValuesManuallyChanged;
                        break;
                    case CMMPASVarsT.ClosedLoopSettingsConditionEnum.UnsupportedValues:
                        Params.CmmpAs.Controller.ClosedLoopSettings.ClosedLoopSettingsCondition.Value = CMMPASVarsT.ClosedLoopSettingsConditionEnum.UnsupportedValuesManuallyChanged;
                        break;
                }
            }
            else if (editMode == CMMPASVarsT.ClosedLoopEditModeEnum.UploadedValues || editMode == CMMPASVarsT.ClosedLoopEditModeEnum.SyncValues)
            {
                Params.CmmpAs.Controller.ClosedLoopSettings.ClosedLoopSettingsCondition.Value = CMMPASVarsT.ClosedLoopSettingsConditionEnum.UploadedValues;
            }
        }

        /// <summary>
        /// A system-of-measurement index above 1 relabels the load panel as mass moment, and
        /// indices 0 and 1 keep the total-load label. This is evaluated only on selection, so a
        /// change made while the page is shown is picked up at the next selection.
        /// </summary>
        private void UpdateTotalLoadLabel()
        {
            if (Params.Runtime.Plugin.Configuration.SystemOfMeasurement.Index.Value > 1)
            {
                roValuePanelTotalLoad.LabelTranslationKey = Translations.ApplicationDataMassMoment.ID;
            }
            else
            {
                roValuePanelTotalLoad.LabelTranslationKey = Translations.ApplicationDataTotalLoad.ID;
            }
        }

        /// <summary>
        /// Hides the inertia ratio only when the axis is both user-defined and linear, the same
        /// combination that disables the simulate button.
        /// </summary>
        private void UpdateInertiaRatioVisible()
        {
            roValuePanelInertiaRatio.Visible = !Params.CmmpAs.Configuration.Axis.IsUserDefined.Value || !Params.CmmpAs.Configuration.Axis.IsLinear.Value;
        }

        /// <summary>
        /// Assigns the stored value directly. TrackBar throws ArgumentOutOfRangeException for
        /// values outside its 0 to 100 range, so the variable has to stay within that range.
        /// </summary>
        private void UpdateTrackBar()
        {
            tBClosedLoopAdjustment.Value = Params.CmmpAs.Controller.ClosedLoopSettings.AdjustmentValue.Value;
        }

        /// <summary>
        /// Only InvalidValues turns the hint red. Every other condition restores the same colour
        /// the designer gives labelHint initially.
        /// </summary>
        private void UpdateHintColor()
        {
            CMMPASVarsT.ClosedLoopSettingsConditionEnum condition = Params.CmmpAs.Controller.ClosedLoopSettings.ClosedLoopSettingsCondition.Value;
            if (condition == CMMPASVarsT.ClosedLoopSettingsConditionEnum.InvalidValues)
            {
                labelHint.ForeColor = Color.Red;
            }
            else
            {
                labelHint.ForeColor = Color.FromArgb(0, 145, 220);
            }
        }
    }
}
