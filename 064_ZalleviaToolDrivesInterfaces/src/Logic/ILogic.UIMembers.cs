// The members of the drive logic the drives UI base (067) uses: its page, dialog, wizard and context menu view models
// reach them through ILogic. Their signatures are those of LogicBase (066), which implements them.
namespace Zallevia.Tool.Drives.Interfaces.Logic
{
    using System;
    using System.Collections.Generic;
    using Zallevia.Tool.Drives.CommonLibBase;
    using Zallevia.Tool.Drives.Interfaces.Communication;
    using Zallevia.Tool.Drives.Interfaces.Communication.Results;
    using Zallevia.Tool.Drives.Interfaces.DataModel;
    using Zallevia.Tool.Drives.Interfaces.Logic.CamTable;
    using Zallevia.Tool.Drives.Interfaces.Logic.ConnectionHandler;
    using Zallevia.Tool.Drives.Interfaces.Logic.ExtendedProcessData;
    using Zallevia.Tool.Drives.Interfaces.Logic.ParameterRestrictions;
    using Zallevia.Tool.Drives.Interfaces.Logic.RecordTable;
    using Zallevia.Tool.Drives.Interfaces.Logic.TimeMeasureInformationHandler;
    using Zallevia.Tool.Drives.Interfaces.Logic.Trace;
    using Zallevia.Tool.Drives.Localisation;
    using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
    using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Interfaces;

    public partial interface ILogic
    {
        // The logic's parts
        IConnectionHandler ConnectionHandler { get; }
        IRecordTable RecordTable { get; }
        IParameterRestrictionsManager ParameterRestrictionsManager { get; }
        ITimeMeasureInformationManager TimeMeasureInformationManager { get; }
        ITraceResultManager TraceResultManager { get; }
        ITranslationContainer TranslationContainer { get; set; }
        LogicConnectionQuality LogicConnectionQuality { get; }
        string HelpFileName { get; }
        bool TestDatabaseInUse { get; }
        bool UnsavedChangesToDeviceDetected { get; }

        // Data model
        IEnumerable<IParameterGroupTreeEntry> GetParameterGroupDefinitionTree();
        IEnumerable<IRecordSetGroupContainer> GetRecordTypeGroupingInformation();
        IEnumerable<EnumEntry> GetCamCharacteristicsInformation();
        List<KeyValuePair<string, string>> SaveKeyValueDictionaryToDataModel(Dictionary<string, string> dictionary);
        void ActivateCamTableParameters(EnumEntry operationMode, ushort componentIndexer, IEnumerable<IToolParameter> readParameters = null);
        void ActivateTouchProbeParameters(EnumEntry operationMode, ushort componentIndexer, IEnumerable<IToolParameter> readParameters = null);
        byte[] GetParExport(Func<IEnumerable<IToolParameter>> getDeviceParametersFunc, out IToolParameter[] notExportedParameters);
        byte[] GetPckExport(Func<IEnumerable<IToolParameter>> getDeviceParametersFunc, out IToolParameter[] notExportedParameters);

        // Reading and writing the device
        void ReadFromDeviceAsync(Action<IParameterisationResult> callback = null, bool silent = false, bool isCopy = false);
        void ReadParameterFromDeviceAsync(IToolParameter parameter, Action<IParameterisationResult> callback, bool silent = false);
        void ReadParametersFromDeviceSync(IEnumerable<IToolParameter> parameters, bool silent = false);
        void WriteToDeviceAsync(Action<bool> callback = null);
        void SaveToDefaultOnDevice(Action<bool> callback);
        void ReInitOnDevice(Action<bool> callback, bool silent = false);
        void RestartDevice(Action<bool> callback, bool reconnect);
        void RemoveParameterSet(ushort requestedSlotIndex, Action<MethodReturnCode> callback);
        void RemoveApplicationInformation(ushort requestedSlotIndex, Action<MethodReturnCode> callback);

        // Methods of the device
        List<IMethodDefinition> GetMethodList(bool filteredByRole = true);
        IMethodDefinition GetMethodDefinition(string methodAddressString, bool filteredByRole = true);
        IMethodDefinition GetMethodDefinition(MethodIdentifier methodIdentifier, bool filteredByRole = true);
        IMethodDefinition GetMethodDefinition(MethodAddress methodAddress, bool filteredByRole = true);
        bool ExecuteMethodAsync(IMethodDefinition methodDefinition, IEnumerable<object> objects, Action<KeyValuePair<byte, IEnumerable<object>>> callback);

        // Movements
        void JogLeft(Action<bool> callback);
        void JogRight(Action<bool> callback);
        void JogStop(Action<bool> callback);
        void SingleStepLeft(long distance, float velocity, Action<bool> callback);
        void SingleStepRight(long distance, float velocity, Action<bool> callback);
        void MoveToTargetPosition(long targetPosition, float velocity, Action<bool> callback);
        void RequestStopAsync(Action<bool> callback);
        void StartHoming(EnumEntry method, Action<bool> callback);
        void SaveOffsetToEncoder(Action<IDataExchangeResult> callback);
        void EngageHoldingBrake(EnumEntry brakeSelector, Action<bool> callback);
        void DisengageHoldingBrake(EnumEntry brakeSelector, Action<bool> callback);
        void SetClosedLoopSetByDevice(Action<bool> callback, uint id, float transitionTime = 2f);

        // Autotuning
        void ExecuteAutotuningAlgorithm(Action<bool> callback);
        void ExecuteAutotuningTestRun(Action<bool> callback);
        void AssignAutotuningParameters(Action<bool> callback);
        void ReadAutotuningResultFromDeviceAsync(Action<Zallevia.Tool.Drives.Interfaces.Communication.Results.IAutotuningResult> callback = null);

        // Diagnosis
        void GetCurrentDiagnosisMessagesAsync(Action<IDictionary<DiagnosisMessage, IDiagnosisDefinition>> callback);
        void GetHistoryDiagnosisMessagesAsync(Action<IDictionary<DiagnosisMessage, IDiagnosisDefinition>> callback);
        void AcknowledgeAllDiagnosisMessagesAsync(Action<bool> callback = null);
        void AcknowledgeAxisDiagnosisMessagesAsync(ushort axisId, Action<bool> callback);

        // Trace
        void StartTraceOnDevice();
        void StopTraceOnDevice();
        void ReadTraceResultFromDeviceAsync(Action<ITraceResult> callback);
        void ImportCsvTrace(string fileContent, string fileName);
        void ImportFdmTrace(byte[] dataBytes, string fileName);

        // Licence and first setup
        void ReadDefaultLicenseFileAsync(Action<string> callback, Action<int> progressStatus = null);
        bool FirstSetupWizardActive { get; set; }

        // Description and translation files of the device
        string GetFirmwareTranslationCsvText();
        string GetOptionalTranslationCsvText();
        bool SetOptionalTranslationCsvText(string text);
        void ResetOptionalTranslationCsvText();
        void ResetOptionalDeviceXmlText();
    }
}
