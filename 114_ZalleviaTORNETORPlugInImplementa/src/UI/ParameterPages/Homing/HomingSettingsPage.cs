/*
 * Shows the homing options: whether the axis moves to its zero point after homing, and a timeout
 * duration. The Setup methods bind both controls to the homing extra parameters and assign
 * translation keys, the unit type and help bookmarks. The communication adapter registers both
 * controls for the homing upload and download commands. InitSP subscribes to changes of the
 * control profile, the homing target and the motor operation mode, and CleanupSP removes those
 * handlers. The handlers, page selection and InitSP all call UpdateEditability, which enables the
 * checkbox and shows or hides the timeout group.
 */
using System.Collections.Generic;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.ParameterPages;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Util;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase;
using Zallevia.TORNETOR.PlugInBase.Drives.Communication;

namespace Zallevia.TORNETOR.PlugInImplementation.Emca.UI.ParameterPages.Homing
{
  /// <summary>
  /// Beinhaltet die Homing-Parameter.
  /// </summary>
  public partial class HomingSettingsPage : CmmoBaseMainPage
  {
    ////////////////////////////////////////////////////////////////////////////
    #region Constructor
    public HomingSettingsPage()
      : base()
    {
      InitializeComponent();
    }
    #endregion ////////////////////////////////////////////////////////////////

    #region CommunicationAdapter
    public override CommunicationAdapter CommunicationAdapter
    {
      get
      {
        List<SynchronisationUnit> synchronizationUnits = new List<SynchronisationUnit>();
        synchronizationUnits.Add( new SynchronisationUnit( checkBoxGoToAxisZeroPoint ) );
        // The timeout panel uses SynchronisationUnitCmmoBase rather than the plain unit used for
        // the checkbox, matching its binding through LimitedValueVarLink.
        synchronizationUnits.Add( new SynchronisationUnitCmmoBase( valuePanelTimeout ) );

        return new CommunicationAdapter( Translations.ParameterPageHoming.ID                   /* PageName */
                                       , new string[] { "UploadHomingSettings" }    /* UploadCommands */
                                       , new string[] { "DownloadHomingSettings" }  /* DownloadCommands */
                                       , synchronizationUnits.ToArray() );
      }
    }
    #endregion

    #region public override bool IsValid()
    /// <summary>
    /// Gibt <c>true</c> zurück wenn die Konfiguration der Parameterseite
    /// gültig ist, sonst <c>false</c>.
    /// </summary>
    /// <returns>Ergebnistyp: <c>bool</c></returns>
    public override bool IsValid()
    {
      //Die Parameterseite ist gültig wenn alle relevanten Daten der Parameterseite gültig sind
      return Params.CmmoBase.Data.Axis.Homing.GetVar().Valid;
    }
    #endregion
    
    public override void OnSelection()
    {
      base.OnSelection();
      // Re-evaluates editability each time the page is selected, in addition to the value-change
      // handlers, so the controls match the current values when the page is shown.
      UpdateEditability();
    }

    #region SetupDataBinding+Translations+Help
    protected override void SetupDataBinding()
    {
      // Both bound variables live under the Homing node whose validity IsValid reports.
      checkBoxGoToAxisZeroPoint.CheckedVarLink = Params.CmmoBase.Data.Axis.Homing.ExtraParameters.GoToAxisZeroPoint;
      valuePanelTimeout.LimitedValueVarLink    = Params.CmmoBase.Data.Axis.Homing.ExtraParameters.Timeout;
    }

    protected override void SetupTranslations()
    {
      groupBoxOptions.TranslationKey               = Translations.ParameterPageHomingOptions.ID;
      checkBoxGoToAxisZeroPoint.TranslationKey     = Translations.ParameterPageHomingGoToAxisZeroPoint.ID;
      groupBoxTimeoutMonitoring.TranslationKey     = Translations.ParameterPageHomingTimeoutMonitoring.ID;
      valuePanelTimeout.LabelTranslationKey        = Translations.ParameterPageHomingTimeout.ID;
    }

    protected override void SetupUnitTypes()
    {
      valuePanelTimeout.UnitType = "Time";
    }
 
    protected override void SetupHelp()
    {
      HelpInfo.HelpFile             = "HomingSettings";
      checkBoxGoToAxisZeroPoint.HelpInfo.Bookmark = "GoToAxisZeroPoint";
      valuePanelTimeout.Bookmark = "Timeout";
    }
    #endregion

    #region InitSP+CleanupSP
    protected override void InitSP()
    {
      base.InitSP();

      Params.CmmoBase.Data.ApplicationData.ControlProfile.ValueChanged    += ControlProfile_ValueChanged;
      Params.CmmoBase.Data.Axis.Homing.Method.Target.ValueChanged         += Target_ValueChanged;
      Params.CmmoBase.Data.Motor.Operation.OperationMode.ValueChanged     += MotorOperationMode_ValueChanged;

      // Runs once after subscribing, so the initial enabled and visible state does not wait for
      // the first change.
      UpdateEditability();
    }

    protected override void CleanupSP()
    {
      // Detaches the same three handlers that InitSP attached, before base cleanup, in the reverse
      // order of InitSP.
      Params.CmmoBase.Data.ApplicationData.ControlProfile.ValueChanged    -= ControlProfile_ValueChanged;
      Params.CmmoBase.Data.Axis.Homing.Method.Target.ValueChanged         -= Target_ValueChanged;
      Params.CmmoBase.Data.Motor.Operation.OperationMode.ValueChanged     -= MotorOperationMode_ValueChanged;

      base.CleanupSP();
    }
    #endregion
    
     /// <summary>
    /// Updated die UI-Elemente der Parameterseite.
    /// </summary> 
    private void ControlProfile_ValueChanged( object sender, System.EventArgs e )
    {
      // Each of the three watched values triggers the same full re-evaluation.
      UpdateEditability();
    }

    /// <summary>
    /// Updated die UI-Elemente der Parameterseite.
    /// </summary> 
    private void Target_ValueChanged( object sender, System.EventArgs e )
    {
      UpdateEditability();
    }

    /// <summary>
    /// Updated die UI-Elemente der Parameterseite.
    /// </summary> 
    private void MotorOperationMode_ValueChanged( object sender, System.EventArgs e )
    {
      UpdateEditability();
    }
    
    #region private void UpdateEditability()
    /// <summary>
    /// Setzt die Editierbarkeit der UI-Elemete.
    /// </summary> 
    private void UpdateEditability()
    {
      // The zero-point option is disabled when the homing target is Home or ManualAdoptPosition,
      // and enabled for every other target.
      checkBoxGoToAxisZeroPoint.Enabled = ( Params.CmmoBase.Data.Axis.Homing.Method.Target.Value != CMMOBaseVarsT.HomingMethodTargetsEnum.Home && 
                                            Params.CmmoBase.Data.Axis.Homing.Method.Target.Value != CMMOBaseVarsT.HomingMethodTargetsEnum.ManualAdoptPosition );
      // The timeout group is shown only when both conditions hold. Mode Position with target
      // Absolute shows it, while Position with Home, or any other mode with Absolute, hides it.
      groupBoxTimeoutMonitoring.Visible    = ( Params.CmmoBase.Data.Motor.Operation.OperationMode.Value == CMMOBaseVarsT.MotorOperationModesEnum.Position &&
                                               Params.CmmoBase.Data.Axis.Homing.Method.Target.Value     == CMMOBaseVarsT.HomingMethodTargetsEnum.Absolute );
    }
    #endregion 
  }
}
