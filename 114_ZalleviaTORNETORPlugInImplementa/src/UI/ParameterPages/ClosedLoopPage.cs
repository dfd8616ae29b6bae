/*
 * Shows and edits the closed-loop controller parameters: gains and time constants for the current,
 * velocity and position loops, read-only load and inertia-ratio values, and a soft-to-hard
 * trackbar with a button that asks the service provider to compute controller data. OnSelection
 * subscribes one asynchronous change handler per loop parameter, and each of them recomputes the
 * settings condition from the current edit mode. Entering any value panel switches the edit mode
 * to Manual, so the next parameter change maps the condition to its manual variant. InitSP and
 * CleanupSP pair the subscriptions to motor, axis and settings-condition changes and load or store
 * the editability flag. The _motorHasEncoder field, refreshed from the motor repository, decides
 * whether the trackbar is enabled and whether the velocity and position panels are deactivated.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Zallevia.TORNETOR.PlugInBase.Drives.Communication;
using Zallevia.TORNETOR.PlugInBase.Drives.DatabaseAccess.Domain;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.ParameterPages;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Util;

namespace Zallevia.TORNETOR.PlugInImplementation.Emca.UI.ParameterPages
{
    public partial class ClosedLoopPage : CmmoBaseMainPage
    {
        /// <summary>
        /// Written only by UpdateMotorHasEncoder and read by UpdateTrackBarEnabled and
        /// UpdateEditability. It is true when the configured motor reports an encoder, and also
        /// when the controller or motor cannot be found.
        /// </summary>
        private bool _motorHasEncoder;

        public ClosedLoopPage()
        {
            InitializeComponent();
            // Set after InitializeComponent because the designer code assigns HelpFile null. The
            // editability control is then given the same help file as the page.
            HelpInfo.HelpFile = "ClosedLoop";
            editabilityUserControl.HelpInfo.HelpFile = HelpInfo.HelpFile;
        }

        /// <summary>
        /// Builds a new adapter on each access, with one synchronisation unit per editable value
        /// panel. The two read-only panels are not synchronised. Uploads and downloads go through
        /// the named commands for this page.
        /// </summary>
        public override CommunicationAdapter CommunicationAdapter
        {
            get
            {
                List<SynchronisationUnit> synchronisationUnits = new List<SynchronisationUnit>();
                synchronisationUnits.Add(new SynchronisationUnitCmmoBase(valuePanelCurrentGain));
                synchronisationUnits.Add(new SynchronisationUnitCmmoBase(valuePanelCurrentTimeConstant));
                synchronisationUnits.Add(new SynchronisationUnitCmmoBase(valuePanelVelocityGain));
                synchronisationUnits.Add(new SynchronisationUnitCmmoBase(valuePanelVelocityTimeConstant));
                synchronisationUnits.Add(new SynchronisationUnitCmmoBase(valuePanelActualVelocityFilter));
                synchronisationUnits.Add(new SynchronisationUnitCmmoBase(valuePanelPositionGain));
                synchronisationUnits.Add(new SynchronisationUnitCmmoBase(valuePanelPositionCorrectionVelocity));

                return new CommunicationAdapter(Translations.ParameterPageClosedLoop.ID,
                    new[] { "UploadClosedLoop"}, new[] { "DownloadClosedLoop" },
                    synchronisationUnits.ToArray());
            }
        }

        #region Event Handling

        public override void OnSelection()
        {
            // The base runs first, and the subscriptions below are added each time the page is
            // selected.
            base.OnSelection();

            Params.CmmoBase.Data.Controller.ClosedLoop.CurrentControl.Gain.AsyncValueChanged += CurrentControlGain_ValueChanged;
            Params.CmmoBase.Data.Controller.ClosedLoop.CurrentControl.TimeConstant.AsyncValueChanged += CurrentControlTimeConstant_ValueChanged;
            Params.CmmoBase.Data.Controller.ClosedLoop.PositionControl.CorrectionVelocity.AsyncValueChanged += PositionControlCorrectionVelocity_ValueChanged;
            Params.CmmoBase.Data.Controller.ClosedLoop.PositionControl.Gain.AsyncValueChanged += PositionControlGain_ValueChanged;
            Params.CmmoBase.Data.Controller.ClosedLoop.VelocityControl.ActualVelocityFilter.AsyncValueChanged += VelocityControlFilter_ValueChanged;
            Params.CmmoBase.Data.Controller.ClosedLoop.VelocityControl.Gain.AsyncValueChanged += VelocityControlGain_ValueChanged;
            Params.CmmoBase.Data.Controller.ClosedLoop.VelocityControl.TimeConstant.AsyncValueChanged += VelocityControlTimeConstant_ValueChanged;

            // The settings condition is adjusted before UpdateHintColor reads it, so the label
            // colour matches the adjusted value. UpdateMotorHasEncoder already calls
            // UpdateTrackBarEnabled and UpdateEditability, so the two calls after it repeat that
            // work with the same field value.
            UpdateClosedLoopSettingsCondition();
            UpdateMotorHasEncoder();
            UpdateInertiaRatioVisible();
            UpdateTrackBarEnabled();
            UpdateEditability();
            UpdateHintColor();
        }

        /// <summary>
        /// Checks the whole ClosedLoop variable group, not the single panels, so one invalid member
        /// marks the page invalid.
        /// </summary>
        public override bool IsValid()
        {
            return Params.CmmoBase.Data.Controller.ClosedLoop.GetVar().Valid;
        }

        #endregion

        #region page init methods

        protected override void SetupDataBinding()
        {
            // The label shows the settings-condition variable as text. UpdateHintColor colours
            // this same label.
            labelDataMode.TextVarLink = Params.CmmoBase.Data.Controller.ClosedLoop.SettingsCondition;
            
            valuePanelCurrentGain.LimitedValueVarLink
                = Params.CmmoBase.Data.Controller.ClosedLoop.CurrentControl.Gain;
            valuePanelCurrentTimeConstant.LimitedValueVarLink
                = Params.CmmoBase.Data.Controller.ClosedLoop.CurrentControl.TimeConstant;
            valuePanelVelocityGain.LimitedValueVarLink
                = Params.CmmoBase.Data.Controller.ClosedLoop.VelocityControl.Gain;
            valuePanelVelocityTimeConstant.LimitedValueVarLink
                = Params.CmmoBase.Data.Controller.ClosedLoop.VelocityControl.TimeConstant;
            valuePanelActualVelocityFilter.LimitedValueVarLink
                = Params.CmmoBase.Data.Controller.ClosedLoop.VelocityControl.ActualVelocityFilter;
            valuePanelPositionGain.LimitedValueVarLink
                = Params.CmmoBase.Data.Controller.ClosedLoop.PositionControl.Gain;
            valuePanelPositionCorrectionVelocity.LimitedValueVarLink
                = Params.CmmoBase.Data.Controller.ClosedLoop.PositionControl.CorrectionVelocity;
            // Load comes from the application-data settings rather than from the closed-loop
            // group, and both panels only display values.
            roValuePanelLoad.ValueVarLink = Params.CmmoBase.Data.ApplicationData.Settings.Load;
            roValuePanelInertiaRatio.ValueVarLink = Params.CmmoBase.Data.Controller.ClosedLoop.InertiaRatio;
        }

        /// <summary>
        /// Unit type names by quantity: the three gains share "Gain", the two time constants and
        /// the velocity filter share "TimeFine", and the correction velocity is a velocity. The
        /// inertia ratio gets no unit type.
        /// </summary>
        protected override void SetupUnitTypes()
        {
            valuePanelCurrentGain.UnitType = "Gain";
            valuePanelVelocityGain.UnitType = "Gain";
            valuePanelPositionGain.UnitType = "Gain";
            
            valuePanelCurrentTimeConstant.UnitType = "TimeFine";
            valuePanelVelocityTimeConstant.UnitType = "TimeFine";
            valuePanelActualVelocityFilter.UnitType = "TimeFine";

            valuePanelPositionCorrectionVelocity.UnitType = "Velocity";
            
            roValuePanelLoad.UnitType = "Mass";
        }

        protected override void SetupTranslations()
        {
            groupBoxCurrentControl.TranslationKey = Translations.ParameterPageClosedLoopCurrentControl.ID;
            valuePanelCurrentGain.LabelTranslationKey = Translations.ParameterPageClosedLoopGain.ID;
            valuePanelCurrentTimeConstant.LabelTranslationKey = Translations.ParameterPageClosedLoopTimeConstant.ID;

            groupBoxVelocityControl.TranslationKey = Translations.ParameterPageClosedLoopVelocityControl.ID;
            valuePanelVelocityGain.LabelTranslationKey = Translations.ParameterPageClosedLoopGain.ID;
            valuePanelVelocityTimeConstant.LabelTranslationKey = Translations.ParameterPageClosedLoopTimeConstant.ID;
            valuePanelActualVelocityFilter.LabelTranslationKey = Translations.ParameterPageClosedLoopActualVelocityFilter.ID;

            groupBoxPositionControl.TranslationKey = Translations.ParameterPageClosedLoopPositionControl.ID;
            valuePanelPositionGain.LabelTranslationKey = Translations.ParameterPageClosedLoopGain.ID;
            valuePanelPositionCorrectionVelocity.LabelTranslationKey = Translations.ParameterPageClosedLoopCorrectionVelocity.ID;

            groupBoxApplicationData.TranslationKey = Translations.ParameterPageClosedLoopApplicationData.ID;
            roValuePanelLoad.LabelTranslationKey = Translations.ParameterPageApplicationDataLoad.ID;
            roValuePanelInertiaRatio.LabelTranslationKey = Translations.ParameterPageClosedLoopInertiaRatio.ID;

            groupBoxCalculate.TranslationKey = Translations.ParameterPageClosedLoopClosedLoopCalculation.ID;
            labelSoft.TranslationKey = Translations.ParameterPageClosedLoopSoft.ID;
            labelMedium.TranslationKey = Translations.ParameterPageClosedLoopMedium.ID;
            labelHard.TranslationKey = Translations.ParameterPageClosedLoopHard.ID;
            buttonCalculate.TranslationKey = Translations.ParameterPageClosedLoopCalculate.ID;

            editabilityUserControl.WarningMessageTranslationKey = Translations.ParameterPageClosedLoopWarning.ID;
        }

        /// <summary>
        /// Some panels take the bookmark through their Bookmark property and others through
        /// HelpInfo.Bookmark. The trackbar receives the page's ServiceProvider here, because the
        /// designer leaves it null.
        /// </summary>
        protected override void SetupHelp()
        {
            base.SetupHelp();
            valuePanelCurrentGain.Bookmark = "CurrentGain";
            valuePanelCurrentTimeConstant.Bookmark = "CurrentTimeConstant";

            valuePanelVelocityGain.Bookmark = "VelocityGain";
            valuePanelPositionCorrectionVelocity.Bookmark = "PositionCorrectionVelocity";
            valuePanelVelocityTimeConstant.Bookmark = "VelocityTimeConstant";
            valuePanelActualVelocityFilter.HelpInfo.Bookmark = "ActualVelocityFilter";

            valuePanelPositionGain.Bookmark = "PositionGain";

            roValuePanelLoad.HelpInfo.Bookmark = "Load";
            roValuePanelInertiaRatio.HelpInfo.Bookmark = "InertiaRatio";

            buttonCalculate.HelpInfo.Bookmark = "Calculate";

            trackBar.HelpInfo.Bookmark = "TrackClosedLoop";
            trackBar.ServiceProvider = ServiceProvider;
        }

        protected override void SetupToolTips()
        {
            TooltipProvider.SetToolTip(buttonCalculate,Translations.ParameterPageClosedLoopToolTipCalculate.ID);
        }

        protected override void InitSP()
        {
            // Restores the editability checkbox from the stored ClosedLoopValuesEditable value
            // before the handlers that react to configuration changes are attached.
            base.InitSP();

            editabilityUserControl.AutoResize();
            editabilityUserControl.Editable = Params.CmmoBase.Data.Controller.ClosedLoop.ClosedLoopValuesEditable.Value;

            Params.CmmoBase.Data.Configuration.Motor.TypeID.ValueChanged += MotorID_ValueChanged;
            Params.CmmoBase.Data.Configuration.Axis.TypeID.ValueChanged += TypeID_ValueChanged;
            Params.CmmoBase.Data.Controller.ClosedLoop.SettingsCondition.ValueChanged += DataModeValueChanged;
        }

        protected override void CleanupSP()
        {
            // Stores the editability state back into the parameter so that InitSP can restore it
            // later. Each handler attached in InitSP is detached here before the base cleanup
            // runs.
            Params.CmmoBase.Data.Controller.ClosedLoop.ClosedLoopValuesEditable.Value = editabilityUserControl.Editable;

            Params.CmmoBase.Data.Configuration.Motor.TypeID.ValueChanged -= MotorID_ValueChanged;
            Params.CmmoBase.Data.Configuration.Axis.TypeID.ValueChanged -= TypeID_ValueChanged;
            Params.CmmoBase.Data.Controller.ClosedLoop.SettingsCondition.ValueChanged -= DataModeValueChanged;

            base.CleanupSP();
        }

        #endregion

        #region event handlers

        /// <summary>
        /// The seven loop-parameter handlers all do the same thing and only differ in which
        /// variable they are subscribed to.
        /// </summary>
        private void VelocityControlTimeConstant_ValueChanged(object sender, EventArgs e)
        {
            UpdateClosedLoopSettingsCondition();
        }

        private void VelocityControlGain_ValueChanged(object sender, EventArgs e)
        {
            UpdateClosedLoopSettingsCondition();
        }

        private void VelocityControlFilter_ValueChanged(object sender, EventArgs e)
        {
            UpdateClosedLoopSettingsCondition();
        }

        private void PositionControlCorrectionVelocity_ValueChanged(object sender, EventArgs e)
        {
            UpdateClosedLoopSettingsCondition();
        }

        private void CurrentControlTimeConstant_ValueChanged(object sender, EventArgs e)
        {
            UpdateClosedLoopSettingsCondition();
        }

        private void CurrentControlGain_ValueChanged(object sender, EventArgs e)
        {
            UpdateClosedLoopSettingsCondition();
        }

        private void PositionControlGain_ValueChanged(object sender, EventArgs e)
        {
            UpdateClosedLoopSettingsCondition();
        }

        private void MotorID_ValueChanged(object sender, EventArgs e)
        {
            // A motor type change can change the encoder flag, which in turn drives the trackbar
            // state and panel deactivation.
            UpdateMotorHasEncoder();
        }

        private void EditabilityUserControl_EditableChanged()
        {
            UpdateEditability();
        }

        private void EditabilityUserControl_ResetToDefaults()
        {
            // The edit mode becomes ResetToDefault, which is neither Manual nor
            // Auto/SoftMediumHard. UpdateClosedLoopSettingsCondition therefore leaves the
            // DataMemory condition unchanged when the reset values arrive.
            Params.CmmoBase.Data.Controller.ClosedLoop.SettingsCondition.Value = CMMOBaseVarsT.ClosedLoopSettingsConditionEnum.DataMemory;
            Params.CmmoBase.Data.Controller.ClosedLoop.EditMode.Value = CMMOBaseVarsT.ClosedLoopEditModeEnum.ResetToDefault;

            ResetToDefaultValues();
        }


        private void ButtonCalculate_Click(object sender, EventArgs e)
        {
            // The condition is set before the command is sent. If the edit mode is still Manual, a
            // later value change turns TrackController into SoftTrackManual; in Auto or
            // SoftMediumHard mode it is turned into MediumTrackController.
            Params.CmmoBase.Data.Controller.ClosedLoop.SettingsCondition.Value = CMMOBaseVarsT.ClosedLoopSettingsConditionEnum.TrackController;

            CalculateClosedLoop();
        }

        private void TypeID_ValueChanged(object sender, EventArgs e)
        {
            UpdateInertiaRatioVisible();
        }

        private void DataModeValueChanged(object sender, EventArgs e)
        {
            UpdateHintColor();
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Maps the condition to match the edit mode. For example, Manual with DataMemory gives
        /// ManualEntry, and Manual with HardTrackController gives HardTrackManual. Manual with
        /// TrackController or Invalid gives SoftTrackManual, while conditions already in a manual
        /// variant keep their value. Auto and SoftMediumHard always give MediumTrackController,
        /// whatever the trackbar shows. Any other edit mode changes nothing.
        /// </summary>
        private void UpdateClosedLoopSettingsCondition()
        {
            CMMOBaseVarsT.ClosedLoopSettingsConditionEnum controlSettings = Params.CmmoBase.Data.Controller.ClosedLoop.SettingsCondition.Value;
            CMMOBaseVarsT.ClosedLoopEditModeEnum editMode = Params.CmmoBase.Data.Controller.ClosedLoop.EditMode.Value;

            // if Editmode == manual
            if (editMode == CMMOBaseVarsT.ClosedLoopEditModeEnum.Manual)
            {
                switch (controlSettings)
                {
                    case CMMOBaseVarsT.ClosedLoopSettingsConditionEnum.TrackController:
                    case CMMOBaseVarsT.ClosedLoopSettingsConditionEnum.Invalid:
                        Params.CmmoBase.Data.Controller.ClosedLoop.SettingsCondition.Value = CMMOBaseVarsT.ClosedLoopSettingsConditionEnum.SoftTrackManual;
                        break;
                    case CMMOBaseVarsT.ClosedLoopSettingsConditionEnum.DataMemory:
                        Params.CmmoBase.Data.Controller.ClosedLoop.SettingsCondition.Value = CMMOBaseVarsT.ClosedLoopSettingsConditionEnum.ManualEntry;
                        break;
                    case CMMOBaseVarsT.ClosedLoopSettingsConditionEnum.MediumTrackController:
                        Params.CmmoBase.Data.Controller.ClosedLoop.SettingsCondition.Value = CMMOBaseVarsT.ClosedLoopSettingsConditionEnum.MediumTrackManual;
                        break;
                    case CMMOBaseVarsT.ClosedLoopSettingsConditionEnum.HardTrackController:
                        Params.CmmoBase.Data.Controller.ClosedLoop.SettingsCondition.Value = CMMOBaseVarsT.ClosedLoopSettingsConditionEnum.HardTrackManual;
                        break;
                    case CMMOBaseVarsT.ClosedLoopSettingsConditionEnum.BalancedTrackController:
                        Params.CmmoBase.Data.Controller.ClosedLoop.SettingsCondition.Value = CMMOBaseVarsT.ClosedLoopSettingsConditionEnum.BalancedTrackManual;
                        break;
                }
            }
                // if Editmode == Auto
            else if (editMode == CMMOBaseVarsT.ClosedLoopEditModeEnum.Auto ||
                     editMode == CMMOBaseVarsT.ClosedLoopEditModeEnum.SoftMediumHard)
            {
                Params.CmmoBase.Data.Controller.ClosedLoop.SettingsCondition.Value = CMMOBaseVarsT.ClosedLoopSettingsConditionEnum.MediumTrackController;
            }
        }

        private void UpdateMotorHasEncoder()
        {
            // The motor lookup needs the controller, so a missing controller skips it. Either null
            // result means the encoder is assumed present, which keeps the trackbar usable.
            Controller controller = RepositoryFactory.GetControllerRepository().GetControllerById(Params.CmmoBase.Data.Configuration.Controller.TypeID.Value);

            Motor motor = controller != null
                ? RepositoryFactory.GetMotorRepository().GetMotorById(controller, 
                Params.CmmoBase.Data.Configuration.Motor.TypeID.Value) : null;

            _motorHasEncoder = motor != null ? motor.HasEncoder : true;

            // Refreshes the dependent controls right away, because the field alone does not update
            // the UI.
            UpdateTrackBarEnabled();
            UpdateEditability();
        }

        private void UpdateTrackBarEnabled()
        {
            // Only the trackbar and its three labels follow the encoder flag. The Calculate button
            // stays enabled either way.
            trackBar.Enabled = _motorHasEncoder;

            labelSoft.Enabled = _motorHasEncoder;
            labelMedium.Enabled = _motorHasEncoder;
            labelHard.Enabled = _motorHasEncoder;
        }

        /// <summary>
        /// Two independent flags are applied. Enabled follows the editability control for all seven
        /// panels. Deactivated follows the missing-encoder case for the velocity and position
        /// panels only, so the two current-loop panels are never deactivated here.
        /// </summary>
        private void UpdateEditability()
        {
            bool editable = editabilityUserControl.Editable;

            valuePanelCurrentGain.Enabled = editable;
            valuePanelCurrentTimeConstant.Enabled = editable;
            valuePanelVelocityGain.Enabled = editable;
            valuePanelVelocityTimeConstant.Enabled = editable;
            valuePanelActualVelocityFilter.Enabled = editable;
            valuePanelPositionGain.Enabled = editable;
            valuePanelPositionCorrectionVelocity.Enabled = editable;

            valuePanelVelocityGain.Deactivated = !_motorHasEncoder;
            valuePanelVelocityTimeConstant.Deactivated = !_motorHasEncoder;
            valuePanelActualVelocityFilter.Deactivated = !_motorHasEncoder;
            valuePanelPositionGain.Deactivated = !_motorHasEncoder;
            valuePanelPositionCorrectionVelocity.Deactivated = !_motorHasEncoder;
        }

        private void UpdateHintColor()
        {
            CMMOBaseVarsT.ClosedLoopSettingsConditionEnum settingsCondition = Params.CmmoBase.Data.Controller.ClosedLoop.SettingsCondition.Value;
            // Invalid turns the hint red. Every other condition restores the blue that the
            // designer assigns to the label.
            switch(settingsCondition)
            {
                case CMMOBaseVarsT.ClosedLoopSettingsConditionEnum.Invalid:
                    labelDataMode.ForeColor = Color.Red;
                    break;
                default:
                    labelDataMode.ForeColor = Color.FromArgb(0, 145, 220);
                    break;
            }
        }

        private void UpdateInertiaRatioVisible()
        {
            IAxisRepository repository = RepositoryFactory.GetAxisRepository();
            Zallevia.TORNETOR.PlugInBase.Drives.DatabaseAccess.Domain.Axis axis = repository.GetAxisById(Params.CmmoBase.Data.Configuration.Axis.TypeID.Value);

            // Visible only when the axis is found and it is either a catalogue axis or a
            // non-linear one. For example, a user-defined linear axis hides the panel, and an
            // unknown type ID also hides it.
            roValuePanelInertiaRatio.Visible = axis != null && (!axis.IsUserDefinedAxis || !axis.Linear);
        }

        private void ResetToDefaultValues()
        {
            // The reset itself is done by the command receiver, and the refreshed values come back
            // through the subscribed variables.
            ServiceProvider.SendCommand("ResetClosedLoopSettings", CommandEventArgs.Empty);
        }

        private void CalculateClosedLoop()
        {
            // The trackbar position is the command argument. The designer sets Maximum to 4 and
            // the starting Value to 2, and the soft, medium and hard labels sit left, centre and
            // right.
            ServiceProvider.SendCommand("SimulateClosedLoopSettings", new CommandEventArgs(trackBar.Value));
        }

        #endregion

        /// <summary>
        /// The designer wires this handler to all seven editable panels. Focusing any of them puts
        /// the edit mode into Manual, so the next value change runs the Manual branch of
        /// UpdateClosedLoopSettingsCondition.
        /// </summary>
        private void ValuePanel_Enter(object sender, EventArgs e)
        {
            Params.CmmoBase.Data.Controller.ClosedLoop.EditMode.Value = CMMOBaseVarsT.ClosedLoopEditModeEnum.Manual;
        }
    }
}
