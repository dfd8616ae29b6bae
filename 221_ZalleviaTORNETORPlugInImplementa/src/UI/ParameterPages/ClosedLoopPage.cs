/*
 * Binds seven value panels to the current, velocity and position controller parameters under the
 * ClosedLoop data, and gives each its unit type, translation key and help bookmark through the
 * base page's setup hooks. InitSP loads the stored editability flag and subscribes to
 * operation-mode, axis-type and data-mode changes. CleanupSP writes the flag back and
 * unsubscribes, so every InitSP needs a matching CleanupSP. OnSelection and the change handlers
 * refresh which controls are enabled. The CommunicationAdapter bundles the seven panels with one
 * upload and one download command. Resetting to defaults switches the data mode to FingerPrint and
 * asks the service provider to reset the settings.
 */
namespace Zallevia.TORNETOR.PlugInImplementation.Cmxh.UI.ParameterPages
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;

    using Zallevia.EditorSDK;
    using Zallevia.EditorSDK.Data;
    using Zallevia.TORNETOR.PlugInBase.Drives.Communication;
    using Zallevia.TORNETOR.PlugInBase.Drives.DatabaseAccess.Domain;
    using static Zallevia.TORNETOR.PlugInImplementation.CmmoBase.CMMOBaseVarsT;
    using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.ParameterPages;
    using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Util;

    /// <summary>
    /// Servoregler
    /// </summary>
    public partial class ClosedLoopPage : CmmoBaseMainPage
    {
        /// <summary>
        /// Creates an instance of <c>ClosedLoopPage</c>
        /// </summary>
        public ClosedLoopPage()
        {
            // InitializeComponent has to run first, because the next lines use the HelpInfo of
            // editabilityUserControl, which it creates.
            this.InitializeComponent();

            // Must be set BEFORE binding with the HelpInfo variable!
            this.HelpInfo.HelpFile = "ClosedLoop";
            // The editability control is given the page's help file, so it must be copied after
            // the page's own value is set, or it would get the old value.
            this.editabilityUserControl.HelpInfo.HelpFile = HelpInfo.HelpFile;
        }

        /// <inheritdoc/>
        protected override void SetupDataBinding()
        {
            // Each panel is bound to its limited-value variable, one per field of the three
            // ClosedLoop sub-groups. A panel added here also has to be added to the
            // CommunicationAdapter list to be among the units it synchronises.
            this.valuePanelCurrentGain.LimitedValueVarLink = this.Params.CmmoBase.Data.Controller.ClosedLoop.CurrentControl.Gain;
            this.valuePanelCurrentTimeConstant.LimitedValueVarLink = this.Params.CmmoBase.Data.Controller.ClosedLoop.CurrentControl.TimeConstant;

            this.valuePanelVelocityGain.LimitedValueVarLink = this.Params.CmmoBase.Data.Controller.ClosedLoop.VelocityControl.Gain;
            this.valuePanelVelocityTimeConstant.LimitedValueVarLink = this.Params.CmmoBase.Data.Controller.ClosedLoop.VelocityControl.TimeConstant;
            this.valuePanelActualVelocityFilter.LimitedValueVarLink = this.Params.CmmoBase.Data.Controller.ClosedLoop.VelocityControl.ActualVelocityFilter;

            this.valuePanelPositionGain.LimitedValueVarLink = this.Params.CmmoBase.Data.Controller.ClosedLoop.PositionControl.Gain;
            this.valuePanelPositionCorrectionVelocity.LimitedValueVarLink = this.Params.CmmoBase.Data.Controller.ClosedLoop.PositionControl.CorrectionVelocity;
        }

        /// <inheritdoc/>
        protected override void SetupUnitTypes()
        {
            // Unit type names group the panels: all three gains share "Gain", and both time
            // constants and the velocity filter share "TimeFine".
            this.valuePanelCurrentGain.UnitType = "Gain";
            this.valuePanelVelocityGain.UnitType = "Gain";
            this.valuePanelPositionGain.UnitType = "Gain";

            this.valuePanelCurrentTimeConstant.UnitType = "TimeFine";
            this.valuePanelVelocityTimeConstant.UnitType = "TimeFine";
            this.valuePanelActualVelocityFilter.UnitType = "TimeFine";

            this.valuePanelPositionCorrectionVelocity.UnitType = "Velocity";
        }

        /// <inheritdoc/>
        protected override void SetupTranslations()
        {
            this.groupBoxCurrentControl.TranslationKey = Translations.ParameterPageClosedLoopCurrentControl.ID;
            // All three gain panels, and both time-constant panels, use the same label key, so
            // their labels match across the group boxes.
            this.valuePanelCurrentGain.LabelTranslationKey = Translations.ParameterPageClosedLoopGain.ID;
            this.valuePanelCurrentTimeConstant.LabelTranslationKey = Translations.ParameterPageClosedLoopTimeConstant.ID;

            this.groupBoxVelocityControl.TranslationKey = Translations.ParameterPageClosedLoopVelocityControl.ID;
            this.valuePanelVelocityGain.LabelTranslationKey = Translations.ParameterPageClosedLoopGain.ID;
            this.valuePanelVelocityTimeConstant.LabelTranslationKey = Translations.ParameterPageClosedLoopTimeConstant.ID;
            this.valuePanelActualVelocityFilter.LabelTranslationKey = Translations.ParameterPageClosedLoopActualVelocityFilter.ID;

            this.groupBoxPositionControl.TranslationKey = Translations.ParameterPageClosedLoopPositionControl.ID;
            this.valuePanelPositionGain.LabelTranslationKey = Translations.ParameterPageClosedLoopGain.ID;
            this.valuePanelPositionCorrectionVelocity.LabelTranslationKey = Translations.ParameterPageClosedLoopCorrectionVelocity.ID;

            this.groupBoxCalculate.TranslationKey = Translations.ParameterPageClosedLoopClosedLoopCalculation.ID;
            this.labelSoft.TranslationKey = Translations.ParameterPageClosedLoopSoft.ID;
            this.labelMedium.TranslationKey = Translations.ParameterPageClosedLoopMedium.ID;
            this.labelHard.TranslationKey = Translations.ParameterPageClosedLoopHard.ID;
            this.buttonCalculate.TranslationKey = Translations.ParameterPageClosedLoopCalculate.ID;

            this.editabilityUserControl.WarningMessageTranslationKey = Translations.ParameterPageClosedLoopWarning.ID;
        }

        /// <inheritdoc/>
        protected override void SetupToolTips()
        {
            // The tooltip is given as a translation ID, not as literal text.
            this.TooltipProvider.SetToolTip(this.buttonCalculate, Translations.ParameterPageClosedLoopToolTipCalculate.ID);
        }

        /// <inheritdoc/>
        protected override void SetupHelp()
        {
            // These bookmarks point into the "ClosedLoop" help file set in the constructor.
            this.valuePanelCurrentGain.Bookmark = "CurrentGain";
            this.valuePanelCurrentTimeConstant.Bookmark = "CurrentTimeConstant";
            this.valuePanelVelocityGain.Bookmark = "VelocityGain";
            this.valuePanelVelocityTimeConstant.Bookmark = "VelocityTimeConstant";
            this.valuePanelActualVelocityFilter.Bookmark = "ActualVelocityFilter";
            this.valuePanelPositionGain.Bookmark = "PositionGain";
            this.valuePanelPositionCorrectionVelocity.Bookmark = "PositionCorrectionVelocity";
            // The button has no Bookmark property of its own, so its bookmark is set on its
            // HelpInfo.
            this.buttonCalculate.HelpInfo.Bookmark = "Calculate";
        }

        /// <inheritdoc/>
        public override void OnSelection()
        {
            // Base selection handling runs first. UpdateEditability then reads
            // editabilityUserControl.Editable, which InitSP has loaded from the stored flag.
            base.OnSelection();

            this.UpdateInertiaRatioVisible();
            this.UpdateTrackBarEnabled();
            this.UpdateEditability();
            this.UpdateHintColor();
        }

        /// <inheritdoc />
        public override bool IsValid()
        {
            // Validity comes from the whole ClosedLoop variable group, not from the single panels.
            bool sucessfulValidated = Params.CmmoBase.Data.Controller.ClosedLoop.GetVar().Valid;

            return sucessfulValidated;
        }

        /// <inheritdoc/>
        public override CommunicationAdapter CommunicationAdapter
        {
            get
            {
                // A new adapter and a new list of units are built on each get, one synchronisation
                // unit for each bound panel.
                List<SynchronisationUnit> varPanels = new List<SynchronisationUnit>();
                varPanels.Add(new SynchronisationUnitCmmoBase(this.valuePanelCurrentGain));
                varPanels.Add(new SynchronisationUnitCmmoBase(this.valuePanelCurrentTimeConstant));
                varPanels.Add(new SynchronisationUnitCmmoBase(this.valuePanelVelocityGain));
                varPanels.Add(new SynchronisationUnitCmmoBase(this.valuePanelVelocityTimeConstant));
                varPanels.Add(new SynchronisationUnitCmmoBase(this.valuePanelActualVelocityFilter));
                varPanels.Add(new SynchronisationUnitCmmoBase(this.valuePanelPositionGain));
                varPanels.Add(new SynchronisationUnitCmmoBase(this.valuePanelPositionCorrectionVelocity));


                // The page is identified by its translation ID, and upload and download each use
                // one named command.
                return new CommunicationAdapter(this.Translations.ParameterPageClosedLoop.ID, new[] { "UploadClosedLoop" }, new[] { "DownloadClosedLoop" }, varPanels.ToArray());
            }
        }

        /// <inheritdoc/>
        protected override void InitSP()
        {
            base.InitSP();

            // Restores the editability choice from the stored parameter, so the page reopens in
            // its last state.
            this.editabilityUserControl.Editable = this.Params.CmmoBase.Data.Controller.ClosedLoop.ClosedLoopValuesEditable.Value;

            // These three subscriptions are undone in CleanupSP. If one were left attached, the
            // variable would keep a reference to this page and go on calling its handlers after
            // cleanup.
            this.Params.CmmoBase.Data.Motor.Operation.OperationMode.ValueChanged += this.MotorOperationMode_ValueChanged;
            this.Params.CmmoBase.Data.Configuration.Axis.TypeID.ValueChanged += this.TypeID_ValueChanged;
            this.Params.CmmoBase.Data.Controller.ClosedLoop.DataMode.ValueChanged += this.DataModeValueChanged;
        }

        /// <inheritdoc/>
        protected override void CleanupSP()
        {
            // Saves the user's editability choice before unsubscribing, reversing the load in
            // InitSP.
            this.Params.CmmoBase.Data.Controller.ClosedLoop.ClosedLoopValuesEditable.Value = this.editabilityUserControl.Editable;

            this.Params.CmmoBase.Data.Motor.Operation.OperationMode.ValueChanged -= this.MotorOperationMode_ValueChanged;
            this.Params.CmmoBase.Data.Configuration.Axis.TypeID.ValueChanged -= this.TypeID_ValueChanged;
            this.Params.CmmoBase.Data.Controller.ClosedLoop.DataMode.ValueChanged -= this.DataModeValueChanged;

            // Base cleanup runs last, after the page has removed its own handlers.
            base.CleanupSP();
        }

        private void editabilityUserControl_EditableChanged()
        {
            // Switching editability in the control enables or disables all seven value panels
            // together.
            this.UpdateEditability();
        }

        private void editabilityUserControl_ResetToDefaults()
        {
            // The data mode is set before the reset command is sent. Setting it raises
            // DataMode.ValueChanged, which InitSP wired to DataModeValueChanged.
            this.Params.CmmoBase.Data.Controller.ClosedLoop.DataMode.Value = ClosedLoopDataModesEnum.FingerPrint;
            this.ResetToDefaultValues();
        }

        private void buttonCalculate_Click(object sender, EventArgs e)
        {
            // The click only switches the data mode to Calculation and sends no command itself.
            this.Params.CmmoBase.Data.Controller.ClosedLoop.DataMode.Value = ClosedLoopDataModesEnum.Calculation;
        }

        private void MotorOperationMode_ValueChanged(object sender, EventArgs e)
        {
            // A change of operation mode re-evaluates both the calculation controls and the
            // panels' editability.
            this.UpdateTrackBarEnabled();
            this.UpdateEditability();
        }

        private void TypeID_ValueChanged(object sender, EventArgs e)
        {
            this.UpdateInertiaRatioVisible();
        }

        private void DataModeValueChanged(object sender, EventArgs e)
        {
            this.UpdateHintColor();
        }

        private void UpdateTrackBarEnabled()
        {
            // Each call disables the button, the track bar and all three labels, whatever the
            // operation mode, matching their disabled state in the designer.
            this.buttonCalculate.Enabled = false;
            this.trackBar.Enabled = false;
            this.labelSoft.Enabled = false;
            this.labelMedium.Enabled = false;
            this.labelHard.Enabled = false;
        }

        private void UpdateEditability()
        {
            // When Editable is true all seven panels accept input; when it is false they are all
            // disabled.
            bool enable = this.editabilityUserControl.Editable;

            this.valuePanelCurrentGain.Enabled = enable;
            this.valuePanelCurrentTimeConstant.Enabled = enable;
            this.valuePanelVelocityGain.Enabled = enable;
            this.valuePanelVelocityTimeConstant.Enabled = enable;
            this.valuePanelActualVelocityFilter.Enabled = enable;
            this.valuePanelPositionGain.Enabled = enable;
            this.valuePanelPositionCorrectionVelocity.Enabled = enable;
        }

        private void UpdateHintColor()
        {
            var settingMode = this.Params.CmmoBase.Data.Controller.ClosedLoop.DataMode.Value;

            switch (settingMode)
            {
                case ClosedLoopDataModesEnum.User:
                    break;
                default:
                    break;
            }
        }

        private void UpdateInertiaRatioVisible()
        {
            IAxisRepository axisRepository = this.RepositoryFactory.GetAxisRepository();
            var axis = axisRepository.GetAxisById(this.Params.CmmoBase.Data.Configuration.Axis.TypeID.Value);
        }

        private void ResetToDefaultValues()
        {
            // The values are reset through a named command with empty arguments; the page does not
            // change any variable itself here.
            this.ServiceProvider.SendCommand("ResetClosedLoopSettings", CommandEventArgs.Empty);
        }
    }
}
