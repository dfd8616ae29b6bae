/*
 * Handles what happens to parameters while the tool is online and also activates cam table and
 * touch probe modes. An edited parameter is pushed from the data model to the device
 * asynchronously. Its address is held in a lock-guarded ignore list until the device answers, and
 * the answer is then applied back to the data model. Property setters attach change handlers to
 * the device-configured and re-init parameters, so only the current parameter instance reports
 * changes. On connection, two checks run: one for essential parameters that must be present, and
 * one comparing the project's identity code with the code read from the device EEPROM.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Reflection;
using System.Timers;
using Newtonsoft.Json;
using Zallevia.ClosedLoopSimulation;
using Zallevia.Connection.Contract;
using Zallevia.Drives.Configuration.Domain.Records;
using Zallevia.Drives.Configuration.Domain.Types;
using Zallevia.ParameterObserver.Contract.Model;
using Zallevia.ParameterObserver.Contract.Model.Connection;
using Zallevia.ParameterObserver.Contract.Server;
using Zallevia.Tool.Drives.CommonLibBase;
using Zallevia.Tool.Drives.CommonLibBase.Core;
using Zallevia.Tool.Drives.CommonLibBase.Extensions;
using Zallevia.Tool.Drives.CommonLibBase.Interfaces;
using Zallevia.Tool.Drives.CommonLibBase.Logging;
using Zallevia.Tool.Drives.CommonLibBase.Signals;
using Zallevia.Tool.Drives.CommonLibBase.StatusSources.Offline;
using Zallevia.Tool.Drives.CommonLibBase.StatusSources.Online;
using Zallevia.Tool.Drives.Interfaces;
using Zallevia.Tool.Drives.Interfaces.ArchitectureSpecific;
using Zallevia.Tool.Drives.Interfaces.ArchitectureSpecific.Configuration;
using Zallevia.Tool.Drives.Interfaces.Communication;
using Zallevia.Tool.Drives.Interfaces.Communication.Results;
using Zallevia.Tool.Drives.Interfaces.DataModel;
using Zallevia.Tool.Drives.Interfaces.DataModel.Data;
using Zallevia.Tool.Drives.Interfaces.DataModel.ParameterCategory;
using Zallevia.Tool.Drives.Interfaces.DataModel.Records;
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Drives.Interfaces.Logic.CamTable;
using Zallevia.Tool.Drives.Interfaces.Logic.Trace;
using Zallevia.Tool.Drives.Interfaces.Messenger;
using Zallevia.Tool.Drives.Interfaces.Messenger.Commands;
using Zallevia.Tool.Drives.Interfaces.Messenger.MessageArgs;
using Zallevia.Tool.Drives.Interfaces.ToolOption;
using Zallevia.Tool.Drives.Interfaces.ToolService;
using Zallevia.Tool.Drives.Localisation;
using Zallevia.Tool.Drives.LogicBase.AutoLogin;
using Zallevia.Tool.Drives.LogicBase.AutoLogin.ExportedEngineeringData;
using Zallevia.Tool.Drives.LogicBase.CamTable;
using Zallevia.Tool.Drives.LogicBase.ConnectionHandler;
using Zallevia.Tool.Drives.LogicBase.DataModelHandler;
using Zallevia.Tool.Drives.LogicBase.DeviceEngpXmlHandler;
using Zallevia.Tool.Drives.LogicBase.FileHandlers.DiagnosticSave;
using Zallevia.Tool.Drives.LogicBase.FileHandlers.ExportXmlSave;
using Zallevia.Tool.Drives.LogicBase.FileHandlers.LoadXmlEssentialData;
using Zallevia.Tool.Drives.LogicBase.FileHandlers.OnlineSnapshotSave;
using Zallevia.Tool.Drives.LogicBase.FileHandlers.SaveLoad;
using Zallevia.Tool.Drives.LogicBase.ParametrisationState;
using Zallevia.Tool.Drives.LogicBase.Target;
using Zallevia.Tool.Drives.LogicBase.Tracing;
using Zallevia.Tool.Drives.LogicBase.TransactionHandler;
using Zallevia.Tool.Drives.LogicBase.TransactionHandler.CamTableTransaction;
using Zallevia.Tool.Drives.LogicBase.TransactionHandler.DocumentationSection;
using Zallevia.Tool.Drives.LogicBase.TransactionHandler.UserFaultResetTransaction;
using Zallevia.Tool.Drives.LogicBase.UserFaultResetTransaction;
using Zallevia.Tool.Drives.LogicBase.UserSection;
using Zallevia.Tool.Drives.LogicBase.Utility;
using Zallevia.Tool.Drives.ToolOption;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Messages;
using CommandHandler = Zallevia.Tool.Drives.LogicBase.CommandHandler.CommandHandler;
using SteppingUnitConverter = Zallevia.Tool.Drives.LogicBase.CommandHandler.SteppingUnitConverter;

namespace Zallevia.Tool.Drives.LogicBase
{
    public abstract partial class LogicBase : Interfaces.Logic.ILogic, IService, INeedMessenger, INeedInitialise, INeedDataModel, INeedCommunication, INeedArchitectureSpecific
    {
        /// <summary>
        /// Change handler for a parameter. It reacts only to "ObjectValue" changes, so other
        /// property notifications cost nothing. While DontUpdateUnits is set, nothing is rebuilt.
        /// Otherwise a fresh user unit converter is created and handed to the data model, and
        /// nothing is pushed if the delegate or the data model is null.
        /// </summary>
        private void UpdateUserUnitConverterOnly(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
        {
            if (propertyChangedEventArgs.PropertyName != "ObjectValue")
            {
                return;
            }
            if (!DontUpdateUnits)
            {
                var userUnitConverter = CreateUserUnitConverter();
                DataModelRequestDelegate?.Invoke()?.UpdateOnlyUserUnitConverter(userUnitConverter);
            }
        }
        
        /// <summary>
        /// Writes one changed data model parameter to the device. This happens only when the logic
        /// is Ready and only for writeable parameters.
        /// </summary>
        private void DataModelOnlineParameterChanged(DataMessageArgs<IToolParameter> dataMessageArgs)
        {
            if (LogicOnlineState == LogicOnlineState.Ready)
            {
                // The write is skipped in three cases: the change is for
                // _updateParameterIdentifier, the engp XML manager is locked, or a unit change is
                // in progress online. Each case stops the change from being written back to the
                // device.
                if (!Equals(_updateParameterIdentifier, dataMessageArgs?.Data?.ParameterIdentifier) && !_deviceEngpXmlManager.Locked && !_unitIsChangingInOnlineState)
                {
                    if (dataMessageArgs?.Data != null && dataMessageArgs.Data.IsWriteable)
                    {
                        // The address is added before the asynchronous write starts and removed
                        // only inside the completion callback. The ignore list therefore holds
                        // exactly the addresses whose write is still pending.
                        AddToIgnoreList(dataMessageArgs.Data?.ParameterIdentifier?.ParameterAddress);
                        WriteParameterToDeviceAsync(dataMessageArgs.Data, parameterisationResult => {
                            // The return code starts as UnknownError. It is replaced only when the
                            // first result element exists and its Error is a defined
                            // MethodReturnCode value. A null or empty result, or an undefined
                            // numeric error, keeps UnknownError and leads to the not-written
                            // message below.
                            var returnCode = MethodReturnCode.UnknownError;
                            var firstElementResult = parameterisationResult?.Parameters.FirstOrDefault().Value;
                            if (firstElementResult != null)
                            {
                                if (Enum.IsDefined(typeof(MethodReturnCode), firstElementResult.Error))
                                {
                                    returnCode = firstElementResult.Error;
                                }
                            }
                            // Whatever value the device returned for the first parameter is
                            // applied to the data model even when the write failed. This runs
                            // before the address leaves the ignore list.
                            var parameter = parameterisationResult?.Parameters?.FirstOrDefault().Key;
                            var elementResult = parameterisationResult?.Parameters?.FirstOrDefault().Value;
                            ApplyOnlineParameterValueToDataModel(parameter, elementResult);
                            RemoveFromIgnoreList(dataMessageArgs?.Data?.ParameterIdentifier?.ParameterAddress);
                            // Any code other than NoError is reported together with the parameter
                            // identifier at Info level. UnknownError is reported the same way.
                            if (returnCode != MethodReturnCode.NoError)
                            {
                                Messenger?.Send(MessageTypeDefines.LogicSingleParameterCouldNotBeWritten,
                                    new DataMessageArgs<KeyValuePair<MethodReturnCode, ParameterIdentifier>>(
                                        new KeyValuePair<MethodReturnCode, ParameterIdentifier>(returnCode, dataMessageArgs?.Data?.ParameterIdentifier),
                                        LoggingLevel.Info, $"Parameter: {dataMessageArgs?.Data?.ParameterIdentifier} not writable."));
                            }
                        });
                    }
                }
            }
        }
        
        /// <summary>
        /// Adds an address under _ignoreParameterAddressListLock, because completion callbacks may
        /// run on other threads. A null address is never tracked.
        /// </summary>
        private void AddToIgnoreList(ParameterAddress address)
        {
            if (address != null)
            {
                lock (_ignoreParameterAddressListLock)
                {
                    _ignoreParameterAddressList.Add(address);
                }
            }
        }
        
        /// <summary>
        /// Counterpart of AddToIgnoreList and uses the same lock. A null address is ignored, which
        /// matches the add side.
        /// </summary>
        private void RemoveFromIgnoreList(ParameterAddress address)
        {
            if (address != null)
            {
                lock (_ignoreParameterAddressListLock)
                {
                    _ignoreParameterAddressList.Remove(address);
                }
            }
        }
        
        /// <summary>
        /// Moves the change handler from the old parameter to the new one. Only the current
        /// instance raises IsDeviceConfiguredOnPropertyChanged. Assigning null simply detaches the
        /// old parameter.
        /// </summary>
        public IToolParameter IsDeviceConfigured
        {
            get => _isDeviceConfigured;
            set
            {
                if (_isDeviceConfigured != null)
                {
                    _isDeviceConfigured.PropertyChanged -= IsDeviceConfiguredOnPropertyChanged;
                }
                _isDeviceConfigured = value;
                if (_isDeviceConfigured != null)
                {
                    _isDeviceConfigured.PropertyChanged += IsDeviceConfiguredOnPropertyChanged;
                }
            }
        }
        
        /// <summary>
        /// Swaps the handler like IsDeviceConfigured and then raises the re-init state at once, so
        /// listeners learn the current value without waiting for a change. For a non-null value the
        /// message goes out twice: once for "ObjectValue" and once for the empty name. For null it
        /// goes out once and reports false.
        /// </summary>
        public IToolParameter ReInitRequestedToolParameter
        {
            get => _reInitRequestedToolParameter;
            set
            {
                if (_reInitRequestedToolParameter != null)
                {
                    _reInitRequestedToolParameter.PropertyChanged -= IsReInitRequestedChanged;
                }
                _reInitRequestedToolParameter = value;
                if (_reInitRequestedToolParameter != null)
                {
                    _reInitRequestedToolParameter.PropertyChanged += IsReInitRequestedChanged;
                    IsReInitRequestedChanged(this, new PropertyChangedEventArgs("ObjectValue"));
                }
                IsReInitRequestedChanged(this, new PropertyChangedEventArgs(string.Empty));
            }
        }
        /// <summary>
        /// An empty property name is accepted alongside "ObjectValue" and means all properties
        /// changed. The flag sent is true only while the device can be communicated with and the
        /// parameter reads true. A missing parameter counts as false.
        /// </summary>
        private void IsReInitRequestedChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == string.Empty || e.PropertyName == "ObjectValue")
            {
                Messenger?.Send(MessageTypeDefines.ReInitRequestedChanged, 
                    new BoolMessageArgs(CanCommunicateWithDevice && (ReInitRequestedToolParameter?.GetAs<bool>() ?? false),
                        LoggingLevel.Debug, $"ReInitRequested: {CanCommunicateWithDevice && (ReInitRequestedToolParameter?.GetAs<bool>() ?? false)}"));
            }
        }
        
        /// <summary>
        /// Created lazily on first access. Later calls return the same instance.
        /// </summary>
        public IEtherCatConnectionData EtherCatConnectionData => _etherCatConnectionData ?? (_etherCatConnectionData = new ToolConnectionHandler.EtherCatConnectionData());
        
        /// <summary>
        /// Returns null when no data model is loaded.
        /// </summary>
        public IEnumerable<IRecordSetGroupContainer> GetRecordTypeGroupingInformation()
        {
            return DataModel?.GetRecordTypeGroupingInformation();
        }
        
        /// <summary>
        /// Reads the characteristics of the first cam table only. Returns null when there are no
        /// cam tables.
        /// </summary>
        public IEnumerable<EnumEntry> GetCamCharacteristicsInformation()
        {
            return _camTablesManager.CamTables.FirstOrDefault()?.GetCamCharacteristicsInformation();
        }
        
        /// <summary>
        /// Returns silently unless operationMode belongs to CamControllerModeEnumDefinition. The
        /// activation runs asynchronously. The given parameters are read back from the device only
        /// if readParameters is non-null and activation returned NoError, so a failed activation
        /// leaves the data model as it was.
        /// </summary>
        public void ActivateCamTableParameters(EnumEntry operationMode, ushort componentIndexer, IEnumerable<IToolParameter> readParameters = null)
        {
            if (!Equals(operationMode.Parent, CamControllerModeEnumDefinition))
            {
                return;
            }                    
            CommunicationRequestDelegate?.Invoke()?.Parameterisation?.ActivateCamTableParametersAsync(operationMode, componentIndexer, returnCode => {
                if (readParameters != null && returnCode == MethodReturnCode.NoError)
                {
                    ReadParametersFromDeviceAsync(readParameters, null, true);
                }
            });
        }
        
        /// <summary>
        /// Finds every data list entry with the same axis, id and list indexer as
        /// TouchProbeReferenceParameterAddress and returns their indexers in ascending order. For
        /// example, matching entries with indexers 3, 1 and 2 yield 1, 2, 3. The query is deferred
        /// and is re-evaluated each time it is enumerated. A null data list returns null rather
        /// than an empty sequence.
        /// </summary>
        public IEnumerable<ushort> GetTouchProbeComponentIndexers()
        {
            var dataList = GetDataList(true);
            if (dataList == null)
            {
                return null;
            }
            return dataList
                    .Where(x =>
                        x?.ParameterIdentifier?.AxisId == TouchProbeReferenceParameterAddress?.AxisId &&
                        x?.ParameterIdentifier?.Id == TouchProbeReferenceParameterAddress?.Id &&
                        x?.ParameterIdentifier?.ListIndexer == TouchProbeReferenceParameterAddress?.ListIndexer)
                    .Select(x => x.ParameterIdentifier.Indexer)
                    .OrderBy(x => x);
        }
        /// <summary>
        /// Same flow as ActivateCamTableParameters, but the mode must belong to
        /// TouchProbeModeEnumDefinition before the device is asked to activate anything.
        /// </summary>
        public void ActivateTouchProbeParameters(EnumEntry operationMode, ushort componentIndexer, IEnumerable<IToolParameter> readParameters = null)
        {
            if (!Equals(operationMode.Parent, TouchProbeModeEnumDefinition))
            {
                return;
            }                    
            CommunicationRequestDelegate?.Invoke()?.Parameterisation?.ActivateTouchProbeParametersAsync(operationMode, componentIndexer, returnCode => {
                if (readParameters != null && returnCode == MethodReturnCode.NoError)
                {
                    ReadParametersFromDeviceAsync(readParameters, null, true);
                }
            });
        }
        
        /// <summary>
        /// The list always starts with the device parameter set and then the internal parameter
        /// set. After those comes one CSV trace set per trace result, so three trace results give
        /// five entries in all.
        /// </summary>
        public IEnumerable<IToolDataSet> GetOnlineSnapshotDataSets()
        {
            var returnList = new List<IToolDataSet>();
            var doc = new CsvOnlineSnapshotDeviceParametersData1_1(this, Messenger);
            var intData = new CsvOnlineSnapshotInternalParametersData1_1(this, Messenger);
            returnList.Add(doc);
            returnList.Add(intData);
            if (TraceResults != null)
            {
                foreach (var result in TraceResults.TraceResultList)
                {
                    returnList.Add(new CsvTraceData(this, Messenger, result));
                }  
            }
            return returnList;
        }
        
        /// <summary>
        /// The connection manager is told about the disconnect first. Only then does the shared
        /// disconnect handling run, with its error flag set.
        /// </summary>
        private void ErroneousDisconectionChangedMethod(Sdk.Messenger.Interfaces.MessageArgs messageArgs)
        {
            _connectionManager?.OnDisconnecting();

            DisconnectedFromDevice(true);   // errorhandling
        }
        /// <summary>
        /// Returns true and disconnects unless the active user unit, next user unit and controller
        /// NOC code parameters all exist and none is flagged as not part of the firmware. The user
        /// is shown an error box before the disconnect.
        /// </summary>
        private bool EssentialParametersMissing()
        {
            var visualHint = "Please wait...";
            var missing = true;
            var essentialParameters = new List<KeyValuePair<ParameterAddress, IToolParameter>>();
            essentialParameters.Add(
                new KeyValuePair<ParameterAddress, IToolParameter>(ActiveUserUnitParameterAddress, GetToolParameter(ActiveUserUnitParameterAddress, true)));
            essentialParameters.Add(
                new KeyValuePair<ParameterAddress, IToolParameter>(NextUserUnitParameterAddress, GetToolParameter(NextUserUnitParameterAddress, true)));
            essentialParameters.Add(
                new KeyValuePair<ParameterAddress, IToolParameter>(NocCodeControllerParameterAddress, GetToolParameter(NocCodeControllerParameterAddress, true)));
            // A null lookup result is tested first, so the firmware flag below is read only on
            // non-null parameters.
            if (essentialParameters.Any(x => x.Value == null) == false)
            {
                if (essentialParameters.Any(x => x.Value.IsNotPartOfFirmware) == false)
                {
                    missing = false;
                }
            }
            if (missing)
            {               
                var messageHead = Translation.CmmtAsLogicCannotInterpretDeviceInfoText;
                var messageText = string.Empty;
                if (essentialParameters.Count > 0)                
                {
                    // The message lists every essential parameter, not only the missing ones. The
                    // name is left blank for a parameter that could not be found.
                    messageText += Translation.CmmtAsLogicParametersText + " " + essentialParameters.First().Key?.ToString() + " " + essentialParameters.First().Value?.Name;
                    for (int i = 1; i < essentialParameters.Count; i++)
                    {
                        messageText += ", " + essentialParameters[i].Key?.ToString() + " " + essentialParameters[i].Value?.Name;
                    }
                    messageText += Translation.CmmtAsLogicIsMissingText + Environment.NewLine
                        + Translation.CmmtAsLogicConnectionNotEstablishedText;
                }
                Messenger?.Send(MessageTypeDefines.ShowInfoBox,
                    new InfoBoxMessageArgs(InfoBoxMessageArgs.InfoBoxTypeDefine.ErrorMessageBox, messageHead, messageText, LoggingLevel.Error, $"Collecting device information:{visualHint}"));
                Disconnect(false, true);
                return true;
            }
            return false;
        }
        /// <summary>
        /// Compares the NOC code stored as the project value with the NOC code reported in the
        /// connection result. A null on either side is treated as an empty string. The two part
        /// numbers are passed to the dialog but are not compared here.
        /// </summary>
        private bool MainDeviceEepromComparisonHandled(IConnectionResult connectionResult)
        {
            var handled = false;
            var nocCodecompare = GetToolParameter(NocCodeControllerParameterAddress, true)?.ProjectValue?.ToString() ?? string.Empty;
            var nocCodeDevice = connectionResult?.NocCode ?? string.Empty;
            var partNumbercompare = GetToolParameter(PartNumberControllerParameterAddress, true)?.ProjectValue?.ToString() ?? string.Empty;
            var partNumberDevice = connectionResult?.PartNumber ?? string.Empty;
            // If the codes differ, for example an empty project value against a non-empty device
            // code, the comparison dialog is requested. Its button callback ignores the pressed
            // button.
            if (!Equals(nocCodecompare, nocCodeDevice))
            {
                var requestArgs = new EepromMainDeviceComparisonRequestMessageArgs(
                    buttonState => { }, LoggingLevel.Debug, "Compare Eeprom MainDevice Data") {
                    NocCodeDeviceEEPROM = nocCodeDevice,
                    NocCodeControllerOnline = nocCodecompare,
                    PartNumberDeviceEEPROM = partNumberDevice,
                    PartNumberControllerOnline = partNumbercompare
                };
                Messenger?.SendRequest(MessageTypeDefines.ShowMainDeviceEepromComparisonDialog, requestArgs);
            }
            // The disconnect only happens when handled is true.
            if (handled)
            {
                Disconnect(true, true);
            }
            return handled;
        }
    }
}
