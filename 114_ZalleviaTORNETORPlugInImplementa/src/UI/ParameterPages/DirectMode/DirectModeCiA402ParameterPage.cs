/*
 * Shows a parameter page for the direct-mode CiA 402 record, with eight numeric value panels
 * (velocity, following offsets, force limit, acceleration, deceleration and their smoothing) and
 * four option-code combo panels. The setup overrides bind each panel to a field of RecordCiA402
 * and give it a unit type, a translation key and a help bookmark. CommunicationAdapter wraps the
 * same twelve panels in synchronisation units, paired with one upload and one download command
 * name. InitSP subscribes to the asymmetric ramp generator flag and CleanupSP removes that
 * handler. UpdateControls deactivates both deceleration panels whenever the flag is false.
 */
using Zallevia.Common.Translation;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInBase.Drives.Communication;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.ParameterPages;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Util;
using System.Collections.Generic;

namespace Zallevia.TORNETOR.PlugInImplementation.Emca.UI.ParameterPages.DirectMode
{
    public partial class DirectModeCiA402ParameterPage : CmmoBaseMainPage
    {
        #region Construction

        public DirectModeCiA402ParameterPage() : base()
        {
            InitializeComponent();
        }

        #endregion

        #region Methods
        /// <summary>
        /// Each get builds a fresh list and a fresh adapter, so callers never share one instance.
        /// Value panels are wrapped in SynchronisationUnitCmmoBase and combo panels in plain
        /// SynchronisationUnit. A panel bound in SetupDataBinding but left out of this list is not
        /// part of the adapter.
        /// </summary>
        public override CommunicationAdapter CommunicationAdapter
        {
            get
            {
                List<SynchronisationUnit> SynchronisationUnits = new List<SynchronisationUnit>();
                SynchronisationUnits.Add(new SynchronisationUnitCmmoBase(valuePanelMaxVelocity));
                SynchronisationUnits.Add(new SynchronisationUnitCmmoBase(valuePanelMaxOffsetPosMode));
                SynchronisationUnits.Add(new SynchronisationUnitCmmoBase(valuePanelMaxOffsetVelocityMode));
                SynchronisationUnits.Add(new SynchronisationUnitCmmoBase(valuePanelForceLimit));
                SynchronisationUnits.Add(new SynchronisationUnitCmmoBase(valuePanelAcceleration));
                SynchronisationUnits.Add(new SynchronisationUnitCmmoBase(valuePanelDeceleration));
                SynchronisationUnits.Add(new SynchronisationUnitCmmoBase(valuePanelSmoothingAcceleration));
                SynchronisationUnits.Add(new SynchronisationUnitCmmoBase(valuePanelSmoothingDeceleration));
                SynchronisationUnits.Add(new SynchronisationUnit(comboPanelQuickStop));
                SynchronisationUnits.Add(new SynchronisationUnit(comboPanelShutdown));
                SynchronisationUnits.Add(new SynchronisationUnit(comboPanelDisableOperation));
                SynchronisationUnits.Add(new SynchronisationUnit(comboPanelHaltBehaviour));

                // The page translation ID identifies the adapter, and each command array holds
                // exactly one name.
                return new CommunicationAdapter(Translations.ParameterPageDirectMode.ID,
                                                new string[] { "UploadDirectModeCiA402" },
                                                new string[] { "DownloadDirectModeCiA402" },
                                                SynchronisationUnits.ToArray()
                                                );
            }
        }

        /// <summary>
        /// Validity comes only from the Valid flag of the whole RecordCiA402 variable, not from any
        /// single panel.
        /// </summary>
        public override bool IsValid()
        {
            return Params.CmmoBase.Data.Controller.DirectMode.RecordCiA402.GetVar().Valid;
        }

