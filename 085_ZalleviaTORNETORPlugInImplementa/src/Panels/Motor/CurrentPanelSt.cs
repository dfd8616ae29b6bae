/*
 * Binds an axis page's motor current, i2t time, DC bus monitoring and brake chopper threshold
 * controls to axis parameter variables, and reports them to the communication layer as
 * synchronisation units with motor and brake upload/download methods. An expert-mode flag stored
 * in the parameters decides whether the controls can be edited. Warnings are recomputed when the
 * page is shown, when the rated current or threshold changes, when the language changes, or when
 * the "UpdateMotorCurrentWarning" command arrives. InitSP wires the bindings and subscriptions,
 * and CleanupSP removes the same subscriptions. UpdateWarnings compares the rated current against
 * the motor database value and flags the Entry24 load voltage combined with the Entry58 threshold.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Forms;
using Zallevia.TORNETOR.PlugInBase.Drives.Communication;
using Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls;
using Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Filters;
using Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Managers;
using Zallevia.TORNETOR.PlugInImplementation.CmmxBase.SyncUnits;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Panels.Motor
{
    public partial class CurrentPanelSt : AxisPage
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CurrentPanelSt"/> class.
        /// </summary>
        public CurrentPanelSt()
        {
            // Only builds the controls; unlike the configuration constructor, it sets no
            // translation keys, help bookmarks or base configuration.
            InitializeComponent();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CmmxBase.Panels.Motor.CurrentPanelSt"/> class.
        /// </summary>
        /// <param name="configuration">The configuration.</param>
        public CurrentPanelSt(AxisPageConfiguration configuration)
            : base(configuration)
        {
            InitializeComponent();
            // SetBookmarks must run after SetTranslationKeys, because several bookmarks copy the
            // label translation keys assigned there.
            this.SetTranslationKeys();
            this.SetBookmarks();

            // Clears the designer placeholder texts, so the hint labels stay empty until
            // UpdateWarnings writes a hint.
            this.lbMaximumMotorCurrent.Text = string.Empty;
            this.lbRatedMotorCurrent.Text = string.Empty;
        }

        /// <summary>
        /// Builds a new adapter on every read, so the unit list and method arrays reflect the
        /// current axis index each time.
        /// </summary>
        public override CommunicationAdapter CommunicationAdapter
        {
            get
            {
                // Most units wrap a value panel directly. The threshold unit is built from a
                // translation ID and the full name of the combo's linked variable, so this getter
                // relies on InitSP having already assigned that link.
                ArrayList syncUnitsList = new ArrayList
                                              {
                                                  new SynchronisationUnit(valuePanelRatedCurrent),
                                                  new SynchronisationUnit(valuePanelBoostCurrent),
                                                  new SynchronisationUnit(valuePanelThermicCurrent),
                                                  new SynchronisationUnit(valuePanelCurrentDuringStandstill),
                                                  new SynchronisationUnit(valuePanelI2tTime),
                                                  new SynchronisationUnit(valuePanelDcBusMonitoring),
                                                  new SynchronisationUnit(Translations.MotorCurrentControlBrakeChopperThreshold.ID,
                                                            comboPanelBrakeChopperThreshold.ValueVarLink.FullName, null),
                                                  new SyncUnitFieldReduction(ServiceProvider)
                                              };

                // The upload and download arrays list the motor page method before the brake
                // settings method in the same order, and the untyped list is converted to a
                // SynchronisationUnit array for the adapter.
                return new CmmxBase.Managers.AxisCommunicationAdapter(
                    AxisIndex,
                    Translations.TreeViewMotor.ID,
                    new[]
                        {
                            CommunicationMethodsManager.GetMethodUploadPageMotorSt(AxisIndex),
                            CommunicationMethodsManager.GetMethodUploadPageMotorBrakeSettings(AxisIndex)
                        },
                    new[]
                        {
                            CommunicationMethodsManager.GetMethodDownloadPageMotorSt(AxisIndex),
                            CommunicationMethodsManager.GetMethodDownloadPageMotorBrakeSettings(AxisIndex)
                        },
                    (SynchronisationUnit[])syncUnitsList.ToArray(typeof(SynchronisationUnit)));
            }
        }

        /// <summary>
        /// This method is called, when the page will be shown in the tab control.
        /// </summary>
        public override void OnSelection()
        {
            base.OnSelection();
            // Refreshes the hints after the base selection logic, so they match the values as the
            // page appears.
            UpdateWarnings();
        }

        /// <summary>
        /// Test if page has valid variables
        /// </summary>
        public override bool IsValid()
        {
           // An invalid current variable group makes the page invalid whatever the base check
           // would say; the base check runs only when the group is valid.
           if (!Params.Cmmx.Axis.Motor.Current.GetVar().Valid)
           {
               return false; 
            }

            return base.IsValid();
        }

        #region AxisPage Members
        /// <summary>
        /// Init page
        /// </summary>
        protected override void InitSP()
        {
            base.InitSP();

            // Variable links are assigned before UpdateControls at the end of this method, which
            // reads the linked values through UpdateWarnings.
            valuePanelDcBusMonitoring.ValueVarLink = Params.Cmmx.Axis.Motor.Current.DcBusMonitoring;
			comboPanelBrakeChopperThreshold.ValueVarLink = Params.Cmmx.Axis.Motor.Current.BrakeChopperThreshold;

            valuePanelCurrentDuringStandstill.ValueVarLink = Params.Cmmx.Axis.Motor.Current.StandstillCurrent;
            valuePanelBoostCurrent.ValueVarLink = Params.Cmmx.Axis.Motor.Current.BoostCurrent;
            valuePanelI2tTime.ValueVarLink = Params.Cmmx.Axis.Motor.Current.I2TTime;
            valuePanelThermicCurrent.ValueVarLink = Params.Cmmx.Axis.Motor.Current.ThermicCurrent;
            valuePanelRatedCurrent.ValueVarLink = Params.Cmmx.Axis.Motor.Current.RatedCurrent;

            valuePanelMotorName.ValueVarLink    = Params.Cmmx.Axis.Configuration.Motor.Description;

            valuePanelDcBusMonitoring.UnitType = "Voltage";
            valuePanelCurrentDuringStandstill.UnitType = "Current";
            valuePanelBoostCurrent.UnitType = "Current";
            valuePanelI2tTime.UnitType = "Time";
            valuePanelThermicCurrent.UnitType = "Current";
            valuePanelRatedCurrent.UnitType = "Current";
			
			// The command name carries the axis index, e.g. axis 1 gives "ResetMotorCurrent1", so
			// each axis page triggers its own reset.
			buttonDefault.Command = "ResetMotorCurrent" + AxisIndex;

            comboPanelBrakeChopperThreshold.ComboBoxFilter = new BrakeChopperThresholdFilter(AxisIndex);

            // Every subscription here has a matching removal in CleanupSP; a new subscription
            // needs one there too.
            Params.Cmmx.Axis.Motor.Current.RatedCurrent.ValueChanged += RatedCurrentValueChanged;
            Params.Cmmx.Axis.Motor.Current.BrakeChopperThreshold.ValueChanged += BrakeChopperThresholdValueChanged;

            this.ServiceProvider.TransTable.LanguageChanged += LanguageChanged;
  
            // Lets other code ask this page to recompute its hints by issuing the
            // "UpdateMotorCurrentWarning" command.
            this.ServiceProvider.RegCommandHandler("UpdateMotorCurrentWarning", UpdateWarnings);

            // shrink the font until the warning text fits into the label height
            float fontSize = lbBrakeChopperWarning.Font.Size;
            // The height is captured before AutoSize is switched on, so the designer height (38)
            // is the target the text must fit.
            int height = lbBrakeChopperWarning.Height;

            lbBrakeChopperWarning.AutoSize = true;
            System.Drawing.Font originalFont = lbBrakeChopperWarning.Font;
            // With AutoSize on, the label grows to fit its text. Starting at size 9, for instance,
            // the font steps to 8.9, 8.8 and so on, always bold, until the label is no taller than
            // the target plus 2 pixels.
            while (lbBrakeChopperWarning.Height > height + 2)
            {
                fontSize -= 0.1F;
                System.Drawing.Font oldFont = lbBrakeChopperWarning.Font;
                lbBrakeChopperWarning.Font = new System.Drawing.Font(oldFont.FontFamily, fontSize, System.Drawing.FontStyle.Bold);
                // Each intermediate font is disposed once it is replaced, but the label's original
                // font is never disposed here.
                if (oldFont != originalFont)
                {
                    oldFont.Dispose();
                }
            }

            // Applies the current expert mode to the controls, which also computes the initial
            // hints.
            UpdateControls();
        }

        /// <summary>
        /// Cleanup page
        /// </summary>
        protected override void CleanupSP()
        {
            // Detaches exactly the handlers InitSP attached, so a cleaned-up page no longer reacts
            // to parameter, language or command events.
            Params.Cmmx.Axis.Motor.Current.RatedCurrent.ValueChanged -= RatedCurrentValueChanged;
            Params.Cmmx.Axis.Motor.Current.BrakeChopperThreshold.ValueChanged -= BrakeChopperThresholdValueChanged;
  
            this.ServiceProvider.TransTable.LanguageChanged -= LanguageChanged;

            this.ServiceProvider.UnregCommandHandler("UpdateMotorCurrentWarning", UpdateWarnings);
            // Base cleanup runs last, the reverse of InitSP, which calls the base first.
            base.CleanupSP();
        }

        /// <summary>
        /// Sets the translation keys.
        /// </summary>
        protected void SetTranslationKeys()
        {
            // These keys drive the control texts, and SetBookmarks reuses several of them as help
            // bookmarks.
            buttonDefault.TranslationKey = Translations.DefaultValues.ID;
            valuePanelDcBusMonitoring.LabelTranslationKey = Translations.MotorCurrentControlDcBusMonitoring.ID;
            comboPanelBrakeChopperThreshold.LabelTranslationKey = Translations.MotorCurrentControlThreshold.ID;
            valuePanelCurrentDuringStandstill.LabelTranslationKey = Translations.MotorCurrentControlCurrentDuringStandstill.ID;
            valuePanelBoostCurrent.LabelTranslationKey = Translations.MotorCurrentControlBoostCurrent.ID;
            valuePanelI2tTime.LabelTranslationKey = Translations.MotorCurrentControlI2tTime.ID;
            valuePanelThermicCurrent.LabelTranslationKey = Translations.MotorCurrentControlThermicCurrent.ID;
            valuePanelRatedCurrent.LabelTranslationKey = Translations.MotorCurrentControlRatedCurrent.ID;
            groupBoxCurrent.TranslationKey = Translations.MotorCurrentControlGroupCurrent.ID;
            groupBoxBrakeChopper.TranslationKey = Translations.MotorCurrentControlBrakeChopper.ID;
            groupBoxMessages.TranslationKey = Translations.MotorCurrentControlGroupMessages.ID;
            valuePanelMotorName.LabelTranslationKey = Translations.MotorMotorType.ID;
            warningControl.MessageTranslationKey =
                Translations.WarningTextDangerousModificationMotorParameter.ID;
            this.lbBrakeChopperWarning.TranslationKey = Translations.MotorCurrentControlBrakeChopperWarning.ID;
        }

        /// <summary>
        /// Sets the bookmarks.
        /// </summary>
        protected void SetBookmarks()
        {
            HelpInfo.HelpFile = "CurrentPanel";

            buttonDefault.HelpInfo.Bookmark = buttonDefault.TranslationKey;
            // The edit button gets a fixed bookmark because its translation key switches between
            // EnableEditing and DisableEditing in UpdateControls.
            buttonEdit.HelpInfo.Bookmark = "Edit";
            valuePanelDcBusMonitoring.HelpInfo.Bookmark = valuePanelDcBusMonitoring.LabelTranslationKey;
            // Uses the threshold ID rather than the combo's label key
            // (MotorCurrentControlThreshold), so its bookmark and label key differ.
            comboPanelBrakeChopperThreshold.HelpInfo.Bookmark = Translations.MotorCurrentControlBrakeChopperThreshold.ID;
            valuePanelCurrentDuringStandstill.HelpInfo.Bookmark = valuePanelCurrentDuringStandstill.LabelTranslationKey;
            valuePanelBoostCurrent.HelpInfo.Bookmark = valuePanelBoostCurrent.LabelTranslationKey;
            valuePanelI2tTime.HelpInfo.Bookmark = valuePanelI2tTime.LabelTranslationKey;
            valuePanelThermicCurrent.HelpInfo.Bookmark = valuePanelThermicCurrent.LabelTranslationKey;
            valuePanelRatedCurrent.HelpInfo.Bookmark = valuePanelRatedCurrent.LabelTranslationKey;
            valuePanelMotorName.HelpInfo.Bookmark    = valuePanelMotorName.LabelTranslationKey;
        }

        #endregion

        #region Events

        /// <summary>
        /// Toggles the expert mode and enables or disables the controls of the page accordingly.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnEditClick(object sender, EventArgs e)
        {
            // The mode lives in the parameter variable rather than in the page, so the toggle is
            // read back from and written to that variable.
            bool expertModeOn = Params.Cmmx.Axis.Motor.ExpertMode.Value;
            Params.Cmmx.Axis.Motor.ExpertMode.Value = !expertModeOn;
            UpdateControls();
        }

        #endregion

        #region Methods

        /// <summary>
        /// This handler and the three below only forward to UpdateWarnings, adapting the event and
        /// command signatures.
        /// </summary>
        private void LanguageChanged(object sender, EventArgs e)
        {
            UpdateWarnings();
        }
        
        private void RatedCurrentValueChanged(object sender, EventArgs e)
        {
            UpdateWarnings();
        }

        private void BrakeChopperThresholdValueChanged(object sender, EventArgs e)
        {
            UpdateWarnings();
        }

        /// <summary>
        /// Matches the command handler signature registered under "UpdateMotorCurrentWarning"; its
        /// arguments are ignored.
        /// </summary>
        private void UpdateWarnings(string s, CommandEventArgs e)
        {
            UpdateWarnings();
        }

        private void UpdateControls()
        {
            bool expertModeOn = Params.Cmmx.Axis.Motor.ExpertMode.Value;

            // Outside expert mode the six value panels are read-only, the threshold combo is
            // disabled, and the default button and warning message are hidden.
            valuePanelRatedCurrent.Editable = expertModeOn;
            valuePanelThermicCurrent.Editable = expertModeOn;
            valuePanelBoostCurrent.Editable = expertModeOn;
            valuePanelCurrentDuringStandstill.Editable = expertModeOn;
            valuePanelI2tTime.Editable = expertModeOn;
            valuePanelDcBusMonitoring.Editable = expertModeOn;

            comboPanelBrakeChopperThreshold.Enabled = expertModeOn;

            buttonDefault.Visible = expertModeOn;
            warningControl.Visible = expertModeOn;

            buttonEdit.TranslationKey = expertModeOn
                                            ? Translations.DisableEditing.ID
                                            : Translations.EnableEditing.ID;

            // Hints are recomputed because the rated current panel's normal background depends on
            // expert mode.
            UpdateWarnings();
        }

        /// <summary>
        /// Update the warning, dependent from configured motor, and entered rated current.
        /// </summary>
        private void UpdateWarnings()
        {
            // Requires the service provider to be a CmmxBaseDataManager whose plugin defaults
            // manager is a CmmxBaseDefaultsManager; otherwise the casts throw.
            CmmxBaseDefaultsManager manager = (CmmxBaseDefaultsManager)((CmmxBaseDataManager)this.ServiceProvider).Plugin.DefaultsManager;

			if (manager.GetCurrentMotorData(AxisIndex) == null)
            {
                // Without motor data for this axis, both hints and colors keep whatever state they
                // had before.
                return;
            }
            
            bool expertModeOn = Params.Cmmx.Axis.Motor.ExpertMode.Value;

            #region Rated current

            double ratedCurrentValue = Params.Cmmx.Axis.Motor.Current.RatedCurrent.Value;
            double databaseRatedCurrentValue = manager.GetCurrentMotorData(AxisIndex).RatedCurrent.Value;
            // The check is strict: with 2.0 in the database, entering 2.5 turns the panel orange
            // and shows the hint with 2.0 filled in, while entering exactly 2.0 counts as within
            // limits.
            if (ratedCurrentValue > databaseRatedCurrentValue)
            {
                CmmxBaseGuiManager.ChangeColorForValuePanel(valuePanelRatedCurrent, System.Drawing.Color.Orange);

                string templateWarning = this.ServiceProvider.TransTable.Translate(Translations.HintRatedCurrentExceeded.ID);
                // The database value is inserted at the template's format placeholder; a
                // translation without a placeholder shows the text without the value.
                templateWarning = string.Format(templateWarning, databaseRatedCurrentValue);

                this.lbRatedMotorCurrent.Text = templateWarning;
            }
            else
            {
                // The background follows expert mode, ControlLightLight when editable and Control
                // when read-only, which also clears an earlier orange highlight.
                CmmxBaseGuiManager.ChangeColorForValuePanel(valuePanelRatedCurrent, expertModeOn
                                                                                    ? System.Drawing.SystemColors.ControlLightLight
                                                                                    : System.Drawing.SystemColors.Control);
                this.lbRatedMotorCurrent.Text = string.Empty;
            }
            #endregion


            // Only this exact pair of enum entries shows the brake chopper hint; every other
            // combination hides it.
            if (Params.Cmmx.Configuration.Controller.LoadVoltage.Value == CMMXBaseVarsT.ConfigurationLoadVoltageEnum.Entry24
                && Params.Cmmx.Axis.Motor.Current.BrakeChopperThreshold.Value == CMMXBaseVarsT.BrakeChopperThresholdEnum.Entry58)
            {
                this.lbBrakeChopperWarning.Visible = true;
                CmmxBaseGuiManager.ChangeColorForComboPanel(comboPanelBrakeChopperThreshold, System.Drawing.Color.Orange);
            }
            else
            {
                this.lbBrakeChopperWarning.Visible = false;
                // Resets the combo to ControlLightLight whatever the expert mode, unlike the rated
                // current panel above.
                CmmxBaseGuiManager.ChangeColorForComboPanel(comboPanelBrakeChopperThreshold, System.Drawing.SystemColors.ControlLightLight);
            }
        }
        #endregion
    }
}
