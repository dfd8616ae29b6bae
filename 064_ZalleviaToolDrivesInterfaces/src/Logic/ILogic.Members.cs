// The members of the drive logic the parts reach through ILogic (the drives logic parts 066, the UI 067, the drive
// configuration 063, the tool 059, the CMMT-AS logic 053). Their signatures are those of LogicBase (066), which
// implements them.
namespace Zallevia.Tool.Drives.Interfaces.Logic
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using Zallevia.Tool.Drives.CommonLibBase;
    using Zallevia.Tool.Drives.Interfaces.Communication.Results;
    using Zallevia.Tool.Drives.Interfaces.Configuration;
    using Zallevia.Tool.Drives.Interfaces.DataModel;
    using Zallevia.Tool.Drives.Interfaces.Logic.ClosedLoopTable;
    using Zallevia.Tool.Drives.Interfaces.Logic.DataIssueHandler;
    using Zallevia.Tool.Drives.Interfaces.Logic.DriveComponents;
    using Zallevia.Tool.Drives.Interfaces.Logic.Formulas;
    using Zallevia.Tool.Drives.Interfaces.Logic.RecordTable;
    using Zallevia.Tool.Drives.Interfaces.Logic.Trace;
    using Zallevia.Tool.Drives.Interfaces.Logic.TraceConfiguration;
    using Zallevia.Tool.Drives.Interfaces.ToolService;
    using Zallevia.Tool.Drives.LogicBase.LiveModeHandler;
    using Zallevia.Tool.XMLHandler.XMLInterpreter;
    using Zallevia.Tool.XMLHandler.XMLInterpreter.Data.Associations.RecordSet;
    using Zallevia.Tool.XMLHandler.XMLInterpreter.Data.Associations.RecordSetTransition;
    using Zallevia.Tool.XMLHandler.XMLInterpreter.Data.Associations.TraceCommonSignals;
    using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
    using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Interfaces;

    public partial interface ILogic
    {
        ObservableCollection<IBusConnector> BusConnectors { get; set; }
        IEnumerable<Zallevia.Tool.Drives.Interfaces.Logic.CamTable.ICamTable> CamTables { get; }
        IEnumerable<ushort> GetTouchProbeComponentIndexers();
        Zallevia.Tool.Drives.Interfaces.Logic.ExtendedProcessData.IProcessChannelConfiguration ProcessChannelConfiguration { get; }
        IClosedLoopTable ClosedLoopTable { get; }
        void CleanUp();
        UserUnitConverter CreateUserUnitConverter();
        IDataIssueManager DataIssueManager { get; }
        DataState DataTreeState { get; }
        bool DontUpdateUnits { get; set; }
        IDriveComponentService DriveComponentService { get; }
        IDriveComponents DriveComponents { get; }
        IEtherCatConnectionData EtherCatConnectionData { get; }
        IFormulasManager FormulasManager { get; }
        PhysicalUnitDefinition GetActualPhysicalUnitDefinitionForPhysicalQuantity(IPhysicalQuantity physicalQuantity);
        string GetConnectionAddress();
        KeyValuePair<string, string>[] GetConnectionParameters();
        bool SetConnectionAddress(string address);
        bool SetConnectionParameters(KeyValuePair<string, string>[] parameters);
        bool Disconnect(bool hardDisconnect = false, bool closeCurrentProgressDialog = true);
        List<IToolParameter> GetDataList(bool filteredByRole = true);
        List<IDiagnosisDefinition> GetDiagnosisList();
        string GetFirmwareDeviceXmlText();
        IEnumerable<EnumEntry> GetLegalRecordTransitionEnumPosibilities();
        string GetOptionalDeviceXmlText();
        IParameterGroupDefinition GetParameterGroupDefinition(string parameterGroupKey);
        RecordSetDefinition GetRecordSetDefinitionByEnumEntry(EnumEntry recordTypeEnumEntry);
        IToolParameter GetToolParameter(ushort axisId, uint id, ushort indexer, ushort listIndexer, bool filteredByRole = true);
        IToolParameter GetToolParameter(ParameterIdentifier parameterIdentifier, bool filteredByRole = true);
        IToolParameter GetToolParameter(ParameterAddress parameterAddress, bool filteredByRole = true);
        IToolParameter GetToolParameter(ParameterIdentifier parameterIdentifier, Type type, bool filteredByRole = true);
        IToolParameter GetToolParameter(ParameterAddress parameterAddress, Type type, bool filteredByRole = true);
        IToolParameter GetToolParameter(string identifierText, bool filteredByRole = true);
        IToolValue GetToolValue(InternalParameterAddress parameterAddress);
        IToolValue GetToolValue(string identifierText);
        List<IToolValue> GetToolValueList();
        TraceCommonSignalsDefinition GetTraceCommonSignalsDefinition();
        IHostServicesProvider HostServicesProvider { get; set; }
        bool IsDebugModeEnabled { get; set; }
        bool IsDeveloperModeEnabled { get; }
        bool IsDeveloperModeEnabledByTestDatabase { get; set; }
        bool IsDeveloperModeEnabledPlugin { get; set; }
        ILiveModeManager LiveModeManager { get; }
        LogicOnlineState LogicOnlineState { get; set; }
        IEnumerable<ParameterAddress> MonitorParameterAddresses { get; }
        IEnumerable<ParameterAddress> ObservableParameterAddresses { get; }
        string PluginType { get; }
        void PostpareLoad();
        void PostparePaste();
        void PrepareCopy();
        void PrepareLoad();
        void PreparePaste();
        void PrepareSave();
        IEnumerable<ParameterAddress> ReadOnlyParameterAddressesNeededInProjectDataModel { get; }
        void ReadParametersFromDeviceAsync(IEnumerable<IToolParameter> parameters, Action<IParameterisationResult> callback, bool silent = false);
        bool ResetDataModelParameters();
        bool ResetDistanceSpeedAccelerationJerkParameters();
        void ResetFirmwareDeviceXmlText();
        void ResumeEventingOfManagers();
        bool SetDefaultDeviceXmlFile(string deviceName, DeviceFileChangeReason deviceFileChangeReason);
        void SetFirmwareDeviceXmlFileForNextLoad(KeyValuePair<string, byte[]> file);
        void SetOptionalDeviceXmlFileForNextLoad(KeyValuePair<string, byte[]> file);
        void SuspendEventingOfManagers();
        ITraceConfiguration TraceConfiguration { get; }
        ITraceResults TraceResults { get; }
        ITransitionTable TransitionTable { get; }
        void WriteDataModelToolFileToDevice(Action<IDataExchangeResult> callback);
        RecordSetTransitionDefinition GetRecordSetTransitionDefinitionByEnumEntry(EnumEntry transitionTypeEnumEntry);
        bool Connect(bool silent = false, ConnectionFlag connectionFlag = ConnectionFlag.None);
    }
}
