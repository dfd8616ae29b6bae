/*
 * Edits the homing setup of an axis: the two combo panels and three value panels are bound to
 * homing parameter variables, and a diagram plus a direction text are derived from the axis point
 * of origin and the execution order. InitSP subscribes to every variable that affects the diagram,
 * text, enabled state or force bounds, then refreshes all three once. CleanupSP removes exactly
 * those subscriptions. OnSelection refreshes the display each time the page is shown, and
 * CommunicationAdapter tells the host which controls take part in upload and download.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Zallevia.Common.Translation;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInBase.Drives.Communication;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Calculators;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Filters;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Util;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Properties;
using System.Windows.Forms;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.ParameterPages
{
    public partial class HomingMethodPage : CmmoBaseMainPage
    {
        /// <summary>
        /// Turns a target and direction pair into a HomingMethod value. It is read only through
        /// CurrentHomingMethod.
        /// </summary>
        private readonly ConvertToHomingMethod _converter = new ConvertToHomingMethod();

        /// <summary>
        /// InitializeComponent must run first because it creates iconBox; setting Icon before it
        /// would dereference a null field.
        /// </summary>
        public HomingMethodPage()
        {
            InitializeComponent();
            iconBox.Icon = SystemIcons.Information;
            DependsOnConfiguration = false;
        }

        /// <summary>
        /// Rebuilt on every get from the current Target and Direction values, so it never returns a
        /// stale combination and caches nothing.
        /// </summary>
        private HomingMethod CurrentHomingMethod
        {
            get
            {
                CMMOBaseVarsT.HomingMethodTargetsEnum target = Params.CmmoBase.Data.Axis.Homing.Method.Target.Value;
                CMMOBaseVarsT.HomingMethodDirectionsEnum direction = Params.CmmoBase.Data.Axis.Homing.Method.Direction.Value;

                return _converter.GetHomingMethod(target, direction);
            }
        }

        /// <summary>
        /// The combo panels link through a SimpleVar cast, while the value panels take the
        /// variables directly as limited values.
        /// </summary>
        protected override void SetupDataBinding()
        {
            comboPanelHomingTarget.ValueVarLink = (SimpleVar)Params.CmmoBase.Data.Axis.Homing.Method.Target;
            comboBoxExecutionOrder.ValueVarLink = (SimpleVar)Params.CmmoBase.Data.Axis.Homing.Method.ExecutionOrder;

            valuePanelVelocity.LimitedValueVarLink = Params.CmmoBase.Data.Axis.Homing.Parameters.SearchVelocity;
            valuePanelAcceleration.LimitedValueVarLink = Params.CmmoBase.Data.Axis.Homing.Parameters.MaxAcceleration;
            valuePanelForceLimit.LimitedValueVarLink = Params.CmmoBase.Data.Axis.Homing.Parameters.ForceLimit;
        }

        /// <summary>
        /// These unit category strings set which units the panels display values in.
        /// </summary>
        protected override void SetupUnitTypes()
        {
            valuePanelVelocity.UnitType = "Velocity";
            valuePanelAcceleration.UnitType = "Acceleration";
            valuePanelForceLimit.UnitType = "Force";
        }

        /// <summary>
        /// The target label reuses a key from the online homing page rather than a parameter page
        /// key.
        /// </summary>
        protected override void SetupTranslations()
        {
            comboPanelHomingTarget.LabelTranslationKey = Translations.OnlinePageHomingLabelTarget.ID;
            groupBoxHomingMethode.TranslationKey = Translations.ParameterPageHomingHomingMethod.ID;
            groupBoxParameters.TranslationKey = Translations.ParameterPageHomingParameters.ID;
            roValuePanelHomingDirection.LabelTranslationKey = Translations.ParameterPageHomingDirection.ID;
            valuePanelVelocity.LabelTranslationKey = Translations.ParameterPageHomingSearchVelocity.ID;
            valuePanelAcceleration.LabelTranslationKey = Translations.ParameterPageHomingMaxAcceleration.ID;
            valuePanelForceLimit.LabelTranslationKey = Translations.ParameterPageHomingForceLimit.ID;
            labelHomingNote.TranslationKey = Translations.ParameterPageHomingNote.ID;
            comboBoxExecutionOrder.LabelTranslationKey = Translations.ParameterPageHomingExecutionOrder.ID;
        }

        /// <summary>
        /// Combo panels and the read-only panel carry their bookmark in HelpInfo, whereas the value
        /// panels expose Bookmark directly.
        /// </summary>
        protected override void SetupHelp()
        {
            HelpInfo.HelpFile = "HomingMethod";

            comboPanelHomingTarget.HelpInfo.Bookmark = "HomingTarget";
            roValuePanelHomingDirection.HelpInfo.Bookmark = "HomingDirection";
            comboBoxExecutionOrder.HelpInfo.Bookmark = "HomingExecutionOrder";
            valuePanelVelocity.Bookmark = "SearchVelocity";
            valuePanelAcceleration.Bookmark = "MaxAcceleration";
            valuePanelForceLimit.Bookmark = "ForceLimit";
        }

        /// <summary>
        /// The base runs first, then the target filter and the event subscriptions are attached.
        /// The three updates at the end make the picture, direction text and force bounds match the
        /// current values even if no change event ever fires.
        /// </summary>
        protected override void InitSP()
        {
            base.InitSP();

            comboPanelHomingTarget.ComboBoxFilter = new HomingMethodComboBoxFilter();

            Params.CmmoBase.Data.Axis.Homing.Method.Target.ValueChanged += MethodTarget_ValueChanged;
            Params.CmmoBase.Data.Axis.Homing.Method.Direction.ValueChanged += Direction_ValueChanged;
            Params.CmmoBase.Data.Axis.Homing.Method.ExecutionOrder.ValueChanged += ExecutionOrder_ValueChanged;
            // This handler is attached to both ValidChanged and ValueChanged, so the origin diagram
            // and text refresh when the origin's validity or value changes.
            Params.CmmoBase.Data.Axis.Measurements.PointOfOrigin.ValidChanged += PointOfOrigin_ValueChanged;
            Params.CmmoBase.Data.Axis.Measurements.PointOfOrigin.ValueChanged += PointOfOrigin_ValueChanged;
            Params.CmmoBase.Runtime.Configuration.Present.ValueChanged += ConfigurationPresent_ValueChanged;
            Translations.LanguageChanged += Translations_LanguageChanged;
            Params.CmmoBase.Device.FirmwareSupportedFeatures.HomingForceLimit.ValueChanged += SupportsForceLimitWhileHoming_ValueChanged;

            UpdateHomingMethodImage();
            UpdateHomingMethodTexts();
            UpdateForceLimits();
        }

        /// <summary>
        /// Each handler attached in InitSP is detached here, including both PointOfOrigin events.
        /// Without this the variables would keep calling into the page after cleanup. The base
        /// cleanup runs last, mirroring InitSP, where the base runs first.
        /// </summary>
        protected override void CleanupSP()
        {
            Params.CmmoBase.Data.Axis.Measurements.PointOfOrigin.ValidChanged -= PointOfOrigin_ValueChanged;
            Params.CmmoBase.Data.Axis.Measurements.PointOfOrigin.ValueChanged -= PointOfOrigin_ValueChanged;
            Params.CmmoBase.Data.Axis.Homing.Method.Target.ValueChanged -= MethodTarget_ValueChanged;
            Params.CmmoBase.Data.Axis.Homing.Method.Direction.ValueChanged -= Direction_ValueChanged;
            Params.CmmoBase.Data.Axis.Homing.Method.ExecutionOrder.ValueChanged -= ExecutionOrder_ValueChanged;
            Params.CmmoBase.Runtime.Configuration.Present.ValueChanged -= ConfigurationPresent_ValueChanged;
            Translations.LanguageChanged -= Translations_LanguageChanged;
            Params.CmmoBase.Device.FirmwareSupportedFeatures.HomingForceLimit.ValueChanged -= SupportsForceLimitWhileHoming_ValueChanged;

            base.CleanupSP();
        }

        /// <summary>
        /// Validity of the whole page is the Valid flag of the Homing variable group, not a check
        /// of the individual controls.
        /// </summary>
        public override bool IsValid()
        {
            return Params.CmmoBase.Data.Axis.Homing.GetVar().Valid;
        }

        /// <summary>
        /// A new adapter is built on every get. The three value panels use the CmmoBase
        /// synchronisation unit, the execution order combo uses the plain one, and the target combo
        /// and direction panel are not listed.
        /// </summary>
        public override CommunicationAdapter CommunicationAdapter
        {
            get
            {
                var synchronisationUnits = new List<SynchronisationUnit>();

                synchronisationUnits.Add(new SynchronisationUnitCmmoBase(valuePanelVelocity));
                synchronisationUnits.Add(new SynchronisationUnitCmmoBase(valuePanelAcceleration));
                synchronisationUnits.Add(new SynchronisationUnitCmmoBase(valuePanelForceLimit));
                synchronisationUnits.Add(new SynchronisationUnit(comboBoxExecutionOrder));

                return new CommunicationAdapter(
                    Translations.ParameterPageHoming.ID,
                    new[] { "UploadHoming" },
                    new[] { "DownloadHoming" },
                    synchronisationUnits.ToArray());
            }
        }

        /// <summary>
        /// The TeachLostFocus command is sent before the base handles deselection.
        /// </summary>
        public override void OnDeselection()
        {
            ServiceProvider.SendCommand("TeachLostFocus", CommandEventArgs.Empty);
            base.OnDeselection();
        }

        /// <summary>
        /// UpdateEnabled is not called from InitSP, so the enabled state is first set here, or when
        /// Configuration.Present changes.
        /// </summary>
        public override void OnSelection()
        {
            base.OnSelection();

            UpdateHomingMethodImage();
            UpdateHomingMethodTexts();
            UpdateEnabled();
        }

        void ConfigurationPresent_ValueChanged(object sender, EventArgs e)
        {
            UpdateEnabled();
        }

        /// <summary>
        /// The target, direction, execution order, origin and language handlers all redraw the
        /// diagram and direction text, because both are derived from these values or are translated
        /// when set.
        /// </summary>
        void MethodTarget_ValueChanged(object sender, EventArgs e)
        {
            UpdateHomingMethodImage();
            UpdateHomingMethodTexts();
        }

        void Direction_ValueChanged(object sender, EventArgs e)
        {
            UpdateHomingMethodImage();
            UpdateHomingMethodTexts();
        }

        void ExecutionOrder_ValueChanged(object sender, EventArgs e)
        {
            UpdateHomingMethodImage();
            UpdateHomingMethodTexts();
        }

        void PointOfOrigin_ValueChanged(object sender, EventArgs e)
        {
            UpdateHomingMethodImage();
            UpdateHomingMethodTexts();
        }

        void Translations_LanguageChanged(object sender, EventArgs e)
        {
            UpdateHomingMethodImage();
            UpdateHomingMethodTexts();
        }

        /// <summary>
        /// Only the force bounds depend on the firmware feature, so the diagram and text are left
        /// alone here.
        /// </summary>
        void SupportsForceLimitWhileHoming_ValueChanged(object sender, EventArgs e)
        {
            UpdateForceLimits();
        }

        /// <summary>
        /// Every control follows Configuration.Present except the target combo, which is disabled
        /// in all cases and so only displays its value. For example, with Present true, everything
        /// but the target is enabled.
        /// </summary>
        private void UpdateEnabled()
        {
            bool enabled = Params.CmmoBase.Runtime.Configuration.Present.Value;

            comboBoxExecutionOrder.Enabled = enabled;
            valuePanelAcceleration.Enabled = enabled;
            valuePanelVelocity.Enabled = enabled;
            valuePanelForceLimit.Enabled = enabled;
            roValuePanelHomingDirection.Enabled = enabled;
            labelHomingNote.Enabled = enabled;
            iconBox.Enabled = enabled;
            pictureBox1.Enabled = enabled;
            comboPanelHomingTarget.Enabled = false;
        }

        /// <summary>
        /// An execution order of XThenY selects the X image set, and any other order selects the Y
        /// set. The origin corner picks image 1 to 4. For example, XThenY with UpperLeftCorner3
        /// gives P3X. An origin value outside the four cases leaves the previous image in place.
        /// </summary>
        private void UpdateHomingMethodImage()
        {
            if (Params.CmmoBase.Data.Axis.Homing.Method.ExecutionOrder.Value ==
                CMMOBaseVarsT.HomingExecutionOrderEnum.XThenY)
            {
                switch (Params.CmmoBase.Data.Axis.Measurements.PointOfOrigin.Value)
                {
                    case CMMOBaseVarsT.PointOfOriginEnum.LowerLeftCorner1:
                        pictureBox1.Image = Resources.ParameterPage_Homing_P1X;
                        break;
                    case CMMOBaseVarsT.PointOfOriginEnum.LowerRightCorner2:
                        pictureBox1.Image = Resources.ParameterPage_Homing_P2X;
                        break;
                    case CMMOBaseVarsT.PointOfOriginEnum.UpperLeftCorner3:
                        pictureBox1.Image = Resources.ParameterPage_Homing_P3X;
                        break;
                    case CMMOBaseVarsT.PointOfOriginEnum.UpperRightCorner4:
                        pictureBox1.Image = Resources.ParameterPage_Homing_P4X;
                        break;
                }
            }
            else
            {
                switch (Params.CmmoBase.Data.Axis.Measurements.PointOfOrigin.Value)
                {
                    case CMMOBaseVarsT.PointOfOriginEnum.LowerLeftCorner1:
                        pictureBox1.Image = Resources.ParameterPage_Homing_P1Y;
                        break;
                    case CMMOBaseVarsT.PointOfOriginEnum.LowerRightCorner2:
                        pictureBox1.Image = Resources.ParameterPage_Homing_P2Y;
                        break;
                    case CMMOBaseVarsT.PointOfOriginEnum.UpperLeftCorner3:
                        pictureBox1.Image = Resources.ParameterPage_Homing_P3Y;
                        break;
                    case CMMOBaseVarsT.PointOfOriginEnum.UpperRightCorner4:
                        pictureBox1.Image = Resources.ParameterPage_Homing_P4Y;
                        break;
                }
            }
        }

        /// <summary>
        /// The direction panel shows the translated point of origin, not the Direction variable.
        /// Translation happens at call time, which is why a language change re-runs this method. An
        /// unmatched origin keeps whatever text was there before, starting with the designer
        /// default.
        /// </summary>
        private void UpdateHomingMethodTexts()
        {
            switch (Params.CmmoBase.Data.Axis.Measurements.PointOfOrigin.Value)
            {
                case CMMOBaseVarsT.PointOfOriginEnum.LowerLeftCorner1:
                    roValuePanelHomingDirection.ValueText = ServiceProvider.TransTable.Translate(Translations.EnumPointOfOriginLowerLeftCorner1.ID);
                    break;
                case CMMOBaseVarsT.PointOfOriginEnum.LowerRightCorner2:
                    roValuePanelHomingDirection.ValueText = ServiceProvider.TransTable.Translate(Translations.EnumPointOfOriginLowerRightCorner2.ID);
                    break;
                case CMMOBaseVarsT.PointOfOriginEnum.UpperLeftCorner3:
                    roValuePanelHomingDirection.ValueText = ServiceProvider.TransTable.Translate(Translations.EnumPointOfOriginUpperLeftCorner3.ID);
                    break;
                case CMMOBaseVarsT.PointOfOriginEnum.UpperRightCorner4:
                    roValuePanelHomingDirection.ValueText = ServiceProvider.TransTable.Translate(Translations.EnumPointOfOriginUpperRightCorner4.ID);
                    break;
            }
        }

        /// <summary>
        /// DevelopersMode is only read here and has no subscription on this page. A change to it
        /// takes effect on the next InitSP or the next change of the firmware force-limit feature.
        /// </summary>
        private void UpdateForceLimits()
        {
            if (Params.CmmoBase.Data.DevelopersMode.Value)
            {
                valuePanelForceLimit.AdditionalErrorTranslationKey = null;
                // In developer mode the homing force range is 0 to 100 and no extra error text is
                // attached.
                Params.CmmoBase.Runtime.Limits.Force.Homing.Minimum.Value = 0;
                Params.CmmoBase.Runtime.Limits.Force.Homing.Maximum.Value = 100;
            }
            else
            {
                if (Params.CmmoBase.Device.FirmwareSupportedFeatures.HomingForceLimit.Value)
                {
                    valuePanelForceLimit.AdditionalErrorTranslationKey = null;
                    // Firmware that supports a homing force limit allows 50 to 100.
                    Params.CmmoBase.Runtime.Limits.Force.Homing.Minimum.Value = 50;
                    Params.CmmoBase.Runtime.Limits.Force.Homing.Maximum.Value = 100;
                }
                else
                {
                    // Without that support the minimum and maximum are both 90, so 90 is the only
                    // accepted value. The extra error key supplies the message shown when the
                    // entered value falls outside that range.
                    valuePanelForceLimit.AdditionalErrorTranslationKey = Translations.ErrorProviderFirmwareVersion0103CurrentValue.ID;
                    Params.CmmoBase.Runtime.Limits.Force.Homing.Minimum.Value = 90;
                    Params.CmmoBase.Runtime.Limits.Force.Homing.Maximum.Value = 90;
                }
            }
        }
    }
}
