namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Panels.Controller
{
    #region Using directives

    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    using Zallevia.Common;
    using Zallevia.Common.Translation;
    using Zallevia.EditorSDK;
    using Zallevia.EditorSDK.Data;
    using Zallevia.EditorSDK.Forms;
    using Zallevia.TORNETOR.PlugInBase.Drives.Communication;
    using Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Managers;
    using Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Panels;

    #endregion


    /// <summary>
    /// Part of ClosedLoopControl.cs
    /// </summary>
    public partial class ClosedLoopControl : AxisPage
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="ClosedLoopControl"/> class.
        /// </summary>
        public ClosedLoopControl()
        {
            // Initalize components
            InitializeComponent();
        }


        /// <summary>
        /// Initializes a new instance of the <see cref="ClosedLoopControl"/> class.
        /// </summary>
        /// <param name="configuration">The configuration.</param>
        public ClosedLoopControl(AxisPageConfiguration configuration)
            : base(configuration)
        {
            // Do not move initialization
            InitializeComponent();

            // Translate ...
            SetTranslationKeys();

            // Set bookmarks ...
            SetBookmarks();
        }

        #endregion


        #region Properties

        /// <summary>
        /// Gets the communication adapter holding the synchronization units of this page.
        /// </summary>
        public override CommunicationAdapter CommunicationAdapter
        {
            get
            {
                ArrayList synchronizationUnits = new ArrayList();
                synchronizationUnits.Add(new SynchronisationUnit(valuePanelCurrentControlGain));
                synchronizationUnits.Add(new SynchronisationUnit(valuePanelCurrentControlTimeConstant));

                if (Params.Cmmx.Axis.Configuration.Motor.IsEncoderInstalled.Value)
                {
                    synchronizationUnits.Add(new SynchronisationUnit(valuePanelPositionControlGain));
                    synchronizationUnits.Add(new SynchronisationUnit(valuePanelPositionControlCorrectionSpeed));
                    synchronizationUnits.Add(new SynchronisationUnit(valuePanelPositionControlDeadRange));
                    synchronizationUnits.Add(new SynchronisationUnit(valuePanelSpeedControlGain));
                    synchronizationUnits.Add(new SynchronisationUnit(valuePanelSpeedControlTimeConstant));
                    synchronizationUnits.Add(new SynchronisationUnit(valuePanelSpeedControlFilter));
                }

                return new AxisCommunicationAdapter(
                    AxisIndex,
                    Translations.TreeViewClosedLoop.ID,
                    new string[] { CommunicationMethodsManager.GetMethodUploadPageClosedLoopCurrentControl(AxisIndex) },
                    new string[] { CommunicationMethodsManager.GetMethodDownloadPageClosedLoopCurrentControl(AxisIndex) },
                    (SynchronisationUnit[])synchronizationUnits.ToArray(typeof(SynchronisationUnit)));
            }
        }

        #endregion


        #region Overrides

        /// <summary>
        /// Called when panel is getting visible.
        /// </summary>
        public override void OnSelection()
        {
            // Runs the base selection first, then hooks this page to the parameters it shows.
            // Every handler added here has a matching removal in OnDeselection, so the page only
            // reacts while it is visible.
            base.OnSelection();

            // Register value changed event handlers
            Params.Cmmx.Axis.Configuration.Motor.IsEncoderInstalled.AsyncValueChanged += new EventHandler(
                EncoderInstalledValueChanged);
            // Simulation support and the axis id both decide whether the Simulate button is
            // enabled, so a change to either one rebuilds the controls.
            Params.Cmmx.Axis.Configuration.Motor.IsSimulationSupported.AsyncValueChanged += new EventHandler(
                SimulationSupportedValueChanged);
            Params.Cmmx.Axis.Configuration.Axis.Id.AsyncValueChanged += new EventHandler(AxisValueChanged);

            // A change of the condition rebuilds the hint text, the hint colour and the
            // default-value fonts together.
            Params.Cmmx.Axis.Controller.ClosedLoopSettings.ClosedLoopSettingsCondition.AsyncValueChanged +=
                new EventHandler(ClosedLoopSettingsConditionValueChanged);

            // Each gain and time-constant parameter has its own handler, because each handler
            // compares its value panel with the matching default variable.
            Params.Cmmx.Axis.Controller.ClosedLoopSettings.CurrentControl.Gain.AsyncValueChanged += new EventHandler(
                CurrentControlGainValueChanged);
            Params.Cmmx.Axis.Controller.ClosedLoopSettings.CurrentControl.TimeConstant.AsyncValueChanged +=
                new EventHandler(CurrentControlTimeConstantValueChanged);

            Params.Cmmx.Axis.Controller.ClosedLoopSettings.PositionControl.CorrectionSpeed.AsyncValueChanged +=
                new EventHandler(PositionControlCorrectionSpeedValueChanged);
            Params.Cmmx.Axis.Controller.ClosedLoopSettings.PositionControl.DeadRange.AsyncValueChanged +=
                new EventHandler(PositionControlDeadRangeValueChanged);
            Params.Cmmx.Axis.Controller.ClosedLoopSettings.PositionControl.Gain.AsyncValueChanged +=
                new EventHandler(PositionControlGainValueChanged);

            Params.Cmmx.Axis.Controller.ClosedLoopSettings.SpeedControl.Filter.AsyncValueChanged +=
                new EventHandler(SpeedControlFilterValueChanged);
            Params.Cmmx.Axis.Controller.ClosedLoopSettings.SpeedControl.Gain.AsyncValueChanged += new EventHandler(
                SpeedControlGainValueChanged);
            Params.Cmmx.Axis.Controller.ClosedLoopSettings.SpeedControl.TimeConstant.AsyncValueChanged +=
                new EventHandler(SpeedControlTimeConstantValueChanged);

            // This is the only subscription to the plain ValueChanged event rather than
            // AsyncValueChanged. Its handler writes trackBar1 directly and does not marshal to the
            // UI thread.
            Params.Cmmx.Axis.Controller.ClosedLoopSettings.AdjustmentValue.ValueChanged +=
                new EventHandler(AdjustmentValueValueChanged);

            // Update the panel
            UpdateControls();

            // Set correct translation key for total load valuepanel
            if (Params.Cmmx.Axis.SystemOfMeasurement.Index.Value > 1)
            {
                // A system-of-measurement index above 1 labels the load as a mass moment. Index 0
                // or 1 labels it as a total load. The help bookmark set in SetBookmarks keeps the
                // key that was assigned at construction.
                valuePanelTotalLoad.LabelTranslationKey = Translations.ApplicationDataMassMoment.ID;
            }
            else
            {
                // This restores the construction-time key when the page is reselected after the
                // system of measurement changes back.
                valuePanelTotalLoad.LabelTranslationKey = Translations.ApplicationDataTotalLoad.ID;
            }

            // The inertia ratio panel is disabled only for an axis that is both user-defined and
            // linear. Every other combination enables it again, so the state never goes stale
            // between selections.
            if (Params.Cmmx.Axis.Configuration.Axis.IsUserDefined.Value && Params.Cmmx.Axis.Configuration.Axis.IsLinear.Value)
            {
                this.valuePanelInertiaRatio.Enabled = false;
            }
            else
            {
                this.valuePanelInertiaRatio.Enabled = true;
            }

            // Fonts are refreshed after UpdateControls, so they read the condition value the
            // controls were built from.
            UpdateAllFonts();
            // Syncs the slider with the stored adjustment value, because it is not refreshed while
            // the page is hidden.
            UpdateTrackBar();
        }

        /// <summary>
        /// Called when panel is getting not visible.
        /// </summary>
        public override void OnDeselection()
        {
            // Each removal builds a new delegate for the same method on this instance. Delegate
            // equality makes it remove the one added in OnSelection. If a pair is left unmatched,
            // handlers pile up or keep running on a hidden page.
            base.OnDeselection();

            // Unregister value changed event handlers
            Params.Cmmx.Axis.Configuration.Motor.IsEncoderInstalled.AsyncValueChanged -=
                new EventHandler(EncoderInstalledValueChanged);
            Params.Cmmx.Axis.Configuration.Motor.IsSimulationSupported.AsyncValueChanged -=
                new EventHandler(SimulationSupportedValueChanged);
            Params.Cmmx.Axis.Configuration.Axis.Id.AsyncValueChanged -= new EventHandler(AxisValueChanged);

            Params.Cmmx.Axis.Controller.ClosedLoopSettings.ClosedLoopSettingsCondition.AsyncValueChanged -=
                new EventHandler(ClosedLoopSettingsConditionValueChanged);

            Params.Cmmx.Axis.Controller.ClosedLoopSettings.CurrentControl.Gain.AsyncValueChanged -=
                new EventHandler(CurrentControlGainValueChanged);
            Params.Cmmx.Axis.Controller.ClosedLoopSettings.CurrentControl.TimeConstant.AsyncValueChanged -=
                new EventHandler(CurrentControlTimeConstantValueChanged);

            Params.Cmmx.Axis.Controller.ClosedLoopSettings.PositionControl.CorrectionSpeed.AsyncValueChanged -=
                new EventHandler(PositionControlCorrectionSpeedValueChanged);
            Params.Cmmx.Axis.Controller.ClosedLoopSettings.PositionControl.DeadRange.AsyncValueChanged -=
                new EventHandler(PositionControlDeadRangeValueChanged);
            Params.Cmmx.Axis.Controller.ClosedLoopSettings.PositionControl.Gain.AsyncValueChanged -=
                new EventHandler(PositionControlGainValueChanged);

            Params.Cmmx.Axis.Controller.ClosedLoopSettings.SpeedControl.Filter.AsyncValueChanged -=
                new EventHandler(SpeedControlFilterValueChanged);
            Params.Cmmx.Axis.Controller.ClosedLoopSettings.SpeedControl.Gain.AsyncValueChanged -=
                new EventHandler(SpeedControlGainValueChanged);
            Params.Cmmx.Axis.Controller.ClosedLoopSettings.SpeedControl.TimeConstant.AsyncValueChanged -=
                new EventHandler(SpeedControlTimeConstantValueChanged);

            Params.Cmmx.Axis.Controller.ClosedLoopSettings.AdjustmentValue.ValueChanged -=
                new EventHandler(AdjustmentValueValueChanged);
        }

        /// <summary>
        /// Validates the controls on this panel.
        /// </summary>
        /// <returns>
        /// true if panel is valid, false otherwise.
        /// </returns>
        public override bool IsValid()
        {
            // Check value panels ...
            if (!Params.Cmmx.Axis.Controller.ClosedLoopSettings.CurrentControl.GetVar().Valid)
            {
                // Current-control values are checked on every axis, because their panels take part
                // in synchronization even when no encoder is installed.
                return false;
            }

            // Position and speed control only count when an encoder is installed. This matches the
            // CommunicationAdapter, which only synchronizes those panels in that case.
            if (Params.Cmmx.Axis.Configuration.Motor.IsEncoderInstalled.Value)
            {
                if (!Params.Cmmx.Axis.Controller.ClosedLoopSettings.PositionControl.GetVar().Valid
                    || !Params.Cmmx.Axis.Controller.ClosedLoopSettings.SpeedControl.GetVar().Valid)
                {
                    return false;
                }
            }

            // The base check runs last, so an invalid closed-loop group returns false before any
            // base validation runs.
            return base.IsValid();
        }

        #endregion


        #region Methods

        /// <summary>
        /// Initializes the SP.
        /// </summary>
        protected override void InitSP()
        {
            // The base initialization must run before the value panels are linked to their
            // parameters.
            base.InitSP();

            // Each value panel is bound to its parameter here. The fields used by the Validating
            // and ValueChanged handlers below must name the same parameters, or the default
            // marking will compare the wrong pair.
            valuePanelPositionControlDeadRange.ValueVarLink =
                Params.Cmmx.Axis.Controller.ClosedLoopSettings.PositionControl.DeadRange;
            valuePanelPositionControlCorrectionSpeed.ValueVarLink =
                Params.Cmmx.Axis.Controller.ClosedLoopSettings.PositionControl.CorrectionSpeed;
            valuePanelPositionControlGain.ValueVarLink =
                Params.Cmmx.Axis.Controller.ClosedLoopSettings.PositionControl.Gain;

            valuePanelSpeedControlFilter.ValueVarLink = Params.Cmmx.Axis.Controller.ClosedLoopSettings.SpeedControl.Filter;
            valuePanelSpeedControlTimeConstant.ValueVarLink =
                Params.Cmmx.Axis.Controller.ClosedLoopSettings.SpeedControl.TimeConstant;
            valuePanelSpeedControlGain.ValueVarLink = Params.Cmmx.Axis.Controller.ClosedLoopSettings.SpeedControl.Gain;

            valuePanelCurrentControlTimeConstant.ValueVarLink =
                Params.Cmmx.Axis.Controller.ClosedLoopSettings.CurrentControl.TimeConstant;
            valuePanelCurrentControlGain.ValueVarLink = Params.Cmmx.Axis.Controller.ClosedLoopSettings.CurrentControl.Gain;

            // Total load comes from the application data, not the closed-loop settings. It is
            // shown read-only as input for the simulation.
            valuePanelTotalLoad.ValueVarLink = Params.Cmmx.Axis.ApplicationData.Environment.TotalLoad;
            valuePanelInertiaRatio.ValueVarLink = Params.Cmmx.Axis.Controller.ClosedLoopSettings.InertiaRatio;

            // Unit types ...
            valuePanelPositionControlDeadRange.UnitType = UnitTypePosition;
            // Position-control units follow the axis unit types, while gains and time constants
            // use fixed unit type names.
            valuePanelPositionControlCorrectionSpeed.UnitType = UnitTypeVelocity;
            // This gain uses the same "Gain" unit type as the speed and current gains.
            valuePanelPositionControlGain.UnitType = "Gain";

            // The filter and both time constants share the "TimeFine" unit type.
            valuePanelSpeedControlFilter.UnitType = "TimeFine";
            valuePanelSpeedControlTimeConstant.UnitType = "TimeFine";
            valuePanelSpeedControlGain.UnitType = "Gain";

            valuePanelCurrentControlTimeConstant.UnitType = "TimeFine";
            valuePanelCurrentControlGain.UnitType = "Gain";
            // The weight unit type is resolved for this axis index, so it follows that axis's
            // configuration.
            valuePanelTotalLoad.UnitType = UnitTypeManager.GetWeightUnitType(AxisIndex);
        }

        /// <summary>
        /// Delegates to the English translation table and tries to translate all the strings
        /// that are defined in the translation table for the property Text in the Windows Forms Designer.
        /// This function should also be used for dynamically generated
        /// GUI elements (e.g. button or label).
        /// </summary>
        protected void SetTranslationKeys()
        {
            // SetBookmarks copies these label keys into help bookmarks. The constructor therefore
            // calls this method first.
            valuePanelPositionControlDeadRange.LabelTranslationKey =
                Translations.ClosedLoopPositionControlDeadRange.ID;
            valuePanelPositionControlCorrectionSpeed.LabelTranslationKey =
                Translations.ClosedLoopPositionControlCorrectionSpeed.ID;
            valuePanelPositionControlGain.LabelTranslationKey = Translations.ClosedLoopPositionControlGain.ID;

            valuePanelSpeedControlFilter.LabelTranslationKey = Translations.ClosedLoopSpeedControlFilter.ID;
            valuePanelSpeedControlTimeConstant.LabelTranslationKey = Translations.ClosedLoopSpeedControlTimeConstant.ID;
            valuePanelSpeedControlGain.LabelTranslationKey = Translations.ClosedLoopSpeedControlGain.ID;

            valuePanelCurrentControlTimeConstant.LabelTranslationKey =
                Translations.ClosedLoopCurrentControlTimeConstant.ID;
            valuePanelCurrentControlGain.LabelTranslationKey = Translations.ClosedLoopCurrentControlGain.ID;

            // This is the construction-time label. OnSelection may replace it with the mass-moment
            // key depending on the system of measurement.
            valuePanelTotalLoad.LabelTranslationKey = Translations.ApplicationDataTotalLoad.ID;
            valuePanelInertiaRatio.LabelTranslationKey = Translations.ClosedLoopInertiaRatio.ID;
            // The simulation group box holds the total load and inertia ratio panels.
            groupBoxSimulation.TranslationKey = Translations.ApplicationDataSimulationData.ID;

            // Newly created translateable controls
            groupBoxPositionControl.TranslationKey = Translations.ClosedLoopPositionControl.ID;
            // The group boxes get their keys here instead of in the designer, where TranslationKey
            // is left null.
            groupBoxSpeedControl.TranslationKey = Translations.ClosedLoopSpeedControl.ID;
            groupBoxCurrentControl.TranslationKey = Translations.ClosedLoopCurrentControl.ID;
            // The default button uses the motor-defaults text, while its help bookmark in
            // SetBookmarks uses the general defaults key.
            buttonDefault.TranslationKey = Translations.DefaultValuesMotor.ID;
            // The Simulate button's help bookmark is taken from this key.
            buttonSimulateOpt.TranslationKey = Translations.Simulate.ID;

            // The three slider captions sit below the left, centre and right of trackBar1, in the
            // order soft, middle, hard.
            labelHard.TranslationKey = Translations.ClosedLoopHard.ID;
            labelMiddle.TranslationKey = Translations.ClosedLoopMiddle.ID;
            labelSoft.TranslationKey = Translations.ClosedLoopSoft.ID;

            // The warning text shown in expert mode replaces the designer's placeholder message.
            warningControl.MessageTranslationKey = Translations.WarningTextDangerousModificationClosedLoop.ID;
            // This initial hint is overwritten by UpdateControls with the text for the current
            // condition.
            labelHint.TranslationKey = Translations.ClosedLoopHintDefaultValues.ID;
        }

        /// <summary>
        /// Sets the help system bookmarks.
        /// </summary>
        protected void SetBookmarks()
        {
            // HLP file
            HelpInfo.HelpFile = GetType().Name;

            // Bookmarks
            valuePanelPositionControlDeadRange.HelpInfo.Bookmark = valuePanelPositionControlDeadRange.LabelTranslationKey;
            // Bookmarks reuse the label keys, so they are only right if SetTranslationKeys has
            // already run.
            valuePanelPositionControlCorrectionSpeed.HelpInfo.Bookmark =
                valuePanelPositionControlCorrectionSpeed.LabelTranslationKey;
            // Position-control bookmarks follow the same label-key pattern.
            valuePanelPositionControlGain.HelpInfo.Bookmark = valuePanelPositionControlGain.LabelTranslationKey;

            // Speed-control bookmarks follow the same label-key pattern.
            valuePanelSpeedControlFilter.HelpInfo.Bookmark = valuePanelSpeedControlFilter.LabelTranslationKey;
            valuePanelSpeedControlTimeConstant.HelpInfo.Bookmark = valuePanelSpeedControlTimeConstant.LabelTranslationKey;
            valuePanelSpeedControlGain.HelpInfo.Bookmark = valuePanelSpeedControlGain.LabelTranslationKey;

            // Current-control bookmarks follow the same label-key pattern.
            valuePanelCurrentControlTimeConstant.HelpInfo.Bookmark = valuePanelCurrentControlTimeConstant.LabelTranslationKey;
            valuePanelCurrentControlGain.HelpInfo.Bookmark = valuePanelCurrentControlGain.LabelTranslationKey;

            // This takes the construction-time key, so switching to the mass-moment label does not
            // change the bookmark.
            valuePanelTotalLoad.HelpInfo.Bookmark = valuePanelTotalLoad.LabelTranslationKey;
            // The inertia ratio bookmark follows its own label key.
            valuePanelInertiaRatio.HelpInfo.Bookmark = valuePanelInertiaRatio.LabelTranslationKey;

            // Buttons ...
            buttonDefault.HelpInfo.Bookmark = Translations.DefaultValues.ID;
            // The edit button has no translation key set in SetTranslationKeys, so its bookmark is
            // a fixed string.
            buttonEdit.HelpInfo.Bookmark = "Edit";
            // This relies on the Simulate key having been assigned in SetTranslationKeys.
            buttonSimulateOpt.HelpInfo.Bookmark = buttonSimulateOpt.TranslationKey;
        }

        #endregion


        #region Events

        /// <summary>
        /// Handles the ValueChanged event of the SimulationSupportedValue control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
        private void SimulationSupportedValueChanged(object sender, EventArgs e)
        {
            // Update the panel
            UpdateControls();
        }

        /// <summary>
        /// Handles the ValueChanged event of the AxisValue control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
        private void AxisValueChanged(object sender, EventArgs e)
        {
            // Update the panel
            UpdateControls();
        }

        /// <summary>
        /// Handles the ValueChanged event of the isEncoderInstalled control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
        private void EncoderInstalledValueChanged(object sender, EventArgs e)
        {
            // Update panel
            UpdateControls();
        }

        /// <summary>
        /// Handles when the closed loop condition value changes
        /// updates hint and color.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
        private void ClosedLoopSettingsConditionValueChanged(object sender, EventArgs e)
        {
            // The controls are rebuilt first so the hint reflects the new condition, then fonts
            // are recomputed, because italics depend on whether the condition is a default one.
            UpdateControls();
            // The font update is not marshalled, so this handler can touch the value panels off
            // the UI thread when the event is raised from another thread.
            UpdateAllFonts();
        }

        #region Handling methods for changes made in value panel ...

        /// <summary>
        /// Handles the Validating event of the current control gain value panel.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.ComponentModel.CancelEventArgs" /> instance containing the event data.</param>
        private void ValuePanelCurrentControlGainValidating(object sender, CancelEventArgs e)
        {
            // Validating only refreshes the font and does not touch the condition. The condition
            // changes only through the value-changed handler.
            UpdateControlFont(
                valuePanelCurrentControlGain,
                ServiceProvider.GlobalVariables[Params.Cmmx.Axis.Controller.ClosedLoopSettings.CurrentControl.Gain.FullName],
                ServiceProvider.GlobalVariables[
                    Params.Cmmx.Axis.Controller.ClosedLoopSettings.Defaults.CurrentControl.Gain.FullName]);
        }

        /// <summary>
        /// Handles when the current control gain value changes.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
        private void CurrentControlGainValueChanged(object sender, EventArgs e)
        {
            // The condition is updated before the font, so the font check sees a condition that
            // may just have moved to DefaultValuesManuallyChanged.
            UpdateClosedLoopSettingsCondition();
            // The variables are looked up by FullName. A missing entry makes UpdateControlFont
            // skip the panel.
            UpdateControlFont(
                valuePanelCurrentControlGain,
                ServiceProvider.GlobalVariables[Params.Cmmx.Axis.Controller.ClosedLoopSettings.CurrentControl.Gain.FullName],
                ServiceProvider.GlobalVariables[
                    Params.Cmmx.Axis.Controller.ClosedLoopSettings.Defaults.CurrentControl.Gain.FullName]);
        }

        /// <summary>
        /// Handles the Validating event of the current control time constant value panel.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.ComponentModel.CancelEventArgs" /> instance containing the event data.</param>
        private void ValuePanelCurrentControlTimeConstantValidating(object sender, CancelEventArgs e)
        {
            // Validating only refreshes the font for the current time constant.
            UpdateControlFont(
                valuePanelCurrentControlTimeConstant,
                ServiceProvider.GlobalVariables[
                    Params.Cmmx.Axis.Controller.ClosedLoopSettings.CurrentControl.TimeConstant.FullName],
                ServiceProvider.GlobalVariables[
                    Params.Cmmx.Axis.Controller.ClosedLoopSettings.Defaults.CurrentControl.TimeConstant.FullName]);
        }

        /// <summary>
        /// Handles when the current control time constant value changes.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
        private void CurrentControlTimeConstantValueChanged(object sender, EventArgs e)
        {
            // Same order as the other handlers: condition first, then font.
            UpdateClosedLoopSettingsCondition();
            UpdateControlFont(
                valuePanelCurrentControlTimeConstant,
                ServiceProvider.GlobalVariables[
                    Params.Cmmx.Axis.Controller.ClosedLoopSettings.CurrentControl.TimeConstant.FullName],
                ServiceProvider.GlobalVariables[
                    Params.Cmmx.Axis.Controller.ClosedLoopSettings.Defaults.CurrentControl.TimeConstant.FullName]);
        }

        /// <summary>
        /// Handles the Validating event of the position control correction speed value panel.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.ComponentModel.CancelEventArgs" /> instance containing the event data.</param>
        private void ValuePanelPositionControlCorrectionSpeedValidating(object sender, CancelEventArgs e)
        {
            // Validating only refreshes the font for the correction speed.
            UpdateControlFont(
                valuePanelPositionControlCorrectionSpeed,
                ServiceProvider.GlobalVariables[
                    Params.Cmmx.Axis.Controller.ClosedLoopSettings.PositionControl.CorrectionSpeed.FullName],
                ServiceProvider.GlobalVariables[
                    Params.Cmmx.Axis.Controller.ClosedLoopSettings.Defaults.PositionControl.CorrectionSpeed.FullName]);
        }

        /// <summary>
        /// Handles when the position control correction speed value changes.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
        private void PositionControlCorrectionSpeedValueChanged(object sender, EventArgs e)
        {
            // Same order as the other handlers: condition first, then font.
            UpdateClosedLoopSettingsCondition();
            UpdateControlFont(
                valuePanelPositionControlCorrectionSpeed,
                ServiceProvider.GlobalVariables[
                    Params.Cmmx.Axis.Controller.ClosedLoopSettings.PositionControl.CorrectionSpeed.FullName],
                ServiceProvider.GlobalVariables[
                    Params.Cmmx.Axis.Controller.ClosedLoopSettings.Defaults.PositionControl.CorrectionSpeed.FullName]);
        }

        /// <summary>
        /// Handles the Validating event of the position control dead range value panel.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.ComponentModel.CancelEventArgs" /> instance containing the event data.</param>
        private void ValuePanelPositionControlDeadRangeValidating(object sender, CancelEventArgs e)
        {
            // Validating only refreshes the font for the dead range.
            UpdateControlFont(
                valuePanelPositionControlDeadRange,
                ServiceProvider.GlobalVariables[
                    Params.Cmmx.Axis.Controller.ClosedLoopSettings.PositionControl.DeadRange.FullName],
                ServiceProvider.GlobalVariables[
                    Params.Cmmx.Axis.Controller.ClosedLoopSettings.Defaults.PositionControl.DeadRange.FullName]);
        }

        /// <summary>
        /// Handles when the position control dead range value changes.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
        private void PositionControlDeadRangeValueChanged(object sender, EventArgs e)
        {
            // Same order as the other handlers: condition first, then font.
            UpdateClosedLoopSettingsCondition();
            UpdateControlFont(
                valuePanelPositionControlDeadRange,
                ServiceProvider.GlobalVariables[
                    Params.Cmmx.Axis.Controller.ClosedLoopSettings.PositionControl.DeadRange.FullName],
                ServiceProvider.GlobalVariables[
                    Params.Cmmx.Axis.Controller.ClosedLoopSettings.Defaults.PositionControl.DeadRange.FullName]);
        }

        /// <summary>
        /// Handles the Validating event of the position control gain value panel.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.ComponentModel.CancelEventArgs" /> instance containing the event data.</param>
        private void ValuePanelPositionControlGainValidating(object sender, CancelEventArgs e)
        {
            // Validating only refreshes the font for the position gain.
            UpdateControlFont(
                valuePanelPositionControlGain,
                ServiceProvider.GlobalVariables[Params.Cmmx.Axis.Controller.ClosedLoopSettings.PositionControl.Gain.FullName],
                ServiceProvider.GlobalVariables[
                    Params.Cmmx.Axis.Controller.ClosedLoopSettings.Defaults.PositionControl.Gain.FullName]);
        }

        /// <summary>
        /// Handles when the position control gain value changes.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
        private void PositionControlGainValueChanged(object sender, EventArgs e)
        {
            // Same order as the other handlers: condition first, then font.
            UpdateClosedLoopSettingsCondition();
            UpdateControlFont(
                valuePanelPositionControlGain,
                ServiceProvider.GlobalVariables[Params.Cmmx.Axis.Controller.ClosedLoopSettings.PositionControl.Gain.FullName],
                ServiceProvider.GlobalVariables[
                    Params.Cmmx.Axis.Controller.ClosedLoopSettings.Defaults.PositionControl.Gain.FullName]);
        }

        /// <summary>
        /// Handles the Validating event of the speed control filter value panel.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.ComponentModel.CancelEventArgs" /> instance containing the event data.</param>
        private void ValuePanelSpeedControlFilterValidating(object sender, CancelEventArgs e)
        {
            // Validating only refreshes the font for the speed filter.
            UpdateControlFont(
                valuePanelSpeedControlFilter,
                ServiceProvider.GlobalVariables[Params.Cmmx.Axis.Controller.ClosedLoopSettings.SpeedControl.Filter.FullName],
                ServiceProvider.GlobalVariables[
                    Params.Cmmx.Axis.Controller.ClosedLoopSettings.Defaults.SpeedControl.Filter.FullName]);
        }

        /// <summary>
        /// Handles when the speed control filter value changes.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
        private void SpeedControlFilterValueChanged(object sender, EventArgs e)
        {
            // Same order as the other handlers: condition first, then font.
            UpdateClosedLoopSettingsCondition();
            UpdateControlFont(
                valuePanelSpeedControlFilter,
                ServiceProvider.GlobalVariables[Params.Cmmx.Axis.Controller.ClosedLoopSettings.SpeedControl.Filter.FullName],
                ServiceProvider.GlobalVariables[
                    Params.Cmmx.Axis.Controller.ClosedLoopSettings.Defaults.SpeedControl.Filter.FullName]);
        }

        /// <summary>
        /// Handles the Validating event of the speed control gain value panel.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.ComponentModel.CancelEventArgs" /> instance containing the event data.</param>
        private void ValuePanelSpeedControlGainValidating(object sender, CancelEventArgs e)
        {
            // Validating only refreshes the font for the speed gain.
            UpdateControlFont(
                valuePanelSpeedControlGain,
                ServiceProvider.GlobalVariables[Params.Cmmx.Axis.Controller.ClosedLoopSettings.SpeedControl.Gain.FullName],
                ServiceProvider.GlobalVariables[
                    Params.Cmmx.Axis.Controller.ClosedLoopSettings.Defaults.SpeedControl.Gain.FullName]);
        }

        /// <summary>
        /// Handles when the speed control gain value changes.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
        private void SpeedControlGainValueChanged(object sender, EventArgs e)
        {
            // Same order as the other handlers: condition first, then font.
            UpdateClosedLoopSettingsCondition();
            UpdateControlFont(
                valuePanelSpeedControlGain,
                ServiceProvider.GlobalVariables[Params.Cmmx.Axis.Controller.ClosedLoopSettings.SpeedControl.Gain.FullName],
                ServiceProvider.GlobalVariables[
                    Params.Cmmx.Axis.Controller.ClosedLoopSettings.Defaults.SpeedControl.Gain.FullName]);
        }

        /// <summary>
        /// Handles the Validating event of the speed control time constant value panel.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.ComponentModel.CancelEventArgs" /> instance containing the event data.</param>
        private void ValuePanelSpeedControlTimeConstantValidating(object sender, CancelEventArgs e)
        {
            // Validating only refreshes the font for the speed time constant.
            UpdateControlFont(
                valuePanelSpeedControlTimeConstant,
                ServiceProvider.GlobalVariables[
                    Params.Cmmx.Axis.Controller.ClosedLoopSettings.SpeedControl.TimeConstant.FullName],
                ServiceProvider.GlobalVariables[
                    Params.Cmmx.Axis.Controller.ClosedLoopSettings.Defaults.SpeedControl.TimeConstant.FullName]);
        }

        /// <summary>
        /// Handles when the speed control time constant value changes.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
        private void SpeedControlTimeConstantValueChanged(object sender, EventArgs e)
        {
            // Same order as the other handlers: condition first, then font.
            UpdateClosedLoopSettingsCondition();
            UpdateControlFont(
                valuePanelSpeedControlTimeConstant,
                ServiceProvider.GlobalVariables[
                    Params.Cmmx.Axis.Controller.ClosedLoopSettings.SpeedControl.TimeConstant.FullName],
                ServiceProvider.GlobalVariables[
                    Params.Cmmx.Axis.Controller.ClosedLoopSettings.Defaults.SpeedControl.TimeConstant.FullName]);
        }

        /// <summary>
        /// Handles the Enter event of the valuePanel control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
        private void ValuePanelEnter(object sender, EventArgs e)
        {
            // Focusing any value panel switches to manual edit mode. Later value changes then turn
            // the condition into its ManuallyChanged variant in UpdateClosedLoopSettingsCondition.
            Params.Cmmx.Axis.Controller.ClosedLoopSettings.ClosedLoopEditMode.Value =
                CMMXBaseVarsT.ClosedLoopEditModeEnum.ManuallyValues;
        }
        #endregion


        /// <summary>
        /// Handles the Click event of the ButtonSimulateOpt control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
        private void ButtonSimulateOptClick(object sender, EventArgs e)
        {
            // Send command
            ServiceProvider.SendCommand("Simulate", new AxisCommandEventArgs(AxisIndex));
        }

        /// <summary>
        /// Handles the Click event of the buttonDefault control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
        private void ButtonDefaultClick(object sender, EventArgs e)
        {
            // Send command
            this.ServiceProvider.SendCommand("ResetClosedLoopSettings", new AxisCommandEventArgs(this.AxisIndex));

            // Set track bar back to center position
            trackBar1.Value = 50;
        }

        /// <summary>
        /// Handles the Click event of the BtnEdit control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
        private void BtnEditClick(object sender, EventArgs e)
        {
            // Toggles expert mode. Editability, the default button, the warning and the edit
            // button text all follow from it in UpdateControls.
            bool expertMode = Params.Cmmx.Axis.Controller.ClosedLoopSettings.ExpertMode.Value;
            // The flag is written before the controls are rebuilt, because UpdateControls reads it
            // back.
            Params.Cmmx.Axis.Controller.ClosedLoopSettings.ExpertMode.Value = !expertMode;
            // The controls are rebuilt before the fonts, the same order used elsewhere.
            UpdateControls();
            UpdateAllFonts();
        }

        /// <summary>
        /// Handles the Scroll event of the trackBar1 control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
        private void TrackBar1Scroll(object sender, EventArgs e)
        {
            // Writes variable
            Params.Cmmx.Axis.Controller.ClosedLoopSettings.AdjustmentValue.Value = trackBar1.Value;
        }

        /// <summary>
        /// Handles the ValueChanged event of the adjustmentValue control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
        private void AdjustmentValueValueChanged(object sender, EventArgs e)
        {
            // This can run on a non-UI thread. TrackBar.Value throws ArgumentOutOfRangeException
            // for values outside 0 to 100.
            UpdateTrackBar();
        }


        /// <summary>
        /// Updates all controls.
        /// </summary>
        private void UpdateControls()
        {
            // InvokeRequired needed because this method may be called from another thread.
            if (ParentForm != null && ParentForm.InvokeRequired)
            {
                // Re-creates this method in the main thread to get access to all controls.
                ParentForm.BeginInvoke(new MethodInvoker(UpdateControls));
            }
            else
            {
                // Serviceprovider may be missing while everything is shutting down.
                if (ServiceProvider != null)
                {
                    // Set variables needed for the condition "if (IsControlEnabled ...)".
                    bool isEncoderInstalled = Params.Cmmx.Axis.Configuration.Motor.IsEncoderInstalled.Value;
                    // Expert mode makes every value panel editable except the speed filter, which
                    // is always editable.
                    bool isExpertMode = Params.Cmmx.Axis.Controller.ClosedLoopSettings.ExpertMode.Value;
                    // Simulation needs support from both the motor and the axis configuration. If
                    // either one is false, the button is disabled.
                    bool isSimulationSupported = Params.Cmmx.Axis.Configuration.Motor.IsSimulationSupported.Value
                                                 && Params.Cmmx.Axis.Configuration.Axis.IsSimulationSupported.Value;

                    // Enable/disable value panels in speed and position control ...
                    valuePanelSpeedControlFilter.Deactivated = !isEncoderInstalled;
                    // Without an encoder, speed and position control are deactivated, matching
                    // IsValid and the CommunicationAdapter.
                    valuePanelSpeedControlGain.Deactivated = !isEncoderInstalled;
                    valuePanelSpeedControlTimeConstant.Deactivated = !isEncoderInstalled;

                    valuePanelPositionControlCorrectionSpeed.Deactivated = !isEncoderInstalled;
                    valuePanelPositionControlDeadRange.Deactivated = !isEncoderInstalled;
                    valuePanelPositionControlGain.Deactivated = !isEncoderInstalled;

                    // Set value panels editable ...
                    valuePanelSpeedControlFilter.Editable = true;
                    // The speed filter above is left editable even outside expert mode.
                    valuePanelSpeedControlGain.Editable = isExpertMode;
                    valuePanelSpeedControlTimeConstant.Editable = isExpertMode;

                    valuePanelPositionControlCorrectionSpeed.Editable = isExpertMode;
                    valuePanelPositionControlDeadRange.Editable = isExpertMode;
                    valuePanelPositionControlGain.Editable = isExpertMode;

                    // Current control is never deactivated, only made read-only outside expert
                    // mode.
                    valuePanelCurrentControlGain.Editable = isExpertMode;
                    valuePanelCurrentControlTimeConstant.Editable = isExpertMode;

                    // Enable/disable button
                    this.buttonDefault.Visible = isExpertMode;
                    // Reset to defaults is only offered in expert mode, while Simulate depends
                    // only on simulation support.
                    this.buttonSimulateOpt.Enabled = isSimulationSupported;
                    this.warningControl.Visible = isExpertMode;

                    // This updates the hint
                    Variable closedLoopSettingsCondition =
                        ServiceProvider.GlobalVariables[
                            Params.Cmmx.Axis.Controller.ClosedLoopSettings.ClosedLoopSettingsCondition.FullName];
                    // The hint key is the enum entry text of the condition variable at the
                    // condition's integer value, so every condition needs an entry with a
                    // translation key.
                    string closedLoopSettingsConditionTranslationKey = closedLoopSettingsCondition.EnumEntries.GetText((int)
                        Params.Cmmx.Axis.Controller.ClosedLoopSettings.ClosedLoopSettingsCondition.Value);
                    // Setting the key alone does not recolour the label, so the colour is
                    // refreshed right after.
                    this.labelHint.TranslationKey = closedLoopSettingsConditionTranslationKey;
                    UpdateHintColor();

                    // The edit button shows the action a click will perform, which is the opposite
                    // of the current mode.
                    this.buttonEdit.TranslationKey = isExpertMode ? Translations.DisableEditing.ID : Translations.EnableEditing.ID;
                }
            }
        }

        /// <summary>
        /// Shows the hint in red only for InvalidValues. Every other condition returns to the blue
        /// that the designer sets on labelHint.
        /// </summary>
        private void UpdateHintColor()
        {
            // This updates the color of the hint
            switch (Params.Cmmx.Axis.Controller.ClosedLoopSettings.ClosedLoopSettingsCondition.Value)
            {
                // The early return skips the blue assignment below.
                case CMMXBaseVarsT.ClosedLoopSettingsConditionEnum.InvalidValues:
                    this.labelHint.ForeColor = Color.Red;
                    return;
                default:
                    // Color ok ...
                    break;
            }

            // This must stay equal to the designer colour of labelHint so that a reset looks the
            // same as the initial state.
            this.labelHint.ForeColor = Color.FromArgb(0, 145, 220);
        }

        /// <summary>
        /// Shows a value in italics when it still equals its default. This only applies while the
        /// condition is DefaultValues or DefaultValuesManuallyChanged. If either variable is null,
        /// the panel is left unchanged.
        /// </summary>
        private void UpdateControlFont(
            ValuePanel valuePanel,
            Variable currentVar,
            Variable defaultVar)
        {
            // The condition is read at call time, so callers update it first.
            CMMXBaseVarsT.ClosedLoopSettingsConditionEnum conditionEnum =
                Params.Cmmx.Axis.Controller.ClosedLoopSettings.ClosedLoopSettingsCondition.Value;
            // A missing current or default variable leaves the panel's font as it is.
            if (currentVar != null && defaultVar != null)
            {
                // This updates the font of the value panels
                switch (conditionEnum)
                {
                    // Only default-based conditions mark values. Calculated, uploaded or optimized
                    // values are always shown in regular type.
                    case CMMXBaseVarsT.ClosedLoopSettingsConditionEnum.DefaultValues:
                    case CMMXBaseVarsT.ClosedLoopSettingsConditionEnum.DefaultValuesManuallyChanged:
                        // Values are compared with ==, so the result depends on the static type of
                        // Variable.Value.
                        if (currentVar.Value == defaultVar.Value)
                        {
                            // A new Font, based on the control's DefaultFont family and size, is
                            // created only when the style changes.
                            if (valuePanel.ValueFont.Style != FontStyle.Italic)
                                valuePanel.ValueFont = new Font(DefaultFont.FontFamily, DefaultFont.Size, FontStyle.Italic);

                            // Makes the shown text end in exactly one trailing space when it does
                            // not already end in one. For example, "12.5" becomes "12.5 ", while
                            // "12.5  " is left as it is because it already ends in a space. Empty
                            // text is left empty.
                            if (valuePanel.ValueText.Length > 0 && !valuePanel.ValueText.EndsWith(" "))
                            {
                                // TrimEnd has nothing to remove here, since the text was just
                                // checked not to end in a space.
                                valuePanel.ValueText = valuePanel.ValueText.TrimEnd(new[] { ' ' }) + " ";
                            }
                        }
                        else
                        {
                            // A default-based condition with a changed value falls back to regular
                            // type.
                            if (valuePanel.ValueFont.Style != FontStyle.Regular)
                                valuePanel.ValueFont = new Font(DefaultFont.FontFamily, DefaultFont.Size, FontStyle.Regular);
                        }

                        break;
                    default:
                        // Every non-default condition uses regular type for all panels.
                        if (valuePanel.ValueFont.Style != FontStyle.Regular)
                            valuePanel.ValueFont = new Font(DefaultFont.FontFamily, DefaultFont.Size, FontStyle.Regular);
                        break;
                }
            }
        }

        /// <summary>
        /// Applies the default marking to all eight closed-loop panels. Total load and inertia
        /// ratio are never marked.
        /// </summary>
        private void UpdateAllFonts()
        {
            UpdateControlFont(
                valuePanelCurrentControlGain,
                ServiceProvider.GlobalVariables[Params.Cmmx.Axis.Controller.ClosedLoopSettings.CurrentControl.Gain.FullName],
                ServiceProvider.GlobalVariables[
                    Params.Cmmx.Axis.Controller.ClosedLoopSettings.Defaults.CurrentControl.Gain.FullName]);
            UpdateControlFont(
                valuePanelCurrentControlTimeConstant,
                ServiceProvider.GlobalVariables[
                    Params.Cmmx.Axis.Controller.ClosedLoopSettings.CurrentControl.TimeConstant.FullName],
                ServiceProvider.GlobalVariables[
                    Params.Cmmx.Axis.Controller.ClosedLoopSettings.Defaults.CurrentControl.TimeConstant.FullName]);
            UpdateControlFont(
                valuePanelPositionControlCorrectionSpeed,
                ServiceProvider.GlobalVariables[
                    Params.Cmmx.Axis.Controller.ClosedLoopSettings.PositionControl.CorrectionSpeed.FullName],
                ServiceProvider.GlobalVariables[
                    Params.Cmmx.Axis.Controller.ClosedLoopSettings.Defaults.PositionControl.CorrectionSpeed.FullName]);
            UpdateControlFont(
                valuePanelPositionControlDeadRange,
                ServiceProvider.GlobalVariables[
                    Params.Cmmx.Axis.Controller.ClosedLoopSettings.PositionControl.DeadRange.FullName],
                ServiceProvider.GlobalVariables[
                    Params.Cmmx.Axis.Controller.ClosedLoopSettings.Defaults.PositionControl.DeadRange.FullName]);
            UpdateControlFont(
                valuePanelPositionControlGain,
                ServiceProvider.GlobalVariables[Params.Cmmx.Axis.Controller.ClosedLoopSettings.PositionControl.Gain.FullName],
                ServiceProvider.GlobalVariables[
                    Params.Cmmx.Axis.Controller.ClosedLoopSettings.Defaults.PositionControl.Gain.FullName]);
            UpdateControlFont(
                valuePanelSpeedControlFilter,
                ServiceProvider.GlobalVariables[Params.Cmmx.Axis.Controller.ClosedLoopSettings.SpeedControl.Filter.FullName],
                ServiceProvider.GlobalVariables[
                    Params.Cmmx.Axis.Controller.ClosedLoopSettings.Defaults.SpeedControl.Filter.FullName]);
            UpdateControlFont(
                valuePanelSpeedControlGain,
                ServiceProvider.GlobalVariables[Params.Cmmx.Axis.Controller.ClosedLoopSettings.SpeedControl.Gain.FullName],
                ServiceProvider.GlobalVariables[
                    Params.Cmmx.Axis.Controller.ClosedLoopSettings.Defaults.SpeedControl.Gain.FullName]);
            UpdateControlFont(
                valuePanelSpeedControlTimeConstant,
                ServiceProvider.GlobalVariables[
                    Params.Cmmx.Axis.Controller.ClosedLoopSettings.SpeedControl.TimeConstant.FullName],
                ServiceProvider.GlobalVariables[
                    Params.Cmmx.Axis.Controller.ClosedLoopSettings.Defaults.SpeedControl.TimeConstant.FullName]);
        }

        /// <summary>
        /// Moves the condition after a value change. In manual edit mode, each base condition moves
        /// to its ManuallyChanged variant. Upload or sync edit modes force UploadedValues. Writing
        /// the condition raises its AsyncValueChanged event, which rebuilds the hint and fonts.
        /// </summary>
        private void UpdateClosedLoopSettingsCondition()
        {
            // The condition and edit mode are read once, before any write.
            CMMXBaseVarsT.ClosedLoopSettingsConditionEnum conditionEnum =
                Params.Cmmx.Axis.Controller.ClosedLoopSettings.ClosedLoopSettingsCondition.Value;
            CMMXBaseVarsT.ClosedLoopEditModeEnum editMode =
                Params.Cmmx.Axis.Controller.ClosedLoopSettings.ClosedLoopEditMode.Value;

            // In manual mode, conditions that are already ManuallyChanged or InvalidValues match
            // no case and stay as they are, so repeated edits do not move them further.
            if (editMode == CMMXBaseVarsT.ClosedLoopEditModeEnum.ManuallyValues)
            {
                switch (conditionEnum)
                {
                    // Each base condition maps to its own ManuallyChanged variant.
                    case CMMXBaseVarsT.ClosedLoopSettingsConditionEnum.CalculatedValues:
                        Params.Cmmx.Axis.Controller.ClosedLoopSettings.ClosedLoopSettingsCondition.Value =
                            CMMXBaseVarsT.ClosedLoopSettingsConditionEnum.CalculatedValuesManuallyChanged;
                        break;
                    // Moving DefaultValues to DefaultValuesManuallyChanged keeps the italic
                    // marking active in UpdateControlFont.
                    case CMMXBaseVarsT.ClosedLoopSettingsConditionEnum.DefaultValues:
                        Params.Cmmx.Axis.Controller.ClosedLoopSettings.ClosedLoopSettingsCondition.Value =
                            CMMXBaseVarsT.ClosedLoopSettingsConditionEnum.DefaultValuesManuallyChanged;
                        break;
                    // Uploaded values become manually changed uploaded values.
                    case CMMXBaseVarsT.ClosedLoopSettingsConditionEnum.UploadedValues:
                        Params.Cmmx.Axis.Controller.ClosedLoopSettings.ClosedLoopSettingsCondition.Value =
                            CMMXBaseVarsT.ClosedLoopSettingsConditionEnum.UploadedValuesManuallyChanged;
                        break;
                    // Online-optimized values become manually changed optimized values.
                    case CMMXBaseVarsT.ClosedLoopSettingsConditionEnum.OnlineOptimizedValues:
                        Params.Cmmx.Axis.Controller.ClosedLoopSettings.ClosedLoopSettingsCondition.Value =
                            CMMXBaseVarsT.ClosedLoopSettingsConditionEnum.OnlineOptimizedValuesManuallyChanged;
                        break;
                    // Unsupported values become manually changed unsupported values.
                    case CMMXBaseVarsT.ClosedLoopSettingsConditionEnum.UnsupportedValues:
                        Params.Cmmx.Axis.Controller.ClosedLoopSettings.ClosedLoopSettingsCondition.Value =
                            CMMXBaseVarsT.ClosedLoopSettingsConditionEnum.UnsupportedValuesManuallyChanged;
                        break;
                }
            }
            else if (editMode == CMMXBaseVarsT.ClosedLoopEditModeEnum.UploadedValues ||
                     editMode == CMMXBaseVarsT.ClosedLoopEditModeEnum.SyncValues)
            {
                // Values arriving by upload or sync reset the condition to UploadedValues,
                // whatever it was before, including any ManuallyChanged state.
                Params.Cmmx.Axis.Controller.ClosedLoopSettings.ClosedLoopSettingsCondition.Value =
                    CMMXBaseVarsT.ClosedLoopSettingsConditionEnum.UploadedValues;
            }
        }

        /// <summary>
        /// Updates the track bar.
        /// </summary>
        private void UpdateTrackBar()
        {
            // Setting Value from code does not raise TrackBar.Scroll, so this does not write
            // AdjustmentValue back. Values outside 0 to 100 throw.
            trackBar1.Value = Params.Cmmx.Axis.Controller.ClosedLoopSettings.AdjustmentValue.Value;
        }

        #endregion
    }
}
