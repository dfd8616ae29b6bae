/*
 * Binds the axis measurement parameters (working stroke, zero points, software limits, usable
 * stroke, feed constant, gear ratios) to the page's panels and keeps their display in step with
 * the configuration. OnSelection subscribes to change events on the related variables and runs
 * every Update method once. Each handler then re-runs only the Update methods its variable
 * affects. OnDeselection removes the same subscriptions, sends "TeachLostFocus" and resets the
 * highlight colours. The focus handlers send a "…GotFocus" command to the service provider and
 * mark the focused panel in cyan. A Ctrl+Shift+Alt double-click on the image while offline toggles
 * the validator flag, whose warning icon and label follow that flag.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Zallevia.Common.Translation;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInBase.Drives.Communication;
using Zallevia.TORNETOR.PlugInBase.Drives.DatabaseAccess.Domain;
using Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Managers;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Util;
using ResourcesCmmoBase = Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Properties.Resources;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.ParameterPages
{
    /// <summary>
    /// Class of the parameter page "Measurements".
    /// </summary>
    public partial class MeasurementsPage : CmmoBaseMainPage
    {
        #region Constructor

        public MeasurementsPage()
        {
            // The designer-created panels must exist before any setup or update method touches
            // these fields.
            InitializeComponent();
        }

        #endregion

        #region Properties

        /// <summary>
        /// Expression-bodied, so every read builds a new adapter. Only the three editable value
        /// panels and the checkbox are synchronised through the upload and download commands. The
        /// read-only panels are left out and only show values.
        /// </summary>
        public override CommunicationAdapter CommunicationAdapter =>
            new CommunicationAdapter(Translations.ParameterPageMeasurements.ID,
                new[] {"UploadMeasurements"},
                new[] {"DownloadMeasurements"},
                new List<SynchronisationUnit>
                {
                    new SynchronisationUnitCmmoBase(valuePanelProjectZeroPoint),
                    new SynchronisationUnitCmmoBase(valuePanelSWLimitPositive),
                    new SynchronisationUnitCmmoBase(valuePanelSWLimitNegative),
                    new SynchronisationUnit(cbDeactivateSoftwareLimits)
                }.ToArray());

        #endregion

        #region Methods

        public override void OnSelection()
        {
            base.OnSelection();

            // Every subscription added here has a matching removal in OnDeselection. Adding a
            // handler here without removing it there would leave it attached after the page is
            // left.
            Params.CmmoBase.Data.Configuration.Axis.TypeID.ValueChanged += TypeID_ValueChanged;
            Params.CmmoBase.Data.Configuration.Motor.GearID.ValueChanged += GearID_ValueChanged;
            ((Variable)Params.CmmoBase.Data.Configuration.Motor.GearRatio.GetVar()).ValueChanged += GearRatio_ValueChanged;
            ((Variable)Params.CmmoBase.Data.Configuration.Axis.ExternalGearRatio.GetVar()).ValueChanged += ExternalGearRatio_ValueChanged;
            ((Variable)Params.CmmoBase.Data.Axis.Homing.Method.Direction).ValueChanged += Direction_ValueChanged;
            ((Variable)Params.CmmoBase.Data.Configuration.Axis.Unlimited).ValueChanged += Unlimited_ValueChanged;
            ((Variable)Params.CmmoBase.Data.Axis.Measurements.SoftwareLimitNegative).ValidChanged += SoftwareLimitNegative_ValidChanged;
            ((Variable)Params.CmmoBase.Data.Axis.Measurements.SoftwareLimitPositive).ValidChanged += SoftwareLimitPositive_ValidChanged;
            ((Variable)Params.CmmoBase.Plugin.Configuration.DeactivateValidator).ValueChanged += DeactivateValidator_ValueChanged;

            // The handlers fire only on later changes, so each Update runs once here to match the
            // controls to the current values. UpdateSwLimits runs before UpdateUsableStroke
            // because it may write zero to both limits, which can change their validity. It also
            // sets the Deactivated flags that its closing ClearColors call relies on.
            UpdateAxisData();
            UpdateInternalGear();
            UpdateExternalGear();
            UpdateMeasurementsImage();
            UpdateFeedConstant();
            UpdateSwLimits();
            UpdateControlsGeneral();
            UpdateUsableStroke();
            UpdateValidatorInfo();
        }

        public override void OnDeselection()
        {
            // Mirrors the subscriptions from OnSelection one for one.
            Params.CmmoBase.Data.Configuration.Axis.TypeID.ValueChanged -= TypeID_ValueChanged;
            Params.CmmoBase.Data.Configuration.Motor.GearID.ValueChanged -= GearID_ValueChanged;
            ((Variable)Params.CmmoBase.Data.Configuration.Motor.GearRatio.GetVar()).ValueChanged -= GearRatio_ValueChanged;
            ((Variable)Params.CmmoBase.Data.Configuration.Axis.ExternalGearRatio.GetVar()).ValueChanged -= ExternalGearRatio_ValueChanged;
            ((Variable)Params.CmmoBase.Data.Axis.Homing.Method.Direction).ValueChanged -= Direction_ValueChanged;
            ((Variable)Params.CmmoBase.Data.Configuration.Axis.Unlimited).ValueChanged -= Unlimited_ValueChanged;
            ((Variable)Params.CmmoBase.Data.Axis.Measurements.SoftwareLimitNegative).ValidChanged -= SoftwareLimitNegative_ValidChanged;
            ((Variable)Params.CmmoBase.Data.Axis.Measurements.SoftwareLimitPositive).ValidChanged -= SoftwareLimitPositive_ValidChanged;
            ((Variable)Params.CmmoBase.Plugin.Configuration.DeactivateValidator).ValueChanged -= DeactivateValidator_ValueChanged;

            // Pairs with the "…GotFocus" commands sent by the focus handlers, so the service
            // provider learns that no field of this page holds focus any longer.
            ServiceProvider.SendCommand("TeachLostFocus", CommandEventArgs.Empty);

            // Removes any cyan highlight left by a focus handler before the base deselection runs.
            ClearColors();
            base.OnDeselection();
        }

        /// <summary>
        /// The page counts as valid only when the Measurements group variable and AxisZeroPoint are
        /// both valid. AxisZeroPoint is tested on its own in addition to the group.
        /// </summary>
        public override bool IsValid() =>
            ((Variable)Params.CmmoBase.Data.Axis.Measurements.GetVar()).Valid &&
            ((Variable)Params.CmmoBase.Data.Axis.Measurements.AxisZeroPoint).Valid;

        /// <summary>
        /// Read-only panels bind through ValueVarLink and editable ones through
        /// LimitedValueVarLink. UpdateAxisData and UpdateUsableStroke can later replace these links
        /// with null and a "-" placeholder. The two gear panels get no link because their text is
        /// composed in UpdateInternalGear and UpdateExternalGear.
        /// </summary>
        protected override void SetupDataBinding()
        {
            roValuePanelWorkingStroke.ValueVarLink = (Variable)Params.CmmoBase.Data.Configuration.Axis.WorkingStroke;
            roValuePanelAxisZeroPoint.ValueVarLink = Params.CmmoBase.Data.Axis.Measurements.AxisZeroPoint;
            valuePanelProjectZeroPoint.LimitedValueVarLink = Params.CmmoBase.Data.Axis.Measurements.ProjectZeroPoint;
            valuePanelSWLimitNegative.LimitedValueVarLink = Params.CmmoBase.Data.Axis.Measurements.SoftwareLimitNegative;
            valuePanelSWLimitPositive.LimitedValueVarLink = Params.CmmoBase.Data.Axis.Measurements.SoftwareLimitPositive;
            roValuePanelUsableStroke.ValueVarLink = (Variable)Params.CmmoBase.Runtime.Measurements.UsableStroke;
            roValuePanelFeedConstant.ValueVarLink = (Variable)Params.CmmoBase.Data.Configuration.Axis.Feed;
            valuePanelFeedConstantMeasured.LimitedValueVarLink = Params.CmmoBase.Data.Axis.Measurements.FeedConstantMeasuredM1;
            cbDeactivateSoftwareLimits.CheckedVarLink = (Variable)Params.CmmoBase.Data.Configuration.Axis.Unlimited;
        }

        protected override void SetupUnitTypes()
        {
            // UpdateFeedConstant later switches the two feed-constant unit types to "Empty" for
            // non-linear axes.
            roValuePanelWorkingStroke.UnitType = "Position";
            roValuePanelAxisZeroPoint.UnitType = "Position";
            valuePanelProjectZeroPoint.UnitType = "Position";
            valuePanelSWLimitPositive.UnitType = "Position";
            valuePanelSWLimitNegative.UnitType = "Position";
            roValuePanelUsableStroke.UnitType = "Position";
            roValuePanelFeedConstant.UnitType = "FeedConstant";
            valuePanelFeedConstantMeasured.UnitType = "FeedConstant";
        }

        protected override void SetupTranslations()
        {
            // UpdateControlsGeneral later swaps this label key for the position-range key when the
            // axis is not linear.
            roValuePanelWorkingStroke.LabelTranslationKey = Translations.ParameterPageMeasurementsWorkingStroke.ID;
            roValuePanelAxisZeroPoint.LabelTranslationKey = Translations.ParameterPageMeasurementsAxisZeroPoint.ID;
            valuePanelProjectZeroPoint.LabelTranslationKey = Translations.ParameterPageMeasurementsProjectZeroPoint.ID;
            valuePanelSWLimitPositive.LabelTranslationKey = Translations.ParameterPageMeasurementsSWLimitPositive.ID;
            valuePanelSWLimitNegative.LabelTranslationKey = Translations.ParameterPageMeasurementsSWLimitNegative.ID;
            roValuePanelUsableStroke.LabelTranslationKey = Translations.ParameterPageMeasurementsUsableStroke.ID;
            roValuePanelFeedConstant.LabelTranslationKey = Translations.ParameterPageMeasurementsFeedConstant.ID;
            valuePanelFeedConstantMeasured.LabelTranslationKey = Translations.ParameterPageMeasurementsFeedConstantMeasured.ID;
            roValuePanelInternalGear.LabelTranslationKey = Translations.ParameterPageMeasurementsInternalGear.ID;
            roValuePanelExternalGear.LabelTranslationKey = Translations.ParameterPageMeasurementsExternalGear.ID;
            labelDeactivateValidator.TranslationKey = Translations.ParameterPageControllerWarningValidator.ID;
            cbDeactivateSoftwareLimits.TranslationKey = Translations.ParameterPageMeasurementsSWLimitsDisable.ID;
        }

        protected override void SetupHelp()
        {
            // CmmoBaseValuePanel instances take Bookmark directly, while the read-only panels and
            // the checkbox use HelpInfo.Bookmark.
            HelpInfo.HelpFile = "Measurements";
            roValuePanelWorkingStroke.HelpInfo.Bookmark = "WorkingStroke";
            roValuePanelAxisZeroPoint.HelpInfo.Bookmark = "AxisZeroPoint";
            valuePanelProjectZeroPoint.Bookmark = "ProjectZeroPoint";
            valuePanelSWLimitPositive.Bookmark = "SWLimitPositive";
            valuePanelSWLimitNegative.Bookmark = "SWLimitNegative";
            roValuePanelUsableStroke.HelpInfo.Bookmark = "UsableStroke";
            roValuePanelFeedConstant.HelpInfo.Bookmark = "FeedConstant";
            valuePanelFeedConstantMeasured.Bookmark = "FeedConstantMeasured";
            roValuePanelInternalGear.HelpInfo.Bookmark = "InternalGear";
            roValuePanelExternalGear.HelpInfo.Bookmark = "ExternalGear";
            cbDeactivateSoftwareLimits.HelpInfo.Bookmark = "DeactivateSoftwareLimits";
        }

        #region Event Handler

        /// <summary>
        /// A type change affects which data is linked, the image, the external gear, the
        /// feed-constant mode and the working-stroke label. It does not re-run UpdateSwLimits or
        /// UpdateUsableStroke.
        /// </summary>
        private void TypeID_ValueChanged(object sender, EventArgs e)
        {
            UpdateAxisData();
            UpdateMeasurementsImage();
            UpdateExternalGear();
            UpdateFeedConstant();
            UpdateControlsGeneral();
        }

        /// <summary>
        /// The gear ID decides whether a ratio is shown at all, so ID and ratio changes both redraw
        /// the internal gear text.
        /// </summary>
        private void GearID_ValueChanged(object sender, EventArgs e) => UpdateInternalGear();

        private void GearRatio_ValueChanged(object sender, EventArgs e) => UpdateInternalGear();

        private void ExternalGearRatio_ValueChanged(object sender, EventArgs e) => UpdateExternalGear();

        private void Direction_ValueChanged(object sender, EventArgs e) => UpdateMeasurementsImage();

        private void Unlimited_ValueChanged(object sender, EventArgs e) => UpdateSwLimits();

        private void ValuePanelProjectZeroPoint_TextGotFocus(object sender, EventArgs e)
        {
            // ClearColors runs before the highlight so that at most one panel is cyan at a time.
            ServiceProvider.SendCommand("ProjectZeroPointGotFocus", CommandEventArgs.Empty);

            ClearColors();
            valuePanelProjectZeroPoint.TextBackColor = Color.Cyan;
        }

        private void ValuePanelSWLimitPositive_TextGotFocus(object sender, EventArgs e)
        {
            // A deactivated limit panel, which is the case while the axis is unlimited, sends no
            // command and gets no highlight.
            if (valuePanelSWLimitPositive.Deactivated == false)
            {
                ServiceProvider.SendCommand("SoftwareLimitPositiveGotFocus", CommandEventArgs.Empty);

                ClearColors();
                valuePanelSWLimitPositive.TextBackColor = Color.Cyan;
            }
        }

        private void ValuePanelSWLimitNegative_TextGotFocus(object sender, EventArgs e)
        {
            if (valuePanelSWLimitNegative.Deactivated == false)
            {
                ServiceProvider.SendCommand("SoftwareLimitNegativeGotFocus", CommandEventArgs.Empty);

                ClearColors();
                valuePanelSWLimitNegative.TextBackColor = Color.Cyan;
            }
        }

        /// <summary>
        /// Either limit changing validity can switch the usable stroke between its bound value and
        /// "-".
        /// </summary>
        private void SoftwareLimitNegative_ValidChanged(object sender, EventArgs e) => UpdateUsableStroke();

        private void SoftwareLimitPositive_ValidChanged(object sender, EventArgs e) => UpdateUsableStroke();

        private void DeactivateValidator_ValueChanged(object sender, EventArgs e) => UpdateValidatorInfo();

        private void PictureBoxMeasurements_DoubleClick(object sender, EventArgs e)
        {
            // The toggle needs the device to be offline and Shift, Control and Alt all held at
            // once. Each key is tested with its own bit mask, so further modifiers do not block
            // it.
            if (((IDrivesVarsT)Params).Drives.Device.Status.Offline.Value
                && ((ModifierKeys & Keys.Shift) == Keys.Shift)
                && ((ModifierKeys & Keys.Control) == Keys.Control)
                && ((ModifierKeys & Keys.Alt) == Keys.Alt))
            {
                // Flips the flag. The subscribed DeactivateValidator_ValueChanged handler then
                // updates the warning icon and label.
                Params.CmmoBase.Plugin.Configuration.DeactivateValidator.Value = !Params.CmmoBase.Plugin.Configuration.DeactivateValidator.Value;
            }
        }

        #endregion

        #region Update Controls

        private void UpdateAxisData()
        {
            // Update data only if an axis has been selected
            if (Params.CmmoBase.Data.Configuration.Axis.TypeID.Value != 0)
            {
                roValuePanelWorkingStroke.ValueVarLink = (Variable)Params.CmmoBase.Data.Configuration.Axis.WorkingStroke;
                roValuePanelFeedConstant.ValueVarLink = (Variable)Params.CmmoBase.Data.Configuration.Axis.Feed;
            }
            else
            {
                // The links are cleared before the "-" placeholder is written. A later non-zero
                // type restores the bound display by relinking.
                roValuePanelWorkingStroke.ValueVarLink = null;
                roValuePanelFeedConstant.ValueVarLink = null;
                roValuePanelWorkingStroke.ValueText = "-";
                roValuePanelFeedConstant.ValueText = "-";
            }
        }

        private void UpdateUsableStroke()
        {
            // Both limits must be valid for the usable stroke to be shown. If either is invalid,
            // the panel is unlinked and shows "-".
            if (Params.CmmoBase.Data.Axis.Measurements.SoftwareLimitNegative.Valid &&
                Params.CmmoBase.Data.Axis.Measurements.SoftwareLimitPositive.Valid)
            {
                roValuePanelUsableStroke.ValueVarLink = (Variable)Params.CmmoBase.Runtime.Measurements.UsableStroke;
            }
            else
            {
                roValuePanelUsableStroke.ValueVarLink = null;
                roValuePanelUsableStroke.ValueText = "-";
            }
        }

        private void UpdateInternalGear()
        {
            // Gear Factor only visible if gear selected (ID not 0 and ID not 6)
            int gearId = Params.CmmoBase.Data.Configuration.Motor.GearID.Value;
            // Gear IDs 0 and 6 show "-". For any other ID the ratio is formatted in the current
            // culture, for example numerator 3 and denominator 1 give "3 : 1".
            if ((gearId != 0) && (gearId != 6))
            {
                long numerator = Params.CmmoBase.Data.Configuration.Motor.GearRatio.Numerator.Value;
                long denominator = Params.CmmoBase.Data.Configuration.Motor.GearRatio.Denominator.Value;
                roValuePanelInternalGear.ValueText = string.Format(CultureInfo.CurrentCulture, "{0} : {1}", numerator, denominator);
            }
            else
            {
                roValuePanelInternalGear.ValueText = "-";
            }
        }

        private void UpdateExternalGear()
        {
            // Gear Factor for axis only visible if external gear selected
            if ((Params.CmmoBase.Data.Configuration.Axis.TypeID.Value != 0) && Params.CmmoBase.Data.Configuration.Axis.ExternalGear.Value)
            {
                long numerator = Params.CmmoBase.Data.Configuration.Axis.ExternalGearRatio.Numerator.Value;
                long denominator = Params.CmmoBase.Data.Configuration.Axis.ExternalGearRatio.Denominator.Value;
                roValuePanelExternalGear.ValueText = string.Format(CultureInfo.CurrentCulture, "{0} : {1}", numerator, denominator);
            }
            else
            {
                roValuePanelExternalGear.ValueText = "-";
            }

            // Icon 'Gear on axis' only visible for rotary or user-defined axis
            var dataManager = ServiceProvider as CmmoBaseDataManager;
            bool linear = false;
            bool userDefinedAxis = false;
            if (dataManager?.Axis != null)
            {
                linear = dataManager.Axis.Linear;
                userDefinedAxis = dataManager.Axis.IsUserDefinedAxis;
            }

            // The icon is hidden only for a linear axis that is not user-defined.
            if (linear && !userDefinedAxis)
            {
                pictureBox7.Visible = false;
            }
            else
            {
                pictureBox7.Visible = true;
            }
        }

        private void UpdateMeasurementsImage()
        {
            // Update picture only if axis has been selected
            if (Params.CmmoBase.Data.Configuration.Axis.TypeID.Value != 0)
            {
                // Any direction other than Positive maps to HomingDirection.Negative.
                CMMOBaseVarsT.HomingMethodDirectionsEnum direction = Params.CmmoBase.Data.Axis.Homing.Method.Direction.Value;

                // Map selection to DB (positive = 0; negative = 1)
                HomingDirection homingDirection = HomingDirection.Negative;
                if (direction == CMMOBaseVarsT.HomingMethodDirectionsEnum.Positive)
                {
                    homingDirection = HomingDirection.Positive;
                }

                // The repository returns the image for this axis type and homing direction. A type
                // of 0 falls through to the Unknown image instead.
                pictureBoxMeasurements.Image = RepositoryFactory.GetAxisRepository().GetMeasureImage(Params.CmmoBase.Data.Configuration.Axis.TypeID.Value, homingDirection);
            }
            else
            {
                // reset
                pictureBoxMeasurements.Image = ResourcesCmmoBase.ParameterPage_Measurements_Unknown;
            }
        }

        private void UpdateFeedConstant()
        {
            // With no data manager or no axis, the axis counts as non-linear and not user-defined.
            var dataManager = ServiceProvider as CmmoBaseDataManager;
            bool linear = false;
            bool userDefinedAxis = false;
            if (dataManager?.Axis != null)
            {
                linear = dataManager.Axis.Linear;
                userDefinedAxis = dataManager.Axis.IsUserDefinedAxis;
            }

            if (linear)
            {
                roValuePanelFeedConstant.UnitType = "FeedConstant";
                valuePanelFeedConstantMeasured.UnitType = "FeedConstant";
            }
            else
            {
                roValuePanelFeedConstant.UnitType = "Empty";
                valuePanelFeedConstantMeasured.UnitType = "Empty";
            }

            // Linear and not user-defined: both panels active and the measured one enabled. Linear
            // and user-defined: the feed constant is deactivated, and the measured panel stays
            // active but is disabled. Not linear: both panels deactivated with unit "Empty", and
            // the measured panel disabled.
            roValuePanelFeedConstant.Deactivated = !linear || userDefinedAxis;
            valuePanelFeedConstantMeasured.Deactivated = !linear;
            valuePanelFeedConstantMeasured.Enabled = linear && !userDefinedAxis;
        }

        private void UpdateSwLimits()
        {
            bool unlimited = Params.CmmoBase.Data.Configuration.Axis.Unlimited.Value;
            // The unlimited flag deactivates the stroke panels and both limit panels together.
            roValuePanelUsableStroke.Deactivated = unlimited;
            roValuePanelWorkingStroke.Deactivated = unlimited;
            valuePanelSWLimitNegative.Deactivated = unlimited;
            valuePanelSWLimitPositive.Deactivated = unlimited;
            // The checkbox is usable only with a working stroke above zero.
            cbDeactivateSoftwareLimits.Enabled = (Params.CmmoBase.Data.Configuration.Axis.WorkingStroke.Value > 0);

            // In unlimited mode both limits are written as zero.
            if (unlimited)
            {
                // set both to zero
                Params.CmmoBase.Data.Axis.Measurements.SoftwareLimitNegative.Value = 0;
                Params.CmmoBase.Data.Axis.Measurements.SoftwareLimitPositive.Value = 0;
            }
            else if ((Math.Abs(Params.CmmoBase.Data.Axis.Measurements.SoftwareLimitNegative.Value) < 1e-06) &&
                     (Math.Abs(Params.CmmoBase.Data.Axis.Measurements.SoftwareLimitPositive.Value) < 1e-06))
            {
                // Reset the limits if switching from unlimited
                ServiceProvider.SendCommand("ResetSoftwareLimits", CommandEventArgs.Empty);
            }

            // Runs last so the limit panels take the background that matches the Deactivated state
            // just set.
            ClearColors();
        }

        private void UpdateControlsGeneral()
        {
            // An unavailable data manager or axis counts as non-linear, which selects the
            // position-range label.
            var dataManager = ServiceProvider as CmmoBaseDataManager;
            bool linear = false;
            if (dataManager?.Axis != null)
            {
                linear = dataManager.Axis.Linear;
            }

            if (linear)
            {
                roValuePanelWorkingStroke.LabelTranslationKey = Translations.ParameterPageMeasurementsWorkingStroke.ID;
            }
            else
            {
                roValuePanelWorkingStroke.LabelTranslationKey = Translations.ParameterPageMeasurementsPositionRange.ID;
            }
        }

        private void ClearColors()
        {
            // The project zero point panel always returns to the window colour. The limit panels
            // use the control colour while deactivated, so a disabled field does not look
            // editable.
            valuePanelProjectZeroPoint.TextBackColor = SystemColors.Window;
            if (valuePanelSWLimitPositive.Deactivated == false)
            {
                valuePanelSWLimitPositive.TextBackColor = SystemColors.Window;
            }
            else
            {
                valuePanelSWLimitPositive.TextBackColor = SystemColors.Control;
            }
            if (valuePanelSWLimitNegative.Deactivated == false)
            {
                valuePanelSWLimitNegative.TextBackColor = SystemColors.Window;
            }
            else
            {
                valuePanelSWLimitNegative.TextBackColor = SystemColors.Control;
            }
        }

        private void UpdateValidatorInfo()
        {
            // The warning icon and label are shown exactly while the validator is deactivated.
            bool visibility = Params.CmmoBase.Plugin.Configuration.DeactivateValidator.Value;
            iconboxDeactivateValidator.Visible = visibility;
            labelDeactivateValidator.Visible = visibility;
        }

        #endregion

        #endregion
    }
}
