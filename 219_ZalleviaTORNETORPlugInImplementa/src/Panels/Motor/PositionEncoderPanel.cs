/*
 * Shows and edits the motor's position-encoder commutation parameters, using the value panels laid
 * out in the designer part. The constructor wires the default-values button to a reset command.
 * CommunicationAdapter groups the seven editable controls for upload and download. The Setup
 * methods bind each control to its parameter, unit type, translation key and help bookmark. InitSP
 * subscribes to commutation type changes and calls UpdateControls, which sets each field's active
 * and editable state from the commutation type and the encoder expert-mode flag. The
 * enable-editing button toggles that flag.
 */
using System;
using System.Collections;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Zallevia.EditorSDK.Forms;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInBase.Drives.FHPPPlusEditor;
using Zallevia.TORNETOR.PlugInBase.Drives.Communication;
using Zallevia.TORNETOR.PlugInBase.Drives.Forms.Grid;
using Zallevia.TORNETOR.PlugInBase.Drives.Forms;
using Zallevia.EditorSDK.ComponentModel;
using Zallevia.EditorSDK.Forms.Grid;
using SourceGrid2;
using SourceGrid2.Cells;
using Zallevia.Common.Translation;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Panels.Motor
{
    internal partial class PositionEncoderPanel : CmmpAsMainPage
    {
        #region Konstruktoren

        public PositionEncoderPanel()
        {
            InitializeComponent();
            // The designer hides this button. Only UpdateControls shows it, and only while expert
            // mode is on.
            this.buttonDefaultValues.Command = Commands.ResetPageMotorEncoder;
        }

        #endregion Konstruktoren

        #region Basisklasse

        /// <summary>
        /// Builds a new adapter on every read. It holds seven synchronisation units in the
        /// controls' tab order, named under the motor tree entry, with one upload and one download
        /// page name. The read-only motor name panel is not among the units.
        /// </summary>
        public override Zallevia.TORNETOR.PlugInBase.Drives.Communication.CommunicationAdapter
            CommunicationAdapter
        {
            get
            {
                // liste der synch units zurückliefern
                ArrayList synchUnits = new ArrayList();
                synchUnits.Add(new SynchronisationUnit(this.cBCommutationType));
                synchUnits.Add(new SynchronisationUnit(this.vPSettlingTime));
                synchUnits.Add(new SynchronisationUnit(this.vPSearchRange));
                synchUnits.Add(new SynchronisationUnit(this.vPCheckThreshold));
                synchUnits.Add(new SynchronisationUnit(this.vPSearchSpeed));
                synchUnits.Add(new SynchronisationUnit(this.vPRotateProtection));
                synchUnits.Add(new SynchronisationUnit(this.vPScalingTestCurrent));

                // ToArray with an element type returns a typed array that the cast accepts. The
                // parameterless ArrayList overload returns object[], and this cast would throw on
                // it.
                return new CommunicationAdapter(
                    Translations.TreeViewMotor.ID,
                    new string[] { "UploadPageMotorPositionEncoder" },
                    new string[] { "DownloadPageMotorPositionEncoder" },
                    (SynchronisationUnit[])synchUnits.ToArray(typeof(SynchronisationUnit)));
            }
        }

        protected override void InitSP()
        {
            base.InitSP();
            // Changing the commutation type re-runs UpdateControls, because that value decides
            // which fields are active.
            Params.CmmpAs.Motor.PositionEncoder.CommutationType.ValueChanged += new EventHandler(CommutationTypeChanged);

            // The search speed unit label is set directly from a translation, alongside its
            // Velocity unit type.
            this.vPSearchSpeed.UnitText = ServiceProvider.TransTable.Translate(Translations.UnitVelocityDegree.ID);

            // Sets the initial state, because the handler only covers later changes.
            UpdateControls();
        }

        protected override void CleanupSP()
        {
            // Removed with a new delegate, which matches the one added in InitSP by target and
            // method.
            Params.CmmpAs.Motor.PositionEncoder.CommutationType.ValueChanged -= new EventHandler(CommutationTypeChanged);
            base.CleanupSP();
        }

        protected override void SetupDataBinding()
        {
            // Each control is bound through the full name of its parameter.
            valuePanelMotorName.ValueVar = Params.CmmpAs.Configuration.Motor.Description.FullName;
            cBCommutationType.ValueVar = Params.CmmpAs.Motor.PositionEncoder.CommutationType.FullName;
            vPSettlingTime.ValueVar = Params.CmmpAs.Motor.PositionEncoder.SettlingTime.FullName;
            vPSearchRange.ValueVar = Params.CmmpAs.Motor.PositionEncoder.SearchRange.FullName;
            vPCheckThreshold.ValueVar = Params.CmmpAs.Motor.PositionEncoder.CheckThreshold.FullName;
            vPSearchSpeed.ValueVar = Params.CmmpAs.Motor.PositionEncoder.SearchSpeed.FullName;
            vPRotateProtection.ValueVar = Params.CmmpAs.Motor.PositionEncoder.RotateProtection.FullName;
            vPScalingTestCurrent.ValueVar = Params.CmmpAs.Motor.PositionEncoder.ScalingTestCurrent.FullName;
        }

        protected override void SetupUnitTypes()
        {
            // Rotate protection uses the same Velocity unit type as search speed, and the scaling
            // test current shares Percent with the check threshold.
            this.vPSettlingTime.UnitType = "TimeMilliSeconds";
            this.vPSearchRange.UnitType = "Position";
            this.vPCheckThreshold.UnitType = "Percent";
            this.vPSearchSpeed.UnitType = "Velocity";
            this.vPRotateProtection.UnitType = "Velocity";
            this.vPScalingTestCurrent.UnitType = "Percent";
        }

        protected override void SetupTranslations()
        {
            this.valuePanelMotorName.LabelTranslationKey = Translations.MotorMotorType.ID;
            this.gBCommutationParameter.TranslationKey = Translations.MotorCommutationParameter.ID;
            this.cBCommutationType.LabelTranslationKey = Translations.MotorCommutationType.ID;
            this.vPSettlingTime.LabelTranslationKey = Translations.MotorSettlingTime.ID;
            this.vPSearchRange.LabelTranslationKey = Translations.MotorSearchRange.ID;
            this.vPCheckThreshold.LabelTranslationKey = Translations.MotorCheckThreshold.ID;
            this.vPSearchSpeed.LabelTranslationKey = Translations.MotorSearchSpeed.ID;
            this.vPRotateProtection.LabelTranslationKey = Translations.MotorRotateProtection.ID;
            this.vPScalingTestCurrent.LabelTranslationKey = Translations.MotorScalingTestCurrent.ID;
            this.buttonDefaultValues.TranslationKey = Translations.DefaultValues.ID;
            buttonEnableEditing.TranslationKey = Translations.EnableEditing.ID;
        }

        protected override void SetupHelp()
        {
            // Each bookmark copies whatever translation key the control holds when this runs.
            this.HelpInfo.HelpFile = "MotorCommutationPanel";
            this.valuePanelMotorName.HelpInfo.Bookmark = this.valuePanelMotorName.LabelTranslationKey;
            this.cBCommutationType.HelpInfo.Bookmark = this.cBCommutationType.LabelTranslationKey;
            this.vPSettlingTime.HelpInfo.Bookmark = this.vPSettlingTime.LabelTranslationKey;
            this.vPSearchRange.HelpInfo.Bookmark = this.vPSearchRange.LabelTranslationKey;
            this.vPCheckThreshold.HelpInfo.Bookmark = this.vPCheckThreshold.LabelTranslationKey;
            this.vPSearchSpeed.HelpInfo.Bookmark = this.vPSearchSpeed.LabelTranslationKey;
            this.vPRotateProtection.HelpInfo.Bookmark = this.vPRotateProtection.LabelTranslationKey;
            this.vPScalingTestCurrent.HelpInfo.Bookmark = this.vPScalingTestCurrent.LabelTranslationKey;
            this.buttonDefaultValues.HelpInfo.Bookmark = this.buttonDefaultValues.TranslationKey;
            this.buttonEnableEditing.HelpInfo.Bookmark = this.buttonEnableEditing.TranslationKey;
        }

        #endregion Basisklasse
        #region Event handler

        private void CommutationTypeChanged(object sender, EventArgs e)
        {
            UpdateControls();
        }

        /// <summary>
        /// Flips expert mode and refreshes at once. For example, going from off to on enables the
        /// combo, makes all six value panels editable, shows the default-values button and relabels
        /// this button to disable editing.
        /// </summary>
        private void buttonEnableEditing_Click(object sender, EventArgs e)
        {
            // Toggeln dann GUI aktualisieren
            bool enabled = Params.CmmpAs.Motor.Encoder.ExpertMode.Value;
            Params.CmmpAs.Motor.Encoder.ExpertMode.Value = !enabled;
            UpdateControls();
        }

        #endregion Event handler
        #region private methods

        /// <summary>
        /// Two inputs drive the whole state. Expert mode decides what can be edited, and the
        /// commutation type decides which fields are active.
        /// </summary>
        private void UpdateControls()
        {
            bool enabled = Params.CmmpAs.Motor.Encoder.ExpertMode.Value;
            bool isSelfAdjustment =
                Params.CmmpAs.Motor.PositionEncoder.CommutationType.Value == CMMPASVarsT.CmmpAsT.MotorT.PositionEncoderT.CommutationTypeEnum.SelfAdjustment;

            // The combo is enabled through its inner ComboBox, not through an Editable property
            // like the value panels.
            ChangeEnabledForComboPanel(this.cBCommutationType, enabled);

            // Example: with SelfAdjustment the five search fields are active and the scaling test
            // current is deactivated. Any other type reverses this, so only the scaling test
            // current stays active.
            this.vPSettlingTime.Deactivated = !isSelfAdjustment;
            this.vPSettlingTime.Editable = enabled;
            this.vPSearchRange.Deactivated = !isSelfAdjustment;
            this.vPSearchRange.Editable = enabled;
            this.vPCheckThreshold.Deactivated = !isSelfAdjustment;
            this.vPCheckThreshold.Editable = enabled;
            this.vPSearchSpeed.Deactivated = !isSelfAdjustment;
            this.vPSearchSpeed.Editable = enabled;
            this.vPRotateProtection.Deactivated = !isSelfAdjustment;
            this.vPRotateProtection.Editable = enabled;
            this.vPScalingTestCurrent.Deactivated = isSelfAdjustment;
            this.vPScalingTestCurrent.Editable = enabled;
            // The default-values reset is offered only in expert mode.
            buttonDefaultValues.Visible = enabled;

            // The button label always names the action a click would take next.
            if (enabled == true)
            {
                buttonEnableEditing.TranslationKey =
                    Translations.DisableEditing.ID;
            }
            else
            {
                buttonEnableEditing.TranslationKey =
                    Translations.EnableEditing.ID;
            }
        }

        private void ChangeEnabledForComboPanel(ComboPanel panel, bool enabled)
        {
            // ComboBox suchen
            Zallevia.EditorSDK.Forms.ComboBox cBox = GetComboBox(panel);
            // If the panel holds no ComboBox, nothing changes.
            if (cBox != null)
                cBox.Enabled = enabled;
        }

        private Zallevia.EditorSDK.Forms.ComboBox GetComboBox(ComboPanel comboPanel)
        {
            // Returns the first direct child that is a ComboBox. Nested children are not searched,
            // and null comes back if there is none.
            foreach (Control ctrl in comboPanel.Controls)
            {
                Zallevia.EditorSDK.Forms.ComboBox cBox = ctrl as Zallevia.EditorSDK.Forms.ComboBox;
                if (cBox != null)
                    return cBox;
            }
            return null;
        }

        #endregion  private methods
    }
}
