/*
 * Sets up the editor for the CMXH drive: it builds the parameter page tree, creates and registers
 * the online pages, restricts device scanning to CMXH devices and handles the configuration wizard
 * command. On open it subscribes to the control interface value and registers two command
 * handlers; before close it removes them again in mirrored order. The fieldbus node's visibility
 * follows the control interface, both when the tree is built and on every later change. After the
 * configuration wizard is confirmed, its values are compared with the stored configuration, a
 * reset dialog may be shown, and then either a fieldbus reset or a configuration update command is
 * sent.
 */
#region Using Directives

using System;
using System.Collections.Generic;

using Zallevia.Common;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Forms;
using Zallevia.TORNETOR.PlugInBase;
using Zallevia.TORNETOR.PlugInBase.Drives.Forms;
using Zallevia.TORNETOR.PlugInBase.Drives.Manager;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.OnlinePages;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.ParameterPages;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.ParameterPages.RecordTable;
using Zallevia.TORNETOR.PlugInImplementation.Cmxh.UI.OnlinePages;
using Zallevia.TORNETOR.PlugInImplementation.Cmxh.UI.ParameterPages;
using Zallevia.TORNETOR.PlugInImplementation.Cmxh.UI.Dialogs.Wizard.Configuration;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Dialogs;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Managers;
// the plug-in's own measurements page (the CMMO base has one of the same name)
using MeasurementsPage = Zallevia.TORNETOR.PlugInImplementation.Cmxh.UI.ParameterPages.MeasurementsPage;

#endregion  Using Directives

namespace Zallevia.TORNETOR.PlugInImplementation.Cmxh.Managers
{
  /// <summary>
  /// Specializes the CMMO base GUI manager by overriding its setup and lifecycle hooks; all tree
  /// nodes and online pages are created through base helpers.
  /// </summary>
  public class CmxhGuiManager : CmmoBaseGuiManager
  {
    #region Private Fields

    /// <summary>
    /// Created in AfterOpen and disposed in BeforeClose, so it is only valid between those two
    /// calls.
    /// </summary>
    private Zallevia.TORNETOR.PlugInImplementation.Cmxh.Util.UndockMappingList undockMapping;

    /// <summary>
    /// Kept so that the OpenConfigurationParameterPage command can select this node later.
    /// </summary>
    private DrivesTreeNode configurationNode;
    /// <summary>
    /// Assigned only when developer mode is on while the parameter pages are built; otherwise it
    /// stays null.
    /// </summary>
    private DrivesTreeNode traceDataNode;

    /// <summary>
    /// Online page instances are created once in AfterFirstOpen and then handed to
    /// SetupOnlinePages, so they must exist before that method runs or null would be passed.
    /// </summary>
    private OperateOnlinePage operateOnlinePage;
    private DigitalIOOnlinePage digitalIoOnlinePage;
    private HomingOnlinePage homingOnlinePage;
    private ManualMoveOnlinePage manualMoveOnlinePage;
    private OptimizeOnlinePage optimizeOnlinePage;
    private PermanentTraceOnlinePage permanentTraceOnlinePage;
    private DiagnosisOnlinePage diagnosisOnlinePage;
    private TerminalOnlinePage terminalOnlinePage;

    /// <summary>
    /// Held separately because its Visible flag is updated whenever the control interface value
    /// changes.
    /// </summary>
    private DrivesTreeNode _fieldbusPage;

    #endregion Private Fields

    #region Construction

    /// <summary>
    /// Initializes a new instance of the <see cref="CmxhGuiManager"/> class.
    /// </summary>
    public CmxhGuiManager()
    {
      // Both flags are switched off for this plug-in from construction on; what they control lies
      // in the base manager.
      InsertMenuCommands = false;
      InsertDeveloperMenuCommands = false;
    }

    #endregion Construction

    #region Protected Methods