        /// <summary>
        /// Value panels link through LimitedValueVarLink and combo panels through ValueVarLink. The
        /// two offset panels look alike but bind MaximumOffset from different sub-records:
        /// PositioningMode for one and VelocityMode for the other.
        /// </summary>
        protected override void SetupDataBinding()
        {
            valuePanelMaxVelocity.LimitedValueVarLink = Params.CmmoBase.Data.Controller.DirectMode.RecordCiA402.PositioningMode.MaxVelocity;
            valuePanelMaxOffsetPosMode.LimitedValueVarLink = Params.CmmoBase.Data.Controller.DirectMode.RecordCiA402.PositioningMode.MaximumOffset;
            valuePanelMaxOffsetVelocityMode.LimitedValueVarLink = Params.CmmoBase.Data.Controller.DirectMode.RecordCiA402.VelocityMode.MaximumOffset;
            valuePanelForceLimit.LimitedValueVarLink = Params.CmmoBase.Data.Controller.DirectMode.RecordCiA402.ForceMode.ForceLimit;
            valuePanelAcceleration.LimitedValueVarLink = Params.CmmoBase.Data.Controller.DirectMode.RecordCiA402.General.Acceleration;
            valuePanelDeceleration.LimitedValueVarLink = Params.CmmoBase.Data.Controller.DirectMode.RecordCiA402.General.Deceleration;
            valuePanelSmoothingAcceleration.LimitedValueVarLink = Params.CmmoBase.Data.Controller.DirectMode.RecordCiA402.General.SmoothingAcceleration;
            valuePanelSmoothingDeceleration.LimitedValueVarLink = Params.CmmoBase.Data.Controller.DirectMode.RecordCiA402.General.SmoothingDeceleration;

            // The four option-code combos all bind to fields of the General sub-record, the same
            // one that holds the acceleration values.
            comboPanelQuickStop.ValueVarLink = Params.CmmoBase.Data.Controller.DirectMode.RecordCiA402.General.QuickStop;
            comboPanelShutdown.ValueVarLink = Params.CmmoBase.Data.Controller.DirectMode.RecordCiA402.General.Shutdown;
            comboPanelDisableOperation.ValueVarLink = Params.CmmoBase.Data.Controller.DirectMode.RecordCiA402.General.DisableOperation;
            comboPanelHaltBehaviour.ValueVarLink = Params.CmmoBase.Data.Controller.DirectMode.RecordCiA402.General.HaltBehaviour;
        }

        /// <summary>
        /// Only the eight value panels get a unit type. Deceleration reuses "Acceleration", and
        /// both smoothing panels share "Smoothing".
        /// </summary>
        protected override void SetupUnitTypes()
        {
            valuePanelMaxVelocity.UnitType = "Velocity";
            valuePanelMaxOffsetPosMode.UnitType = "Position";
            valuePanelMaxOffsetVelocityMode.UnitType = "Velocity";
            valuePanelForceLimit.UnitType = "Force";
            valuePanelAcceleration.UnitType = "Acceleration";
            valuePanelDeceleration.UnitType = "Acceleration";
            valuePanelSmoothingAcceleration.UnitType = "Smoothing";
            valuePanelSmoothingDeceleration.UnitType = "Smoothing";
        }

        /// <summary>
        /// Both offset panels share one label key, so only their enclosing group boxes tell
        /// positioning and velocity mode apart.
        /// </summary>
        protected override void SetupTranslations()
        {
            groupBoxPositioningMode.TranslationKey = Translations.ParameterPageDirectModePositioningMode.ID;
            valuePanelMaxVelocity.LabelTranslationKey = Translations.ParameterPageDirectModeMaxVelocity.ID;
            valuePanelMaxOffsetPosMode.LabelTranslationKey = Translations.ParameterPageDirectModeMaximumOffset.ID;

            groupBoxVelocityMode.TranslationKey = Translations.ParameterPageDirectModeVelocityMode.ID;
            valuePanelMaxOffsetVelocityMode.LabelTranslationKey = Translations.ParameterPageDirectModeMaximumOffset.ID;

            groupBoxForceMode.TranslationKey = Translations.ParameterPageDirectModeForceMode.ID;
            valuePanelForceLimit.LabelTranslationKey = Translations.ParameterPageDirectModeMaximumForce.ID;

            groupBoxGeneral.TranslationKey = Translations.ParameterPageDirectModeGeneral.ID;
            // labelOptionCodes is the heading placed above the four combo panels in the General
            // group.
            labelOptionCodes.TranslationKey = Translations.ParameterPageDirectModeOptionCodes.ID;
            valuePanelAcceleration.LabelTranslationKey = Translations.ParameterPageDirectModeAcceleration.ID;
            valuePanelDeceleration.LabelTranslationKey = Translations.ParameterPageDirectModeDeceleration.ID;
            valuePanelSmoothingAcceleration.LabelTranslationKey = Translations.ParameterPageDirectModeSmoothingAcceleration.ID;
            valuePanelSmoothingDeceleration.LabelTranslationKey = Translations.ParameterPageDirectModeSmoothingDeceleration.ID;
            comboPanelQuickStop.LabelTranslationKey = Translations.ParameterPageDirectModeQuickStop.ID;
            comboPanelShutdown.LabelTranslationKey = Translations.ParameterPageDirectModeShutdown.ID;
            comboPanelDisableOperation.LabelTranslationKey = Translations.ParameterPageDirectModeDisableOperation.ID;
            comboPanelHaltBehaviour.LabelTranslationKey = Translations.ParameterPageDirectModeHaltBehaviour.ID;
        }

