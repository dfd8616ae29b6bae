/*
 * Panel with a motion-controller selector and an eleven-row, read-only table of axis values with
 * units. While it is selected, it listens to sixteen drive parameters and to the translation
 * table. Any parameter change reruns UpdateAxisInfo, which refreshes the labels, lets
 * AxisInfoHelper recompute the AxisLink item variables and then copies their values into the grid.
 * A language change only retranslates the labels. OnDeselection detaches the same seventeen
 * handlers and calls the base last, mirroring OnSelection, which calls it first.
 */
namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Panels.Controller.Interface
{
    using System;
    using Zallevia.EditorSDK;
    using Zallevia.EditorSDK.Data;
    using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Helper;
    using Zallevia.EditorSDK.Forms;
    using Zallevia.EditorSDK.Forms.Grid;
    using SourceGrid2;

    public partial class AxisInfoPanel : CmmpAsMainPage
    {
        public AxisInfoPanel()
        {
            InitializeComponent();
        }

        /// <summary>
        /// After base initialisation, both column styles become read-only and the first data cell
        /// is unselected, so the table opens with no highlighted cell.
        /// </summary>
        protected override void InitSP()
        {
            base.InitSP();
            textBoxColumnStyle1.Editable = false;
            textBoxColumnStyle2.Editable = false;
            ((Grid)sDataGrid)[1, 1].Select = false;
        }

        protected override void SetupDataBinding()
        {
            // Data Binding
            cBMotionController.ValueVar = Params.CmmpAs.Controller.FieldBus.DriveBus.AxisInfo.MotionController.FullName;
            // The grid is bound to the full name of the AxisLink item list; the Value and Unit
            // column styles map into those items through their MappingName.
            sDataGrid.DataSource = Params.CmmpAs.Controller.AxisLink.Items.GetVar().FullName;
        }

        protected override void SetupHelp()
        {
            HelpInfo.HelpFile = "MotionControllerPanel";
            this.cBMotionController.HelpInfo.Bookmark = "MotionController";

            this.sDataGrid.HelpInfo.Bookmark = "ParameterTable";
        }

        public override void OnSelection()
        {
            // Base selection runs first; OnDeselection calls the base last, so the order stays
            // mirrored.
            base.OnSelection();

            // Events für Systemname Änderung
            Params.System.DeviceInstanceName.ValueChanged += AxisInfoOnValueChanged;
            // All sixteen parameters share one handler, and this list must match the one removed
            // in OnDeselection entry for entry.
            Params.Runtime.Plugin.Configuration.SystemOfMeasurement.Index.ValueChanged += AxisInfoOnValueChanged;
            Params.CmmpAs.Controller.FieldBus.DriveBus.OperationParameters.BaseAddress.ValueChanged += AxisInfoOnValueChanged;
            Params.CmmpAs.Configuration.Axis.IsLinear.ValueChanged += AxisInfoOnValueChanged;
            Params.CmmpAs.Configuration.Axis.IsUnlimited.ValueChanged += AxisInfoOnValueChanged;
            Params.CmmpAs.Axis.Measure.SoftwareLimitNegative.ValueChanged +=AxisInfoOnValueChanged;
            Params.CmmpAs.Axis.Measure.SoftwareLimitPositive.ValueChanged += AxisInfoOnValueChanged;
            Params.Limits.Technical.Position.Minimum.ValueChanged += AxisInfoOnValueChanged;
            Params.Limits.Technical.Position.Maximum.ValueChanged += AxisInfoOnValueChanged;
            Params.CmmpAs.Axis.LimitSettings.GeneralLimitations.VelocityPositive.ValueChanged += AxisInfoOnValueChanged;
            Params.CmmpAs.Axis.LimitSettings.StopDecelerations.PositionRange.ValueChanged += AxisInfoOnValueChanged;
            Params.CmmpAs.Configuration.FeedConstantReal.Ratio.ValueChanged += AxisInfoOnValueChanged;
            Params.CmmpAs.Configuration.Motor.Gear.Factor.Numerator.ValueChanged += AxisInfoOnValueChanged;
            Params.CmmpAs.Configuration.Motor.Gear.Factor.Denominator.ValueChanged += AxisInfoOnValueChanged;
            Params.CmmpAs.Configuration.Axis.ExternalGear.Factor.Numerator.ValueChanged += AxisInfoOnValueChanged;
            Params.CmmpAs.Configuration.Axis.ExternalGear.Factor.Denominator.ValueChanged += AxisInfoOnValueChanged;

            // A language switch only needs new captions, so it uses the lighter handler that skips
            // the recompute.
            ServiceProvider.TransTable.LanguageChanged += TransTableLanguageChanged;

            // Fills the table at once, because the handlers only react to later changes.
            UpdateAxisInfo();
        }

        public override void OnDeselection()
        {
            // Events für Systemname Änderung
            Params.System.DeviceInstanceName.ValueChanged -= AxisInfoOnValueChanged;
            Params.Runtime.Plugin.Configuration.SystemOfMeasurement.Index.ValueChanged -= AxisInfoOnValueChanged;
            Params.CmmpAs.Controller.FieldBus.DriveBus.OperationParameters.BaseAddress.ValueChanged -= AxisInfoOnValueChanged;
            Params.CmmpAs.Configuration.Axis.IsLinear.ValueChanged -= AxisInfoOnValueChanged;
            Params.CmmpAs.Configuration.Axis.IsUnlimited.ValueChanged -= AxisInfoOnValueChanged;
            Params.CmmpAs.Axis.Measure.SoftwareLimitNegative.ValueChanged -= AxisInfoOnValueChanged;
            Params.CmmpAs.Axis.Measure.SoftwareLimitPositive.ValueChanged -= AxisInfoOnValueChanged;
            Params.Limits.Technical.Position.Minimum.ValueChanged -= AxisInfoOnValueChanged;
            Params.Limits.Technical.Position.Maximum.ValueChanged -= AxisInfoOnValueChanged;
            Params.CmmpAs.Axis.LimitSettings.GeneralLimitations.VelocityPositive.ValueChanged -= AxisInfoOnValueChanged;
            Params.CmmpAs.Axis.LimitSettings.StopDecelerations.PositionRange.ValueChanged -= AxisInfoOnValueChanged;
            Params.CmmpAs.Configuration.FeedConstantReal.Ratio.ValueChanged -= AxisInfoOnValueChanged;
            Params.CmmpAs.Configuration.Motor.Gear.Factor.Numerator.ValueChanged -= AxisInfoOnValueChanged;
            Params.CmmpAs.Configuration.Motor.Gear.Factor.Denominator.ValueChanged -= AxisInfoOnValueChanged;
            Params.CmmpAs.Configuration.Axis.ExternalGear.Factor.Numerator.ValueChanged -= AxisInfoOnValueChanged;
            Params.CmmpAs.Configuration.Axis.ExternalGear.Factor.Denominator.ValueChanged -= AxisInfoOnValueChanged;

            ServiceProvider.TransTable.LanguageChanged -= TransTableLanguageChanged;

            // Base deselection runs only after this panel's own handlers are removed.
            base.OnDeselection();
        }

        #region Other Events

        /// <summary>
        /// Routine, welche die Daten in der Tabelle refresht.
        /// </summary>
        private void AxisInfoOnValueChanged(object sender, EventArgs eventArgs)
        {
            // Does not check which variable changed; every row is rebuilt on each event.
            UpdateAxisInfo();
        }

        /// <summary>
        /// Handler zum aktualisieren der Übersetzungen.
        /// </summary>
        private void TransTableLanguageChanged(object sender, EventArgs e)
        {
            // Retranslates captions, row names and one unit only; the values are not recomputed.
            InitializeText();
        }

        private void UpdateAxisInfo()
        {
            // Labels come first, which also rewrites the unit text of Items[9] before the helper
            // runs.
            InitializeText();
            // The helper is disposed as soon as it has updated the variables. It must run before
            // the copy below, or the grid would show the previous values.
            using (var axisInfoHelper = new AxisInfoHelper(ServiceProvider))
            {
                // Next, rows 1 to 11 of column 1 receive Items[0] to Items[10], one row per item,
                // so the list must hold at least eleven items or the indexing fails.
                axisInfoHelper.UpdateAxisInfoVars();
            }

            ((Grid)sDataGrid)[1, 1].Value = Params.CmmpAs.Controller.AxisLink.Items[0].Value.Value;
            ((Grid)sDataGrid)[2, 1].Value = Params.CmmpAs.Controller.AxisLink.Items[1].Value.Value;
            ((Grid)sDataGrid)[3, 1].Value = Params.CmmpAs.Controller.AxisLink.Items[2].Value.Value;
            ((Grid)sDataGrid)[4, 1].Value = Params.CmmpAs.Controller.AxisLink.Items[3].Value.Value;
            ((Grid)sDataGrid)[5, 1].Value = Params.CmmpAs.Controller.AxisLink.Items[4].Value.Value;
            ((Grid)sDataGrid)[6, 1].Value = Params.CmmpAs.Controller.AxisLink.Items[5].Value.Value;
            ((Grid)sDataGrid)[7, 1].Value = Params.CmmpAs.Controller.AxisLink.Items[6].Value.Value;
            ((Grid)sDataGrid)[8, 1].Value = Params.CmmpAs.Controller.AxisLink.Items[7].Value.Value;
            ((Grid)sDataGrid)[9, 1].Value = Params.CmmpAs.Controller.AxisLink.Items[8].Value.Value;
            ((Grid)sDataGrid)[10, 1].Value = Params.CmmpAs.Controller.AxisLink.Items[9].Value.Value;
            ((Grid)sDataGrid)[11, 1].Value = Params.CmmpAs.Controller.AxisLink.Items[10].Value.Value;
        }

        /// <summary>
        /// Writes localized captions for both column headers and for the row names in column 0,
        /// rows 1 to 11, in the same item order that UpdateAxisInfo uses.
        /// </summary>
        private void InitializeText()
        {
            textBoxColumnStyle1.Caption = ServiceProvider.TransTable.Translate(Translations.AxisInfoValue.ID);
            textBoxColumnStyle2.Caption = ServiceProvider.TransTable.Translate(Translations.AxisInfoUnit.ID);

            ((Grid)sDataGrid)[1, 0].Value = ServiceProvider.TransTable.Translate(Translations.AxisInfoName.ID);
            ((Grid)sDataGrid)[2, 0].Value = ServiceProvider.TransTable.Translate(Translations.AxisInfoAdress.ID);
            ((Grid)sDataGrid)[3, 0].Value = ServiceProvider.TransTable.Translate(Translations.ConfigurationAxisType.ID);
            ((Grid)sDataGrid)[4, 0].Value = ServiceProvider.TransTable.Translate(Translations.ConfigurationController.ID);
            ((Grid)sDataGrid)[5, 0].Value = ServiceProvider.TransTable.Translate(Translations.AxisInfoMinPos.ID);
            ((Grid)sDataGrid)[6, 0].Value = ServiceProvider.TransTable.Translate(Translations.AxisInfoMaxPos.ID);
            ((Grid)sDataGrid)[7, 0].Value = ServiceProvider.TransTable.Translate(Translations.AxisInfoMaxVelocity.ID);
            ((Grid)sDataGrid)[8, 0].Value = ServiceProvider.TransTable.Translate(Translations.AxisInfoMaxAcceleration.ID);
            ((Grid)sDataGrid)[9, 0].Value = ServiceProvider.TransTable.Translate(Translations.AxisInfoMaxSmooth.ID);
            ((Grid)sDataGrid)[10, 0].Value = ServiceProvider.TransTable.Translate(Translations.AxisFeedFactor.ID);
            ((Grid)sDataGrid)[11, 0].Value = ServiceProvider.TransTable.Translate(Translations.EncoderX2AGear.ID);

            // Row 10 carries the feed factor label and shows Items[9], so that item's unit comes
            // from the translated InfoFeedConstant unit text; the other items' units are not set
            // here.
            string defaultUnitTranslation = ServiceProvider.UnitTable["InfoFeedConstant"].TranslatedText;
            Params.CmmpAs.Controller.AxisLink.Items[9].Unit.Value = defaultUnitTranslation;
        }

        #endregion // Other Events
    }
}
