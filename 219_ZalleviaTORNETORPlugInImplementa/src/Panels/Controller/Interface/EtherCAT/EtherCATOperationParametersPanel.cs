/*
 * A WinForms panel for EtherCAT operation parameters: the left group edits the protocol and cycle
 * time, and the right group shows the controller's current cycle time and protocol as read-only
 * values. SetupDataBinding links each control to a parameter variable. CommunicationAdapter wraps
 * the same four controls into synchronisation units for the EtherCAT upload and download pages.
 * InitSP subscribes to the online-status and controller-description changes, and CleanupSP removes
 * those handlers. Both handlers call UpdateControls, which shows the controller group only for an
 * M3 controller; the description handler also calls ReorderControls, which resizes the parameter
 * group to match.
 */
using System;
using System.Collections;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using Zallevia.Common;
using Zallevia.Common.Translation;
using Zallevia.EditorSDK.Forms;
using Zallevia.EditorSDK.Forms.Grid;
using Zallevia.EditorSDK.Forms.Trace;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Logging;
using Zallevia.EditorSDK.GUI;
using Zallevia.TORNETOR.GUI;
using Zallevia.TORNETOR.Interfaces.PlugInInterface;
using Zallevia.TORNETOR.Interfaces.Gui;
using Zallevia.TORNETOR.Declaration;
using Zallevia.TORNETOR.PlugInBase;
using Zallevia.TORNETOR.PlugInBase.Communication;
using Zallevia.TORNETOR.PlugInBase.Communication.CMMPPARProtocol;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInBase.Drives.DatabaseAccess;
using Zallevia.TORNETOR.PlugInBase.Drives.Declaration;
using Zallevia.TORNETOR.PlugInBase.Drives.Communication;
using Zallevia.TORNETOR.PlugInBase.Drives.ConfigurationWizard;
using Zallevia.TORNETOR.PlugInBase.Drives.FHPPPlusEditor;
using Zallevia.TORNETOR.PlugInBase.Drives.Forms;
using Zallevia.TORNETOR.PlugInBase.Drives.UI;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Filters;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Managers;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Panels.Controller.Interface.EtherCAT
{
  /// <summary>
  /// Summary description for CMMP_EtherCATOperationParametersPanel.
  /// </summary>
  public class EtherCATOperationParametersPanel : FieldbusParameterBasePanel
  {
    #region Windows Form Designer generierte Variablen
    private Zallevia.EditorSDK.Forms.GroupBox           groupBoxParameter;
    private ComboPanel         comboPanelProtocol;
    /// <summary>
    /// Container that the two group boxes are constructed with; Dispose releases it when disposing
    /// is true.
    /// </summary>
    private IContainer         components = null;
    private WarningControl          warningControl;
    private ValuePanel         valuePanelCycleTime;
    private Zallevia.EditorSDK.Forms.GroupBox           groupBoxControllerSettings;
    private ValuePanel         valuePanelProtocolController;
    private ValuePanel         valuePanelCycleTimeController;
    #endregion

    #region Konstructor
    public EtherCATOperationParametersPanel()
    {
      // Dieser Aufruf ist für den Windows Form-Designer erforderlich.
      InitializeComponent();
    }
    #endregion Konstructor

    #region Windows Form Designer generated code
    /// <summary>
    /// Layout places the two 250-wide groups side by side at x 10 and x 266, with the 384-wide
    /// warning control below them at y 133.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      this.groupBoxParameter = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
      this.valuePanelCycleTime = new Zallevia.EditorSDK.Forms.ValuePanel();
      this.comboPanelProtocol = new Zallevia.EditorSDK.Forms.ComboPanel();
      this.warningControl = new Zallevia.TORNETOR.PlugInBase.Drives.Forms.WarningControl();
      this.groupBoxControllerSettings = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
      this.valuePanelProtocolController = new Zallevia.EditorSDK.Forms.ValuePanel();
      this.valuePanelCycleTimeController = new Zallevia.EditorSDK.Forms.ValuePanel();
      this.groupBoxParameter.SuspendLayout();
      this.groupBoxControllerSettings.SuspendLayout();
      this.SuspendLayout();
      // 
      // groupBoxParameter
      // 
      this.groupBoxParameter.ComponentsEnabled = true;
      this.groupBoxParameter.Controls.Add(this.valuePanelCycleTime);
      this.groupBoxParameter.Controls.Add(this.comboPanelProtocol);
      this.groupBoxParameter.Location = new System.Drawing.Point(10, 47);
      this.groupBoxParameter.Name = "groupBoxParameter";
      this.groupBoxParameter.Size = new System.Drawing.Size(250, 80);
      this.groupBoxParameter.TabIndex = 1;
      this.groupBoxParameter.TabStop = false;
      this.groupBoxParameter.Text = "groupBoxParameter";
      this.groupBoxParameter.TranslationKey = null;
      // 
      // valuePanelCycleTime
      // 
      this.valuePanelCycleTime.AutoHeight = true;
      this.valuePanelCycleTime.Command = null;
      this.valuePanelCycleTime.DisplayFormat.ReadOnly = false;
      this.valuePanelCycleTime.EditFormat.ReadOnly = false;
      this.valuePanelCycleTime.EnumBinding = true;
      this.valuePanelCycleTime.LabelText = "valuePanelCycleTime";
      this.valuePanelCycleTime.LabelWidth = 100;
      this.valuePanelCycleTime.LinkedVar = null;
      this.valuePanelCycleTime.Location = new System.Drawing.Point(8, 19);
      this.valuePanelCycleTime.MaxValue = 0;
      this.valuePanelCycleTime.MinValue = 0;
      this.valuePanelCycleTime.Name = "valuePanelCycleTime";
      this.valuePanelCycleTime.Size = new System.Drawing.Size(236, 20);
      this.valuePanelCycleTime.TabIndex = 4;
      this.valuePanelCycleTime.UnitWidth = 36;
      this.valuePanelCycleTime.ValueText = "";
      // 
      // comboPanelProtocol
      // 
      this.comboPanelProtocol.ComboBoxFilter = null;
      this.comboPanelProtocol.Command = null;
      this.comboPanelProtocol.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.comboPanelProtocol.LabelText = "comboPanelProtocol";
      this.comboPanelProtocol.LabelWidth = 100;
      this.comboPanelProtocol.LinkedVar = null;
      this.comboPanelProtocol.Location = new System.Drawing.Point(8, 45);
      this.comboPanelProtocol.Name = "comboPanelProtocol";
      this.comboPanelProtocol.SelectedIndex = -1;
      this.comboPanelProtocol.SelectedItem = null;
      this.comboPanelProtocol.SelectedValue = null;
      this.comboPanelProtocol.Size = new System.Drawing.Size(212, 24);
      this.comboPanelProtocol.TabIndex = 3;
      // 
      // warningControl
      // 
      this.warningControl.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.warningControl.DangerousNameTranslationKey = null;
      this.warningControl.Location = new System.Drawing.Point(10, 133);
      this.warningControl.Name = "warningControl";
      this.warningControl.Size = new System.Drawing.Size(384, 66);
      this.warningControl.TabIndex = 29;
      this.warningControl.WarningMode = Zallevia.TORNETOR.PlugInBase.Drives.Forms.WarningControl.WarningModeType.GlobalAlwaysVisible;
      // 
      // groupBoxControllerSettings
      // 
      this.groupBoxControllerSettings.ComponentsEnabled = true;
      this.groupBoxControllerSettings.Controls.Add(this.valuePanelProtocolController);
      this.groupBoxControllerSettings.Controls.Add(this.valuePanelCycleTimeController);
      this.groupBoxControllerSettings.Location = new System.Drawing.Point(266, 47);
      this.groupBoxControllerSettings.Name = "groupBoxControllerSettings";
      this.groupBoxControllerSettings.Size = new System.Drawing.Size(250, 80);
      this.groupBoxControllerSettings.TabIndex = 32;
      this.groupBoxControllerSettings.TabStop = false;
      this.groupBoxControllerSettings.Text = "groupBoxControllerSettings";
      this.groupBoxControllerSettings.TranslationKey = null;
      // 
      // valuePanelProtocolController
      // 
      this.valuePanelProtocolController.AutoHeight = true;
      this.valuePanelProtocolController.Command = null;
      this.valuePanelProtocolController.DisplayFormat.ReadOnly = false;
      this.valuePanelProtocolController.Editable = false;
      this.valuePanelProtocolController.EditFormat.ReadOnly = false;
      this.valuePanelProtocolController.Enabled = false;
      this.valuePanelProtocolController.EnumBinding = true;
      this.valuePanelProtocolController.LabelText = "valuePanelProtocolController";
      this.valuePanelProtocolController.LabelWidth = 100;
      this.valuePanelProtocolController.LinkedVar = null;
      this.valuePanelProtocolController.Location = new System.Drawing.Point(6, 46);
      this.valuePanelProtocolController.MaxValue = 0;
      this.valuePanelProtocolController.MinValue = 0;
      this.valuePanelProtocolController.Name = "valuePanelProtocolController";
      this.valuePanelProtocolController.Size = new System.Drawing.Size(236, 20);
      this.valuePanelProtocolController.TabIndex = 6;
      this.valuePanelProtocolController.TabStop = false;
      this.valuePanelProtocolController.UnitWidth = 36;
      this.valuePanelProtocolController.ValueBackColor = System.Drawing.SystemColors.Control;
      this.valuePanelProtocolController.ValueText = "";
      // 
      // valuePanelCycleTimeController
      // 
      this.valuePanelCycleTimeController.AutoHeight = true;
      this.valuePanelCycleTimeController.Command = null;
      this.valuePanelCycleTimeController.DisplayFormat.ReadOnly = false;
      this.valuePanelCycleTimeController.Editable = false;
      this.valuePanelCycleTimeController.EditFormat.ReadOnly = false;
      this.valuePanelCycleTimeController.EnumBinding = true;
      this.valuePanelCycleTimeController.LabelText = "valuePanelCycleTimeController";
      this.valuePanelCycleTimeController.LabelWidth = 100;
      this.valuePanelCycleTimeController.LinkedVar = null;
      this.valuePanelCycleTimeController.Location = new System.Drawing.Point(6, 19);
      this.valuePanelCycleTimeController.MaxValue = 0;
      this.valuePanelCycleTimeController.MinValue = 0;
      this.valuePanelCycleTimeController.Name = "valuePanelCycleTimeController";
      this.valuePanelCycleTimeController.Size = new System.Drawing.Size(236, 20);
      this.valuePanelCycleTimeController.TabIndex = 5;
      this.valuePanelCycleTimeController.TabStop = false;
      this.valuePanelCycleTimeController.UnitWidth = 36;
      this.valuePanelCycleTimeController.ValueBackColor = System.Drawing.SystemColors.Control;
      this.valuePanelCycleTimeController.ValueText = "";
      // 
      // EtherCATOperationParametersPanel
      // 
      this.Controls.Add(this.groupBoxParameter);
      this.Controls.Add(this.groupBoxControllerSettings);
      this.Controls.Add(this.warningControl);
      this.HelpInfo.Bookmark = "";
      this.HelpInfo.HelpFile = null;
      this.Name = "EtherCATOperationParametersPanel";
      this.Size = new System.Drawing.Size(903, 875);
      this.Controls.SetChildIndex(this.warningControl, 0);
      this.Controls.SetChildIndex(this.groupBoxControllerSettings, 0);
      this.Controls.SetChildIndex(this.groupBoxParameter, 0);
      this.groupBoxParameter.ResumeLayout(false);
      this.groupBoxControllerSettings.ResumeLayout(false);
      this.ResumeLayout(false);

    }
    #endregion

    /// <summary>
    /// Each read builds a new adapter and new synchronisation units, so callers get no shared
    /// instance between reads.
    /// </summary>
    public override Zallevia.TORNETOR.PlugInBase.Drives.Communication.CommunicationAdapter CommunicationAdapter
    {
      get
      {
        // An untyped ArrayList collects the units and is converted to a typed array for the
        // adapter constructor below.
        ArrayList CommunicationUnits = new ArrayList();

        CommunicationUnits.Add(new Zallevia.TORNETOR.PlugInBase.Drives.Communication.SynchronisationUnit(valuePanelCycleTime));
        CommunicationUnits.Add(new Zallevia.TORNETOR.PlugInBase.Drives.Communication.SynchronisationUnit(valuePanelCycleTimeController));
        CommunicationUnits.Add(new Zallevia.TORNETOR.PlugInBase.Drives.Communication.SynchronisationUnit(valuePanelProtocolController));
        CommunicationUnits.Add(new Zallevia.TORNETOR.PlugInBase.Drives.Communication.SynchronisationUnit(comboPanelProtocol));
        
        return new Zallevia.TORNETOR.PlugInBase.Drives.Communication.CommunicationAdapter(Translations.TreeViewFieldBus.ID, 
          new string[] { "UploadPageFieldbusEtherCAT" }, 
          new string[] { "DownloadPageFieldbusEtherCAT" }, 
          (Zallevia.TORNETOR.PlugInBase.Drives.Communication.SynchronisationUnit[])CommunicationUnits.ToArray(typeof(Zallevia.TORNETOR.PlugInBase.Drives.Communication.SynchronisationUnit)));
      }
    }

    #region Ueberschriebene Methoden
    protected override void InitSP()
    {
      base.InitSP();

      // These subscriptions must be paired with the removals in CleanupSP, or the handlers keep
      // this panel reachable after cleanup.
      Params.Drives.Device.Status.Online.ValueChanged += new EventHandler(Online_ValueChanged);

      Params.CmmpAs.Configuration.Controller.Description.ValueChanged += new EventHandler(this.ControllerType_ValueChanged);

      // Runs once here so that visibility and width match the current controller type before any
      // change event arrives.
      UpdateControls();
      ReorderControls();
    }

    protected override void CleanupSP()
    {
      // Removal works with a new delegate because delegates to the same method on the same
      // instance compare equal.
      Params.Drives.Device.Status.Online.ValueChanged -= new EventHandler(Online_ValueChanged);

      Params.CmmpAs.Configuration.Controller.Description.ValueChanged -= new EventHandler(this.ControllerType_ValueChanged);

      base.CleanupSP();
    }

    protected override void SetupDataBinding()
    {
      base.SetupDataBinding();

      comboPanelProtocol.ValueVar = Params.CmmpAs.Controller.FieldBus.EtherCAT.OperationParameters.Protocol.FullName;
      // The protocol combo's entries pass through this filter, with the selection bound to the
      // Protocol variable by full name.
      comboPanelProtocol.ComboBoxFilter = new CANopenProtocolFilter();

      valuePanelCycleTime.ValueVarLink = Params.CmmpAs.Controller.FieldBus.EtherCAT.OperationParameters.CycleTime;
      
      valuePanelCycleTimeController.ValueVarLink = Params.Runtime.Device.FieldbusSettings.EtherCATSettings.CycleTimeController;

      valuePanelProtocolController.ValueVarLink = Params.Runtime.Device.FieldbusSettings.EtherCATSettings.ProtocolController;

      // Both readouts take the device's offline status variable as their deactivation variable.
      valuePanelCycleTimeController.DeactivatedVar = Params.Drives.Device.Status.Offline.FullName;

      valuePanelProtocolController.DeactivatedVar = Params.Drives.Device.Status.Offline.FullName;
    }

    protected override void SetupUnitTypes( )
    {
      base.SetupUnitTypes( );

      // Only the two cycle-time panels get a unit type; the protocol readout shows no unit.
      valuePanelCycleTime.UnitType = "TimeMilliSeconds";

      valuePanelCycleTimeController.UnitType = "TimeMilliSeconds";
    }

    protected override void SetupTranslations()
    {
      base.SetupTranslations ();

      groupBoxParameter.TranslationKey         =      Translations.EtherCATParameter.ID;
      comboPanelProtocol.LabelTranslationKey   =      Translations.EtherCATProtocol.ID;
      
      groupBoxControllerSettings.TranslationKey     = Translations.EtherCATCurrentSettings.ID;      
      valuePanelCycleTime.LabelTranslationKey       = Translations.FieldbusCycleTime.ID;      
      // The editable and read-only cycle-time panels share one label key, just as both protocol
      // controls use EtherCATProtocol.
      valuePanelCycleTimeController.LabelTranslationKey       = Translations.FieldbusCycleTime.ID;      
      valuePanelProtocolController.LabelTranslationKey        = Translations.EtherCATProtocol.ID;

    }

    protected override void SetupHelp()
    {
      // The help file is named after the runtime type and is assigned before base.SetupHelp, so
      // that call already sees it.
      HelpInfo.HelpFile = GetType().Name;
      base.SetupHelp();

      // Bookmarks copy the label translation keys, so they are only non-null if those keys were
      // assigned before this runs.
      comboPanelProtocol.HelpInfo.Bookmark = comboPanelProtocol.LabelTranslationKey;
      valuePanelCycleTime.HelpInfo.Bookmark = valuePanelCycleTime.LabelTranslationKey;
      valuePanelCycleTimeController.HelpInfo.Bookmark = valuePanelCycleTimeController.LabelTranslationKey;
      valuePanelProtocolController.HelpInfo.Bookmark = valuePanelProtocolController.LabelTranslationKey;

    }
    
    public override bool IsValid()
    {
      // Validity comes only from the OperationParameters group variable's Valid flag, not from the
      // state of any control.
      return Params.CmmpAs.Controller.FieldBus.EtherCAT.OperationParameters.GetVar().Valid;
    }

    protected override void Dispose( bool disposing )
    {
      // Managed components are released only on an explicit dispose, not on the finalizer path.
      if( disposing )
      {
        if( components != null ) 
        {
          components.Dispose();
        }
      }
      base.Dispose( disposing );
    }
    #endregion Ueberschriebene Methoden

    private void Online_ValueChanged(object sender, EventArgs e)
    {
      // An online change only refreshes editability and visibility; the layout depends on the
      // controller type alone, so widths stay as they are.
      UpdateControls();
    }

    private void ControllerType_ValueChanged(object sender, EventArgs e)
    {
      UpdateControls();
      ReorderControls();
    }

    private void UpdateControls()
    {
      // Editability is forced off on every call, so both readouts stay read-only whatever else
      // changes them.
      valuePanelCycleTimeController.Editable = false;
      valuePanelProtocolController.Editable = false;

      // The controller group is hidden for any controller that IsM3Controller rejects.
      groupBoxControllerSettings.Visible = CmmpAsLogic.IsM3Controller(Params.CmmpAs.Configuration.Controller.Description.Value);
    }

    private void ReorderControls()
    {
      bool isM3Controller = CmmpAsLogic.IsM3Controller(Params.CmmpAs.Configuration.Controller.Description.Value);

      // For an M3 controller the width is 250, which leaves room for the controller group at x
      // 266. Otherwise the width is 384, the warning control's width, so the group fills the space
      // left by the hidden controller group.
      if(isM3Controller)
      {
        groupBoxParameter.Width = 250;
      }
      else
      {
        groupBoxParameter.Width = warningControl.Width;
      }
    }
  }
}
