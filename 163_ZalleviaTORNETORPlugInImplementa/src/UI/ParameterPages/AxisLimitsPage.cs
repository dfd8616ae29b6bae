using System.Collections.Generic;
using Zallevia.Common;

using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;

using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Util;
using Zallevia.TORNETOR.PlugInBase.Drives.Communication;

using Zallevia.Common.Translation;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.ParameterPages
{
    /// <summary>
    /// Page to edit stop delays and dynamic restrictions of the axis.
    /// </summary>
    public partial class AxisLimitsPage : CmmoBaseMainPage 
    {
        /// <summary>
        /// Default constructor.
        /// </summary>
        public AxisLimitsPage()
        {
            InitializeComponent();
            HelpInfo.HelpFile = "AxisLimits";
            // The toggle control shares the page's help file so its help opens on the same
            // content.
            editabilityUserControl.HelpInfo.HelpFile = this.HelpInfo.HelpFile;
        }

        /// <summary>
        /// Defines the communication logic for the param_axislimits page.<BR/>
        /// </summary>
        /// <value>The communication logic for the param_axislimits page.</value>
        public override CommunicationAdapter CommunicationAdapter
        {
            // Builds a new adapter on every access, binding the three value panels to the upload
            // and download commands for this page.
            get
            {
                List<SynchronisationUnit> synchronisationUnits = new List<SynchronisationUnit>()
                {
                    new SynchronisationUnitCmmoBase(valuePanelVelocity),
                    new SynchronisationUnitCmmoBase(valuePanelAcceleration),
                    new SynchronisationUnitCmmoBase(valuePanelQuickStop)
                };

                return new CommunicationAdapter(Translations.ParameterPageAxis.ID,
                                                new string[] { "UploadAxisLimits" },
                                                new string[] { "DownloadAxisLimits" },
                                                synchronisationUnits.ToArray());
            }
        }

        /// <summary>
        /// MainPage has gained focus.
        /// </summary>
        public override void OnSelection()
        {
            base.OnSelection();
            // Reapplies read-only state on each selection, since the toggle may have changed while
            // the page was hidden.
            UpdateEditability();
        }

        /// <summary>
        /// Checks whether the data shown on the main page is valid.
        /// </summary>
        /// <returns>true, if data is valid; false, if data is invalid.</returns>
        public override bool IsValid()
        {
            // Validity covers the whole axis limits group, not only the three values shown here.
            return Params.CmmoBase.Data.Axis.AxisLimits.GetVar().Valid;
        }

        /// <summary>
        /// Creates the connections between the parameter variables and the controls.
        /// </summary>
        protected override void SetupDataBinding()
        {
            valuePanelVelocity.LimitedValueVarLink = Params.CmmoBase.Data.Axis.AxisLimits.CommonRestrictions.Velocity;
            valuePanelAcceleration.LimitedValueVarLink = Params.CmmoBase.Data.Axis.AxisLimits.CommonRestrictions.Acceleration;
            valuePanelQuickStop.LimitedValueVarLink = Params.CmmoBase.Data.Axis.AxisLimits.StopDelays.QuickStop;
        }

        /// <summary>
        /// Sets the unit types of the variables for display.
        /// </summary>
        protected override void SetupUnitTypes()
        {
            valuePanelVelocity.UnitType = "Velocity";
            valuePanelAcceleration.UnitType = "Acceleration";
            // Quick stop is a deceleration, so it uses the acceleration unit type like the
            // acceleration panel.
            valuePanelQuickStop.UnitType = "Acceleration";
        }

        /// <summary>
        /// Applies the translations to the page GUI elements.
        /// </summary>
        protected override void SetupTranslations()
        {
            groupBoxCommonRestrictions.TranslationKey = Translations.ParameterPageAxisLimitsCommonRestrictions.ID;
            valuePanelVelocity.LabelTranslationKey = Translations.ParameterPageAxisLimitsVelocity.ID;
            valuePanelAcceleration.LabelTranslationKey = Translations.ParameterPageAxisLimitsAcceleration.ID;
            groupBoxStopDelays.TranslationKey = Translations.ParameterPageAxisLimitsStopDelays.ID;
            valuePanelQuickStop.LabelTranslationKey = Translations.ParameterPageAxisLimitsQuickStop.ID;
            editabilityUserControl.WarningMessageTranslationKey = Translations.ParameterPageAxisLimitsWarning.ID;
        }

        /// <summary>
        /// Applies the help bookmark to the controls which contain variable 
        /// bindings, so that they can be docked and the help content is 
        /// displayed when hovering over them.
        /// </summary>
        protected override void SetupHelp()
        {
            valuePanelVelocity.Bookmark = "Velocity";
            valuePanelAcceleration.Bookmark = "Acceleration";
            valuePanelQuickStop.Bookmark = "QuickStop";
        }

        /// <summary>
        /// Initializes the sub parts of the page.
        /// </summary>
        protected override void InitSP()
        {
            base.InitSP();
            editabilityUserControl.AutoResize();
            // Restores the saved editability toggle; UpdateEditability then applies it to the
            // panels when the page is selected.
            editabilityUserControl.Editable = Params.CmmoBase.Data.Axis.AxisLimits.AxisValuesEditable.Value;
        }

        /// <summary>
        /// Cleans up the sub parts of the page.
        /// </summary>
        protected override void CleanupSP()
        {
            // Writes the toggle state back before base cleanup, so the unlocked or locked state is
            // restored by InitSP next time.
            Params.CmmoBase.Data.Axis.AxisLimits.AxisValuesEditable.Value = editabilityUserControl.Editable;
            base.CleanupSP();
        }

        private void EditabilityUserControl_EditableChanged()
        {
            UpdateEditability();
        }

        private void EditabilityUserControl_ResetToDefaults()
        {
            ResetToDefaultValues();
        }
        
        /// <summary>
        /// Updates the readonly state of the group boxes.
        /// </summary>
        private void UpdateEditability()
        {
            // All three panels share one read-only flag, so locking or unlocking always affects
            // velocity, acceleration and quick stop together.
            bool isReadOnly = !editabilityUserControl.Editable;

            valuePanelVelocity.ReadOnly = isReadOnly;
            valuePanelAcceleration.ReadOnly = isReadOnly;
            valuePanelQuickStop.ReadOnly = isReadOnly;
        }

        private void ResetToDefaultValues()
        {
            // Defaults are restored by a command rather than by writing the bound variables
            // directly here.
            ServiceProvider.SendCommand("ResetAxisLimits", CommandEventArgs.Empty);
        }
    }
}
