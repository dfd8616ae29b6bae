/*
 * Shows the axis setpoint parameters as six value panels in three groups: common restrictions,
 * stop decelerations and direct mode. The base page's Setup overrides connect each panel to its
 * parameter variable, unit type, translated label and help bookmark. The CommunicationAdapter
 * property turns the same six panels into synchronisation units for the setpoint upload and
 * download commands. IsValid reports on the whole setpoints parameter group. A new panel needs an
 * entry in every Setup override and in the adapter to be bound, labelled, documented and
 * synchronised.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInBase.Drives.Communication;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Util;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.ParameterPages
{
  public partial class AxisPage : CmmoBaseMainPage
  {
    /// <summary>
    /// InitializeComponent sets HelpInfo.HelpFile to null, so the help file name has to be assigned
    /// after it or it would be cleared again.
    /// </summary>
    public AxisPage() : base()
    {
      InitializeComponent();
      this.HelpInfo.HelpFile = "BasicSetpoints";
    }

    #region implementation
    /// <summary>
    /// The designer leaves every panel unlinked, so this is where each panel gets the variable
    /// under Params.CmmoBase.Data.Axis.Setpoints that it shows and edits.
    /// </summary>
    protected override void SetupDataBinding()
    {
      // Common Restrictions
      this.valuePanelVelocity.LimitedValueVarLink = Params.CmmoBase.Data.Axis.Setpoints.CommonRestrictions.Velocity;
      this.valuePanelAcceleration.LimitedValueVarLink = Params.CmmoBase.Data.Axis.Setpoints.CommonRestrictions.Acceleration;

      // Stop decelerations
      this.valuePanelQuickStop.LimitedValueVarLink = Params.CmmoBase.Data.Axis.Setpoints.StopDecelerations.QuickStop;

      // Direct mode
      this.valuePanelDirectModeVelocity.LimitedValueVarLink = Params.CmmoBase.Data.Axis.Setpoints.DirectMode.Velocity;
      this.valuePanelDirectModeAcceleration.LimitedValueVarLink = Params.CmmoBase.Data.Axis.Setpoints.DirectMode.Acceleration;
      this.valuePanelDirectModeJerk.LimitedValueVarLink = Params.CmmoBase.Data.Axis.Setpoints.DirectMode.Jerk;
    }

    /// <summary>
    /// Unit types are plain strings. They use the same names that SystemOfMeasurementsTransformer
    /// uses as unit table keys, and the quick stop deceleration counts as an acceleration.
    /// </summary>
    protected override void SetupUnitTypes()
    {
      // Common Restrictions
      this.valuePanelVelocity.UnitType = "Velocity";
      this.valuePanelAcceleration.UnitType = "Acceleration";

      // Stop decelerations
      this.valuePanelQuickStop.UnitType = "Acceleration";

      // Direct mode
      this.valuePanelDirectModeVelocity.UnitType = "Velocity";
      this.valuePanelDirectModeAcceleration.UnitType = "Acceleration";
      this.valuePanelDirectModeJerk.UnitType = "Jerk";
    }

    /// <summary>
    /// Replaces the fixed German designer texts with translation keys. Group boxes take
    /// TranslationKey and panels take LabelTranslationKey. The common restriction entries use the
    /// axis limits keys, while the other entries use setpoint data keys.
    /// </summary>
    protected override void SetupTranslations()
    {
      // Common Restrictions
      this.groupBoxCommonRestrictions.TranslationKey = Translations.ParameterPageAxisLimitsCommonRestrictions.ID;
      this.valuePanelVelocity.LabelTranslationKey = Translations.ParameterPageAxisLimitsVelocity.ID;
      this.valuePanelAcceleration.LabelTranslationKey = Translations.ParameterPageAxisLimitsAcceleration.ID;

      // Stop decelerations
      this.groupBoxStopDecelerations.TranslationKey = Translations.ParameterPageSetpointDataStopDecelerations.ID;
      this.valuePanelQuickStop.LabelTranslationKey = Translations.ParameterPageSetpointDataQuickStop.ID;

      // Direct mode
      this.groupBoxDirectMode.TranslationKey = Translations.ParameterPageSetpointDataDirectMode.ID;
      this.valuePanelDirectModeVelocity.LabelTranslationKey = Translations.ParameterPageSetpointDataDirectModeVelocity.ID;
      this.valuePanelDirectModeAcceleration.LabelTranslationKey = Translations.ParameterPageSetpointDataDirectModeAcceleration.ID;
      this.valuePanelDirectModeJerk.LabelTranslationKey = Translations.ParameterPageSetpointDataDirectModeJerk.ID;
    }

    /// <summary>
    /// Bookmarks point into the "BasicSetpoints" help file set in the constructor. The direct mode
    /// bookmarks carry a prefix so they stay distinct from the common restriction bookmarks for the
    /// same quantity.
    /// </summary>
    protected override void SetupHelp()
    {
      // Common Restrictions
      this.valuePanelVelocity.Bookmark = "Velocity";
      this.valuePanelAcceleration.Bookmark = "Acceleration";

      // Stop decelerations
      this.valuePanelQuickStop.Bookmark = "QuickStop";

      // Direct mode
      this.valuePanelDirectModeVelocity.Bookmark = "DirectMode_Velocity";
      this.valuePanelDirectModeAcceleration.Bookmark = "DirectMode_Acceleration";
      this.valuePanelDirectModeJerk.Bookmark = "DirectMode_Jerk";
    }

    /// <summary>
    /// Builds a new list and a new adapter on every read, with one synchronisation unit for each
    /// value panel, six in all.
    /// </summary>
    public override Zallevia.TORNETOR.PlugInBase.Drives.Communication.CommunicationAdapter CommunicationAdapter
    {
      get
      {
        var synchronisationUnits = new List<SynchronisationUnit>();

        //Common Restrictions
        synchronisationUnits.Add(new SynchronisationUnitCmmoBase(this.valuePanelVelocity));
        synchronisationUnits.Add(new SynchronisationUnitCmmoBase(this.valuePanelAcceleration));

        // Stop decelerations
        synchronisationUnits.Add(new SynchronisationUnitCmmoBase(this.valuePanelQuickStop));

        // Direct mode
        synchronisationUnits.Add(new SynchronisationUnitCmmoBase(this.valuePanelDirectModeVelocity));
        synchronisationUnits.Add(new SynchronisationUnitCmmoBase(this.valuePanelDirectModeAcceleration));
        synchronisationUnits.Add(new SynchronisationUnitCmmoBase(this.valuePanelDirectModeJerk));

        // The adapter is titled by the setpoint data translation key and names one upload command
        // and one download command for all six units.
        return new CommunicationAdapter(
            Translations.ParameterPageSetpointData.ID,
            new string[] { "UploadSetpoints" },
            new string[] { "DownloadSetpoints" },
            synchronisationUnits.ToArray());
      }
    }

    /// <summary>
    /// Validity is taken from the Setpoints parameter group itself, not from the panels' own state.
    /// </summary>
    public override bool IsValid()
    {
      //Check if the varibales are valid
      var valid = Params.CmmoBase.Data.Axis.Setpoints.GetVar().Valid;

      return (valid);
    }
    #endregion
  }
}
