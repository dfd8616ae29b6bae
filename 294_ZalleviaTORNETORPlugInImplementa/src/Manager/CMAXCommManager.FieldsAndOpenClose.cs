/*
 * Sets up the CMAX drive communication manager: its state flags, typed shortcuts into the service
 * provider's shared variables and translations, and its hooks into the open and close steps of the
 * DrivesCommManager base class. BeforeOpen registers the synchronize command before the base open
 * runs. AfterOpen lets the base finish, clears the device stop flag, binds a long set of command
 * names to handler methods, stores the plugin version and creates the PNU export and import
 * managers. BeforeClose unregisters the same name and handler pairs in the same order, then hands
 * over to the base. Most getters read the shared variable collection on every access rather than
 * caching values.
 */
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes.SopasWrapper;
using System.Windows.Forms;
using Zallevia.Common;
using Zallevia.TORNETOR.PlugInBase;
using Zallevia.TORNETOR.PlugInBase.Communication;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInBase.Drives.Manager;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes.TORNETORCommon;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes.MotionManagement;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.GridRecordViews;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Lists;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Forms.GridRecordView;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Forms;
using Zallevia.TORNETOR.PlugInBase.Communication.SERPROTOCOL;
using Zallevia.TORNETOR.PlugInBase.Communication.STWINProtocol;
using Zallevia.TORNETOR.PlugInBase.Communication.STWINProtocol.SYSJaltanixWinRes;
using Zallevia.Common.FHPP;
using Zallevia.Common.FHPP._51_;
using Zallevia.Common.FHPP.Tables;
using Zallevia.EditorSDK.Forms.GridRecordView.InteractionWithUser;
using Zallevia.EditorSDK.Interfaces;
using Zallevia.EditorSDK.Tables;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes.PNU;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Forms.IoDataControl;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Forms.FieldBusControl;
using Zallevia.Scan;
using Zallevia.Scan.Forms;
using Zallevia.TORNETOR.PlugInBase.Communication.TCPProtocol;
using Zallevia.EditorSDK.Strings;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes.ErrorManagement;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes.PNU.FieldBusSettings;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Manager
{
  public partial class CMAXCommManager : DrivesCommManager
  {
    /// <summary>
    /// Fixed delay value of 2000 kept as a compile-time constant, so every use in the class shares
    /// one number; its unit is not stated here.
    /// </summary>
    private const int delayBeforeReadErrorStatus = 2000;

    /// <summary>
    /// State flags shared by the class's methods. The constructor explicitly sets cmaxConnected,
    /// onlyFirmwareDownload, onlyResetDeviceData and onlyResetAxisData to false; the remaining
    /// bools start false because that is the default for bool fields.
    /// </summary>
    private bool cmaxConnected;
    private bool connected;
    /// <summary>
    /// Stays null until AfterOpen creates it, so any use before the manager has been opened sees
    /// null.
    /// </summary>
    private PNUExportManager exportManager;
    private bool goOnlineSuccessful;
    /// <summary>
    /// Created together with exportManager in AfterOpen and likewise null before the first open.
    /// </summary>
    private PNUImportManager importManager;
    private bool onlyFirmwareDownload;
    private bool onlyResetAxisData;
    private bool onlyResetDeviceData;
    private bool onlyResetCpxTerminal;
    private bool uploadingTraceData;

    /// <summary>
    /// Builds the name on every read: it takes the interface variable from the CMAX global
    /// variables and returns its FullName, so a changed variable is reflected immediately.
    /// </summary>
    public override string ComSettingsVariableName
    {
      get
      {
       return Params.Interface.GetVar().FullName;
      }
    }

    /// <summary>
    /// The base constructor runs first, then P_Generic is switched on and the owning plugin is
    /// stored; the false assignments only restate the default values of those fields.
    /// </summary>
    public CMAXCommManager(CMAXPlugIn _plugin) : base()
    {
      P_Generic = true;
      plugin = _plugin;
      cmaxConnected = false;
      onlyFirmwareDownload = false;
      onlyResetDeviceData = false;
      onlyResetAxisData = false;
    }

    /// <summary>
    /// Readonly, so it can only be assigned in the constructor; declaring it below the constructor
    /// has no effect on initialization order because it has no initializer.
    /// </summary>
    private readonly CMAXPlugIn plugin;

    /// <summary>
    /// Casts the service provider's GlobalVariables to ICMAXVarsT on every access; if that
    /// collection does not implement the interface, the cast throws InvalidCastException, and
    /// ServiceProvider must already be set.
    /// </summary>
    private ICMAXVarsT Params
    {
      get
      {
        return (ICMAXVarsT) this.ServiceProvider.GlobalVariables;
      }
    }

    /// <summary>
    /// Same pattern as Params: a direct cast of the provider's translation table, repeated on each
    /// access, throwing InvalidCastException if the table is of another type.
    /// </summary>
    private CMAXTranslationTable Translations
    {
      get
      {
        return (CMAXTranslationTable) this.ServiceProvider.TransTable;
      }
    }

    /// <summary>
    /// The new modifier hides the inherited member and just returns base.MethodList; code holding a
    /// DrivesCommManager reference binds to the base member, not to this one.
    /// </summary>
    public new Zallevia.TORNETOR.PlugInBase.Communication.CommunicationMethodList MethodList
    {
      get
      {
        return base.MethodList;
      }
    }

    /// <summary>
    /// Hides the inherited Parameters with new and returns the base value unchanged; which member a
    /// caller gets depends on the static type of its reference.
    /// </summary>
    public new Zallevia.TORNETOR.PlugInBase.Communication.CommunicationParameter Parameters
    {
      get
      {
        return base.Parameters;
      }
    }

    /// <summary>
    /// Returns the same collection that Params casts, but as the plain VariableCollection type, for
    /// callers that do not need the CMAX interface.
    /// </summary>
    public Zallevia.EditorSDK.Data.VariableCollection GlobalVariables
    {
      get
      {
        return this.ServiceProvider.GlobalVariables;
      }
    }

    /// <summary>
    /// Recomputed on every read: Params is viewed as IDrivesVarsT, the active com port value is
    /// taken from the plugin configuration, and CMAXLogic.GetSendReceiveMode maps it to a mode, so
    /// a port change takes effect on the next access.
    /// </summary>
    public SendReceiveInterfaceMode SendReceiveMode
    {
      get
      {
        return CMAXLogic.GetSendReceiveMode(((IDrivesVarsT)Params).Drives.Plugin.Configuration.ActiveComport.Value);
      }
    }

    #region Motion
    /// <summary>
    /// Backing field for the lazily created motion object.
    /// </summary>
    private IMotion m_motion;
    /// <summary>
    /// Creates a Motion bound to this manager with 0 as its second argument on the first read, then
    /// returns that same instance on every later read.
    /// </summary>
    private IMotion Motion
    {
      get
      {
        if (m_motion == null)
          m_motion = new Motion(this, 0);

        return m_motion;
      }
    }

    #endregion
    #region Hook (override)-methods

    /// <summary>
    /// Always true, so the base class treats downloads as cancellable.
    /// </summary>
    protected override bool AllowDownloadCancel
    {
      get
      {
        return true;
      }
    }

    /// <summary>
    /// Always true, so uploads can be cancelled just like downloads.
    /// </summary>
    protected override bool AllowUploadCancel
    {
      get
      {
        return true;
      }
    }

    /// <summary>
    /// Casts the method to GenericCICommunicationMethod, which throws InvalidCastException for any
    /// other method type, and copies the current SendReceiveMode into it. Base processing runs
    /// last, so it works on the already adjusted method.
    /// </summary>
    protected override void BeforeDynamicMethodProcessed(CommunicationMethod method, bool upload)
    {
      ((GenericCICommunicationMethod)method).SendReceiveMode = SendReceiveMode;

      // Case-sensitive string comparison against "IPC" on the first output entry. Only on a match
      // is the prefix "!49" set; otherwise Prefix keeps whatever value the method already had.
      if (Params.Output[0].Entry0.Value == "IPC")
      {
        ((GenericCICommunicationMethod)method).Prefix = "!49";
      }

      base.BeforeDynamicMethodProcessed(method, upload);
    }


    /// <summary>
    /// Fixed cycle time handed to the base class, matching the 1 Hz noted inline.
    /// </summary>
    protected override int ReadTORNETORControlCycleTime
    {
      get
      {
        return 1000; // 1000ms = 1Hz
      }
    }

    /// <summary>
    /// History queue length of 50, kept as a named constant and returned by the HistoryQueueSize
    /// override below.
    /// </summary>
    private const int c_historyQueueSize = 50;

    protected override int HistoryQueueSize
    {
      get
      {
        return c_historyQueueSize;
      }
    }

    /// <summary>
    /// Reads the runtime OnlineAxisIndex variable on every access, so it always follows the current
    /// value instead of a copy taken at open time.
    /// </summary>
    private int OnlineAxisIndex
    {
      get
      {
       return Params.Runtime.OnlineAxisIndex.Value;
      }
    }

    #endregion

    #region Delegated Events


    /// <summary>
    /// The synchronize handler is registered before base.BeforeOpen runs, so it already exists
    /// while the base open steps execute, unlike the handlers that AfterOpen adds later.
    /// </summary>
    protected override void BeforeOpen()
    {
      this.ServiceProvider.RegCommandHandler("TORNETORSynchronizeCommand", TORNETORSynchronize);

      base.BeforeOpen();
    }


    /// <summary>
    /// base.AfterOpen runs first, so the base open is complete before the stop flag is cleared, the
    /// handlers are bound and the managers are created.
    /// </summary>
    protected override void AfterOpen()
    {
      base.AfterOpen();

      ((IDrivesVarsT)this.Params).Drives.Device.Status.Stop.Value = false;

      // Each command name is a string matched by the service provider; BeforeClose must pass
      // exactly the same string and handler for the registration to be removed, so a rename here
      // must be repeated there.
      this.ServiceProvider.RegCommandHandler("ShowFirmwareDialogCommand", ShowFirmwareDialog);
      this.ServiceProvider.RegCommandHandler("UploadSinglePageCommand", UploadSinglePage);
      this.ServiceProvider.RegCommandHandler("DownloadSinglePageCommand", DownloadSinglePage);
      this.ServiceProvider.RegCommandHandler("DownloadChangedSinglePageCommand", DownloadChangedSinglePage);
      this.ServiceProvider.RegCommandHandler("ShowResetDialogCommand", ShowResetDialog);
      this.ServiceProvider.RegCommandHandler("ResetCpxTerminalCommand", ResetCpxTerminal);
      this.ServiceProvider.RegCommandHandler("ResetDeviceDataCommand", ResetDeviceData);
      this.ServiceProvider.RegCommandHandler("ResetAxisDataCommand", ResetAxisData);
      this.ServiceProvider.RegCommandHandler("AcknowledgeErrorCommand", AcknowledgeError);
      this.ServiceProvider.RegCommandHandler("FirmwareDownloadCommand", FirmwareDownload);
      this.ServiceProvider.RegCommandHandler("TraceCommand", Trace); 
      this.ServiceProvider.RegCommandHandler("UploadTraceDataCommand", UploadTraceData);

      // The handler method has the same name as its command string.
      this.ServiceProvider.RegCommandHandler("StartHomingCommand", StartHomingCommand);
      this.ServiceProvider.RegCommandHandler("StartIdentificationCommand",StartIdentification);
      this.ServiceProvider.RegCommandHandler("ResetIdentificationCommand", ResetIdentification);
      this.ServiceProvider.RegCommandHandler("StartMovementTestCommand", StartMovementTest);
      this.ServiceProvider.RegCommandHandler("SkipMovementTestCommand", SkipMovementTest);
      this.ServiceProvider.RegCommandHandler("ResetMovementTestCommand", ResetMovementTest);
      // The motion commands from here to ManualDecreaseForce map one to one onto handler methods
      // of the same base name.
      this.ServiceProvider.RegCommandHandler("StartPositioningCommand", StartPositioning);
      this.ServiceProvider.RegCommandHandler("StartDemoSequenceCommand", StartDemoSequence);
      this.ServiceProvider.RegCommandHandler("StopCommand", Stop);
      this.ServiceProvider.RegCommandHandler("ManualMoveToPositionCommand", ManualMoveToPosition);
      this.ServiceProvider.RegCommandHandler("ManualMoveContLeftCommand", ManualMoveContLeft);
      this.ServiceProvider.RegCommandHandler("ManualMoveContRightCommand", ManualMoveContRight);
      this.ServiceProvider.RegCommandHandler("ManualMoveSingleLeftCommand", ManualMoveSingleLeft);
      this.ServiceProvider.RegCommandHandler("ManualMoveSingleRightCommand", ManualMoveSingleRight);     
      this.ServiceProvider.RegCommandHandler("ManualSetForceCommand", ManualSetForce);
      this.ServiceProvider.RegCommandHandler("ManualIncreaseForceCommand", ManualIncreaseForce);
      this.ServiceProvider.RegCommandHandler("ManualDecreaseForceCommand", ManualDecreaseForce);
      this.ServiceProvider.RegCommandHandler("StartIODirectCommand",StartIODirect);
      // The optimize, accept, reset and initialize commands below each map onto a method of the
      // matching name.
      this.ServiceProvider.RegCommandHandler("OptimizeSynchronizeCommand", OptimizeSynchronize);
      this.ServiceProvider.RegCommandHandler("OptimizeAuxiliaryMassCommand", OptimizeAuxiliaryMass);
      this.ServiceProvider.RegCommandHandler("OptimizeAccelerationCommand", OptimizeAcceleration);
      this.ServiceProvider.RegCommandHandler("OptimizeDecelerationCommand", OptimizeDeceleration);
      this.ServiceProvider.RegCommandHandler("OptimizePositionGainFactorCommand",OptimizePositionGainFactor);
      this.ServiceProvider.RegCommandHandler("OptimizePositionDampingFactorCommand", OptimizePositionDampingFactor);
      this.ServiceProvider.RegCommandHandler("OptimizePositionFilterFactorCommand", OptimizePositionFilterFactor);
      this.ServiceProvider.RegCommandHandler("OptimizeForceGainFactorCommand", OptimizeForceGainFactor);
      this.ServiceProvider.RegCommandHandler("OptimizeForceDynamicAmplificationCommand", OptimizeForceDynamicAmplification);
      this.ServiceProvider.RegCommandHandler("OptimizeForceFilterFactorCommand",OptimizeForceFilterFactor);
      this.ServiceProvider.RegCommandHandler("AcceptPositionDataCommand", AcceptPositionData);
      this.ServiceProvider.RegCommandHandler("AcceptPositionControllerCommand", AcceptPositionController);
      this.ServiceProvider.RegCommandHandler("AcceptForceControllerCommand", AcceptForceController);
      this.ServiceProvider.RegCommandHandler("ResetPositionDataCommand", ResetPositionData);
      this.ServiceProvider.RegCommandHandler("ResetPositionControllerCommand", ResetPositionController);
      this.ServiceProvider.RegCommandHandler("ResetForceControllerCommand", ResetForceController);
      this.ServiceProvider.RegCommandHandler("InitializePositionControllerOptimizeDataCommand", InitializePositionControllerOptimizeData);
      this.ServiceProvider.RegCommandHandler("InitializeForceControllerOptimizeDataCommand", InitializeForceControllerOptimizeData);
      this.ServiceProvider.RegCommandHandler("InitializeDefaultsOptimizeDataCommand", InitializeDefaultsOptimizeData);
      this.ServiceProvider.RegCommandHandler("ReadOptimizeRecordCommand", ReadOptimizeRecord);

      // Variable observation is registered on its own, separately from the read and write variable
      // commands further down.
      this.ServiceProvider.RegCommandHandler("ObserveVariablesCommand", ObserveVariables);

      // The PNU commands map onto OnPNUExport and OnPNUImport; the export and import managers
      // themselves are only created at the end of this method.
      this.ServiceProvider.RegCommandHandler("PNUExportCommand", OnPNUExport);
      this.ServiceProvider.RegCommandHandler("PNUImportCommand", OnPNUImport);

      // The diagnosis, fault and hardware configuration commands follow one to one.
      this.ServiceProvider.RegCommandHandler("ReadDiagnosisErrorStatusCommand",ReadDiagnosisErrorStatus );
      this.ServiceProvider.RegCommandHandler("ReadDiagnosisWarningStatusCommand", ReadDiagnosisWarningStatus);
      this.ServiceProvider.RegCommandHandler("ReadDiagnosisBufferCommand", ReadDiagnosisBuffer);
      this.ServiceProvider.RegCommandHandler("EraseDiagnosisBufferCommand", EraseDiagnosisBuffer);      
      this.ServiceProvider.RegCommandHandler("ReadAllFaultInfoCommand", ReadAllFaultInfo);
      this.ServiceProvider.RegCommandHandler("ReadFaultCountersCommand", ReadFaultCounters);
      this.ServiceProvider.RegCommandHandler("ResetFaultBufferCountNewCommand", ResetFaultBufferCountNew);   
      this.ServiceProvider.RegCommandHandler("ReadAutoHardwareConfigurationTypesCommand", ReadAutoHardwareConfigurationTypes);
      this.ServiceProvider.RegCommandHandler("ReadConfiguredHardwareTypesCommand", ReadConfiguredHardwareTypes);
      this.ServiceProvider.RegCommandHandler("ReadSecondaryActualValueCommand", ReadSecondaryActualValue);
      this.ServiceProvider.RegCommandHandler("WriteHardwareConfigurationTypesCommand", WriteHardwareConfigurationTypes);
      this.ServiceProvider.RegCommandHandler("ReadCompleteAutoHardwareConfigurationCommand", ReadCompleteAutoHardwareConfiguration);
      this.ServiceProvider.RegCommandHandler("WriteHardwareConfigurationLengthsAndDiameterCommand", WriteHardwareConfigurationLengthsAndDiameter);
      this.ServiceProvider.RegCommandHandler("WriteHardwareConfigurationOptionsCommand", WriteHardwareConfigurationOptions);
      this.ServiceProvider.RegCommandHandler("SetDataFromDeviceHardwareConfigurationCommand", SetDataFromDeviceHardwareConfiguration);
      // This command string has no "Command" suffix; BeforeClose uses the identical string, and
      // both places must keep matching.
      this.ServiceProvider.RegCommandHandler("ReadLimitationInfo", ReadLimitationInfo);
      this.ServiceProvider.RegCommandHandler("DownloadProjectCommand", DownloadProject);

      // The brake commands are registered as a pair, one handler each for enabling and disabling.
      this.ServiceProvider.RegCommandHandler("EnableBrakeCommand", EnableBrake);
      this.ServiceProvider.RegCommandHandler("DisableBrakeCommand", DisableBrake);

      // The operation toggle and the generic variable read and write commands share this group.
      this.ServiceProvider.RegCommandHandler("DisableEnableOperationCommand", DisableEnableOperation);
      this.ServiceProvider.RegCommandHandler("ReadVariablesCommand", ReadVariables);
      this.ServiceProvider.RegCommandHandler("WriteVariablesCommand", WriteVariables);
      this.ServiceProvider.RegCommandHandler("ReadDeviceProjectZeroPointCommand", ReadDeviceProjectZeroPoint);
      this.ServiceProvider.RegCommandHandler("ReadDeviceErrorCommand", ReadDeviceError);
      // The delayed acknowledge is bound to its own handler, separately from
      // AcknowledgeErrorCommand registered earlier.
      this.ServiceProvider.RegCommandHandler("AcknowledgeErrorWithDelayCommand", AcknowledgeErrorWithDelay);

      // The password commands map onto read status, write, set and delete handlers.
      this.ServiceProvider.RegCommandHandler("ReadPasswordStatusCommand", ReadPasswordStatus);
      this.ServiceProvider.RegCommandHandler("WriteUserPasswordCommand", WriteUserPassword);
      this.ServiceProvider.RegCommandHandler("SetUserPasswordCommand", SetUserPassword);
      this.ServiceProvider.RegCommandHandler("DeleteUserPasswordCommand", DeleteUserPassword);

      // Here the command string and the handler name differ: ReadControllerInformationCommand
      // calls UpdateControllerInformation.
      this.ServiceProvider.RegCommandHandler("ReadControllerInformationCommand", UpdateControllerInformation);

      // Copies this manager's PluginVersion into the CMAX info variable each time the manager is
      // opened.
      Params.CMAX.Info.PluginVersion.Value = this.PluginVersion;
      // New export and import managers are built on every open, replacing any instances from an
      // earlier open.
      exportManager = new PNUExportManager(ServiceProvider);
      importManager = new PNUImportManager(ServiceProvider);
    }


    /// <summary>
    /// Removes the handlers in the same order and with the same name and handler pairs as
    /// AfterOpen, then calls base.BeforeClose last, so the base close runs after the handlers are
    /// gone.
    /// </summary>
    protected override void BeforeClose()
    {
      this.ServiceProvider.UnregCommandHandler("ShowFirmwareDialogCommand", ShowFirmwareDialog);
      this.ServiceProvider.UnregCommandHandler("UploadSinglePageCommand", UploadSinglePage);
      this.ServiceProvider.UnregCommandHandler("DownloadSinglePageCommand", DownloadSinglePage);
      this.ServiceProvider.UnregCommandHandler("DownloadChangedSinglePageCommand", DownloadChangedSinglePage);
      this.ServiceProvider.UnregCommandHandler("ShowResetDialogCommand", ShowResetDialog);
      this.ServiceProvider.UnregCommandHandler("ResetCpxTerminalCommand", ResetCpxTerminal);
      this.ServiceProvider.UnregCommandHandler("ResetDeviceDataCommand", ResetDeviceData);
      this.ServiceProvider.UnregCommandHandler("ResetAxisDataCommand", ResetAxisData);
      this.ServiceProvider.UnregCommandHandler("AcknowledgeErrorCommand", AcknowledgeError);
      this.ServiceProvider.UnregCommandHandler("FirmwareDownloadCommand", FirmwareDownload);
      this.ServiceProvider.UnregCommandHandler("TraceCommand", Trace);
      this.ServiceProvider.UnregCommandHandler("UploadTraceDataCommand", UploadTraceData);
        
      this.ServiceProvider.UnregCommandHandler("StartHomingCommand", StartHomingCommand);
      this.ServiceProvider.UnregCommandHandler("StartIdentificationCommand", StartIdentification);
      this.ServiceProvider.UnregCommandHandler("ResetIdentificationCommand", ResetIdentification);
      this.ServiceProvider.UnregCommandHandler("StartMovementTestCommand", StartMovementTest);
      this.ServiceProvider.UnregCommandHandler("SkipMovementTestCommand", SkipMovementTest);
      this.ServiceProvider.UnregCommandHandler("ResetMovementTestCommand", ResetMovementTest);
      this.ServiceProvider.UnregCommandHandler("StartPositioningCommand", StartPositioning);
      this.ServiceProvider.UnregCommandHandler("StartDemoSequenceCommand", StartDemoSequence);
      this.ServiceProvider.UnregCommandHandler("StopCommand", Stop);
      this.ServiceProvider.UnregCommandHandler("ManualMoveToPositionCommand", ManualMoveToPosition);
      this.ServiceProvider.UnregCommandHandler("ManualMoveContLeftCommand", ManualMoveContLeft);
      this.ServiceProvider.UnregCommandHandler("ManualMoveContRightCommand", ManualMoveContRight);
      this.ServiceProvider.UnregCommandHandler("ManualMoveSingleLeftCommand", ManualMoveSingleLeft);
      this.ServiceProvider.UnregCommandHandler("ManualMoveSingleRightCommand", ManualMoveSingleRight);
      this.ServiceProvider.UnregCommandHandler("ManualSetForceCommand", ManualSetForce);
      this.ServiceProvider.UnregCommandHandler("ManualIncreaseForceCommand", ManualIncreaseForce);
      this.ServiceProvider.UnregCommandHandler("ManualDecreaseForceCommand", ManualDecreaseForce);
      this.ServiceProvider.UnregCommandHandler("StartIODirectCommand", StartIODirect);
      this.ServiceProvider.UnregCommandHandler("OptimizeSynchronizeCommand", OptimizeSynchronize);
      this.ServiceProvider.UnregCommandHandler("OptimizeAuxiliaryMassCommand", OptimizeAuxiliaryMass);
      this.ServiceProvider.UnregCommandHandler("OptimizeAccelerationCommand", OptimizeAcceleration);
      this.ServiceProvider.UnregCommandHandler("OptimizeDecelerationCommand", OptimizeDeceleration);
      this.ServiceProvider.UnregCommandHandler("OptimizePositionGainFactorCommand", OptimizePositionGainFactor);
      this.ServiceProvider.UnregCommandHandler("OptimizePositionDampingFactorCommand", OptimizePositionDampingFactor);
      this.ServiceProvider.UnregCommandHandler("OptimizePositionFilterFactorCommand", OptimizePositionFilterFactor);
      this.ServiceProvider.UnregCommandHandler("OptimizeForceGainFactorCommand", OptimizeForceGainFactor);
      this.ServiceProvider.UnregCommandHandler("OptimizeForceDynamicAmplificationCommand", OptimizeForceDynamicAmplification);
      this.ServiceProvider.UnregCommandHandler("OptimizeForceFilterFactorCommand", OptimizeForceFilterFactor);
      this.ServiceProvider.UnregCommandHandler("AcceptPositionDataCommand", AcceptPositionData);
      this.ServiceProvider.UnregCommandHandler("AcceptPositionControllerCommand", AcceptPositionController);
      this.ServiceProvider.UnregCommandHandler("AcceptForceControllerCommand", AcceptForceController);
      this.ServiceProvider.UnregCommandHandler("ResetPositionDataCommand", ResetPositionData);
      this.ServiceProvider.UnregCommandHandler("ResetPositionControllerCommand", ResetPositionController);
      this.ServiceProvider.UnregCommandHandler("ResetForceControllerCommand", ResetForceController);
      this.ServiceProvider.UnregCommandHandler("InitializePositionControllerOptimizeDataCommand", InitializePositionControllerOptimizeData);
      this.ServiceProvider.UnregCommandHandler("InitializeForceControllerOptimizeDataCommand", InitializeForceControllerOptimizeData);
      this.ServiceProvider.UnregCommandHandler("InitializeDefaultsOptimizeDataCommand", InitializeDefaultsOptimizeData);
      this.ServiceProvider.UnregCommandHandler("ReadOptimizeRecordCommand", ReadOptimizeRecord);

      this.ServiceProvider.UnregCommandHandler("ObserveVariablesCommand", ObserveVariables);

      this.ServiceProvider.UnregCommandHandler("PNUExportCommand", OnPNUExport);
      this.ServiceProvider.UnregCommandHandler("PNUImportCommand", OnPNUImport);

      this.ServiceProvider.UnregCommandHandler("ReadDiagnosisErrorStatusCommand", ReadDiagnosisErrorStatus);
      this.ServiceProvider.UnregCommandHandler("ReadDiagnosisWarningStatusCommand", ReadDiagnosisWarningStatus);
      this.ServiceProvider.UnregCommandHandler("ReadDiagnosisBufferCommand", ReadDiagnosisBuffer);
      this.ServiceProvider.UnregCommandHandler("EraseDiagnosisBufferCommand", EraseDiagnosisBuffer);
      this.ServiceProvider.UnregCommandHandler("ReadAllFaultInfoCommand", ReadAllFaultInfo);
      this.ServiceProvider.UnregCommandHandler("ReadFaultCountersCommand", ReadFaultCounters);
      this.ServiceProvider.UnregCommandHandler("ResetFaultBufferCountNewCommand", ResetFaultBufferCountNew);
      this.ServiceProvider.UnregCommandHandler("ReadAutoHardwareConfigurationTypesCommand", ReadAutoHardwareConfigurationTypes);
      this.ServiceProvider.UnregCommandHandler("ReadConfiguredHardwareTypesCommand", ReadConfiguredHardwareTypes);
      this.ServiceProvider.UnregCommandHandler("ReadSecondaryActualValueCommand", ReadSecondaryActualValue);
      this.ServiceProvider.UnregCommandHandler("WriteHardwareConfigurationTypesCommand", WriteHardwareConfigurationTypes);
      this.ServiceProvider.UnregCommandHandler("ReadCompleteAutoHardwareConfigurationCommand", ReadCompleteAutoHardwareConfiguration);
      this.ServiceProvider.UnregCommandHandler("WriteHardwareConfigurationLengthsAndDiameterCommand", WriteHardwareConfigurationLengthsAndDiameter);
      this.ServiceProvider.UnregCommandHandler("WriteHardwareConfigurationOptionsCommand", WriteHardwareConfigurationOptions);
      this.ServiceProvider.UnregCommandHandler("SetDataFromDeviceHardwareConfigurationCommand", SetDataFromDeviceHardwareConfiguration);
      this.ServiceProvider.UnregCommandHandler("ReadLimitationInfo", ReadLimitationInfo);
      this.ServiceProvider.UnregCommandHandler("DownloadProjectCommand", DownloadProject);

      this.ServiceProvider.UnregCommandHandler("EnableBrakeCommand", EnableBrake);
      this.ServiceProvider.UnregCommandHandler("DisableBrakeCommand", DisableBrake);

      this.ServiceProvider.UnregCommandHandler("DisableEnableOperationCommand", DisableEnableOperation);
      
      this.ServiceProvider.UnregCommandHandler("ReadVariablesCommand", ReadVariables);
      this.ServiceProvider.UnregCommandHandler("WriteVariablesCommand", WriteVariables);
      this.ServiceProvider.UnregCommandHandler("ReadDeviceProjectZeroPointCommand", ReadDeviceProjectZeroPoint);
      this.ServiceProvider.UnregCommandHandler("ReadDeviceErrorCommand", ReadDeviceError);
      this.ServiceProvider.UnregCommandHandler("AcknowledgeErrorWithDelayCommand", AcknowledgeErrorWithDelay);

      this.ServiceProvider.UnregCommandHandler("ReadPasswordStatusCommand", ReadPasswordStatus);
      this.ServiceProvider.UnregCommandHandler("WriteUserPasswordCommand", WriteUserPassword);
      this.ServiceProvider.UnregCommandHandler("SetUserPasswordCommand", SetUserPassword);
      this.ServiceProvider.UnregCommandHandler("DeleteUserPasswordCommand", DeleteUserPassword);

      // This final pair must match the ReadControllerInformationCommand registration, including
      // its differently named handler.
      this.ServiceProvider.UnregCommandHandler("ReadControllerInformationCommand", UpdateControllerInformation);
      base.BeforeClose();
    }

    #endregion
  }
}
