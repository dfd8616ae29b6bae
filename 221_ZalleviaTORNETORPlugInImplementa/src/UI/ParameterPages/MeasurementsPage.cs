/*
 * Builds the measurements parameter page: it binds the coordinate-system choice, the X/Y project
 * zero points and software limits, and the nominal and measured feed constants of two motors to
 * the shared parameter variables, and sets their units, translation keys and help bookmarks. While
 * the page is selected it listens to the axis type, the point of origin and the measured feed
 * constant of motor 1, and refreshes the feed-constant fields, the limit panels and the
 * coordinate-system picture. Focusing a zero-point or limit field highlights its X/Y pair, shows a
 * matching hint text and sends a named teach-focus command through the service provider. The
 * CommunicationAdapter property lists the controls and variables that the upload and download
 * commands sync.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Zallevia.EditorSDK;
using Zallevia.TORNETOR.PlugInBase.Drives.Communication;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Managers;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.ParameterPages;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Util;
using Zallevia.TORNETOR.PlugInImplementation.Cmxh.Properties;

namespace Zallevia.TORNETOR.PlugInImplementation.Cmxh.UI.ParameterPages
{
    public partial class MeasurementsPage : CmmoBaseMainPage
    {
        /// <summary>
        /// An axis TypeID equal to this value makes UpdateAxisData unlink both nominal
        /// feed-constant boxes and show "-" in them instead of the configured feed.
        /// </summary>
        private const int FreeStyleAxisTypeId = 0;

        /// <summary>
        /// Which X/Y pair of position panels is highlighted and which teach-focus command is sent;
        /// each member maps to one case in UpdateSelectedTeachPoint.
        /// </summary>
        private enum SelectedTeachPoint
        {
            ProjectZeroPoint,
            SoftwareLimitPositive,
            SoftwareLimitNegative
        }

        /// <summary>
        /// The information icon is assigned here at runtime, because the designer leaves that
        /// picture box without an image.
        /// </summary>
        public MeasurementsPage()
        {
            InitializeComponent();

            pictureBoxInformation.Image = SystemIcons.Information.ToBitmap();
        }

        /// <summary>
        /// Both nominal feed-constant text boxes are bound to the same Configuration.Axis.Feed
        /// variable, so motor 1 and motor 2 show one shared value; UpdateAxisData may later rebind
        /// or unbind them depending on the axis type.
        /// </summary>
        protected override void SetupDataBinding()
        {
            comboPanelCoordSystem.ValueVarLink = Params.CmmoBase.Data.Axis.Measurements.PointOfOrigin;
            valuePanelProjectZeroPointX.LimitedValueVarLink = Params.CmmoBase.Data.Axis.Measurements.ProjectZeroPointX;
            valuePanelSWLimitNegativeX.LimitedValueVarLink = Params.CmmoBase.Data.Axis.Measurements.SoftwareLimitNegativeX;
            valuePanelSWLimitPositiveX.LimitedValueVarLink = Params.CmmoBase.Data.Axis.Measurements.SoftwareLimitPositiveX;
            valuePanelProjectZeroPointY.LimitedValueVarLink = Params.CmmoBase.Data.Axis.Measurements.ProjectZeroPointY;
            valuePanelSWLimitNegativeY.LimitedValueVarLink = Params.CmmoBase.Data.Axis.Measurements.SoftwareLimitNegativeY;
            valuePanelSWLimitPositiveY.LimitedValueVarLink = Params.CmmoBase.Data.Axis.Measurements.SoftwareLimitPositiveY;

            textBoxValueFeedConstantM1.ValueVarLink = Params.CmmoBase.Data.Configuration.Axis.Feed;
            textBoxValueFeedConstantM2.ValueVarLink = Params.CmmoBase.Data.Configuration.Axis.Feed;
            valuePanelFeedConstantMeasuredM1.LimitedValueVarLink = Params.CmmoBase.Data.Axis.Measurements.FeedConstantMeasuredM1;
            valuePanelFeedConstantMeasuredM2.LimitedValueVarLink = Params.CmmoBase.Data.Axis.Measurements.FeedConstantMeasuredM2;
        }

        /// <summary>
        /// These unit types are the starting state; UpdateFeedConstant later switches the
        /// feed-constant units to Empty when the axis is not linear.
        /// </summary>
        protected override void SetupUnitTypes()
        {
            valuePanelProjectZeroPointX.UnitType = Constants.UnitTypes.Position;
            valuePanelSWLimitPositiveX.UnitType = Constants.UnitTypes.Position;
            valuePanelSWLimitNegativeX.UnitType = Constants.UnitTypes.Position;

            valuePanelProjectZeroPointY.UnitType = Constants.UnitTypes.Position;
            valuePanelSWLimitPositiveY.UnitType = Constants.UnitTypes.Position;
            valuePanelSWLimitNegativeY.UnitType = Constants.UnitTypes.Position;

            textBoxValueFeedConstantM1.UnitType = Constants.UnitTypes.FeedConstant;
            labelFeedConstantUnitM1.UnitType = Constants.UnitTypes.FeedConstant;
            textBoxValueFeedConstantM2.UnitType = Constants.UnitTypes.FeedConstant;
            labelFeedConstantUnitM2.UnitType = Constants.UnitTypes.FeedConstant;
            valuePanelFeedConstantMeasuredM1.UnitType = Constants.UnitTypes.FeedConstant;
            valuePanelFeedConstantMeasuredM2.UnitType = Constants.UnitTypes.FeedConstant;
        }


        /// <summary>
        /// The X and Y panels of each row share one translation key, so both columns carry the same
        /// label text.
        /// </summary>
        protected override void SetupTranslations()
        {
            groupBoxCoordSystem.TranslationKey = Translations.ParameterPageMeasurementsCoordinateSystem.ID;
            comboPanelCoordSystem.LabelTranslationKey = Translations.ParameterPageMeasurementsLabelAxisZeroPoint.ID;
            labelAxisX.TranslationKey = Translations.ParameterPageMeasurementsAxisX.ID;
            labelAxisY.TranslationKey = Translations.ParameterPageMeasurementsAxisY.ID;
            labelMotor1.TranslationKey = Translations.ParameterPageMeasurementsMotor1.ID;
            labelMotor2.TranslationKey = Translations.ParameterPageMeasurementsMotor2.ID;
            groupBoxZeroPointsEndPositions.TranslationKey = Translations.ParameterPageMeasurementsZeroPointsEndPositions.ID;
            valuePanelProjectZeroPointX.LabelTranslationKey = Translations.ParameterPageMeasurementsProjectZeroPoint.ID;
            valuePanelSWLimitPositiveX.LabelTranslationKey = Translations.ParameterPageMeasurementsSWLimitPositive.ID;
            valuePanelSWLimitNegativeX.LabelTranslationKey = Translations.ParameterPageMeasurementsSWLimitNegative.ID;
            valuePanelProjectZeroPointY.LabelTranslationKey = Translations.ParameterPageMeasurementsProjectZeroPoint.ID;
            valuePanelSWLimitPositiveY.LabelTranslationKey = Translations.ParameterPageMeasurementsSWLimitPositive.ID;
            valuePanelSWLimitNegativeY.LabelTranslationKey = Translations.ParameterPageMeasurementsSWLimitNegative.ID;

            
            groupBoxFeedConstant.TranslationKey = Translations.ParameterPageMeasurementsFeedConstant.ID;
            labelFeedConstant.TranslationKey = Translations.ParameterPageMeasurementsFeedConstantNominal.ID;
            valuePanelFeedConstantMeasuredM1.LabelTranslationKey = Translations.ParameterPageMeasurementsFeedConstantMeasured.ID;
        }

        /// <summary>
        /// X and Y panels of the same row point to the same help bookmark, and both motor columns
        /// share their feed-constant bookmarks.
        /// </summary>
        protected override void SetupHelp()
        {
            HelpInfo.HelpFile = "Measurements";
            comboPanelCoordSystem.HelpInfo.Bookmark = "AxisZeroPoint";
            valuePanelProjectZeroPointX.Bookmark = "ProjectZeroPoint";
            valuePanelProjectZeroPointY.Bookmark = "ProjectZeroPoint";
            valuePanelSWLimitPositiveX.Bookmark = "SWLimitPositive";
            valuePanelSWLimitNegativeX.Bookmark = "SWLimitNegative";
            valuePanelSWLimitPositiveY.Bookmark = "SWLimitPositive";
            valuePanelSWLimitNegativeY.Bookmark = "SWLimitNegative";
            textBoxValueFeedConstantM1.HelpInfo.Bookmark = "FeedConstant";
            textBoxValueFeedConstantM2.HelpInfo.Bookmark = "FeedConstant";
            valuePanelFeedConstantMeasuredM1.Bookmark = "FeedConstantMeasured";
            valuePanelFeedConstantMeasuredM2.Bookmark = "FeedConstantMeasured";
        }

        /// <summary>
        /// The three ValueChanged subscriptions made here are removed again in OnDeselection; the
        /// two must stay paired, or a later selection would attach each handler a second time and
        /// run it twice per change.
        /// </summary>
        public override void OnSelection()
        {
            base.OnSelection();

            Params.CmmoBase.Data.Configuration.Axis.TypeID.ValueChanged += TypeId_ValueChanged;
            Params.CmmoBase.Data.Axis.Measurements.PointOfOrigin.ValueChanged += CoordinateSystemValueChanged;
            Params.CmmoBase.Data.Axis.Measurements.FeedConstantMeasuredM1.ValueChanged += FeedConstant_ValueChanged;

            // The Update calls bring the page in line with the current values once, since the
            // handlers only react to later changes; UpdateSwLimits runs before the teach-point
            // selection so the Deactivated flags that UpdateSelectedTeachPoint checks are already
            // set.
            UpdateAxisData();
            UpdateFeedConstant();
            UpdateSwLimits();
            UpdatePointOfOrigint();

            // The project zero point is always the pair selected on entry, so its hint text and
            // its focus command go out on every selection.
            UpdateSelectedTeachPoint(SelectedTeachPoint.ProjectZeroPoint);
        }

        /// <summary>
        /// Unsubscribes the handlers from OnSelection, tells the service provider via
        /// "TeachLostFocus" that no teach point is focused, and resets the highlight, all before
        /// the base class deselection runs.
        /// </summary>
        public override void OnDeselection()
        {
            Params.CmmoBase.Data.Configuration.Axis.TypeID.ValueChanged -= TypeId_ValueChanged;
            Params.CmmoBase.Data.Axis.Measurements.PointOfOrigin.ValueChanged -= CoordinateSystemValueChanged;
            Params.CmmoBase.Data.Axis.Measurements.FeedConstantMeasuredM1.ValueChanged -= FeedConstant_ValueChanged;

            ServiceProvider.SendCommand("TeachLostFocus", CommandEventArgs.Empty);
            ClearColors();
            base.OnDeselection();
        }

        /// <summary>
        /// Validity covers the whole Measurements variable group, not just the fields shown on this
        /// page.
        /// </summary>
        public override bool IsValid()
        {
            return Params.CmmoBase.Data.Axis.Measurements.GetVar().Valid;
        }

        /// <summary>
        /// A change of axis type can change both whether the nominal feed is shown and whether the
        /// axis is linear, so both updates run.
        /// </summary>
        private void TypeId_ValueChanged(object sender, EventArgs e)
        {
            UpdateAxisData();
            UpdateFeedConstant();
        }

        private void CoordinateSystemValueChanged(object sender, EventArgs e)
        {
            UpdatePointOfOrigint();
        }

        private void FeedConstant_ValueChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The X and Y panels of a row share one focus handler, so focusing either of them selects
        /// the same teach point.
        /// </summary>
        private void ValuePanelProjectZeroPoint_TextGotFocus(object sender, EventArgs e)
        {
            UpdateSelectedTeachPoint(SelectedTeachPoint.ProjectZeroPoint);
        }

        private void ValuePanelSwLimitPositive_TextGotFocus(object sender, EventArgs e)
        {
            UpdateSelectedTeachPoint(SelectedTeachPoint.SoftwareLimitPositive);
        }

        private void ValuePanelSwLimitNegative_TextGotFocus(object sender, EventArgs e)
        {
            UpdateSelectedTeachPoint(SelectedTeachPoint.SoftwareLimitNegative);
        }

        /// <summary>
        /// Example: TypeID 0 clears both ValueVarLinks and writes "-" into both boxes; any other
        /// TypeID, such as 3, relinks both boxes to Configuration.Axis.Feed, which restores the
        /// link after an earlier switch to 0.
        /// </summary>
        private void UpdateAxisData()
        {
            int typeId = Params.CmmoBase.Data.Configuration.Axis.TypeID.Value;

            if (typeId != FreeStyleAxisTypeId)
            {
                textBoxValueFeedConstantM1.ValueVarLink = Params.CmmoBase.Data.Configuration.Axis.Feed;
                textBoxValueFeedConstantM2.ValueVarLink = Params.CmmoBase.Data.Configuration.Axis.Feed;
            }
            else
            {
                textBoxValueFeedConstantM1.ValueVarLink = null;
                textBoxValueFeedConstantM1.Text = "-";

                textBoxValueFeedConstantM2.ValueVarLink = null;
                textBoxValueFeedConstantM2.Text = "-";
            }
        }

        /// <summary>
        /// The service provider is cast to the data manager to read the axis; when it is null or
        /// has no Axis, the page falls back to a linear, not user-defined axis, so the
        /// feed-constant units stay visible.
        /// </summary>
        private void UpdateFeedConstant()
        {
            var dataManager = (CmmoBaseDataManager)(object)ServiceProvider;
            bool linear = true;
            bool isUserDefinedAxis = false;
            if (dataManager != null && dataManager.Axis != null)
            {
                linear = dataManager.Axis.Linear;
                isUserDefinedAxis = dataManager.Axis.IsUserDefinedAxis;
            }

            // For a non-linear axis the unit labels and measured panels get the Empty unit type,
            // so no feed-constant unit is shown.
            labelFeedConstantUnitM1.UnitType = linear ? Constants.UnitTypes.FeedConstant : Constants.UnitTypes.Empty;
            labelFeedConstantUnitM2.UnitType = linear ? Constants.UnitTypes.FeedConstant : Constants.UnitTypes.Empty;

            valuePanelFeedConstantMeasuredM1.UnitType = linear ? Constants.UnitTypes.FeedConstant : Constants.UnitTypes.Empty;
            valuePanelFeedConstantMeasuredM2.UnitType = linear ? Constants.UnitTypes.FeedConstant : Constants.UnitTypes.Empty;

            // Only the motor 1 measured panel is deactivated or disabled here; it is enabled only
            // when the axis is linear and not user-defined.
            valuePanelFeedConstantMeasuredM1.Deactivated = !linear;
            valuePanelFeedConstantMeasuredM1.Enabled = (linear && !isUserDefinedAxis);
        }

        /// <summary>
        /// The Unlimited flag deactivates only the X limit panels; the Y panels follow them through
        /// ClearColors, which decides the colour of both columns from the X panel's Deactivated
        /// state.
        /// </summary>
        private void UpdateSwLimits()
        {
            bool deactivated = Params.CmmoBase.Data.Configuration.Axis.Unlimited.Value;
            valuePanelSWLimitNegativeX.Deactivated = deactivated;
            valuePanelSWLimitPositiveX.Deactivated = deactivated;

            ClearColors();
        }

        /// <summary>
        /// Resets every position field to its unhighlighted colour: Window for editable fields, and
        /// Control for a limit row whose X panel is deactivated, so a deactivated row keeps looking
        /// inactive.
        /// </summary>
        private void ClearColors()
        {
            valuePanelProjectZeroPointX.TextBackColor = SystemColors.Window;
            valuePanelProjectZeroPointY.TextBackColor = SystemColors.Window;
            if (!valuePanelSWLimitPositiveX.Deactivated)
            {
                valuePanelSWLimitPositiveX.TextBackColor = SystemColors.Window;
                valuePanelSWLimitPositiveY.TextBackColor = SystemColors.Window;
            }
            else
            {
                valuePanelSWLimitPositiveX.TextBackColor = SystemColors.Control;
                valuePanelSWLimitPositiveY.TextBackColor = SystemColors.Control;
            }
            if (!valuePanelSWLimitNegativeX.Deactivated)
            {
                valuePanelSWLimitNegativeX.TextBackColor = SystemColors.Window;
                valuePanelSWLimitNegativeY.TextBackColor = SystemColors.Window;
            }
            else
            {
                valuePanelSWLimitNegativeX.TextBackColor = SystemColors.Control;
                valuePanelSWLimitNegativeY.TextBackColor = SystemColors.Control;
            }
        }

        /// <summary>
        /// ClearColors runs first so that only one pair is highlighted at a time, and the fixed RGB
        /// colour then marks the selected X/Y pair.
        /// </summary>
        private void UpdateSelectedTeachPoint(SelectedTeachPoint selectedTeachPoint)
        {
            ClearColors();
            switch (selectedTeachPoint)
            {
                case SelectedTeachPoint.ProjectZeroPoint:
                    labelInformation.TranslationKey = Translations.ParameterPageMeasurementsTeachInformationPZ.ID;
                    valuePanelProjectZeroPointX.TextBackColor = Color.FromArgb(220, 235, 246);
                    valuePanelProjectZeroPointY.TextBackColor = Color.FromArgb(220, 235, 246);
                    ServiceProvider.SendCommand("ProjectZeroPointGotFocus", CommandEventArgs.Empty);
                    break;
                case SelectedTeachPoint.SoftwareLimitPositive:
                    // For a deactivated positive limit nothing is highlighted, no command is sent
                    // and the hint text keeps its previous translation key.
                    if (valuePanelSWLimitPositiveX.Deactivated == false)
                    {
                        ClearColors();
                        labelInformation.TranslationKey = Translations.ParameterPageMeasurementsTeachInformationSLP.ID;
                        valuePanelSWLimitPositiveX.TextBackColor = Color.FromArgb(220, 235, 246);
                        valuePanelSWLimitPositiveY.TextBackColor = Color.FromArgb(220, 235, 246);
                        ServiceProvider.SendCommand("SoftwareLimitPositiveGotFocus", CommandEventArgs.Empty);
                    }
                    break;
                case SelectedTeachPoint.SoftwareLimitNegative:
                    // Same rule as for the positive limit: a deactivated negative limit row is
                    // skipped entirely.
                    if (valuePanelSWLimitNegativeX.Deactivated == false)
                    {
                        ClearColors();
                        labelInformation.TranslationKey = Translations.ParameterPageMeasurementsTeachInformationSLN.ID;
                        valuePanelSWLimitNegativeX.TextBackColor = Color.FromArgb(220, 235, 246);
                        valuePanelSWLimitNegativeY.TextBackColor = Color.FromArgb(220, 235, 246);
                        ServiceProvider.SendCommand("SoftwareLimitNegativeGotFocus", CommandEventArgs.Empty);
                    }
                    break;
                // Reached only for a value outside the three enum members, which the handlers in
                // this class never pass.
                default:
                    throw new ArgumentOutOfRangeException("selectedTeachPoint", selectedTeachPoint, null);
            }
        }

        /// <summary>
        /// Shows one of four coordinate-system pictures for the chosen point of origin; any other
        /// value leaves the current picture unchanged.
        /// </summary>
        private void UpdatePointOfOrigint()
        {
            switch (Params.CmmoBase.Data.Axis.Measurements.PointOfOrigin.Value)
            {
                case CMMOBaseVarsT.PointOfOriginEnum.CM_EXPLOREHOMETOR:
                    pictureBoxCoordSystem.Image = Resources.ParameterPage_Measurements_CoordinateSystem1;
                    break;
                case CMMOBaseVarsT.PointOfOriginEnum.CM_USERDEFINED_POSITIVE:
                    pictureBoxCoordSystem.Image = Resources.ParameterPage_Measurements_CoordinateSystem2;
                    break;
                case CMMOBaseVarsT.PointOfOriginEnum.CM_USERDEFINED_NEGATIVE:
                    pictureBoxCoordSystem.Image = Resources.ParameterPage_Measurements_CoordinateSystem3;
                    break;
                case CMMOBaseVarsT.PointOfOriginEnum.CM_MIDDLEPOINTMEASURED:
                    pictureBoxCoordSystem.Image = Resources.ParameterPage_Measurements_CoordinateSystem4;
                    break;
            }
        }

        /// <summary>
        /// A new list and adapter are built on every read, in a fixed order: the coordinate-system
        /// combo, the six X/Y position panels, then the two measured feed constants, which are
        /// given by translation ID, full variable name and unit type instead of a control.
        /// </summary>
        public override CommunicationAdapter CommunicationAdapter
        {
            get
            {
                List<SynchronisationUnit> synchronisationUnits = new List<SynchronisationUnit>();
                synchronisationUnits.Add(new SynchronisationUnit(comboPanelCoordSystem));
                synchronisationUnits.Add(new SynchronisationUnitCmmoBase(valuePanelProjectZeroPointX));
                synchronisationUnits.Add(new SynchronisationUnitCmmoBase(valuePanelSWLimitPositiveX));
                synchronisationUnits.Add(new SynchronisationUnitCmmoBase(valuePanelSWLimitNegativeX));
                synchronisationUnits.Add(new SynchronisationUnitCmmoBase(valuePanelProjectZeroPointY));
                synchronisationUnits.Add(new SynchronisationUnitCmmoBase(valuePanelSWLimitPositiveY));
                synchronisationUnits.Add(new SynchronisationUnitCmmoBase(valuePanelSWLimitNegativeY));

                synchronisationUnits.Add(new SynchronisationUnit(Translations.ParameterPageMeasurementsFeedConstantMotor1.ID, Params.CmmoBase.Data.Axis.Measurements.FeedConstantMeasuredM1.FullName, Constants.UnitTypes.FeedConstant));
                synchronisationUnits.Add(new SynchronisationUnit(Translations.ParameterPageMeasurementsFeedConstantMotor2.ID, Params.CmmoBase.Data.Axis.Measurements.FeedConstantMeasuredM2.FullName, Constants.UnitTypes.FeedConstant));

                // The adapter uses the page's translation ID as its name and ties the units to the
                // "UploadMeasurements" and "DownloadMeasurements" commands.
                return new CommunicationAdapter(Translations.ParameterPageMeasurements.ID, new[] { "UploadMeasurements" }, new[] { "DownloadMeasurements" }, synchronisationUnits.ToArray());
            }
        }
    }
}
