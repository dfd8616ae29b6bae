namespace Zallevia.Tool.Drives.LogicBase
{
    #region using

    using Zallevia.ClosedLoopSimulation;
    using Zallevia.Tool.Drives.LogicBase.ReInitHandler;
    using Zallevia.Drives.Configuration.Domain;
    using Zallevia.Tool.Drives.CommonLibBase;
    using Zallevia.Tool.Drives.CommonLibBase.ConcreteCalculatables;
    using Zallevia.Tool.Drives.CommonLibBase.Interfaces;
    using Zallevia.Tool.Drives.Interfaces.ArchitectureSpecific;
    using Zallevia.Tool.Drives.Interfaces.Communication;
    using Zallevia.Tool.Drives.Interfaces.Communication.Exceptions;
    using Zallevia.Tool.Drives.Interfaces.Communication.Results;
    using Zallevia.Tool.Drives.Interfaces.Communication.Results.EventArguments;
    using Zallevia.Tool.Drives.Interfaces.Configuration;
    using Zallevia.Tool.Drives.Interfaces.DataModel;
    using Zallevia.Tool.Drives.Interfaces.DataModel.ChangeHandler;
    using Zallevia.Tool.Drives.Interfaces.Logic;
    using Zallevia.Tool.Drives.Interfaces.Logic.AutoDetectDataHandler;
    using Zallevia.Tool.Drives.Interfaces.Logic.Autotuning;
    using Zallevia.Tool.Drives.Interfaces.Logic.DataIssueHandler;
    using Zallevia.Tool.Drives.Interfaces.Logic.DataIssueHandler.Data;
    using Zallevia.Tool.Drives.Interfaces.Logic.DefaultValueHandler;
    using Zallevia.Tool.Drives.Interfaces.Logic.DefaultValueHandler.ProcessingState;
    using Zallevia.Tool.Drives.Interfaces.Logic.DriveConfigurationManagment;
    using Zallevia.Tool.Drives.Interfaces.Logic.Formulas;
    using Zallevia.Tool.Drives.Interfaces.Logic.OnlineStateHandling;
    using Zallevia.Tool.Drives.Interfaces.Logic.ParameterRestrictions;
    using Zallevia.Tool.Drives.Interfaces.Logic.Setup;
    using Zallevia.Tool.Drives.Interfaces.Logic.SubDeviceHandling;
    using Zallevia.Tool.Drives.Interfaces.Logic.SubDeviceHandling.Results;
    using Zallevia.Tool.Drives.Interfaces.Logic.Trace;
    using Zallevia.Tool.Drives.Interfaces.Logic.TimeMeasureInformationHandler;
    using Zallevia.Tool.Drives.Interfaces.Messenger;
    using Zallevia.Tool.Drives.Interfaces.Model.Project;
    using Zallevia.Tool.Drives.LogicBase.CamTable;
    using Zallevia.Tool.Drives.LogicBase.ClosedLoopTable;
    using Zallevia.Tool.Drives.LogicBase.ConnectionHandler;
    using Zallevia.Tool.Drives.LogicBase.ConnectionHandler.InitialisationHandler;
    using Zallevia.Tool.Drives.LogicBase.ConnectionHandler.SudDeviceHandler;
    using Zallevia.Tool.Drives.LogicBase.Constants;
    using Zallevia.Tool.Drives.LogicBase.DeviceEngpXmlHandler;
    using Zallevia.Tool.Drives.LogicBase.DriveComponents;
    using Zallevia.Tool.Drives.LogicBase.ExtendedProcessData;
    using Zallevia.Tool.Drives.LogicBase.Helper;
    using Zallevia.Tool.Drives.LogicBase.LiveModeHandler;
    using Zallevia.Tool.Drives.LogicBase.ParameterGroupDefinitions;
    using Zallevia.Tool.Drives.LogicBase.RecordTable;
    using Zallevia.Tool.Drives.LogicBase.RestartHandler;
    using Zallevia.Tool.Drives.LogicBase.TouchProbe;
    using Zallevia.Tool.Drives.LogicBase.ToolConnectionHandler;
    using Zallevia.Tool.Drives.LogicBase.ToolOptionsHandler;
    using Zallevia.Tool.Drives.LogicBase.TraceConfiguration;
    using Zallevia.Tool.Sdk.Messenger.Interfaces;
    using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
    using System;
    using System.Collections.Generic;
    using System.Net.NetworkInformation;
    using System.Threading;
    using ParameterIdentifier = Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterIdentifier;
    using ChangedTraceStateDelegate = Interfaces.Logic.Trace.ChangedTraceStateDelegate;
    using ChangedTraceStateArgs = Interfaces.Logic.Trace.ChangedTraceStateArgs;
    using MessengerHelper = Zallevia.Tool.Drives.Interfaces.Messenger.MessengerHelper;
    using FaultHandler = LiveModeHandler.FaultHandler;
    using Zallevia.SuiteUI.Contract;
    using Zallevia.ToolOptions.Contract;
    using Zallevia.Tool.Drives.Interfaces.Logic.Formulas.Data;
    using AutoDetectData = Zallevia.Connection.Contract.AutoDetectData;
    using NoParametersException = Interfaces.Communication.Exceptions.NoParametersException;
    using ConnectionValidation = SuiteUI.Contract.ConnectionValidation;
    using LogLevel = Zallevia.ToolData.Contract.LogLevel;
    using ActiveDriveStateApplication = Zallevia.Tool.Drives.LogicBase.DeviceEngpXmlHandler.ActiveDriveStateApplication;
    using Zallevia.Tool.Drives.Interfaces.Common;
    using Zallevia.Tool.Drives.Interfaces.Logic.ArchitectureSpecific;
    using Zallevia.Tool.Drives.Interfaces.Logic.ArchitectureSpecific.Results;
    using Zallevia.Tool.Drives.Interfaces.Logic.TouchProbe;
    using EventArgs = System.EventArgs;
    using System.Runtime.CompilerServices;

    #endregion using

    #region delegates

    #endregion delegates



    /// <summary>
    /// Base class for all logic implementations
    /// </summary>
    public abstract partial class LogicBase : ILogic, INeedMessenger, Interfaces.ToolService.INeedInitialise, Interfaces.DataModel.INeedDataModel,
        Interfaces.Communication.INeedCommunication, Interfaces.ArchitectureSpecific.INeedArchitectureSpecific
    {
        #region constants
        /// <summary>
        /// The change trace state read delay (millisec)
        /// </summary>
        private const int ChangedTraceStateReadDelay = 100;
        /// <summary>
        /// The not connected message
        /// </summary>
        private const string NotConnectedMessage = "<LogicBase> Not connected to device";
        /// <summary>
        /// The communication object null message
        /// </summary>
        private const string CommunicationObjectNullMessage = "<LogicBase> Communication object is NULL";
        /// <summary>
        /// The data model object null message
        /// </summary>
        private const string DataModelObjectNullMessage = "<LogicBase> DataModel object is NULL";

        #endregion

        #region fields

        private ICommunication _communication;
        private IDataModel _dataModel;
        private Zallevia.Tool.Sdk.Messenger.Interfaces.IMessenger _messenger;
        private ParameterIdentifier _updateParameterIdentifier;
        private LogicOnlineState _logicOnlineState;
        private LogicConnectionQuality _logicConnectionQuality;
        private IToolParameter _isDeviceConfigured;
        private bool _unitIsChangingInOnlineState;
        private IParameterisationResult _abgleichResult;
        private IRecordTableManager _recordTableManager;
        private IFormulasManager _formulasManager;
        private ITraceConfigurationManager _traceConfigurationManager;
        private IExtendedProcessDataManager _extendedProcessDataManager;
        private ParameterGroupManager _parameterGroupManager;
        private ConnectionManager _connectionManager;
        private ConnectionFlag _connectFlag;
        private IToolParameter _reInitRequestedToolParameter;
        /// <summary>
        /// These counters and the reinit-sent flag are static, so every LogicBase instance in the
        /// process shares them.
        /// </summary>
        private static int _callingCountReInitRequestedPropertyChanged;
        private static int _callingCountReInitInProgressPropertyChanged;
        /// <summary>
        /// Because this field is static, a reinit marked as sent by one instance is visible to all
        /// the others.
        /// </summary>
        private static bool _isReInitSent;
        private bool _writeReinitParametersFinished;
        private IToolParameter _reInitRebootRequestedToolParameter;
        private DeviceEngpXmlManager _deviceEngpXmlManager;
        private DataModelRequestDelegate _dataModelRequestDelegate;
        private ArchitectureSpecificRequestDelegate _architectureSpecificRequestDelegate;
        private ToolConnectionManager _toolConnectionManager;
        private ToolOptionsManager _toolOptionsManager;
        private HasCompletedContainer _hasConnectionProgressCompletedContainer;
        private TextValueContainer _connectionProgressHeaderContainer;
        private TextValueContainer _connectionProgressMessageContainer;
        private ITraceResultManager _traceResultsManager;
        private IAutotuningResultManager _autotuningResultsManager;
        private IEtherCatConnectionData _etherCatConnectionData;
        private IDriveComponentsManager _driveComponentsManager;
        private IReInitManager _reInitManager;
        private IClosedLoopTableManager _closedLoopTableManager;
        private ICamTableManager _camTablesManager;
        private IManager _touchProbeManager;
        private IParameterRestrictionsManager _parameterRestrictionsManager;
        private ITimeMeasureInformationManager _timeMeasureInformationManager;
        private IRestartManager _restartManager;
        private ILiveModeManager _liveModeManager;
        private CommunicationRequestDelegate _communicationRequestDelegate;
        private bool _unsavedChangesToDeviceDetected;
        private IToolParameter _reInitInProgressToolParameter;
        private bool _isDeveloperModeEnabledPlugin;
        private Drives.Interfaces.Logic.DataIssueHandler.IDataIssueManager _dataIssueManager;
        private bool _isDebugModeEnabled;
        private bool _isDeveloperModeEnabledByTestDatabase;
        private ILogic _logicImplementation;

        #endregion fields

        #region with getter

        /// <summary>
        /// The specific resistance of the power cable for MOst Motor
        /// </summary>
        protected internal const double MotorCableSpecificResistance = 0.0171;

        /// <summary>
        /// Gets the additional parameter addresses for synchronisation.
        /// </summary>
        /// <value>
        /// The additional parameter addresses for synchronisation.
        /// </value>
        protected abstract IEnumerable<ParameterAddress> AdditionalParameterAddressesForSync { get; }

        /// <summary>
        /// Gets the mm positive.
        /// </summary>
        /// <value>
        /// The mm positive.
        /// </value>
        protected abstract EnumEntry MM_POSITIVE { get; }

        /// <summary>
        /// Gets the mm negative.
        /// </summary>
        /// <value>
        /// The mm negative.
        /// </value>
        protected abstract EnumEntry MM_NEGATIVE { get; }

        /// <summary>
        /// Gets the mm null.
        /// </summary>
        /// <value>
        /// The mm null.
        /// </value>
        protected abstract EnumEntry MM_NULL { get; }

        /// <summary>
        /// Gets the mm absolute position.
        /// </summary>
        /// <value>
        /// The mm absolute position.
        /// </value>
        protected abstract EnumEntry MM_ABSOLUTE_POSITION { get; }

        /// <summary>
        /// Gets the mm relative actual position.
        /// </summary>
        /// <value>
        /// The mm relative actual position.
        /// </value>
        protected abstract EnumEntry MM_RELATIVE_ACTUAL_POSITION { get; }

        /// <summary>
        /// Gets the ATUN Algorithm.
        /// </summary>
        /// <value>
        /// The ATUN Algorithm.
        /// </value>
        protected abstract EnumEntry ATUN_ALGORITHM { get; }

        /// <summary>
        /// Gets the ATUN Test.
        /// </summary>
        /// <value>
        /// The ATUN Test.
        /// </value>
        protected abstract EnumEntry ATUN_TEST { get; }

        /// <summary>
        /// Gets the ATUN Assign.
        /// </summary>
        /// <value>
        /// The ATUN Assign.
        /// </value>
        protected abstract EnumEntry ATUN_ASSIGN { get; }

        /// <summary>
        /// Gets the plugin group types.
        /// </summary>
        /// <value>
        /// The plugin group types.
        /// </value>
        public abstract string PluginType { get; }

        /// <summary>
        /// Gets the part number of the controller.
        /// </summary>
        /// <value>
        /// The part number controller.
        /// </value>
        public abstract ParameterAddress PartNumberControllerParameterAddress { get; }
        /// <summary>
        /// Gets the noc code of the controller.
        /// </summary>
        /// <value>
        /// The noc code controller.
        /// </value>
        public abstract ParameterAddress NocCodeControllerParameterAddress { get; }

        /// <summary>
        /// Gets the trace state address.
        /// </summary>
        /// <value>
        /// The trace state address.
        /// </value>
        public abstract ParameterAddress TraceStateParameterAddress { get; }

        /// <summary>
        /// Gets the trace end time stamp address.
        /// </summary>
        /// <value>
        /// The trace end time stamp address.
        /// </value>
        public abstract ParameterAddress TraceEndTimeStampParameterAddress { get; }

        /// <summary>
        /// Gets the reinit is requested address.
        /// </summary>
        /// <value>
        /// The reinit is requested address.
        /// </value>
        public abstract ParameterAddress ReInitIsRequestedParameterAddress { get; }

        /// <summary>
        /// Gets the reinit in progress address.
        /// </summary>
        /// <value>
        /// The reinit in progress address.
        /// </value>
        public abstract ParameterAddress ReInitInProgressParameterAddress { get; }

        /// <summary>
        /// Gets the ReInit is reboot required address.
        /// </summary>
        /// <value>
        /// The reinit is reboot required address.
        /// </value>
        public abstract ParameterAddress ReInitIsRebootRequiredParameterAddress { get; }

        /// <summary>
        /// Gets the default target speed address.
        /// </summary>
        /// <value>
        /// The default target speed address.
        /// </value>
        public abstract ParameterAddress DefaultTargetSpeedParameterAddress { get; }

        /// <summary>
        /// Gets the reinit request address.
        /// </summary>
        /// <value>
        /// The reinit request address.
        /// </value>
        public abstract ParameterAddress ReInitRequestParameterAddress { get; }
        /// <summary>
        /// Gets the reinitcounter address.
        /// </summary>
        /// <value>
        /// The reinitcounter address.
        /// </value>
        public abstract ParameterAddress ReInitCounterParameterAddress { get; }

        /// <summary>
        /// Gets the default maximum speed address.
        /// </summary>
        /// <value>
        /// The default maximum speed address.
        /// </value>
        public abstract ParameterAddress DefaultValueMaximumSpeedParameterAddress { get; }

        /// <summary>
        /// Gets the default maximum acceleration address.
        /// </summary>
        /// <value>
        /// The default maximum acceleration address.
        /// </value>
        public abstract ParameterAddress DefaultValueMaximumAccelerationParameterAddress { get; }

        /// <summary>
        /// Gets the default maximum delay address.
        /// </summary>
        /// <value>
        /// The default maximum delay address.
        /// </value>
        public abstract ParameterAddress DefaultValueMaximumDelayParameterAddress { get; }

        /// <summary>
        /// Gets the default maximum jerk address.
        /// </summary>
        /// <value>
        /// The default maximum jerk address.
        /// </value>
        public abstract ParameterAddress DefaultValueMaximumJerkParameterAddress { get; }

        /// <summary>
        /// Gets the visu user unit parameter address.
        /// </summary>
        /// <value>
        /// The visu user unit parameter address.
        /// </value>
        public abstract ParameterAddress ActiveUserUnitParameterAddress { get; }

        /// <summary>
        /// Gets the visu next user unit parameter address.
        /// </summary>
        /// <value>
        /// The visu next user unit parameter address.
        /// </value>
        public abstract ParameterAddress NextUserUnitParameterAddress { get; }

        /// <summary>
        /// Gets feed constant numerator address.
        /// </summary>
        /// <value>
        /// Parameter identifier for feed constant numerator.
        /// </value>
        public abstract ParameterAddress FeedNumeratorParameterAddress { get; }

        /// <summary>
        /// Gets feed constant denominator address.
        /// </summary>
        /// <value>
        /// Parameter identifier for feed constant denominator.
        /// </value>
        public abstract ParameterAddress FeedDenomeratorParameterAddress { get; }

        /// <summary>
        /// Gets default limit maximum delay parameter address.
        /// </summary>
        /// <value>
        /// Parameter identifier for default limit maximum delay.
        /// </value>
        public abstract ParameterAddress DefaultLimitMaximumDelayParameterAddress { get; }

        /// <summary>
        /// Gets the parameter address of the DeviceConfigured.
        /// </summary>
        /// <value>
        /// The parameter address of the DeviceConfigured.
        /// </value>
        public abstract ParameterAddress DeviceConfiguredParameterAddress { get; }

        /// <summary>
        /// Gets the gear ratio motor side parameter address.
        /// </summary>
        /// <value>
        /// The gear ratio motor side parameter address.
        /// </value>
        public abstract ParameterAddress GearRatioMotorSideParameterAddress { get; }

        /// <summary>
        /// Gets the gear ratio driving shaft parameter address.
        /// </summary>
        /// <value>
        /// The gear ratio driving shaft parameter address.
        /// </value>
        public abstract ParameterAddress GearRatioDrivingShaftParameterAddress { get; }

        /// <summary>
        /// Gets the parameter address of the current record index.
        /// </summary>
        /// <value>
        /// The parameter address of the current record index.
        /// </value>
        public abstract ParameterAddress CurrentRecordIndexParameterAddress { get; }

        /// <summary>
        /// Gets the parameter address of the touch probe reference action.
        /// </summary>
        /// <value>
        /// The parameter address of the touch probe reference action.
        /// </value>
        public abstract ParameterAddress TouchProbeReferenceParameterAddress { get; }

        /// <summary>
        /// Gets operation mode parameter address.
        /// </summary>
        /// <value>
        /// The operation mode parameter address.
        /// </value>
        protected abstract ParameterAddress OperationModeParameterAddress { get; }

        /// <summary>
        /// Gets the internal parameter address of the calculation status.
        /// </summary>
        /// <value>
        /// The internal parameter address of the calculation status.
        /// </value>
        public abstract InternalParameterAddress CalculationStatusInternalParameterAddress { get; }

        /// <summary>
        /// Gets the brake closed enum entry.<br/>
        /// Brake is applied when brake is closed.
        /// </summary>
        /// <value>
        /// The brake closed enum entry.
        /// </value>
        public abstract EnumEntry BrakeClosedEnumEntry { get; }

        /// <summary>
        /// Gets the brake opened enum entry.<br/>
        /// Brake is released when brake is opened.
        /// </summary>
        /// <value>
        /// The brake opened enum entry.
        /// </value>
        public abstract EnumEntry BrakeOpenedEnumEntry { get; }

        /// <summary>
        /// Gets the FFTMiddleReal enum entry.
        /// </summary>
        /// <value>
        /// The FFTMiddleReal enum entry.
        /// </value>
        public abstract EnumEntry FFTRealMiddle { get; }
        /// <summary>
        /// Gets the FFTMiddleImag enum entry.
        /// </summary>
        /// <value>
        /// The FFTMiddleImag enum entry.
        /// </value>
        public abstract EnumEntry FFTImagMiddle { get; }

        /// <summary>
        /// Gets the FFTAbsMiddle enum entry.
        /// </summary>
        /// <value>
        /// The FFTAbsMiddle enum entry.
        /// </value>
        public abstract EnumEntry FFTAbsMiddle { get; }

        /// <summary>
        /// Gets the powerstage off enum entry.
        /// </summary>
        /// <value>
        /// The powerstage off enum entry.
        /// </value>
        protected abstract EnumEntry PowerstageOffEnumEntry { get; }

        /// <summary>
        /// Gets physical quantity of a parameter which represent an position.
        /// </summary>
        /// <value>
        /// The physical quantity of a parameter which represent an position.
        /// </value>
        protected abstract PhysicalQuantity PhysicalQuantityPosition { get; }

        /// <summary>
        /// Gets physical quantity of a parameter which represent a speed.
        /// </summary>
        /// <value>
        /// The physical quantity of a parameter which represent a speed.
        /// </value>
        protected abstract PhysicalQuantity PhysicalQuantitySpeed { get; }

        /// <summary>
        /// Gets physical quantity of a parameter which represent an acceleration.
        /// </summary>
        /// <value>
        /// The physical quantity of a parameter which represent an acceleration.
        /// </value>
        protected abstract PhysicalQuantity PhysicalQuantityAcceleration { get; }

        /// <summary>
        /// Gets physical quantity of a parameter which represent an jerk.
        /// </summary>
        /// <value>
        /// The physical quantity of a parameter which represent an  jerk.
        /// </value>
        protected abstract PhysicalQuantity PhysicalQuantityJerk { get; }

        /// <summary>
        /// Gets the parameter address of the UserName.
        /// </summary>
        /// <value>
        /// The parameter address of the UserName.
        /// </value>
        protected abstract InternalParameterAddress UserNameAddress { get; }

        /// <summary>
        /// Gets the parameter address of the Password.
        /// </summary>
        /// <value>
        /// The parameter address of the Password.
        /// </value>
        protected abstract InternalParameterAddress PasswordAddress { get; }

        /// <summary>
        /// Gets the parameter address of the UserRole.
        /// </summary>
        /// <value>
        /// The parameter address of the UserRole.
        /// </value>
        protected abstract InternalParameterAddress UserRoleAddress { get; }

        /// <summary>
        /// Gets the parameter address of the DeviceName.
        /// </summary>
        /// <value>
        /// The parameter address of the DeviceName.
        /// </value>
        public abstract ParameterAddress DeviceNameParameterAddress { get; }

        /// <summary>
        /// Gets the cam controller mode enumeration definition.
        /// </summary>
        /// <value>The cam controller mode enumeration definition.</value>
        public abstract EnumDefinition CamControllerModeEnumDefinition { get; }

        /// <summary>
        /// Gets the touch probe mode enumeration definition.
        /// </summary>
        /// <value>The touch probe mode enumeration definition.</value>
        public abstract EnumDefinition TouchProbeModeEnumDefinition { get; }

        /// <summary>
        /// Gets the drive component service.
        /// </summary>
        /// <value>The drive component service.</value>
        public abstract IDriveComponentService DriveComponentService { get; }

        /// <summary>
        /// Gets the parameter addresses which are observed.
        /// </summary>
        /// <value>The observable parameter addresses.</value>
        public abstract IEnumerable<ParameterAddress> ObservableParameterAddresses { get; }

        /// <summary>
        /// Gets the parameter addresses which are monitored.
        /// </summary>
        /// <value>The monitor parameter addresses.</value>
        public abstract IEnumerable<ParameterAddress> MonitorParameterAddresses { get; }

        /// <summary>
        /// Gets a value indicating whether a test database is in use.
        /// </summary>
        /// <value><c>true</c> if a test database is in use; otherwise, <c>false</c>.</value>
        public abstract bool TestDatabaseInUse { get; }

        /// <summary>
        /// Gets the type code used for export.
        /// </summary>
        /// <value>The export type code.</value>
        protected abstract string ExportTypeCode { get; }

        /// <summary>
        /// Gets the part number used for export.
        /// </summary>
        /// <value>The export part number.</value>
        protected abstract string ExportPartNumber { get; }

        /// <summary>
        /// Gets the name of the help file.
        /// </summary>
        /// <value>The name of the help file.</value>
        public abstract string HelpFileName { get; }

        #endregion with getter

        #region abstract methods

        /// <summary>
        /// Creates the cam tables manager.
        /// </summary>
        /// <param name="logic">The logic.</param>
        /// <returns>The cam tables manager.</returns>
        protected abstract ICamTableManager CreateCamTablesManager(ILogic logic);

        /// <summary>
        /// Creates the touch probe manager.
        /// </summary>
        /// <param name="logic">The logic.</param>
        /// <returns>The touch probe manager.</returns>
        protected abstract IManager CreateTouchProbeManager(ILogic logic);

        /// <summary>
        /// Creates the parameter restrictions manager.
        /// </summary>
        /// <param name="logic">The logic.</param>
        /// <returns>The parameter restrictions manager.</returns>
        protected abstract IParameterRestrictionsManager CreateParameterRestictionsManager(ILogic logic);

        /// <summary>
        /// Creates the connection manager.
        /// </summary>
        /// <param name="logic">The logic.</param>
        /// <returns>The connection manager.</returns>
        protected abstract ConnectionManager CreateConnectionManager(LogicBase logic);

        /// <summary>
        /// Creates the tool connection manager.
        /// </summary>
        /// <param name="logic">The logic.</param>
        /// <returns>The tool connection manager.</returns>
        protected abstract ToolConnectionManager CreateToolConnectionManager(ILogic logic);

        /// <summary>
        /// Creates the tool options manager.
        /// </summary>
        /// <param name="logic">The logic.</param>
        /// <returns>The tool options manager.</returns>
        protected abstract ToolOptionsManager CreateToolOptionsManager(ILogic logic);

        /// <summary>
        /// Creates the device engp xml manager.
        /// </summary>
        /// <param name="logic">The logic.</param>
        /// <returns>The device engp xml manager.</returns>
        protected abstract DeviceEngpXmlManager CreateDeviceEngpXmlManager(ILogic logic);

        /// <summary>
        /// Creates the formulas manager.
        /// </summary>
        /// <param name="logic">The logic.</param>
        /// <returns>The formulas manager.</returns>
        protected abstract IFormulasManager CreateFormulasManager(ILogic logic);

        /// <summary>
        /// Creates the trace configuration manager.
        /// </summary>
        /// <param name="logic">The logic.</param>
        /// <returns>The trace configuration manager.</returns>
        protected abstract ITraceConfigurationManager CreateTraceConfigurationManager(ILogic logic);

        /// <summary>
        /// Creates the extended process data manager.
        /// </summary>
        /// <param name="logic">The logic.</param>
        /// <returns>The extended process data manager.</returns>
        protected abstract IExtendedProcessDataManager CreateExtendedProcessDataManager(ILogic logic);

        /// <summary>
        /// Creates the trace result manager.
        /// </summary>
        /// <param name="logic">The logic.</param>
        /// <returns>The trace result manager.</returns>
        protected abstract ITraceResultManager CreateTraceResultManager(ILogic logic);

        /// <summary>
        /// Creates the autotuning result manager.
        /// </summary>
        /// <param name="logic">The logic.</param>
        /// <returns>The autotuning result manager.</returns>
        protected abstract IAutotuningResultManager CreateAutotuningResultManager(ILogic logic);

        /// <summary>
        /// Creates the reinit manager.
        /// </summary>
        /// <param name="logic">The logic.</param>
        /// <returns>The reinit manager.</returns>
        protected abstract IReInitManager CreateReInitManager(ILogic logic);

        /// <summary>
        /// Creates the record table manager.
        /// </summary>
        /// <param name="logic">The logic.</param>
        /// <returns>The record table manager.</returns>
        protected abstract IRecordTableManager CreateRecordTableManager(ILogic logic);

        /// <summary>
        /// Creates the parameter group manager.
        /// </summary>
        /// <param name="logic">The logic.</param>
        /// <returns>The parameter group manager.</returns>
        protected abstract ParameterGroupManager CreateParameterGroupManager(ILogic logic);

        /// <summary>
        /// Creates the drive components manager.
        /// </summary>
        /// <param name="logic">The logic.</param>
        /// <returns>The drive components manager.</returns>
        protected abstract IDriveComponentsManager CreateDriveComponentsManager(ILogic logic);

        /// <summary>
        /// Creates the closed loop table manager.
        /// </summary>
        /// <param name="logic">The logic.</param>
        /// <returns>The closed loop table manager.</returns>
        protected abstract IClosedLoopTableManager CreateClosedLoopTableManager(ILogic logic);

        /// <summary>
        /// Creates the user unit converter.
        /// </summary>
        /// <returns>The user unit converter.</returns>
        public abstract UserUnitConverter CreateUserUnitConverter();

        /// <summary>
        /// Handles the comparison of the sub devices.
        /// </summary>
        /// <param name="connectionResult">The connection result.</param>
        /// <param name="connectionFlag">The connection flag.</param>
        /// <returns>The result of the sub device comparison.</returns>
        protected abstract SubDeviceComparisonResult SubDeviceComparisonHandled(IConnectionResult connectionResult, ConnectionFlag connectionFlag);

        /// <summary>
        /// Applies the auto detect data before disconnecting.
        /// </summary>
        protected abstract void ApplyAutoDetectDataBeforeDisconnect();

        /// <summary>
        /// Applies the auto detect data after disconnecting.
        /// </summary>
        protected abstract void ApplyAutoDetectDataAfterDisconnect();

        /// <summary>
        /// Gets the device specific parameters for the auto detect data.
        /// </summary>
        /// <returns>The device specific parameters.</returns>
        protected abstract IEnumerable<IToolParameter> GetDeviceSpecificParametersForAutoDetectData();

        /// <summary>
        /// Determines whether the given communication address is valid.
        /// </summary>
        /// <param name="address">The address.</param>
        /// <returns><c>true</c> if the address is valid; otherwise, <c>false</c>.</returns>
        protected abstract bool IsValidCommunicationAddress(string address);

        #endregion abstract methods

        #region with prop

        /// <summary>
        /// Indicates if UnitConverter and Calculatable Units were changed
        /// </summary>
        public bool DontUpdateUnits { get; set; }

        /// <summary>
        /// Gets or sets the reinit in progress tool parameter.
        /// </summary>
        /// <value>
        /// The reinit in progress tool parameter.
        /// </value>
        private Drives.Interfaces.DataModel.IToolParameter ReInitInProgressToolParameter
        {
            get { return _reInitInProgressToolParameter; }

            set
            {
                // A null old value means there is nothing to detach. This is the case on first
                // assignment.
                if (_reInitInProgressToolParameter != null)
                {
                    _reInitInProgressToolParameter.PropertyChanged -= ReInitInProgressChanged;
                }

                // The handler is detached from the old parameter before the field is replaced.
                // Without that, the old parameter would keep raising ReInitInProgressChanged, and
                // replacing it several times would leave several subscriptions behind.
                _reInitInProgressToolParameter = value;

                if (_reInitInProgressToolParameter != null)
                {
                    _reInitInProgressToolParameter.PropertyChanged += ReInitInProgressChanged;
                }

                // Calling the handler directly, with an empty property name, reports the new state
                // as soon as the parameter is replaced, without waiting for that parameter to
                // change. Setting null still sends a message, and because of the null-conditional
                // check it reports false.
                ReInitInProgressChanged(this, new System.ComponentModel.PropertyChangedEventArgs(string.Empty));
            }
        }

        /// <summary>
        /// Gets or sets the reinit reboot requested tool parameter.
        /// </summary>
        /// <value>
        /// The reinit reboot requested tool parameter.
        /// </value>
        public Drives.Interfaces.DataModel.IToolParameter ReInitRebootRequestedToolParameter
        {
            get { return _reInitRebootRequestedToolParameter; }

            set
            {
                if (_reInitRebootRequestedToolParameter != null)
                {
                    _reInitRebootRequestedToolParameter.PropertyChanged -= IsReInitRebootRequestedChanged;
                }

                // The handler is removed from the previous parameter first, so that each instance
                // subscribes once at most. Assigning the same parameter again detaches it and then
                // attaches it again, which still leaves a single subscription.
                _reInitRebootRequestedToolParameter = value;

                if (_reInitRebootRequestedToolParameter != null)
                {
                    _reInitRebootRequestedToolParameter.PropertyChanged += IsReInitRebootRequestedChanged;
                }

                // The state is published right away for the new parameter. If the value is null
                // the message carries false, so listeners never keep a stale "reboot requested"
                // after the parameter is removed.
                IsReInitRebootRequestedChanged(this, new System.ComponentModel.PropertyChangedEventArgs(string.Empty));
            }
        }

        #endregion with prop

        #region events



        /// <summary>
        /// Handles if reinit requested changed state
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.ComponentModel.PropertyChangedEventArgs"/> instance containing the event data.</param>
        private void IsReInitRebootRequestedChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // The empty name is the forced refresh sent by the setter. "ObjectValue" is the only
            // property change that affects the reported flag, so all other property changes are
            // ignored.
            if (e.PropertyName == string.Empty ||
                e.PropertyName == "ObjectValue")
            {
                // The device must be reachable and the parameter must read true; if either fails,
                // false is sent. Comparing the nullable result of GetAs<bool>() to true turns a
                // null parameter into false instead of throwing. The same expression is evaluated
                // a second time for the log text, so the logged value can differ from the sent
                // value if the parameter changes between the two reads.
                Messenger?.Send(MessageTypeDefines.ReInitRebootRequestedChanged, new BoolMessageArgs(CanCommunicateWithDevice && ReInitRebootRequestedToolParameter?.GetAs<bool>() == true, LoggingLevel.DEBUG, $"ReInitRebootRequested: {(CanCommunicateWithDevice && (ReInitRebootRequestedToolParameter?.GetAs<bool>() == true))}"));
            }
        }



        /// <summary>
        /// Handles if reinit in progress changed state
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ReInitInProgressChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // This filter works the same way as the reboot handler: the empty name comes from the
            // setter, and "ObjectValue" is a value change. All other property changes are ignored.
            if (e.PropertyName == string.Empty ||
                e.PropertyName == "ObjectValue")
            {
                // This reports true only while communication is possible and the parameter reads
                // true. Because of the null-conditional check, a missing parameter never throws
                // and is reported as false.
                Messenger?.Send(MessageTypeDefines.ReInitInProgressChanged, new BoolMessageArgs(CanCommunicateWithDevice && ReInitInProgressToolParameter?.GetAs<bool>() == true, LoggingLevel.DEBUG, $"ReInitInProgress: {(CanCommunicateWithDevice && (ReInitInProgressToolParameter?.GetAs<bool>() == true))}"));
            }
        }


        #endregion events

        #region initialised fields

        /// <summary>
        /// This lock guards _ignoreParameterAddressList. List&lt;T&gt; is not thread-safe, so every
        /// access to the list should take this lock.
        /// </summary>
        private readonly object _ignoreParameterAddressListLock = new object();
        private readonly List<ParameterAddress> _ignoreParameterAddressList = new List<ParameterAddress>();
        private readonly object _parameterValueApplyLock = new object();
        private readonly object _abgleichResultLock = new object();
        /// <summary>
        /// The event starts unsignalled, so a wait on it blocks until it is set.
        /// </summary>
        private readonly ManualResetEvent _reInitLock = new ManualResetEvent(false);
        /// <summary>
        /// The event starts unsignalled, so waiters block until the device XML is signalled as
        /// available.
        /// </summary>
        private ManualResetEvent _waitForDeviceXmlEvent = new ManualResetEvent(false);
        /// <summary>
        /// This holds every manager in creation order. It is filled only in the constructor shown
        /// here.
        /// </summary>
        private IList<IManager> _managers = new List<IManager>();
        private object _suspendResumeEventingLock = new object();

        #endregion initialised fields

        #region constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="LogicBase"/> class and creates all managers.
        /// </summary>
        public LogicBase()
        {
            // The managers are created from the base constructor, so the abstract factories run
            // before any constructor body of the derived class. Derived fields that are set in
            // those constructors are not yet assigned inside the Create* overrides.
            _recordTableManager = CreateRecordTableManager(this);
            // _managers keeps the creation order. Any code that walks this list handles the
            // managers in exactly this order.
            _managers.Add(_recordTableManager);
            _driveComponentsManager = CreateDriveComponentsManager(this);
            _managers.Add(_driveComponentsManager);
            _traceConfigurationManager = CreateTraceConfigurationManager(this);
            _managers.Add(_traceConfigurationManager);
            _extendedProcessDataManager = CreateExtendedProcessDataManager(this);
            _managers.Add(_extendedProcessDataManager);
            _camTablesManager = CreateCamTablesManager(this);
            _managers.Add(_camTablesManager);
            _touchProbeManager = CreateTouchProbeManager(this);
            _managers.Add(_touchProbeManager);
            _formulasManager = CreateFormulasManager(this);
            _managers.Add(_formulasManager);
            _deviceEngpXmlManager = CreateDeviceEngpXmlManager(this);
            _managers.Add(_deviceEngpXmlManager);
            _traceResultsManager = CreateTraceResultManager(this);
            _managers.Add(_traceResultsManager);
            _autotuningResultsManager = CreateAutotuningResultManager(this);
            _managers.Add(_autotuningResultsManager);
            _reInitManager = CreateReInitManager(this);
            _managers.Add(_reInitManager);
            _closedLoopTableManager = CreateClosedLoopTableManager(this);
            _managers.Add(_closedLoopTableManager);
            _parameterGroupManager = CreateParameterGroupManager(this);
            _managers.Add(_parameterGroupManager);
            // The connection factory receives LogicBase instead of ILogic. The connection manager
            // may therefore use members that only exist on the base class.
            _connectionManager = CreateConnectionManager(this);
            _managers.Add(_connectionManager);
            _toolConnectionManager = CreateToolConnectionManager(this);
            _managers.Add(_toolConnectionManager);
            _toolOptionsManager = CreateToolOptionsManager(this);
            _managers.Add(_toolOptionsManager);
            _parameterRestrictionsManager = CreateParameterRestictionsManager(this);
            _managers.Add(_parameterRestrictionsManager);
            // The last four managers are built directly and cannot be replaced through a factory
            // override.
            _dataIssueManager = new DataIssueHandler.DataIssueManager(this);
            _managers.Add(_dataIssueManager);
            _timeMeasureInformationManager = new TimeMeasureInformationHandler.TimeMeasureInformationManager(this);
            _managers.Add(_timeMeasureInformationManager);
            _restartManager = new RestartHandler.RestartManager(this);
            _managers.Add(_restartManager);
            // The live mode manager gets ReadParametersResultCallback as its read callback, and
            // null for its third argument.
            _liveModeManager = new LiveModeHandler.LiveModeManager(this, ReadParametersResultCallback, null);
            _managers.Add(_liveModeManager);
            // This runs after every manager exists, so whatever the property setter touches can
            // rely on the manager fields being assigned.
            UnsavedChangesToDeviceDetected = false;
        }

        #endregion constructor
    }
}
