/*
 * Shows and edits the motor current settings (maximum current, rated current and I2t time), the
 * motor type, the current cycle time and the half power stage frequency option. InitSP subscribes
 * to parameter events and a command, SetupDataBinding links the controls to parameters, and
 * CleanupSP removes every subscription again. The edit button toggles expert mode, and
 * UpdateControls then applies that mode and the controller type to the controls before calling
 * UpdateWarnings. UpdateWarnings compares the entered currents with the motor presets from the
 * defaults manager and marks any value above its preset. Changes to the cycle time or the stage
 * frequency first send a command whose boolean reply can cancel the change, and that reply is also
 * stored in AskUser.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using Zallevia.Common.Translation;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Forms;
using Zallevia.TORNETOR.PlugInBase.Drives.Communication;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Managers;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Panels.Motor
{
    public partial class BasicsPanel : CmmpAsMainPage
    {
        public BasicsPanel()
        {
            InitializeComponent();

            // The default button resets the currents through its Command property, so it has no
            // click handler.
            buttonDefault.Command = Commands.ResetMotorCurrent;
            // The designer sets these labels' text to their own names, so they are cleared until
            // UpdateWarnings writes a warning into them.
            lbMaximumMotorCurrent.Text = "";
            lbRatedMotorCurrent.Text = "";
        }

        #region CommunicationAdapterProvider Members

        public override CommunicationAdapter CommunicationAdapter
        {
            get
            {
                // A new adapter is built on every read; only the three current value panels are
                // synchronised, not the motor name, radio panel or checkbox.
                ArrayList synchronisationUnits = new ArrayList();
                synchronisationUnits.Add(new SynchronisationUnit(valuePanelI2tTime));
                synchronisationUnits.Add(new SynchronisationUnit(valuePanelMaximumCurrent));
                synchronisationUnits.Add(new SynchronisationUnit(valuePanelRatedCurrent));

                string treeViewItemKey = Translations.TreeViewMotor.ID;
                string[] uploadBatchKeys = { "UploadPageMotorBasics" };
                string[] downloadBatchKeys = { "DownloadPageMotorBasics" };

                return new CommunicationAdapter(
                    treeViewItemKey, uploadBatchKeys, downloadBatchKeys,
                    (SynchronisationUnit[])synchronisationUnits.ToArray(typeof(SynchronisationUnit)));
            }
        }

        #endregion

        #region Overridden Member Methods

        public override void OnSelection()
        {
            // UpdateControls runs on each selection, so expert mode, enabled states and warnings
            // match the current parameters.
            base.OnSelection();

            UpdateControls();

            // Resets the flag that the ValueChanging handlers may have set to false after a
            // confirmed change.
            Params.CmmpAs.Configuration.Plugin.AskUser.Value = true;
        }

        public override void OnDeselection()
        {
            // Resets AskUser on leaving the page as well as on entering it.
            Params.CmmpAs.Configuration.Plugin.AskUser.Value = true;

            base.OnDeselection();
        }

        public override bool IsValid()
        {
            // The &= form checks all four groups with no early exit; a single invalid group makes
            // the result false.
            bool result = true;

            result &= Params.CmmpAs.Motor.Current.GetVar().Valid;
            result &= Params.CmmpAs.Motor.Brake.GetVar().Valid;
            result &= Params.CmmpAs.Motor.Data.GetVar().Valid;
            result &= Params.CmmpAs.Motor.Encoder.GetVar().Valid;

            // The position encoder group counts only when IsElgl is true; otherwise its validity
            // is ignored.
            if (Params.Runtime.Plugin.Configuration.Motor.IsElgl.Value)
            {
                result &= Params.CmmpAs.Motor.PositionEncoder.GetVar().Valid;
            }

            return result;
        }

        #endregion

        #region CmmpAsMainPage Members

        protected override void InitSP()
        {
            base.InitSP();

            // The cycle time and stage frequency each get a ValueChanging handler that can veto a
            // change and a ValueChanged handler that shows the stage power warning.
            Params.CmmpAs.Configuration.Controller.Description.ValueChanged += Description_ValueChanged;
            Params.CmmpAs.Configuration.Controller.CycleTimeCurrentNominal.ValueChanging += CycleTimeCurrentNominal_ValueChanging;
            Params.CmmpAs.Controller.Settings.PowerStateOptions.HalfPowerStageFrequency.ValueChanging += HalfPowerStageFrequency_ValueChanging;
            Params.CmmpAs.Motor.Current.MaximumCurrent.ValueChanged += MaximumCurrentValueChanged;
            Params.CmmpAs.Motor.Current.RatedCurrent.ValueChanged += RatedCurrentValueChanged;
            Params.CmmpAs.Configuration.Controller.CycleTimeCurrentNominal.ValueChanged += WarningVarsChanged;
            Params.CmmpAs.Controller.Settings.PowerStateOptions.HalfPowerStageFrequency.ValueChanged += WarningVarsChanged;

            ServiceProvider.TransTable.LanguageChanged += LanguageChanged;
            // Other code can ask this page to refresh its current warnings by sending
            // UpdateMotorCurrentWarning.
            ServiceProvider.RegCommandHandler(Commands.UpdateMotorCurrentWarning, UpdateWarnings);

            UpdateControls();

            // Hide runs after UpdateControls, so the stage power warning starts hidden even if
            // that call changed a watched value; it only appears after a later change.
            warningControlStagePower.Hide();
        }

        protected override void CleanupSP()
        {
            // Each handler added in InitSP is removed here; a missed one would keep running after
            // cleanup and keep the panel referenced from the parameter events.
            Params.CmmpAs.Configuration.Controller.Description.ValueChanged -= Description_ValueChanged;
            Params.CmmpAs.Configuration.Controller.CycleTimeCurrentNominal.ValueChanging -= CycleTimeCurrentNominal_ValueChanging;
            Params.CmmpAs.Controller.Settings.PowerStateOptions.HalfPowerStageFrequency.ValueChanging -= HalfPowerStageFrequency_ValueChanging;
            Params.CmmpAs.Motor.Current.MaximumCurrent.ValueChanged -= MaximumCurrentValueChanged;
            Params.CmmpAs.Motor.Current.RatedCurrent.ValueChanged -= RatedCurrentValueChanged;
            Params.CmmpAs.Configuration.Controller.CycleTimeCurrentNominal.ValueChanged -= WarningVarsChanged;
            Params.CmmpAs.Controller.Settings.PowerStateOptions.HalfPowerStageFrequency.ValueChanged -= WarningVarsChanged;

            ServiceProvider.TransTable.LanguageChanged -= LanguageChanged;
            ServiceProvider.UnregCommandHandler(Commands.UpdateMotorCurrentWarning, UpdateWarnings);

            base.CleanupSP();
        }

        protected override void SetupDataBinding()
        {
            // The radio panel is linked to the Variable object, while the value panels and the
            // checkbox are bound by the variable's full name.
            radioPanelCycleTimeCurrent.ValueVarLink = Params.CmmpAs.Configuration.Controller.CycleTimeCurrentNominal;
            valuePanelRatedCurrent.ValueVar = Params.CmmpAs.Motor.Current.RatedCurrent.FullName;
            valuePanelI2tTime.ValueVar = Params.CmmpAs.Motor.Current.I2TTime.FullName;
            valuePanelMaximumCurrent.ValueVar = Params.CmmpAs.Motor.Current.MaximumCurrent.FullName;
            valuePanelMotorName.ValueVar = Params.CmmpAs.Configuration.Motor.Description.FullName;

            cBStageFrequency.CheckedVar = Params.CmmpAs.Controller.Settings.PowerStateOptions.HalfPowerStageFrequency.FullName;
        }

        protected override void SetupUnitTypes()
        {
            valuePanelRatedCurrent.UnitType = "Current";
            valuePanelI2tTime.UnitType = "Time";
            valuePanelMaximumCurrent.UnitType = "Current";
        }

        protected override void SetupTranslations()
        {
            // SetupHelp copies several of these keys as help bookmarks, so they must be set before
            // it runs.
            radioPanelCycleTimeCurrent.LabelTranslationKey = Translations.ControllerCycleTimeCurrent.ID;
            buttonDefault.TranslationKey = Translations.DefaultValues.ID;
            valuePanelRatedCurrent.LabelTranslationKey = Translations.MotorRatedCurrent.ID;
            valuePanelI2tTime.LabelTranslationKey = Translations.MotorI2tTime.ID;
            valuePanelMaximumCurrent.LabelTranslationKey = Translations.MotorMaximumCurrent.ID;
            groupBoxCurrent.TranslationKey = Translations.MotorGroupCurrent.ID;
            valuePanelMotorName.LabelTranslationKey = Translations.MotorMotorType.ID;
            warningControl.DangerousNameTranslationKey = Translations.WarningTextMotorParameter.ID;
            lbHalfPowerStageFrequency.TranslationKey = Translations.ControllerHalfPowerStageFrequencyColon.ID;
            labelHint.TranslationKey = Translations.ApplicationDataLabelRecalcClosedLoopSettings.ID;
        }

        protected override void SetupHelp()
        {
            HelpInfo.HelpFile = "MotorBasicsPanel";

            // Both radio buttons share one help topic.
            radioPanelCycleTimeCurrent.RadioButton1Bookmark = "CycleTimeCurrent";
            radioPanelCycleTimeCurrent.RadioButton2Bookmark = "CycleTimeCurrent";

            buttonDefault.HelpInfo.Bookmark = buttonDefault.TranslationKey;
            buttonEdit.HelpInfo.Bookmark = Translations.EnableEditing.ID;

            valuePanelRatedCurrent.HelpInfo.Bookmark = valuePanelRatedCurrent.LabelTranslationKey;
            valuePanelI2tTime.HelpInfo.Bookmark = valuePanelI2tTime.LabelTranslationKey;
            valuePanelMaximumCurrent.HelpInfo.Bookmark = valuePanelMaximumCurrent.LabelTranslationKey;

            valuePanelMotorName.HelpInfo.Bookmark = valuePanelMotorName.LabelTranslationKey;

            warningControl.HelpInfo.Bookmark = "WarningControl";

            // The checkbox has no translation key of its own, so it borrows the key of the label
            // next to it.
            cBStageFrequency.HelpInfo.Bookmark = lbHalfPowerStageFrequency.TranslationKey;
        }

        #endregion

        private void btnEdit_Click(object sender, EventArgs e)
        {
            // Flips the stored expert mode; UpdateControls then unlocks or locks the fields and
            // changes the button text.
            bool expertMode = Params.CmmpAs.Motor.ExpertMode.Value;
            Params.CmmpAs.Motor.ExpertMode.Value = !expertMode;
            UpdateControls();
        }

        private void LanguageChanged(object sender, EventArgs e)
        {
            // The warning texts are built in code with Translate rather than through translation
            // keys, so they are rebuilt when the language changes.
            UpdateWarnings();
        }

        private void WarningVarsChanged(object sender, EventArgs e)
        {
            // Only shows the warning; in this class nothing but InitSP hides it again.
            warningControlStagePower.Show();
        }

        private void MaximumCurrentValueChanged(object sender, EventArgs e)
        {
            UpdateWarnings();
        }

        private void RatedCurrentValueChanged(object sender, EventArgs e)
        {
            UpdateWarnings();
        }

        private void Description_ValueChanged(object sender, EventArgs e)
        {
            UpdateControls();
        }

        private void CycleTimeCurrentNominal_ValueChanging(object sender, VariableChangingEventArgs e)
        {
            // The handler of ShowSimulateSilentlyWarning must set ReturnValue to a bool; true
            // cancels the change, and a missing or non-bool value makes the cast throw.
            CommandEventArgs args = new CommandEventArgs(null);
            ServiceProvider.SendCommand(Commands.ShowSimulateSilentlyWarning, args);
            e.Cancel = (bool)args.ReturnValue;

            // if the new value should be discared, do not modify the current value
            if (e.Cancel)
            {
                // update the GUI                
                Variable var = radioPanelCycleTimeCurrent.ValueVarLink;
                // Setting the link to null and back makes the radio panel read the variable again,
                // so it shows the kept value instead of the rejected choice.
                radioPanelCycleTimeCurrent.ValueVarLink = null;
                radioPanelCycleTimeCurrent.ValueVarLink = var;
            }

            // After an accepted change AskUser becomes false, and it stays so until the page is
            // selected or deselected again.
            Params.CmmpAs.Configuration.Plugin.AskUser.Value = e.Cancel;
        }

        private void HalfPowerStageFrequency_ValueChanging(object sender, VariableChangingEventArgs e)
        {
            CommandEventArgs args = new CommandEventArgs(null);
            ServiceProvider.SendCommand(Commands.ShowSimulateSilentlyWarning, args);
            // Same veto as for the cycle time, but the checkbox is not rebound after a cancel.
            e.Cancel = (bool)args.ReturnValue;
            Params.CmmpAs.Configuration.Plugin.AskUser.Value = e.Cancel;
        }

        private void UpdateControls()
        {
            bool is12kWController =
                CmmpAsLogic.Is12kWController(Params.CmmpAs.Configuration.Controller.Description.Value);

            // A 12 kW controller always has the half stage frequency switched off, and the
            // checkbox is disabled for it further down.
            if (is12kWController)
            {
                Params.CmmpAs.Controller.Settings.PowerStateOptions.HalfPowerStageFrequency.Value = false;
            }

            bool expertMode = Params.CmmpAs.Motor.ExpertMode.Value;
            bool cyleTimeMode = CmmpAsLogic.IsM3Controller(Params.CmmpAs.Configuration.Controller.Description.Value);
            // The cycle time can be chosen only in expert mode on an M3 controller.
            radioPanelCycleTimeCurrent.Enabled = expertMode && cyleTimeMode;

            cBStageFrequency.Enabled = expertMode && !is12kWController;

            valuePanelMaximumCurrent.Editable = expertMode;
            valuePanelRatedCurrent.Editable = expertMode;
            valuePanelI2tTime.Editable = expertMode;

            // Outside expert mode the hint, the default button and the current warning are hidden,
            // and all three current fields are read-only.
            labelHint.Visible = expertMode;
            buttonDefault.Visible = expertMode;
            warningControl.Visible = expertMode;

            if (expertMode)
            {
                buttonEdit.TranslationKey = Translations.DisableEditing.ID;
                // In expert mode the stage power warning sits below the current warning at y 318;
                // otherwise it moves up to y 232, the spot of the hidden current warning.
                warningControlStagePower.Location = new Point(184, 318);
            }
            else
            {
                buttonEdit.TranslationKey = Translations.EnableEditing.ID;
                warningControlStagePower.Location = new Point(184, 232);
            }

            UpdateWarnings();
        }

        /// <summary>
        /// This signature matches the command handler registered for UpdateMotorCurrentWarning; the
        /// command name and arguments are ignored.
        /// </summary>
        private void UpdateWarnings(string command, CommandEventArgs e)
        {
            UpdateWarnings();
        }

        private void UpdateWarnings()
        {
            // Assumes the service provider is a CmmpAsDataManager; the cast throws for any other
            // provider.
            Managers.CmmpAsDefaultsManager defaultsManager = ((Managers.CmmpAsDataManager)ServiceProvider).
                Plugin.DefaultsManager;

            // Without motor presets there is nothing to compare against, so the colours and texts
            // are left unchanged.
            if (defaultsManager.Motor == null)
            {
                return;
            }

            bool expertMode = Params.CmmpAs.Motor.ExpertMode.Value;

            double maxCurrent = Params.CmmpAs.Motor.Current.MaximumCurrent.Value;
            double maxCurrentPreset = defaultsManager.Motor.MaximumCurrent.Value;

            // The test is strict: a value equal to its preset gives no warning. For example, a
            // maximum current of 5.0 with a preset of 4.5 colours the panel orange and passes 4.5
            // to the translated text as its first format argument.
            if (maxCurrent > maxCurrentPreset)
            {
                CmmpAsGuiManager.ChangeColorForValuePanel(valuePanelMaximumCurrent, Color.Orange);
                string warningText = ServiceProvider.TransTable.Translate(Translations.MotorMaximumCurrentExceeded.ID);
                warningText = string.Format(warningText, maxCurrentPreset);
                lbMaximumMotorCurrent.Text = warningText;
            }
            else
            {
                if (expertMode)
                {
                    // A value within its preset gets the light back colour when editable and the
                    // plain control colour when read-only, so the colour also shows the editing
                    // state.
                    CmmpAsGuiManager.ChangeColorForValuePanel(valuePanelMaximumCurrent, SystemColors.ControlLightLight);
                }
                else
                {
                    CmmpAsGuiManager.ChangeColorForValuePanel(valuePanelMaximumCurrent, SystemColors.Control);
                }
                lbMaximumMotorCurrent.Text = "";
            }

            double ratedCurrent = Params.CmmpAs.Motor.Current.RatedCurrent.Value;
            // The rated preset is read through the same defaults manager chain, so the null check
            // on Motor above covers it too.
            double ratedCurrentPreset = ((Managers.CmmpAsDataManager)ServiceProvider).
                Plugin.DefaultsManager.Motor.RatedCurrent.Value;

            if (ratedCurrent > ratedCurrentPreset)
            {
                CmmpAsGuiManager.ChangeColorForValuePanel(valuePanelRatedCurrent, Color.Orange);
                string warningText = ServiceProvider.TransTable.Translate(Translations.MotorRatedCurrentExceeded.ID);
                warningText = string.Format(warningText, ratedCurrentPreset);
                lbRatedMotorCurrent.Text = warningText;
            }
            else
            {
                if (expertMode)
                {
                    CmmpAsGuiManager.ChangeColorForValuePanel(valuePanelRatedCurrent, SystemColors.ControlLightLight);
                }
                else
                {
                    CmmpAsGuiManager.ChangeColorForValuePanel(valuePanelRatedCurrent, SystemColors.Control);
                }
                lbRatedMotorCurrent.Text = "";
            }
        }
    }
}
