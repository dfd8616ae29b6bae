/*
 * Shows the EtherCAT fieldbus parameters: a profile selection that is configured and transferred,
 * plus read-only panels for the profile and cycle time currently in effect. SetupDataBinding,
 * SetupUnitTypes, SetupTranslations and SetupHelp connect the designer controls to parameter
 * variables, translation keys and help bookmarks. InitSP subscribes to the online state, the
 * distributed-clocks flag and the cycle time, and CleanupSP removes the same handlers. Every one
 * of those changes leads to UpdateControls, which derives the distributed-clocks flag and adjusts
 * the read-only panels. Copy, paste and validity all work on the EtherCAT data node.
 */
using System;
using System.Collections.Generic;
using Zallevia.TORNETOR.PlugInBase.Drives.CopyPaste;
using Zallevia.TORNETOR.PlugInBase.Drives.Communication;
using Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase;
using System.Globalization;

namespace Zallevia.TORNETOR.PlugInImplementation.Emca.UI.ParameterPages.Fieldbus
{
  /// <summary>
  /// Stellt die EtherCAT-Grundeinstelleungen dar.
  /// </summary>
  public partial class EtherCatParametersPage : FieldbusParametersPage
  {
    #region Constructor

    /// <summary>
    /// Initialisiert eine neue Instanz der <see cref="EtherCatParametersPage" />-Klasse.
    /// </summary>
    public EtherCatParametersPage()
      : base()
    {
      InitializeComponent();
    }
    #endregion ////////////////////////////////////////////////////////////////

    #region CommunicationAdapter
    /// <summary>
    /// Gibt den Kommunikationsadapter zurück.
    /// </summary>
    public override CommunicationAdapter CommunicationAdapter
    {
      // Builds a new adapter on every read. Only the profile combo is registered as a
      // synchronisation unit, and the read-only runtime panels are not.
      get
      {
        List<SynchronisationUnit> synchronizationUnits = new List<SynchronisationUnit>() {
          new SynchronisationUnit( _comboPanelProfile )
        };

        var communicationAdapter = new CommunicationAdapter( Translations.ParameterPageFieldbus.ID   /* PageName */
                                       , new string[] { "UploadEtherCATParameters" }                  /* UploadCommands */
                                       , new string[] { "DownloadEtherCATParameters" }                /* DownloadCommands */
                                       , synchronizationUnits.ToArray() );

        return communicationAdapter;
      }
    }
    #endregion

    #region IsValid

    /// <summary>
    /// Überprüft ob die Instanz gültig ist.
    /// </summary>
    /// <returns>Gibt <c>true</c> zurück, wenn die Instanz gültig ist, sonst <c>false</c>.</returns>
    public override bool IsValid()
    {
      //Die Parameterseite ist gültig wenn alle relevanten Daten der Parameterseite gültig sind
      return Params.CmmoBase.Data.Controller.Fieldbus.EtherCAT.GetVar().Valid;
    }
    #endregion

    #region Paste

    /// <summary>
    /// Fügt die kopierten Werte in das GUI ein.
    /// </summary>
    /// <param name="pastedVariables">CP-Variablen vom Datensatz, welcher einfügen werden soll</param>
    public override void PasteVariables( CopyPasteVariable[] pastedVariables )
    {
      // Returns without changing anything when IsPastePossible rejects the pasted set for this
      // page.
      if ( !IsPastePossible( pastedVariables ) )
      {
        return;
      }

      // base paste operation
      PasteValuesIntoVariables( pastedVariables );
    }
    #endregion

    #region Copy

    /// <summary>
    /// Gibt alle zu kopierenden Variablen der Seite im Protokoll-gebundenen Format zurück.
    /// </summary>
    /// <returns>Variablen der Seite</returns>
    public override CopyPasteVariable[] GetCopyVariables()
    {
      // Exports a single entry, the profile. It is keyed by the variable's full name, and its
      // integer value is formatted in the invariant culture so the text does not depend on the UI
      // culture.
      List<CopyPasteVariable> variableList = new List<CopyPasteVariable>() {
        new CopyPasteVariable( Params.CmmoBase.Data.Controller.Fieldbus.EtherCAT.Profile.FullName, Params.CmmoBase.Data.Controller.Fieldbus.EtherCAT.Profile.IntValue.ToString( CultureInfo.InvariantCulture ) )
      };

      return variableList.ToArray();
    }
    #endregion

    protected override void  InitSP()
    {
	    base.InitSP();
      // Handlers are attached after base initialisation. UpdateControls then runs once so the
      // panels match the current state before any event fires.
      Params.Drives.Device.Status.Online.ValueChanged += Online_ValueChanged;
      Params.CmmoBase.Runtime.EtherCATSettings.DistributedClocksUsed.ValueChanged += DistributedClocksChanged;
      Params.CmmoBase.Runtime.EtherCATSettings.CycleTime.ValueChanged += CycleTimeValueChanged;
      UpdateControls();
    }

    protected override void CleanupSP()
    {
      // Must detach exactly the three handlers attached in InitSP. A handler left attached would
      // keep updating this page after cleanup.
      Params.Drives.Device.Status.Online.ValueChanged -= Online_ValueChanged;
      Params.CmmoBase.Runtime.EtherCATSettings.DistributedClocksUsed.ValueChanged -= DistributedClocksChanged;
      Params.CmmoBase.Runtime.EtherCATSettings.CycleTime.ValueChanged -= CycleTimeValueChanged;
	    base.CleanupSP();
    }

