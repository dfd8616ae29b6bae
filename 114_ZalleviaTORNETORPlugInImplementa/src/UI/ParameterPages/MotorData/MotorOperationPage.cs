/*
 * Motor-operation parameter page that edits three values (maximum current, basis current,
 * undervoltage control), binds them to the motor operation data and keeps a warning and
 * rated-current label up to date. InitSP restores the editable state from a shared flag,
 * subscribes to maximum-current and language changes and registers the "UpdateMotorCurrentWarning"
 * command; CleanupSP writes the editable state back and undoes those three hookups. The two events
 * and the command all lead to UpdateWarnings, which compares the entered maximum current with the
 * motor's limit from the data manager. Toggling editability switches the panels to read-only and
 * refreshes the warnings, while the reset button only sends the "ResetMotorData" command.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInBase.Drives.Communication;
using Zallevia.TORNETOR.PlugInBase.Drives.UI;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Managers;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.ParameterPages;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Util;

namespace Zallevia.TORNETOR.PlugInImplementation.Emca.UI.ParameterPages.MotorData
{
    /// <summary>
    /// This setup page defines the settings needed for the motor operation.
    /// </summary>
    public partial class MotorOperationPage : CmmoBaseMainPage
    {
        #region constructor

        /// <summary>
        /// Constructor, initializes controls.
        /// </summary>
        public MotorOperationPage()
        {
            InitializeComponent();

            // Clears the designer placeholder so no warning text shows until UpdateWarnings finds
            // the limit exceeded.
            lbMaximumMotorCurrent.Text = string.Empty;

            HelpInfo.HelpFile = "MotorOperation";
            // The editability control opens the same help file as the page.
            editabilityUserControl.HelpInfo.HelpFile = HelpInfo.HelpFile;
        }
        #endregion

        #region public methods
        /// <summary>
        /// Properties of this Page
        /// </summary>
        public override CommunicationAdapter CommunicationAdapter
        {
            get
            {
                // A new adapter is built on each read; it pairs the three value panels with the
                // upload and download command names under the motor data page ID.
                var units = new List<SynchronisationUnit>();
                units.Add(new SynchronisationUnitCmmoBase(valuePanelMaximumCurrent));
                units.Add(new SynchronisationUnitCmmoBase(valuePanelBasisCurrent));
                units.Add(new SynchronisationUnitCmmoBase(valuePanelUnderVoltage));

                return new CommunicationAdapter(Translations.ParameterPageMotorData.ID,
                    new string[] { "UploadMotorOperation" },
                    new string[] { "DownloadMotorOperation" },
                    units.ToArray());
            }
        }

        /// <summary>
        /// Tests if the current settings are valid
        /// </summary>
        /// <returns>true is all settings are valid, false otherwise</returns>
        public override bool IsValid()
        {
            // Validity is taken from the whole motor operation variable, not from the three panels
            // individually.
            return Params.CmmoBase.Data.Motor.Operation.GetVar().Valid;
        }

        /// <summary>
        /// Updates the editability of the controls.
        /// </summary>
        public override void OnSelection()
        {
            base.OnSelection();
            // Runs after the base selection handling so read-only state and warnings match the
            // editability flag each time the page is selected.
            UpdateEditability();
        }
        #endregion

        #region private methods

        /// <summary>
        /// Establish data bindings for all controls.
        /// </summary>
        protected override void SetupDataBinding()
        {
            valuePanelMaximumCurrent.LimitedValueVarLink = Params.CmmoBase.Data.Motor.Operation.MotorCurrent.MaximumCurrent;
            valuePanelBasisCurrent.LimitedValueVarLink = Params.CmmoBase.Data.Motor.Operation.MotorCurrent.BasisCurrent;
            valuePanelUnderVoltage.LimitedValueVarLink = Params.CmmoBase.Data.Motor.Operation.Messages.UndervoltageControl;
        }

        /// <summary>
        /// Sets up the unit types for the controls.
        /// </summary>
        protected override void SetupUnitTypes()
        {
            valuePanelMaximumCurrent.UnitType = "Current";
            valuePanelBasisCurrent.UnitType = "Current";
            valuePanelUnderVoltage.UnitType = "Voltage";
        }

        /// <summary>
        /// Sets up the translations for the controls.
        /// </summary>
        protected override void SetupTranslations()
        {
            groupBoxMotorCurrent.TranslationKey = Translations.ParameterPageMotorDataMotorOperationMotorCurrent.ID;
            groupBoxMessages.TranslationKey = Translations.ParameterPageMotorDataMotorOperationMessages.ID;
            
            valuePanelMaximumCurrent.LabelTranslationKey = Translations.ParameterPageMotorDataMotorOperationMaximumCurrent.ID;
            valuePanelBasisCurrent.LabelTranslationKey = Translations.ParameterPageMotorDataMotorOperationBasisCurrent.ID;
            valuePanelUnderVoltage.LabelTranslationKey = Translations.ParameterPageMotorDataMotorOperationUnderVoltage.ID;

            editabilityUserControl.WarningMessageTranslationKey = Translations.ParameterPageMotorDataMotorOperationWarning.ID;
        }

        /// <summary>
        /// Sets up the help bookmarks for all controls.
        /// </summary>
        protected override void SetupHelp()
        {
            valuePanelMaximumCurrent.Bookmark = "MaximumCurrent";
            valuePanelBasisCurrent.Bookmark = "BasisCurrent";
            valuePanelUnderVoltage.Bookmark = "UndervoltageControl";
        }

        /// <summary>
        /// Initializes the service providers for this page.
        /// </summary>
        protected override void InitSP()
        {
            base.InitSP();
            editabilityUserControl.AutoResize();
            // Restores the editable state from the shared MotorValuesEditable flag; CleanupSP
            // writes it back, so the choice carries over between visits to this page.
            editabilityUserControl.Editable = Params.CmmoBase.Data.Motor.MotorValuesEditable.Value;
            // Each subscription here has a matching removal in CleanupSP; removing with a new
            // delegate works because delegates compare equal by target and method.
            Params.CmmoBase.Data.Motor.Operation.MotorCurrent.MaximumCurrent.ValueChanged += new EventHandler(MaximumCurrent_ValueChanged);
            Params.System.CurrentLanguageIndex.ValueChanged += new EventHandler(CurrentLanguageIndex_ValueChanged);
            // Lets other code request a warning refresh by sending this command name.
            ServiceProvider.RegCommandHandler("UpdateMotorCurrentWarning", UpdateWarnings);

        }

        protected override void CleanupSP()
        {
            // The editable state is saved before unsubscribing, and the base cleanup runs last,
            // mirroring InitSP in reverse.
            Params.CmmoBase.Data.Motor.MotorValuesEditable.Value = editabilityUserControl.Editable;
            Params.CmmoBase.Data.Motor.Operation.MotorCurrent.MaximumCurrent.ValueChanged -= new EventHandler(MaximumCurrent_ValueChanged);
            Params.System.CurrentLanguageIndex.ValueChanged -= new EventHandler(CurrentLanguageIndex_ValueChanged);
            ServiceProvider.UnregCommandHandler("UpdateMotorCurrentWarning", UpdateWarnings);
            base.CleanupSP();
        }

        /// <summary>
        /// Event Handler gets called, when the editable flag of the global EditabilityUsercontrol is changed.
        /// Update Editability.
        /// </summary>
        private void EditabilityUserControl_EditableChanged()
        {
            UpdateEditability();
        }

        /// <summary>
        /// Event Handler gets called, when the users requests the setting of the default values.
        /// </summary>
        private void EditabilityUserControl_ResetToDefaults()
        {
            ResetToDefaultValues();
        }

        /// <summary>
        /// Updates warning labels.
        /// </summary>
        private void CurrentLanguageIndex_ValueChanged(object sender, EventArgs e)
        {
            UpdateWarnings();
        }

        /// <summary>
        /// Updates warnings whenever one of the current values changes
        /// </summary>
        private void MaximumCurrent_ValueChanged(object sender, EventArgs eventArgs)
        {
            UpdateWarnings();
        } 

        /// <summary>
        /// updates the presence pattern (editable / not editable)
        /// </summary>
        private void UpdateEditability()
        {
            // One flag drives all three panels, so they are either all editable or all read-only.
            bool readOnly = !editabilityUserControl.Editable;
            valuePanelMaximumCurrent.ReadOnly = readOnly;
            valuePanelBasisCurrent.ReadOnly = readOnly;
            valuePanelUnderVoltage.ReadOnly = readOnly;

            // The warnings are refreshed because the normal background colour of the
            // maximum-current box depends on editability.
            UpdateWarnings();
        }

        /// <summary>
        /// Reset to default values.
        /// </summary>
        private void ResetToDefaultValues()
        {
            // The reset is only sent as a command; this page changes no values itself.
            ServiceProvider.SendCommand("ResetMotorData", EditorSDK.CommandEventArgs.Empty);
        }

        /// <summary>
        /// Command handler form of UpdateWarnings; the command name and arguments are ignored.
        /// </summary>
        void UpdateWarnings(string command, EditorSDK.CommandEventArgs e)
        {
            UpdateWarnings();
        }

        private void UpdateWarnings()
        {
            if (ServiceProvider != null)
            {
                // Without motor data there is no limit or rating to compare, so both labels keep
                // their current text.
                var dataManager = (CmmoBaseDataManager)ServiceProvider;
                if (dataManager == null || dataManager.Motor == null)
                {
                    return;
                }
                bool isEditable = editabilityUserControl.Editable;
                // If the motor has no maximum current, the colour and warning label of the
                // maximum-current box are left untouched.
                double current = Params.CmmoBase.Data.Motor.Operation.MotorCurrent.MaximumCurrent.Value;

                // Check Maximal current
                if(dataManager.Motor.MaximumCurrent.HasValue)
                {
                    double maximumCurrent = dataManager.Motor.MaximumCurrent.Value;
                    // The check is strict: with a limit of 5.0, an entered 6.2 turns the box
                    // orange and formats 5.0 into the translated warning, while exactly 5.0 counts
                    // as within the limit.
                    if (current > maximumCurrent)
                    {
                        CmmoBaseGuiManager.ChangeTextBoxColorForControl(valuePanelMaximumCurrent, Color.Orange);
                        var text = Translations.ParameterPageMotorDataMaximumCurrentExceeded.TranslatedMsg;
                        text = string.Format(text, maximumCurrent);
                        lbMaximumMotorCurrent.Text = text;
                    }
                    else
                    {
                        // Restores the normal background: ControlLightLight when editable, Control
                        // when read-only, so the box matches the read-only look set by
                        // UpdateEditability.
                        CmmoBaseGuiManager.ChangeTextBoxColorForControl(valuePanelMaximumCurrent, isEditable ? SystemColors.ControlLightLight : SystemColors.Control);
                        lbMaximumMotorCurrent.Text = string.Empty;
                    }
                }

                // Rated motor current display
                var format = Translations.ParameterPageMotorDataRatedCurrentMessage.TranslatedMsg;
                // The rated-current label is only rewritten when the motor supplies a rating;
                // otherwise it keeps its previous text.
                if (dataManager.Motor.RatedCurrent.HasValue)
                {
                    lbNominalMotorCurrent.Text = string.Format(format, dataManager.Motor.RatedCurrent.Value);
                }
            }
        }

        #endregion
    }
}