    /// <summary>
    /// Gets the scan handler.
    /// </summary>
    /// <value>The scan handler.</value>
    protected override Zallevia.Scan.NFSNetscan.ScanHandler ScanHandler
    {
      // Each read builds a new scanner instance, so settings made on one returned object do not
      // carry over to the next read.
      get
      {
        Zallevia.Scan.NFSNetscan.ScanHandler scanner = new Zallevia.Scan.NFSNetscan.ScanHandler();
        // Firmware download is turned off for scans started from this editor.
        scanner.EnableFirmwareDownload = false;

        List<Zallevia.Scan.IDeviceType> allowedDevices = new List<Zallevia.Scan.IDeviceType>();
        allowedDevices.Add(scanner.DeviceTypeFactory.GetDeviceType(typeof(Zallevia.Scan.NFSNetscan.Devices.DeviceCMXH)));
        // The filter list holds exactly one device type, so only CMXH devices pass the scan.
        scanner.DeviceTypeFilter = new Zallevia.Scan.DeviceTypeListFilter(allowedDevices);

        return scanner;
      }
    }

    protected override bool CITerminalVisible
    {
      // The CI terminal is hidden in build-server-generated plug-ins; SetupOnlinePages still shows
      // it when developer mode is on.
      get { return !base.Plugin.IsBuildServerGenerated(); }
    }

    protected override bool UseNewInterfaceSettingsDialog
    {
      get { return true; }
    }