    #region SetupTranslations
    /// <summary>
    /// Setzt die Datenbindung der Controls der Parameterseite.
    /// </summary>
    protected override void SetupDataBinding()
    {
      base.SetupDataBinding();
      // Parameter
      _comboPanelProfile.ValueVarLink                   = Params.CmmoBase.Data.Controller.Fieldbus.EtherCAT.Profile;
    
      // Aktuelle Einstellungen im Protokoll
      _readOnlyValuePanelCycleTimeController.ValueVarLink   = Params.CmmoBase.Runtime.EtherCATSettings.CycleTime;
      // The editable combo is bound to the configured profile and the read-only panel to the
      // runtime profile. Because these are separate variables, the page can show the set value
      // next to the value in effect.
      _readOnlyValuePanelProfileController.ValueVarLink     = Params.CmmoBase.Runtime.EtherCATSettings.Profile;
    }

    protected override void SetupUnitTypes()
    {
      base.SetupUnitTypes();

      // UpdateControls later either clears the unit text or sets TimeFine again, depending on the
      // distributed-clocks flag.
      _readOnlyValuePanelCycleTimeController.UnitType           = "TimeFine";
    }
    /// <summary>
    /// Setzt die Übersetzungen der Controls der Parameterseite.
    /// </summary>
    protected override void SetupTranslations()
    {
      base.SetupTranslations();

      // Parameter
      _groupBoxParameter.TranslationKey                       = Translations.ParameterPageFieldbusOperationParametersParameter.ID;
      _comboPanelProfile.LabelTranslationKey                  = Translations.ParameterPageFieldbusOperationParametersProfile.ID;

      // Aktuelle Einstellungen im Protokoll
      _groupBoxControllerSettings.TranslationKey              = Translations.ParameterPageFieldbusOperationParametersCurrentSettings.ID;
      // This label is replaced by UpdateControls with either the distributed-clocks key or the
      // sync-unit cycle time key. Both profile controls share one translation key.
      _readOnlyValuePanelCycleTimeController.LabelTranslationKey= Translations.ParameterPageFieldbusOperationParametersCycleTime.ID;
      _readOnlyValuePanelProfileController.LabelTranslationKey  = Translations.ParameterPageFieldbusOperationParametersProfile.ID;

      // Hinweis auf Reset
      warningResetRequired.MessageTranslationKey            = "WarningText.ResetRequired";
    }
    #endregion

    #region protected override void SetupHelp()
    /// <summary>
    /// Setzt den Hilfelink.
    /// </summary>
    protected override void SetupHelp()
    {
      base.SetupHelp();

      _comboPanelProfile.HelpInfo.Bookmark = "Profile";

      _readOnlyValuePanelCycleTimeController.HelpInfo.Bookmark = "CycleTimeController";
      _readOnlyValuePanelProfileController.HelpInfo.Bookmark = "ProfileController";
    }
    #endregion

    #region private set/get-Methoden
    private void Online_ValueChanged( object sender, System.EventArgs e )
    {
      UpdateControls();
    }


    private void DistributedClocksChanged( object sender, System.EventArgs e )
    {
      UpdateControls();
    }

    private void CycleTimeValueChanged( object sender, EventArgs e )
    {
      UpdateControls();
    }

    #region private void UpdateControls()
    /// <summary>
    /// Stellt die Editierbarkeit etc. der Ui-Elemente passend zum Verbindungsstatus ein.
    /// </summary>
    private void UpdateControls()
    {
      bool online = Params.Drives.Device.Status.Online.Value;
      // Distributed clocks count as used only while online and with a cycle time of at most 14.
      // Online with 10 gives true, online with 20 gives false, and offline gives false whatever
      // the cycle time.
      if ( online && Params.CmmoBase.Runtime.EtherCATSettings.CycleTime.Value <= 14d )
      {
        // Writing this flag can raise its ValueChanged event, which calls this method again. The
        // second pass derives the same value from the same inputs.
        Params.CmmoBase.Runtime.EtherCATSettings.DistributedClocksUsed.Value = true;
      }
      else
      {
        Params.CmmoBase.Runtime.EtherCATSettings.DistributedClocksUsed.Value = false;
      }
      
      // The cycle-time panel is deactivated when offline or when distributed clocks are unused.
      // The profile panel depends only on the online state.
      _readOnlyValuePanelCycleTimeController.Deactivated = !online || !Params.CmmoBase.Runtime.EtherCATSettings.DistributedClocksUsed.Value;
      _readOnlyValuePanelProfileController.Deactivated = !online;

      // Without distributed clocks the panel is relabelled and its unit text cleared. The other
      // branch restores the TimeFine unit type that this branch removed.
      if ( !Params.CmmoBase.Runtime.EtherCATSettings.DistributedClocksUsed.Value)
      {
        _readOnlyValuePanelCycleTimeController.LabelTranslationKey = Translations.ParameterPageFieldbusOperationParametersDistributedClocks.ID;
        _readOnlyValuePanelCycleTimeController.UnitText = string.Empty;
      }
      else
      {
        _readOnlyValuePanelCycleTimeController.LabelTranslationKey = Translations.ParameterPageFieldbusOperationParametersSyncUnitCycleTime.ID;
        _readOnlyValuePanelCycleTimeController.UnitType = "TimeFine";
      }
    }
    #endregion
    #endregion
  }
}
