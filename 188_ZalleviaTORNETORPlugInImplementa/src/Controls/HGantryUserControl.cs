/*
 * Shows and edits an H-gantry handling's software limits and feed-constant calibration inputs, and
 * the axis limits, feed factors and base X displacement derived from them, with each panel bound
 * to a parameter through its FullName. InitSP binds the panels, sets label keys, units and help
 * bookmarks, and then subscribes CalculateHGantryParameters to twelve input panels and three
 * handling parameters. CleanupSP removes the same subscriptions before base cleanup. On any
 * subscribed change, and only for the two H-gantry handling types, the calculation parses the
 * input panels' text and writes the derived values into the parameters that the locked result
 * panels are bound to. The edit button locks and unlocks the X1, Y1, a and b inputs together.
 */
using Zallevia.Common.Translation;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Forms;
using Zallevia.TORNETOR.PlugInBase.Interfaces;
using Zallevia.TORNETOR.PlugInImplementation.CMXR.Controls;
using System;
using System.Drawing;
using Zallevia.TORNETOR.PlugInImplementation.CMXR.CMXRC2Access.Database;

namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.Controls
{
    /// <summary>
    /// Builds on CmxrUserControl, whose InitSP and CleanupSP overrides below drive setup and
    /// teardown.
    /// </summary>
    public class HGantryUserControl : CmxrUserControl
    {
        private GroupBox groupBoxAxis1Param;
        /// <summary>
        /// The fc1new and fc2new panels show the feed factors that CalculateHGantryParameters
        /// writes; they are never subscribed to it.
        /// </summary>
        private ValuePanel valuePanelfc1new;
        private ValuePanel valuePanelfc2new;
        private ValuePanel valuePanela2Max;
        private ValuePanel valuePanela2Min;
        private ValuePanel valuePanela1Max;
        private ValuePanel valuePanela1Min;
        private GroupBox groupBoxFeedConstant;
        /// <summary>
        /// The old feed constants are calculation inputs; a value of 0 here gives a new feed factor
        /// of 0 for that axis.
        /// </summary>
        private ValuePanel valuePanelfc1old;
        private ValuePanel valuePanelfc2old;
        private ValuePanel valuePanelAxis2;
        private ValuePanel valuePanelAxis1;
        private ValuePanel valuePanelL;
        /// <summary>
        /// The feed-constant reference position. It is separate from valuePanelX1 even though both
        /// carry the designer label "x1", and the calculation reads it as x10.
        /// </summary>
        private ValuePanel valuePanelx1ReferencePosition;
        private GroupBox groupBoxSoftwareXLimits;
        private ValuePanel valuePanelxMax;
        private ValuePanel valuePanela;
        /// <summary>
        /// Toggles editability of the four software-limit geometry inputs, and its caption key
        /// follows that state.
        /// </summary>
        private Button enableEditBtn;
        private ValuePanel valuePanelX1;
        private GroupBox groupBoxXDisplacement;
        private ValuePanel valuePanelXDisplacement;
        private ValuePanel valuePanelb;
        private ValuePanel valuePanelY1;
        private ValuePanel valuePanelyMax;
        private GroupBox groupBoxSoftwareYLimits;
        private GroupBox groupBoxAxis2Param;
        /// <summary>
        /// Container that the group boxes are created with, so Dispose releases them through it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public HGantryUserControl()
        {
            InitializeComponent();

            // X1, Y1, a and b start locked. Only enableEditBtn_Click unlocks them, and it flips
            // all four together, so they stay in step.
            valuePanelX1.Editable = false;
            valuePanelY1.Editable = false;
            valuePanela.Editable = false;
            valuePanelb.Editable = false;
            // The axis min/max, new feed factor and displacement panels are locked with no unlock
            // path in this class, because their values come from the calculation.
            valuePanela1Min.Editable = false;
            valuePanela2Min.Editable = false;
            valuePanela1Max.Editable = false;
            valuePanela2Max.Editable = false;
            valuePanelfc1new.Editable = false;
            valuePanelfc2new.Editable = false;
            valuePanelXDisplacement.Editable = false;
        }

        /// <summary>
        /// Subscriptions are made last, once every panel is bound, labelled and given its unit.
        /// CleanupSP undoes them.
        /// </summary>
        protected override void InitSP()
        {
            base.InitSP();
            SetupDataBindings();
            SetupTranslations();
            SetupUnits();
            SetupBookmarks();
            RegisterValueChanged();
        }

        /// <summary>
        /// Help bookmarks use the same translation IDs as the labels in SetupTranslations, so each
        /// panel's help entry matches its caption.
        /// </summary>
        private void SetupBookmarks()
        {
            valuePanelxMax.HelpInfo.Bookmark = Translations.HandlingSoftwareLimitsxMax.ID;
            valuePanelyMax.HelpInfo.Bookmark = Translations.HandlingSoftwareLimitsyMax.ID;
            valuePanelX1.HelpInfo.Bookmark = Translations.HandlingSoftwareLimitsX1.ID;
            valuePanelY1.HelpInfo.Bookmark = Translations.HandlingSoftwareLimitsY1.ID;
            valuePanela.HelpInfo.Bookmark = Translations.HandlingSoftwareLimitsax.ID;
            valuePanelb.HelpInfo.Bookmark = Translations.HandlingSoftwareLimitsby.ID;
            // Evaluated once at setup. X1 was locked by the constructor, so this yields the
            // EnableEditing bookmark.
            enableEditBtn.HelpInfo.Bookmark = valuePanelX1.Editable ? Translations.DisableEditing.ID : Translations.EnableEditing.ID;
            valuePanelx1ReferencePosition.HelpInfo.Bookmark = Translations.HandlingFeedConstantx1ReferencePosition.ID;
            valuePanelL.HelpInfo.Bookmark = Translations.HandlingFeedConstantLengthOfGauge.ID;
            valuePanelAxis1.HelpInfo.Bookmark = Translations.HandlingFeedConstantAxis1ActualPosition.ID;
            valuePanelAxis2.HelpInfo.Bookmark = Translations.HandlingFeedConstantAxis2ActualPosition.ID;
            valuePanelfc1old.HelpInfo.Bookmark = Translations.HandlingFeedConstantFeedConstant1Old.ID;
            valuePanelfc2old.HelpInfo.Bookmark = Translations.HandlingFeedConstantFeedConstant2Old.ID;
            valuePanela1Min.HelpInfo.Bookmark = Translations.HandlingAxisParametersA1Min.ID;
            valuePanela2Min.HelpInfo.Bookmark = Translations.HandlingAxisParametersA2Min.ID;
            valuePanela1Max.HelpInfo.Bookmark = Translations.HandlingAxisParametersA1Max.ID;
            valuePanela2Max.HelpInfo.Bookmark = Translations.HandlingAxisParametersA2Max.ID;
            valuePanelfc1new.HelpInfo.Bookmark = Translations.HandlingAxisParametersfc1New.ID;
            valuePanelfc2new.HelpInfo.Bookmark = Translations.HandlingAxisParametersfc2New.ID;
            valuePanelXDisplacement.HelpInfo.Bookmark = Translations.HandlingBasecoordinatesXDisplacement.ID;
        }

        /// <summary>
        /// Unit type names are plain strings. The software limits and gauge length use "Length",
        /// while the reference position and axis readings use "PositionSimple".
        /// </summary>
        private void SetupUnits()
        {
            //SoftwareLimits
            valuePanelxMax.UnitType = "Length";
            valuePanelyMax.UnitType = "Length";
            valuePanelX1.UnitType = "Length";
            valuePanelY1.UnitType = "Length";
            valuePanela.UnitType = "Length";
            valuePanelb.UnitType = "Length";

            //FeedConstant
            valuePanelx1ReferencePosition.UnitType = "PositionSimple";
            valuePanelL.UnitType = "Length";
            valuePanelAxis1.UnitType = "PositionSimple";
            valuePanelAxis2.UnitType = "PositionSimple";
            valuePanelfc1new.UnitType = "FeedConstantSimple";
            valuePanelfc2new.UnitType = "FeedConstantSimple";

            //AxisParameters
            valuePanela1Min.UnitType = "PositionSimple";
            valuePanela2Min.UnitType = "PositionSimple";
            valuePanela1Max.UnitType = "PositionSimple";
            valuePanela2Max.UnitType = "PositionSimple";
            valuePanelfc1old.UnitType = "FeedConstantSimple";
            valuePanelfc2old.UnitType = "FeedConstantSimple";

            //BaseCoordinates
            valuePanelXDisplacement.UnitType = "Length";
        }

        /// <summary>
        /// Group boxes get a TranslationKey here, replacing the null that InitializeComponent
        /// assigns.
        /// </summary>
        private void SetupTranslations()
        {
            valuePanelxMax.LabelTranslationKey = Translations.HandlingSoftwareLimitsxMax.ID;
            valuePanelyMax.LabelTranslationKey = Translations.HandlingSoftwareLimitsyMax.ID;
            valuePanelX1.LabelTranslationKey = Translations.HandlingSoftwareLimitsX1.ID;
            valuePanelY1.LabelTranslationKey = Translations.HandlingSoftwareLimitsY1.ID;
            valuePanela.LabelTranslationKey = Translations.HandlingSoftwareLimitsax.ID;
            valuePanelb.LabelTranslationKey = Translations.HandlingSoftwareLimitsby.ID;
            // Mirrors the bookmark choice. The click handler updates this key afterwards from the
            // pre-toggle state.
            enableEditBtn.TranslationKey = valuePanelX1.Editable ? Translations.DisableEditing.ID : Translations.EnableEditing.ID;
            valuePanelx1ReferencePosition.LabelTranslationKey = Translations.HandlingFeedConstantx1ReferencePosition.ID;
            valuePanelL.LabelTranslationKey = Translations.HandlingFeedConstantLengthOfGauge.ID;
            valuePanelAxis1.LabelTranslationKey = Translations.HandlingFeedConstantAxis1ActualPosition.ID;
            valuePanelAxis2.LabelTranslationKey = Translations.HandlingFeedConstantAxis2ActualPosition.ID;
            valuePanelfc1old.LabelTranslationKey = Translations.HandlingFeedConstantFeedConstant1Old.ID;
            valuePanelfc2old.LabelTranslationKey = Translations.HandlingFeedConstantFeedConstant2Old.ID;
            valuePanela1Min.LabelTranslationKey= Translations.HandlingAxisParametersA1Min.ID;
            valuePanela2Min.LabelTranslationKey = Translations.HandlingAxisParametersA2Min.ID;
            valuePanela1Max.LabelTranslationKey = Translations.HandlingAxisParametersA1Max.ID;
            valuePanela2Max.LabelTranslationKey = Translations.HandlingAxisParametersA2Max.ID;
            valuePanelfc1new.LabelTranslationKey = Translations.HandlingAxisParametersfc1New.ID;
            valuePanelfc2new.LabelTranslationKey = Translations.HandlingAxisParametersfc2New.ID;
            valuePanelXDisplacement.LabelTranslationKey = Translations.HandlingBasecoordinatesXDisplacement.ID;
            groupBoxSoftwareXLimits.TranslationKey = Translations.HandlingSoftwareLimitsSoftwareLimitsXAxis.ID;
            groupBoxSoftwareYLimits.TranslationKey = Translations.HandlingSoftwareLimitsSoftwareLimitsYAxis.ID;
            groupBoxFeedConstant.TranslationKey = Translations.HandlingSoftwareLimitsFeedConstant.ID;
            groupBoxAxis1Param.TranslationKey = Translations.HandlingSoftwareLimitsCMXRC2Axis1Parameters.ID;
            groupBoxAxis2Param.TranslationKey = Translations.HandlingSoftwareLimitsCMXRC2Axis2Parameters.ID;
            groupBoxXDisplacement.TranslationKey = Translations.HandlingBasecoordinatesBasecoordinates.ID;
        }

        /// <summary>
        /// Each panel takes the FullName of its parameter as ValueVar. The result panels are bound
        /// to exactly the parameters that CalculateHGantryParameters assigns, so writing those
        /// parameters is how results reach the screen.
        /// </summary>
        private void SetupDataBindings()
        {
            //SofwareLimits
            valuePanelxMax.ValueVar = Params.Cmxr.Handling.SoftwareLimits.Xmax.Value.FullName;
            valuePanelyMax.ValueVar = Params.Cmxr.Handling.SoftwareLimits.Ymax.Value.FullName;
            valuePanelX1.ValueVar = Params.Cmxr.Handling.SoftwareLimits.X1.Value.FullName;
            valuePanelY1.ValueVar = Params.Cmxr.Handling.SoftwareLimits.Y1.Value.FullName;
            valuePanela.ValueVar = Params.Cmxr.Handling.SoftwareLimits.a.Value.FullName;
            valuePanelb.ValueVar = Params.Cmxr.Handling.SoftwareLimits.b.Value.FullName;

            //FeedConstant
            valuePanelx1ReferencePosition.ValueVar = Params.Cmxr.Handling.FeedConstant.x1.Value.FullName;
            valuePanelL.ValueVar = Params.Cmxr.Handling.FeedConstant.LengthOfGauge.Value.FullName;
            valuePanelAxis1.ValueVar = Params.Cmxr.Handling.FeedConstant.Axis1ActualPosition.Value.FullName;
            valuePanelAxis2.ValueVar = Params.Cmxr.Handling.FeedConstant.Axis2ActualPosition.Value.FullName;
            valuePanelfc1old.ValueVar = Params.Cmxr.Handling.FeedConstant.fc1old.Value.FullName;
            valuePanelfc2old.ValueVar = Params.Cmxr.Handling.FeedConstant.fc2old.Value.FullName;

            //AxisParameters
            valuePanelfc1new.ValueVar = Params.Cmxr.AxisLink.MainAxes[0].FeedFactor.FullName;
            valuePanelfc2new.ValueVar = Params.Cmxr.AxisLink.MainAxes[1].FeedFactor.FullName;
            valuePanela1Min.ValueVar = Params.Cmxr.AxisLink.MainAxes[0].PositionMinimum.FullName;
            valuePanela2Min.ValueVar = Params.Cmxr.AxisLink.MainAxes[1].PositionMinimum.FullName;
            valuePanela1Max.ValueVar = Params.Cmxr.AxisLink.MainAxes[0].PositionMaximum.FullName;
            valuePanela2Max.ValueVar = Params.Cmxr.AxisLink.MainAxes[1].PositionMaximum.FullName;

            //BaseCoordinates
            valuePanelXDisplacement.ValueVar = Params.Cmxr.Coordinates.Base.Displacements.X.FullName;
        }

        /// <summary>
        /// Called on shutdown of SP, implement to release resources
        /// </summary>
        protected override void CleanupSP()
        {
            // Handlers are removed before base cleanup so no recalculation runs during or after
            // teardown.
            DeregisterValueChanged();
            base.CleanupSP();
        }

        /// <summary>
        /// Must list exactly the fifteen subscriptions made in RegisterValueChanged. A handler left
        /// on a Params event keeps a reference to this control through the delegate.
        /// </summary>
        private void DeregisterValueChanged()
        {
            valuePanelxMax.ValueChanged -= CalculateHGantryParameters;
            valuePanelyMax.ValueChanged -= CalculateHGantryParameters;
            valuePanelX1.ValueChanged -= CalculateHGantryParameters;
            valuePanelY1.ValueChanged -= CalculateHGantryParameters;
            valuePanela.ValueChanged -= CalculateHGantryParameters;
            valuePanelb.ValueChanged -= CalculateHGantryParameters;
            valuePanelx1ReferencePosition.ValueChanged -= CalculateHGantryParameters;
            valuePanelL.ValueChanged -= CalculateHGantryParameters;
            valuePanelAxis1.ValueChanged -= CalculateHGantryParameters;
            valuePanelAxis2.ValueChanged -= CalculateHGantryParameters;
            valuePanelfc1old.ValueChanged -= CalculateHGantryParameters;
            valuePanelfc2old.ValueChanged -= CalculateHGantryParameters;
            Params.Cmxr.Handling.HandlingType.ValueChanged -= CalculateHGantryParameters;
            Params.Cmxr.Handling.KinematicSizeExch.ValueChanged -= CalculateHGantryParameters;
            Params.Cmxr.Handling.KinematicOrientationIsHorizontal.ValueChanged -= CalculateHGantryParameters;
        }

        /// <summary>
        /// Twelve input panels plus HandlingType, KinematicSizeExch and
        /// KinematicOrientationIsHorizontal are subscribed. Changing the handling type to an
        /// H-gantry variant therefore recomputes at once. No result panel is subscribed, and the
        /// calculation writes only parameters bound to result panels, so its own writes do not call
        /// it again through these handlers.
        /// </summary>
        private void RegisterValueChanged()
        {
            valuePanelxMax.ValueChanged += CalculateHGantryParameters;
            valuePanelyMax.ValueChanged += CalculateHGantryParameters;
            valuePanelX1.ValueChanged += CalculateHGantryParameters;
            valuePanelY1.ValueChanged += CalculateHGantryParameters;
            valuePanela.ValueChanged += CalculateHGantryParameters;
            valuePanelb.ValueChanged += CalculateHGantryParameters;
            valuePanelx1ReferencePosition.ValueChanged += CalculateHGantryParameters;
            valuePanelL.ValueChanged += CalculateHGantryParameters;
            valuePanelAxis1.ValueChanged += CalculateHGantryParameters;
            valuePanelAxis2.ValueChanged += CalculateHGantryParameters;
            valuePanelfc1old.ValueChanged += CalculateHGantryParameters;
            valuePanelfc2old.ValueChanged += CalculateHGantryParameters;
            Params.Cmxr.Handling.HandlingType.ValueChanged += CalculateHGantryParameters;
            Params.Cmxr.Handling.KinematicSizeExch.ValueChanged += CalculateHGantryParameters;
            Params.Cmxr.Handling.KinematicOrientationIsHorizontal.ValueChanged += CalculateHGantryParameters;
        }

        /// <summary>
        /// The caption key is chosen from the state before toggling. If X1 is editable, the button
        /// now locks the fields and shows EnableEditing for the next click; otherwise it unlocks
        /// them and shows DisableEditing.
        /// </summary>
        private void enableEditBtn_Click(object sender, System.EventArgs e)
        {
            enableEditBtn.TranslationKey = valuePanelX1.Editable ? Translations.EnableEditing.ID : Translations.DisableEditing.ID;
            valuePanelX1.Editable = !valuePanelX1.Editable;
            valuePanelY1.Editable = !valuePanelY1.Editable;
            valuePanela.Editable = !valuePanela.Editable;
            valuePanelb.Editable = !valuePanelb.Editable;
        }

        /// <summary>
        /// Public and event-shaped so it can serve as a handler for both panels and parameters.
        /// Neither sender nor the event args are read, so it can also be called directly.
        /// </summary>
        public void CalculateHGantryParameters(object sender, EventArgs dataViewEventArgs)
        {
            //only executed for HGantry
            if (Params.Cmxr.Handling.HandlingType.Value == CMXRC2VarsT.HandlingTypeEnum.HgantryWithZAxis ||
                Params.Cmxr.Handling.HandlingType.Value == CMXRC2VarsT.HandlingTypeEnum.HgantryWithoutZAxis)
            {
                //software limits
                double ymax;
                // TryParse results are ignored. Empty or unparsable text leaves the output at 0,
                // so a blank panel counts as zero. Parsing uses the current culture's number
                // format.
                double.TryParse(valuePanelyMax.ValueText, out ymax);
                double xmax;
                double.TryParse(valuePanelxMax.ValueText, out xmax);
                double x1;
                double.TryParse(valuePanelX1.ValueText, out x1);
                double y1;
                double.TryParse(valuePanelY1.ValueText, out y1);
                double a;
                double.TryParse(valuePanela.ValueText, out a);
                double b;
                double.TryParse(valuePanelb.ValueText, out b);

                // Reads the feed-constant reference position, not the software-limit X1 panel.
                double x10;
                double.TryParse(valuePanelx1ReferencePosition.ValueText, out x10);

                //feedConstant
                double L;
                double.TryParse(valuePanelL.ValueText, out L);
                double axis1;
                double.TryParse(valuePanelAxis1.ValueText, out axis1);
                double axis2;
                double.TryParse(valuePanelAxis2.ValueText, out axis2);
                double fc1old;
                double.TryParse(valuePanelfc1old.ValueText, out fc1old);
                double fc2old;
                double.TryParse(valuePanelfc2old.ValueText, out fc2old);

                // absx is the travel from X1 to xmax and absy from Y1 to ymax. These spans set the
                // limits below.
                double absx = xmax - x1;
                double absy = ymax - y1;

                //set values for AxisParameters
                Params.Cmxr.AxisLink.MainAxes[0].PositionMinimum.Value = (-absx + x1 - a);
                Params.Cmxr.AxisLink.MainAxes[0].PositionMaximum.Value = a;
                Params.Cmxr.AxisLink.MainAxes[1].PositionMinimum.Value = (b * -1.0);
                Params.Cmxr.AxisLink.MainAxes[1].PositionMaximum.Value = (absy - y1 + b);
                // Scales the old feed constant by the gauge travel over the measured axis move.
                // Example: L 500, x10 100, axis1 400, fc1old 10 gives 10. An axis reading of 0
                // keeps the stored feed constant, since the division would give Infinity or NaN.
                // Math.Abs drops the sign of the move direction.
                if (axis1 != 0)
                {
                    Params.Cmxr.AxisLink.MainAxes[0].FeedFactor.Value = Math.Abs((L - x10) / axis1 * fc1old);
                }
                if (axis2 != 0)
                {
                    Params.Cmxr.AxisLink.MainAxes[1].FeedFactor.Value = Math.Abs((L - x10) / axis2 * fc2old);
                }

                //set values for BaseCoordinates
                Params.Cmxr.Coordinates.Base.Displacements.X.Value = (xmax - (2 * x10));
            }
        }

        /// <summary>
        /// When disposing is false, only the base class runs and the container is not touched.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout is suspended while children are added and resumed at the end. Software X, Y and
        /// feed-constant groups fill the left column at y 2, 106 and 211. Axis 1, axis 2 and
        /// displacement fill the right column at x 406, and the edit button sits below. Every
        /// ValueText starts empty, so a calculation that runs before values arrive reads zeros.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            groupBoxAxis1Param = new GroupBox(components);
            valuePanelfc1new = new ValuePanel();
            valuePanela1Max = new ValuePanel();
            valuePanela1Min = new ValuePanel();
            valuePanelfc2new = new ValuePanel();
            valuePanela2Max = new ValuePanel();
            valuePanela2Min = new ValuePanel();
            enableEditBtn = new Button();
            groupBoxFeedConstant = new GroupBox(components);
            valuePanelfc1old = new ValuePanel();
            valuePanelfc2old = new ValuePanel();
            valuePanelAxis2 = new ValuePanel();
            valuePanelAxis1 = new ValuePanel();
            valuePanelL = new ValuePanel();
            valuePanelx1ReferencePosition = new ValuePanel();
            groupBoxSoftwareXLimits = new GroupBox(components);
            valuePanela = new ValuePanel();
            valuePanelX1 = new ValuePanel();
            valuePanelxMax = new ValuePanel();
            valuePanelY1 = new ValuePanel();
            valuePanelyMax = new ValuePanel();
            valuePanelb = new ValuePanel();
            groupBoxXDisplacement = new GroupBox(components);
            valuePanelXDisplacement = new ValuePanel();
            groupBoxSoftwareYLimits = new GroupBox(components);
            groupBoxAxis2Param = new GroupBox(components);
            groupBoxAxis1Param.SuspendLayout();
            groupBoxFeedConstant.SuspendLayout();
            groupBoxSoftwareXLimits.SuspendLayout();
            groupBoxXDisplacement.SuspendLayout();
            groupBoxSoftwareYLimits.SuspendLayout();
            groupBoxAxis2Param.SuspendLayout();
            SuspendLayout();
            //
            // groupBoxAxis1Param
            //
            groupBoxAxis1Param.ComponentsEnabled = true;
            groupBoxAxis1Param.Controls.Add(valuePanelfc1new);
            groupBoxAxis1Param.Controls.Add(valuePanela1Max);
            groupBoxAxis1Param.Controls.Add(valuePanela1Min);
            groupBoxAxis1Param.Location = new Point(406, 2);
            groupBoxAxis1Param.Name = "groupBoxAxis1Param";
            groupBoxAxis1Param.Size = new Size(323, 100);
            groupBoxAxis1Param.TabIndex = 8;
            groupBoxAxis1Param.TabStop = false;
            groupBoxAxis1Param.Text = "axis1ParamGroupBox";
            groupBoxAxis1Param.TranslationKey = null;
            //
            // valuePanelfc1new
            //
            valuePanelfc1new.Command = null;
            valuePanelfc1new.DisplayFormat.ReadOnly = false;
            valuePanelfc1new.EditFormat.ReadOnly = false;
            valuePanelfc1new.LabelText = "fc1new";
            valuePanelfc1new.LabelWidth = 213;
            valuePanelfc1new.LinkedVar = null;
            valuePanelfc1new.Location = new Point(9, 67);
            valuePanelfc1new.MaxValue = 0d;
            valuePanelfc1new.MinValue = 0d;
            valuePanelfc1new.Name = "valuePanelfc1new";
            valuePanelfc1new.Size = new Size(311, 24);
            valuePanelfc1new.TabIndex = 2;
            valuePanelfc1new.UnitWidth = 40;
            valuePanelfc1new.ValueText = "";
            //
            // valuePanela1Max
            //
            valuePanela1Max.Command = null;
            valuePanela1Max.DisplayFormat.ReadOnly = false;
            valuePanela1Max.EditFormat.ReadOnly = false;
            valuePanela1Max.LabelText = "a1Max";
            valuePanela1Max.LabelWidth = 213;
            valuePanela1Max.LinkedVar = null;
            valuePanela1Max.Location = new Point(9, 43);
            valuePanela1Max.MaxValue = 0d;
            valuePanela1Max.MinValue = 0d;
            valuePanela1Max.Name = "valuePanela1Max";
            valuePanela1Max.Size = new Size(311, 24);
            valuePanela1Max.TabIndex = 1;
            valuePanela1Max.UnitWidth = 40;
            valuePanela1Max.ValueText = "";
            //
            // valuePanela1Min
            //
            valuePanela1Min.Command = null;
            valuePanela1Min.DisplayFormat.ReadOnly = false;
            valuePanela1Min.EditFormat.ReadOnly = false;
            valuePanela1Min.LabelText = "a1Min";
            valuePanela1Min.LabelWidth = 213;
            valuePanela1Min.LinkedVar = null;
            valuePanela1Min.Location = new Point(9, 19);
            valuePanela1Min.MaxValue = 0d;
            valuePanela1Min.MinValue = 0d;
            valuePanela1Min.Name = "valuePanela1Min";
            valuePanela1Min.Size = new Size(311, 24);
            valuePanela1Min.TabIndex = 0;
            valuePanela1Min.UnitWidth = 40;
            valuePanela1Min.ValueText = "";
            //
            // valuePanelfc2new
            //
            valuePanelfc2new.Command = null;
            valuePanelfc2new.DisplayFormat.ReadOnly = false;
            valuePanelfc2new.EditFormat.ReadOnly = false;
            valuePanelfc2new.LabelText = "fc2new";
            valuePanelfc2new.LabelWidth = 213;
            valuePanelfc2new.LinkedVar = null;
            valuePanelfc2new.Location = new Point(9, 66);
            valuePanelfc2new.MaxValue = 0d;
            valuePanelfc2new.MinValue = 0d;
            valuePanelfc2new.Name = "valuePanelfc2new";
            valuePanelfc2new.Size = new Size(311, 24);
            valuePanelfc2new.TabIndex = 2;
            valuePanelfc2new.UnitWidth = 40;
            valuePanelfc2new.ValueText = "";
            //
            // valuePanela2Max
            //
            valuePanela2Max.Command = null;
            valuePanela2Max.DisplayFormat.ReadOnly = false;
            valuePanela2Max.EditFormat.ReadOnly = false;
            valuePanela2Max.LabelText = "a2Max";
            valuePanela2Max.LabelWidth = 213;
            valuePanela2Max.LinkedVar = null;
            valuePanela2Max.Location = new Point(9, 43);
            valuePanela2Max.MaxValue = 0d;
            valuePanela2Max.MinValue = 0d;
            valuePanela2Max.Name = "valuePanela2Max";
            valuePanela2Max.Size = new Size(311, 24);
            valuePanela2Max.TabIndex = 1;
            valuePanela2Max.UnitWidth = 40;
            valuePanela2Max.ValueText = "";
            //
            // valuePanela2Min
            //
            valuePanela2Min.Command = null;
            valuePanela2Min.DisplayFormat.ReadOnly = false;
            valuePanela2Min.EditFormat.ReadOnly = false;
            valuePanela2Min.LabelText = "a2Min";
            valuePanela2Min.LabelWidth = 213;
            valuePanela2Min.LinkedVar = null;
            valuePanela2Min.Location = new Point(9, 19);
            valuePanela2Min.MaxValue = 0d;
            valuePanela2Min.MinValue = 0d;
            valuePanela2Min.Name = "valuePanela2Min";
            valuePanela2Min.Size = new Size(311, 24);
            valuePanela2Min.TabIndex = 0;
            valuePanela2Min.UnitWidth = 40;
            valuePanela2Min.ValueText = "";
            //
            // enableEditBtn
            //
            enableEditBtn.Command = null;
            enableEditBtn.Location = new Point(247, 396);
            enableEditBtn.MouseDownCommand = null;
            enableEditBtn.MouseUpCommand = null;
            enableEditBtn.Name = "enableEditBtn";
            enableEditBtn.Size = new Size(148, 23);
            enableEditBtn.TabIndex = 3;
            enableEditBtn.Text = "enableEdit";
            enableEditBtn.UseVisualStyleBackColor = true;
            enableEditBtn.Click += enableEditBtn_Click;
            //
            // groupBoxFeedConstant
            //
            groupBoxFeedConstant.ComponentsEnabled = true;
            groupBoxFeedConstant.Controls.Add(valuePanelfc1old);
            groupBoxFeedConstant.Controls.Add(valuePanelfc2old);
            groupBoxFeedConstant.Controls.Add(valuePanelAxis2);
            groupBoxFeedConstant.Controls.Add(valuePanelAxis1);
            groupBoxFeedConstant.Controls.Add(valuePanelL);
            groupBoxFeedConstant.Controls.Add(valuePanelx1ReferencePosition);
            groupBoxFeedConstant.Location = new Point(0, 211);
            groupBoxFeedConstant.Name = "groupBoxFeedConstant";
            groupBoxFeedConstant.Size = new Size(397, 173);
            groupBoxFeedConstant.TabIndex = 2;
            groupBoxFeedConstant.TabStop = false;
            groupBoxFeedConstant.Text = "feedConstantGroupBox";
            groupBoxFeedConstant.TranslationKey = null;
            //
            // valuePanelfc1old
            //
            valuePanelfc1old.Command = null;
            valuePanelfc1old.DisplayFormat.ReadOnly = false;
            valuePanelfc1old.EditFormat.ReadOnly = false;
            valuePanelfc1old.LabelText = "fc1old";
            valuePanelfc1old.LabelWidth = 290;
            valuePanelfc1old.LinkedVar = null;
            valuePanelfc1old.Location = new Point(9, 115);
            valuePanelfc1old.MaxValue = 0d;
            valuePanelfc1old.MinValue = 0d;
            valuePanelfc1old.Name = "valuePanelfc1old";
            valuePanelfc1old.Size = new Size(386, 24);
            valuePanelfc1old.TabIndex = 4;
            valuePanelfc1old.UnitWidth = 40;
            valuePanelfc1old.ValueText = "";
            //
            // valuePanelfc2old
            //
            valuePanelfc2old.Command = null;
            valuePanelfc2old.DisplayFormat.ReadOnly = false;
            valuePanelfc2old.EditFormat.ReadOnly = false;
            valuePanelfc2old.LabelText = "fc2old";
            valuePanelfc2old.LabelWidth = 290;
            valuePanelfc2old.LinkedVar = null;
            valuePanelfc2old.Location = new Point(9, 139);
            valuePanelfc2old.MaxValue = 0d;
            valuePanelfc2old.MinValue = 0d;
            valuePanelfc2old.Name = "valuePanelfc2old";
            valuePanelfc2old.Size = new Size(386, 24);
            valuePanelfc2old.TabIndex = 5;
            valuePanelfc2old.UnitWidth = 40;
            valuePanelfc2old.ValueText = "";
            //
            // valuePanelAxis2
            //
            valuePanelAxis2.Command = null;
            valuePanelAxis2.DisplayFormat.ReadOnly = false;
            valuePanelAxis2.EditFormat.ReadOnly = false;
            valuePanelAxis2.LabelText = "axis2";
            valuePanelAxis2.LabelWidth = 290;
            valuePanelAxis2.LinkedVar = null;
            valuePanelAxis2.Location = new Point(9, 91);
            valuePanelAxis2.MaxValue = 0d;
            valuePanelAxis2.MinValue = 0d;
            valuePanelAxis2.Name = "valuePanelAxis2";
            valuePanelAxis2.Size = new Size(386, 24);
            valuePanelAxis2.TabIndex = 3;
            valuePanelAxis2.UnitWidth = 40;
            valuePanelAxis2.ValueText = "";
            //
            // valuePanelAxis1
            //
            valuePanelAxis1.Command = null;
            valuePanelAxis1.DisplayFormat.ReadOnly = false;
            valuePanelAxis1.EditFormat.ReadOnly = false;
            valuePanelAxis1.LabelText = "axis1";
            valuePanelAxis1.LabelWidth = 290;
            valuePanelAxis1.LinkedVar = null;
            valuePanelAxis1.Location = new Point(9, 67);
            valuePanelAxis1.MaxValue = 0d;
            valuePanelAxis1.MinValue = 0d;
            valuePanelAxis1.Name = "valuePanelAxis1";
            valuePanelAxis1.Size = new Size(386, 24);
            valuePanelAxis1.TabIndex = 2;
            valuePanelAxis1.UnitWidth = 40;
            valuePanelAxis1.ValueText = "";
            //
            // valuePanelL
            //
            valuePanelL.Command = null;
            valuePanelL.DisplayFormat.ReadOnly = false;
            valuePanelL.EditFormat.ReadOnly = false;
            valuePanelL.LabelText = "L";
            valuePanelL.LabelWidth = 290;
            valuePanelL.LinkedVar = null;
            valuePanelL.Location = new Point(9, 43);
            valuePanelL.MaxValue = 0d;
            valuePanelL.MinValue = 0d;
            valuePanelL.Name = "valuePanelL";
            valuePanelL.Size = new Size(386, 24);
            valuePanelL.TabIndex = 1;
            valuePanelL.UnitWidth = 40;
            valuePanelL.ValueText = "";
            //
            // valuePanelx1ReferencePosition
            //
            valuePanelx1ReferencePosition.Command = null;
            valuePanelx1ReferencePosition.DisplayFormat.ReadOnly = false;
            valuePanelx1ReferencePosition.EditFormat.ReadOnly = false;
            valuePanelx1ReferencePosition.LabelText = "x1";
            valuePanelx1ReferencePosition.LabelWidth = 290;
            valuePanelx1ReferencePosition.LinkedVar = null;
            valuePanelx1ReferencePosition.Location = new Point(9, 19);
            valuePanelx1ReferencePosition.MaxValue = 0d;
            valuePanelx1ReferencePosition.MinValue = 0d;
            valuePanelx1ReferencePosition.Name = "valuePanelx1ReferencePosition";
            valuePanelx1ReferencePosition.Size = new Size(386, 24);
            valuePanelx1ReferencePosition.TabIndex = 0;
            valuePanelx1ReferencePosition.UnitWidth = 40;
            valuePanelx1ReferencePosition.ValueText = "";
            //
            // groupBoxSoftwareXLimits
            //
            groupBoxSoftwareXLimits.ComponentsEnabled = true;
            groupBoxSoftwareXLimits.Controls.Add(valuePanela);
            groupBoxSoftwareXLimits.Controls.Add(valuePanelX1);
            groupBoxSoftwareXLimits.Controls.Add(valuePanelxMax);
            groupBoxSoftwareXLimits.Location = new Point(0, 2);
            groupBoxSoftwareXLimits.Name = "groupBoxSoftwareXLimits";
            groupBoxSoftwareXLimits.Size = new Size(397, 100);
            groupBoxSoftwareXLimits.TabIndex = 0;
            groupBoxSoftwareXLimits.TabStop = false;
            groupBoxSoftwareXLimits.Text = "softwareLimitsGroupXBox";
            groupBoxSoftwareXLimits.TranslationKey = null;
            //
            // valuePanela
            //
            valuePanela.Command = null;
            valuePanela.DisplayFormat.ReadOnly = false;
            valuePanela.EditFormat.ReadOnly = false;
            valuePanela.LabelText = "a";
            valuePanela.LabelWidth = 290;
            valuePanela.LinkedVar = null;
            valuePanela.Location = new Point(9, 67);
            valuePanela.MaxValue = 0d;
            valuePanela.MinValue = 0d;
            valuePanela.Name = "valuePanela";
            valuePanela.Size = new Size(386, 24);
            valuePanela.TabIndex = 2;
            valuePanela.UnitWidth = 40;
            valuePanela.ValueText = "";
            //
            // valuePanelX1
            //
            valuePanelX1.Command = null;
            valuePanelX1.DisplayFormat.ReadOnly = false;
            valuePanelX1.EditFormat.ReadOnly = false;
            valuePanelX1.LabelText = "x1";
            valuePanelX1.LabelWidth = 290;
            valuePanelX1.LinkedVar = null;
            valuePanelX1.Location = new Point(9, 43);
            valuePanelX1.MaxValue = 0d;
            valuePanelX1.MinValue = 0d;
            valuePanelX1.Name = "valuePanelX1";
            valuePanelX1.Size = new Size(386, 24);
            valuePanelX1.TabIndex = 1;
            valuePanelX1.UnitWidth = 40;
            valuePanelX1.ValueText = "";
            //
            // valuePanelxMax
            //
            valuePanelxMax.Command = null;
            valuePanelxMax.DisplayFormat.ReadOnly = false;
            valuePanelxMax.EditFormat.ReadOnly = false;
            valuePanelxMax.LabelText = "xMax";
            valuePanelxMax.LabelWidth = 290;
            valuePanelxMax.LinkedVar = null;
            valuePanelxMax.Location = new Point(9, 19);
            valuePanelxMax.MaxValue = 0d;
            valuePanelxMax.MinValue = 0d;
            valuePanelxMax.Name = "valuePanelxMax";
            valuePanelxMax.Size = new Size(386, 24);
            valuePanelxMax.TabIndex = 0;
            valuePanelxMax.UnitWidth = 40;
            valuePanelxMax.ValueText = "";
            //
            // valuePanelY1
            //
            valuePanelY1.Command = null;
            valuePanelY1.DisplayFormat.ReadOnly = false;
            valuePanelY1.EditFormat.ReadOnly = false;
            valuePanelY1.LabelText = "Y1";
            valuePanelY1.LabelWidth = 290;
            valuePanelY1.LinkedVar = null;
            valuePanelY1.Location = new Point(9, 43);
            valuePanelY1.MaxValue = 0d;
            valuePanelY1.MinValue = 0d;
            valuePanelY1.Name = "valuePanelY1";
            valuePanelY1.Size = new Size(386, 24);
            valuePanelY1.TabIndex = 1;
            valuePanelY1.UnitWidth = 40;
            valuePanelY1.ValueText = "";
            //
            // valuePanelyMax
            //
            valuePanelyMax.Command = null;
            valuePanelyMax.DisplayFormat.ReadOnly = false;
            valuePanelyMax.EditFormat.ReadOnly = false;
            valuePanelyMax.LabelText = "yMax";
            valuePanelyMax.LabelWidth = 290;
            valuePanelyMax.LinkedVar = null;
            valuePanelyMax.Location = new Point(9, 19);
            valuePanelyMax.MaxValue = 0d;
            valuePanelyMax.MinValue = 0d;
            valuePanelyMax.Name = "valuePanelyMax";
            valuePanelyMax.Size = new Size(386, 24);
            valuePanelyMax.TabIndex = 0;
            valuePanelyMax.UnitWidth = 40;
            valuePanelyMax.ValueText = "";
            //
            // valuePanelb
            //
            valuePanelb.Command = null;
            valuePanelb.DisplayFormat.ReadOnly = false;
            valuePanelb.EditFormat.ReadOnly = false;
            valuePanelb.LabelText = "b";
            valuePanelb.LabelWidth = 290;
            valuePanelb.LinkedVar = null;
            valuePanelb.Location = new Point(9, 66);
            valuePanelb.MaxValue = 0d;
            valuePanelb.MinValue = 0d;
            valuePanelb.Name = "valuePanelb";
            valuePanelb.Size = new Size(386, 24);
            valuePanelb.TabIndex = 2;
            valuePanelb.UnitWidth = 40;
            valuePanelb.ValueText = "";
            //
            // groupBoxXDisplacement
            //
            groupBoxXDisplacement.ComponentsEnabled = true;
            groupBoxXDisplacement.Controls.Add(valuePanelXDisplacement);
            groupBoxXDisplacement.Location = new Point(406, 211);
            groupBoxXDisplacement.Name = "groupBoxXDisplacement";
            groupBoxXDisplacement.Size = new Size(323, 52);
            groupBoxXDisplacement.TabIndex = 10;
            groupBoxXDisplacement.TabStop = false;
            groupBoxXDisplacement.Text = "basecoordXDisplacement";
            groupBoxXDisplacement.TranslationKey = null;
            //
            // valuePanelXDisplacement
            //
            valuePanelXDisplacement.Command = null;
            valuePanelXDisplacement.DisplayFormat.ReadOnly = false;
            valuePanelXDisplacement.EditFormat.ReadOnly = false;
            valuePanelXDisplacement.LabelText = "XDisplacement";
            valuePanelXDisplacement.LabelWidth = 213;
            valuePanelXDisplacement.LinkedVar = null;
            valuePanelXDisplacement.Location = new Point(9, 19);
            valuePanelXDisplacement.MaxValue = 0d;
            valuePanelXDisplacement.MinValue = 0d;
            valuePanelXDisplacement.Name = "valuePanelXDisplacement";
            valuePanelXDisplacement.Size = new Size(311, 24);
            valuePanelXDisplacement.TabIndex = 0;
            valuePanelXDisplacement.UnitWidth = 40;
            valuePanelXDisplacement.ValueText = "";
            //
            // groupBoxSoftwareYLimits
            //
            groupBoxSoftwareYLimits.ComponentsEnabled = true;
            groupBoxSoftwareYLimits.Controls.Add(valuePanelb);
            groupBoxSoftwareYLimits.Controls.Add(valuePanelY1);
            groupBoxSoftwareYLimits.Controls.Add(valuePanelyMax);
            groupBoxSoftwareYLimits.Location = new Point(0, 106);
            groupBoxSoftwareYLimits.Name = "groupBoxSoftwareYLimits";
            groupBoxSoftwareYLimits.Size = new Size(397, 100);
            groupBoxSoftwareYLimits.TabIndex = 1;
            groupBoxSoftwareYLimits.TabStop = false;
            groupBoxSoftwareYLimits.Text = "softwareLimitsGroupYBox";
            groupBoxSoftwareYLimits.TranslationKey = null;
            //
            // groupBoxAxis2Param
            //
            groupBoxAxis2Param.ComponentsEnabled = true;
            groupBoxAxis2Param.Controls.Add(valuePanela2Min);
            groupBoxAxis2Param.Controls.Add(valuePanelfc2new);
            groupBoxAxis2Param.Controls.Add(valuePanela2Max);
            groupBoxAxis2Param.Location = new Point(406, 106);
            groupBoxAxis2Param.Name = "groupBoxAxis2Param";
            groupBoxAxis2Param.Size = new Size(323, 100);
            groupBoxAxis2Param.TabIndex = 12;
            groupBoxAxis2Param.TabStop = false;
            groupBoxAxis2Param.Text = "axis2ParamGroupBox";
            groupBoxAxis2Param.TranslationKey = null;
            //
            // HGantryUserControl
            //
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(groupBoxAxis2Param);
            Controls.Add(enableEditBtn);
            Controls.Add(groupBoxSoftwareYLimits);
            Controls.Add(groupBoxXDisplacement);
            Controls.Add(groupBoxFeedConstant);
            Controls.Add(groupBoxAxis1Param);
            Controls.Add(groupBoxSoftwareXLimits);
            Name = "HGantryUserControl";
            Size = new Size(733, 428);
            groupBoxAxis1Param.ResumeLayout(false);
            groupBoxFeedConstant.ResumeLayout(false);
            groupBoxSoftwareXLimits.ResumeLayout(false);
            groupBoxXDisplacement.ResumeLayout(false);
            groupBoxSoftwareYLimits.ResumeLayout(false);
            groupBoxAxis2Param.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