    /// <summary>
    /// Initializes the parameter pages.
    /// </summary>
    protected override void SetupParameterPages()
    {
      #region Configuration

      // A null parent makes a top-level node, while later calls pass axisNode or controllerNode to
      // nest pages. Each node gets two image keys (normal and error), one variable group and the
      // page type to open.
      configurationNode = AddErrorMarkedTreeNode(
        null,
        Translations.ParameterPageConfiguration.ID,
        "TreeView.Configuration", "TreeView.Configuration.Error", // IMAGES
        new List<Variable> { Params.CmmoBase.Data.Configuration.GetVar() },
        typeof(ConfigurationPage));

      #endregion Configuration

      #region Axis

      DrivesTreeNode axisNode = AddErrorMarkedTreeNode(
        null,
        Translations.ParameterPageAxis.ID,
        "TreeView.Portal", "TreeView.Portal.Error", // IMAGES
        new List<Variable> { Params.CmmoBase.Data.Axis.Setpoints.GetVar() },
        typeof(AxisPage));

      AddErrorMarkedTreeNode(
        axisNode,
        Translations.ParameterPageMeasurements.ID,
        "TreeView.Measurements", "TreeView.Measurements.Error", // IMAGES
        new List<Variable> { Params.CmmoBase.Data.Axis.Measurements.GetVar() },
        typeof(MeasurementsPage));

      AddErrorMarkedTreeNode(
        axisNode,
        Translations.ParameterPageHoming.ID,
        "TreeView.Homing", "TreeView.Homing.Error", // IMAGES
        new List<Variable> { Params.CmmoBase.Data.Axis.Homing.GetVar() },
        typeof(HomingMethodPage));

      #endregion Axis

      #region Controller

      DrivesTreeNode controllerNode = AddErrorMarkedTreeNode(
        null,
        Translations.ParameterPageController.ID,
        "TreeView.Controller", "TreeView.Controller.Error", // IMAGES
        new List<Variable> { Params.CmmoBase.Runtime.NetworkSettings.GetVar() },
        typeof(ControllerInformationPage));

      // The result is stored in a field, unlike most sibling nodes, because its visibility is set
      // below and again in ControlInterfaceValueChanged.
      _fieldbusPage = AddErrorMarkedTreeNode(
        controllerNode,
        Translations.ParameterPageFieldbus.ID,
        "TreeView.Interface", "TreeView.Interface.Error", // IMAGES
        new List<Variable> { Params.CmmoBase.Data.Controller.Fieldbus.GetVar() },
        typeof(FieldbusPage));

      AddErrorMarkedTreeNode(
        controllerNode,
        Translations.ParameterPageRecordTable.ID,
        "TreeView.PositionTable", "TreeView.PositionTable.Error", // IMAGES
        new List<Variable> { Params.CmmoBase.Data.Controller.RecordTable.List.GetVar() },
        typeof(BasicDataPage));

      AddErrorMarkedTreeNode(
        controllerNode,
        Translations.ParameterPageJogMode.ID,
        "TreeView.Jog", "TreeView.Jog.Error", // IMAGES
        new List<Variable> { Params.CmmoBase.Data.Controller.JogMode.GetVar() },
        typeof(JogModePage));

      AddErrorMarkedTreeNode(
        controllerNode,
        Translations.ParameterPageClosedLoop.ID,
        "TreeView.ClosedLoop", "TreeView.ClosedLoop.Error", // IMAGES
        new List<Variable> { Params.CmmoBase.Data.Controller.ClosedLoop.GetVar() },
        typeof(ClosedLoopPage));

      AddErrorMarkedTreeNode(
        controllerNode,
        Translations.ParameterPageControllerMessages.ID,
        "TreeView.Messages", "TreeView.Messages.Error", // IMAGES
        new List<Variable> { Params.CmmoBase.Data.Controller.Messages.GetVar() },
        typeof(MessagesPage));

      AddErrorMarkedTreeNode(
        controllerNode,
        Translations.ParameterPageErrorManagement.ID,
        "TreeView.ErrorManagement", "TreeView.ErrorManagement.Error", // IMAGES
        new List<Variable> { Params.CmmoBase.Data.Controller.ErrorManagement.GetVar() },
        typeof(ErrorManagementPage));

      // Sets the initial visibility: the fieldbus page is shown unless the control interface is
      // None. The same expression runs in ControlInterfaceValueChanged, so both places must be
      // kept in step.
      _fieldbusPage.Visible = (Zallevia.TORNETOR.PlugInImplementation.CmmoBase.CMMOBaseVarsT.ControlInterfacesEnum) Params.CmmoBase.Data.Configuration.Controller.ControlInterface.Value != Zallevia.TORNETOR.PlugInImplementation.CmmoBase.CMMOBaseVarsT.ControlInterfacesEnum.None;

      #endregion Controller

      #region Developer Mode

      // The developer mode value is read only while the tree is built; turning it on later does
      // not add the trace nodes until the pages are set up again.
      if (Params.CmmoBase.Data.DevelopersMode.Value)
      {
        traceDataNode = AddErrorMarkedTreeNode(
          null,
          Translations.ParameterPageTraceConfiguration.ID,
          "TreeView.Trace", "TreeView.Trace.Error", // IMAGES
          new List<Variable> { Params.CmmoBase.Data.Trace.GetVar() },
          typeof(TraceConfigurationPage));

        // The trace control page is placed as a child of the trace configuration node and stored
        // in the base TracePageNode property.
        TracePageNode =
          AddTreeNode(
            traceDataNode,
            Translations.ParameterPageTrace.ID,
            "TreeView.TraceControl", // IMAGES
            typeof(TracePage),
            true,
            true);
      }

      #endregion Developer Mode
    }

    /// <summary>
    /// Actions after the first open.
    /// </summary>
    protected override void AfterFirstOpen()
    {
      // The base is called first so its own first-open work happens before the CMXH pages are
      // created.
      base.AfterFirstOpen();

      operateOnlinePage = new OperateOnlinePage();
      digitalIoOnlinePage = new DigitalIOOnlinePage();
      homingOnlinePage = new HomingOnlinePage();
      manualMoveOnlinePage = new ManualMoveOnlinePage();
      optimizeOnlinePage = new OptimizeOnlinePage();
      permanentTraceOnlinePage = new PermanentTraceOnlinePage();
      diagnosisOnlinePage = new DiagnosisOnlinePage();
      terminalOnlinePage = new TerminalOnlinePage();
    }