        /// <summary>
        /// The page-level help file is set here, since the designer leaves HelpFile null. Value
        /// panels take Bookmark directly, while combo panels take it through their HelpInfo.
        /// </summary>
        protected override void SetupHelp()
        {
            HelpInfo.HelpFile = "DirectParameterCiA402";
            valuePanelMaxVelocity.Bookmark = "MaxVelocity";
            valuePanelMaxOffsetPosMode.Bookmark = "MaxOffsetPosMode";
            valuePanelMaxOffsetVelocityMode.Bookmark = "MaxOffsetVelocityMode";
            valuePanelForceLimit.Bookmark = "ForceLimit";
            valuePanelAcceleration.Bookmark = "Acceleration";
            valuePanelDeceleration.Bookmark = "Deceleration";
            valuePanelSmoothingAcceleration.Bookmark = "SmoothingAcceleration";
            valuePanelSmoothingDeceleration.Bookmark = "SmoothingDeceleration";
            comboPanelQuickStop.HelpInfo.Bookmark = "QuickStop";
            comboPanelShutdown.HelpInfo.Bookmark = "Shutdown";
            comboPanelDisableOperation.HelpInfo.Bookmark = "DisableOperation";
            comboPanelHaltBehaviour.HelpInfo.Bookmark = "HaltBehaviour";
        }
        #endregion

        #region Methods: CmmoBasePlugInPage

        /// <summary>
        /// The base setup runs first, then the subscription is made. UpdateControls then runs once
        /// so the panels match the current flag value without waiting for a change event.
        /// </summary>
        protected override void InitSP()
        {
            base.InitSP();

            Params.CmmoBase.Data.ApplicationData.UsedFunctions.AsymmetricRampGenerator.ValueChanged += new System.EventHandler(AsymmetricRampGenerator_ValueChanged);

            UpdateControls();
        }

        protected override void CleanupSP()
        {
            // A new delegate instance still removes the handler added in InitSP, because delegate
            // equality compares target and method. The handler is removed before base cleanup, in
            // the reverse order of InitSP.
            Params.CmmoBase.Data.ApplicationData.UsedFunctions.AsymmetricRampGenerator.ValueChanged -= new System.EventHandler(AsymmetricRampGenerator_ValueChanged);

            base.CleanupSP();
        }
        #endregion

        #region Methods: Events
        /// <summary>
        /// Every change of the asymmetric ramp generator flag re-applies the panel state.
        /// </summary>
        private void AsymmetricRampGenerator_ValueChanged(object sender, System.EventArgs e)
        {
            UpdateControls();
        }
        #endregion

        #region Methods: Internal
        /// <summary>
        /// For example, with the flag false, both Deceleration and SmoothingDeceleration become
        /// Deactivated while the acceleration panels stay active. With the flag true, all four are
        /// active. Deactivated panels keep their bindings and remain in the communication adapter.
        /// </summary>
        void UpdateControls()
        {
            bool isAsymmetricRampGeneratorActive = Params.CmmoBase.Data.ApplicationData.UsedFunctions.AsymmetricRampGenerator.Value;
            
            valuePanelDeceleration.Deactivated = !isAsymmetricRampGeneratorActive;
            valuePanelSmoothingDeceleration.Deactivated = !isAsymmetricRampGeneratorActive;
        }

        #endregion
    }
}