    /// <summary>
    /// Initializes the online pages.
    /// </summary>
    protected override void SetupOnlinePages(PlugInMenuCommand onlineMenuCommand)
    {
      // online pages
      AddOnlineMenuSeparator(onlineMenuCommand);
      // For each page the same translation ID serves as both arguments; the order of these calls
      // is the order of the entries in the online menu.
      AddOutputTabPageWithOnlineMenuCommand(onlineMenuCommand, Translations.OnlinePageOperate.ID, Translations.OnlinePageOperate.ID, operateOnlinePage);
      AddOutputTabPageWithOnlineMenuCommand(onlineMenuCommand, Translations.OnlinePageDigitalIO.ID, Translations.OnlinePageDigitalIO.ID, digitalIoOnlinePage);
      AddOutputTabPageWithOnlineMenuCommand(onlineMenuCommand, Translations.OnlinePageHoming.ID, Translations.OnlinePageHoming.ID, homingOnlinePage);
      AddOutputTabPageWithOnlineMenuCommand(onlineMenuCommand, Translations.OnlinePageManualMove.ID, Translations.OnlinePageManualMove.ID, manualMoveOnlinePage);
      AddOutputTabPageWithOnlineMenuCommand(onlineMenuCommand, Translations.OnlinePageOptimize.ID, Translations.OnlinePageOptimize.ID, optimizeOnlinePage);
      AddOutputTabPageWithOnlineMenuCommand(onlineMenuCommand, Translations.OnlinePagePermanentTrace.ID, Translations.OnlinePagePermanentTrace.ID, permanentTraceOnlinePage);
      AddOutputTabPageWithOnlineMenuCommand(onlineMenuCommand, Translations.OnlinePageDiagnosis.ID, Translations.OnlinePageDiagnosis.ID, diagnosisOnlinePage);
      // The terminal page appears in developer mode or, outside build-server builds, through
      // CITerminalVisible.
      if (Params.CmmoBase.Data.DevelopersMode.Value || CITerminalVisible)
      {
        AddOutputTabPageWithOnlineMenuCommand(onlineMenuCommand, Translations.OnlinePageTerminal.ID, Translations.OnlinePageTerminal.ID, terminalOnlinePage);
      }

      AddOnlineMenuSeparator();

      // The debug panel is added as an output tab only, with no online menu command, and is left
      // out of build-server-generated plug-ins.
      if (!base.Plugin.IsBuildServerGenerated())
      {
        AddOutputTabPage("Debug", "DEBUG", new VarDebugPanel(), "");
      }

    }

    /// <summary>
    /// Actions after open.
    /// </summary>
    protected override void AfterOpen()
    {
      // The base open logic runs before the handlers below are registered.
      base.AfterOpen();

      #region Control Interface

      // Keeps the fieldbus node's visibility in step with the control interface after the initial
      // value set in SetupParameterPages.
      Params.CmmoBase.Data.Configuration.Controller.ControlInterface.ValueChanged += new EventHandler(ControlInterfaceValueChanged);

      #endregion Control Interface

      #region Announcements

      // Lets other parts of the editor ask for the configuration page by sending this command
      // name.
      base.ServiceProvider.RegCommandHandler("OpenConfigurationParameterPage", OpenConfigurationParameterPage);
      #endregion Announcements

      #region Wizard

      base.ServiceProvider.RegCommandHandler("ShowCmxhConfigurationWizard", ShowConfigurationWizardCommand);

      #endregion Wizard

      #region Mapping

      // The mapping list receives the service provider and plug-in; it is released in BeforeClose.
      undockMapping = new Zallevia.TORNETOR.PlugInImplementation.Cmxh.Util.UndockMappingList(base.ServiceProvider, this.Plugin);

      #endregion Mapping

    }

    /// <summary>
    /// Actions before close.
    /// </summary>
    protected override void BeforeClose()
    {
      #region Wizard

      // Handlers are removed in the reverse order of AfterOpen, and the base close runs last.
      ServiceProvider.UnregCommandHandler("ShowCmxhConfigurationWizard", ShowConfigurationWizardCommand);
      #endregion Wizard

      #region Announcements
      base.ServiceProvider.UnregCommandHandler("OpenConfigurationParameterPage", OpenConfigurationParameterPage);
      #endregion Announcements

      #region Control Interface

      // Removing a newly created delegate works because C# delegate equality compares target and
      // method, so the handler added in AfterOpen is the one removed.
      Params.CmmoBase.Data.Configuration.Controller.ControlInterface.ValueChanged -= new EventHandler(ControlInterfaceValueChanged);

      #endregion Control Interface

      #region Mapping

      // Relies on AfterOpen having run; without it undockMapping is null and this call throws.
      undockMapping.Dispose();

      #endregion Mapping

      base.BeforeClose();
    }

    private void OpenConfigurationParameterPage(string command, CommandEventArgs e)
    {
      // Selecting the stored node in the device tree view switches to the configuration page.
      this.DeviceTreeNode.TreeView.SelectedNode = configurationNode;
    }

    private void ControlInterfaceValueChanged(object sender, EventArgs e)
    {
      _fieldbusPage.Visible = (Zallevia.TORNETOR.PlugInImplementation.CmmoBase.CMMOBaseVarsT.ControlInterfacesEnum) Params.CmmoBase.Data.Configuration.Controller.ControlInterface.Value != Zallevia.TORNETOR.PlugInImplementation.CmmoBase.CMMOBaseVarsT.ControlInterfacesEnum.None;
    }


    /// <summary>
    /// Shows the configuration wizard and applies its settings.
    /// </summary>    
    private void ShowConfigurationWizardCommand(string command, CommandEventArgs e)
    {
      // Nothing below runs unless the wizard closes with OK.
      System.Windows.Forms.DialogResult result = ConfigurationWizard.ShowDialog(FrameworkForm, ServiceProvider);

      if (result == System.Windows.Forms.DialogResult.OK)
      {
        bool motorSettingsChanged = false;
        bool controlInterfaceChanged = false;
        bool intermediateCircuitVoltageChanged = false;
        bool showResetDialog = false;
        bool execWizard = false;

        // Differences are checked only when a configuration is already present on the device; with
        // none, the wizard values are applied directly and all change flags stay false.
        if (this.Params.CmmoBase.Runtime.Configuration.Present.Value)
        {
          // Each flag compares the stored configuration value with the value the wizard collected.
          controlInterfaceChanged = this.Params.CmmoBase.Data.Configuration.Controller.ControlInterface.Value != this.Params.CmmoBase.Plugin.ConfigurationWizard.Controller.ControlInterface.Value;

          intermediateCircuitVoltageChanged = this.Params.CmmoBase.Data.Configuration.Controller.LoadVoltage.Value != this.Params.CmmoBase.Plugin.ConfigurationWizard.Controller.LoadVoltage.Value;

          // The stored brake setting is an enum while the wizard holds a bool, so the enum is
          // turned into a bool for comparison; the reverse mapping happens when the values are
          // applied.
          bool brakeInstalled = this.Params.CmmoBase.Data.Configuration.Excm.BrakeAvailable.Value == Zallevia.TORNETOR.PlugInImplementation.CmmoBase.CMMOBaseVarsT.VariantBrakeAvailableEnum.Present;
          if (brakeInstalled != Params.CmmoBase.Plugin.ConfigurationWizard.Motor.IsBrakeInstalled.Value) { motorSettingsChanged = true; }

          if (this.Params.CmmoBase.Data.Configuration.Excm.MotorPosition.Value != Params.CmmoBase.Plugin.ConfigurationWizard.Motor.MotorPosition.Value) { motorSettingsChanged = true; }
          if (this.Params.CmmoBase.Data.Configuration.Excm.Size.Value != Params.CmmoBase.Plugin.ConfigurationWizard.Axis.Size.Value) { motorSettingsChanged = true; }
          // The workspace values are compared after casting to int, so two values that cast to the
          // same integer count as unchanged.
          if ((int) this.Params.CmmoBase.Data.Configuration.Excm.WorkspaceX.Value != (int) this.Params.CmmoBase.Plugin.ConfigurationWizard.Axis.WorkspaceX.Value) { motorSettingsChanged = true; }
          if ((int) this.Params.CmmoBase.Data.Configuration.Excm.WorkspaceY.Value != (int) this.Params.CmmoBase.Plugin.ConfigurationWizard.Axis.WorkspaceY.Value) { motorSettingsChanged = true; }
        }
        else
        {
          execWizard = true;
        }

        // Created even when no dialog is shown; showResetDialog then stays false.
        DataResetDialog resetDialog = new DataResetDialog();

        // Only one dialog is shown, chosen in priority order: motor, then load voltage, then
        // control interface. Example: if both the brake and the control interface changed, only
        // the motor dialog appears. If a configuration is present and nothing changed, execWizard
        // stays false and the wizard values are not written.
        if (motorSettingsChanged)
        {
          result = resetDialog.ShowDialogAxisMotorUnitChanged(this.FrameworkForm, this.ServiceProvider);
          execWizard = result == System.Windows.Forms.DialogResult.OK;
          // The dialog's ResetRecordTable choice is later passed to the UpdateConfiguration
          // command.
          showResetDialog = resetDialog.ResetRecordTable;
        }
        else if (intermediateCircuitVoltageChanged)
        {
          result = resetDialog.ShowDialogIntermediateCircuitVoltageChanged(this.FrameworkForm, this.ServiceProvider);
          execWizard = result == System.Windows.Forms.DialogResult.OK;
          showResetDialog = resetDialog.ResetRecordTable;
        }
        else if (controlInterfaceChanged)
        {
          result = resetDialog.ShowDialogControlInterfaceChanged(this.FrameworkForm, this.ServiceProvider);
          execWizard = result == System.Windows.Forms.DialogResult.OK;
          showResetDialog = resetDialog.ResetRecordTable;
        }

        if (execWizard)
        {
          // All seven values are written, including unchanged ones, so the stored configuration
          // matches the wizard exactly.
          this.Params.CmmoBase.Data.Configuration.Controller.ControlInterface.Value = this.Params.CmmoBase.Plugin.ConfigurationWizard.Controller.ControlInterface.Value;
          this.Params.CmmoBase.Data.Configuration.Controller.LoadVoltage.Value = this.Params.CmmoBase.Plugin.ConfigurationWizard.Controller.LoadVoltage.Value;
          this.Params.CmmoBase.Data.Configuration.Excm.BrakeAvailable.Value = this.Params.CmmoBase.Plugin.ConfigurationWizard.Motor.IsBrakeInstalled.Value ? Zallevia.TORNETOR.PlugInImplementation.CmmoBase.CMMOBaseVarsT.VariantBrakeAvailableEnum.Present : Zallevia.TORNETOR.PlugInImplementation.CmmoBase.CMMOBaseVarsT.VariantBrakeAvailableEnum.Missing;
          this.Params.CmmoBase.Data.Configuration.Excm.MotorPosition.Value = this.Params.CmmoBase.Plugin.ConfigurationWizard.Motor.MotorPosition.Value;
          this.Params.CmmoBase.Data.Configuration.Excm.Size.Value = this.Params.CmmoBase.Plugin.ConfigurationWizard.Axis.Size.Value;
          this.Params.CmmoBase.Data.Configuration.Excm.WorkspaceX.Value = this.Params.CmmoBase.Plugin.ConfigurationWizard.Axis.WorkspaceX.Value;
          this.Params.CmmoBase.Data.Configuration.Excm.WorkspaceY.Value = this.Params.CmmoBase.Plugin.ConfigurationWizard.Axis.WorkspaceY.Value;

          // the wizard only changed control interface without affecting the motor settings: only fieldbus reset is needed
          if (controlInterfaceChanged && !(motorSettingsChanged || intermediateCircuitVoltageChanged))
          {
            base.ServiceProvider.SendCommand("ResetFieldbus", CommandEventArgs.Empty);
          }
          else // motor settings have changed: tab pages activation/deactivation and record reset are needed
          {
            // Example: with no configuration present, all flags are false, so this branch runs
            // with showResetDialog false. If only the load voltage changed and its dialog returned
            // OK, this branch runs with the dialog's record table choice.
            base.ServiceProvider.SendCommand("UpdateConfiguration", new CommandEventArgs(showResetDialog));
          }
        }
      }
    }

    #endregion Protected Methods
  }
}
