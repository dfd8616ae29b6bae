using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Zallevia.ClosedLoopSimulation;
using Zallevia.ClosedLoopSimulation.Contracts;
using Zallevia.Drives.Configuration.Domain;
using Zallevia.Drives.Configuration.Interfaces.ChangeTracking;
using Zallevia.Drives.Configuration.Interfaces.ParameterManagement;
using Zallevia.EngineeringData.Contract;
using Zallevia.EngineeringData.Contract.ContractChanged.v_1_0;
using Zallevia.Tool.Drives.CommonLibBase;
using Zallevia.Tool.Drives.CommonLibBase.Interfaces;
using Zallevia.Tool.Drives.CommonLibBase.ParameterValueBase;
using Zallevia.Tool.Drives.Interfaces;
using Zallevia.Tool.Drives.Interfaces.ArchitectureSpecific;
using Zallevia.Tool.Drives.Interfaces.Communication;
using Zallevia.Tool.Drives.Interfaces.Communication.Results;
using Zallevia.Tool.Drives.Interfaces.Communication.Transport;
using Zallevia.Tool.Drives.Interfaces.DataModel;
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Drives.Interfaces.Logic.DataIssueHandler;
using Zallevia.Tool.Drives.Interfaces.Logic.Formulas;
using Zallevia.Tool.Drives.Interfaces.Logic.ParameterShow;
using Zallevia.Tool.Drives.Interfaces.Logic.Trace;
using Zallevia.Tool.Drives.Interfaces.Messenger;
using Zallevia.Tool.Drives.Interfaces.Simulation;
using Zallevia.Tool.Drives.Interfaces.ToolService;
using Zallevia.Tool.Drives.Localisation;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using Zallevia.Tool.ToolToToolContractAgreements;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using Newtonsoft.Json;
using Task = System.Threading.Tasks.Task;


#if UNIT_TEST
 namespace Tests.InternalPort.Zallevia.Tool.Drives.LogicBase
#else
 namespace Zallevia.Tool.Drives.LogicBase
#endif
{
    public abstract partial class LogicBase : ILogic, IService, INeedMessenger, INeedInitialise, INeedDataModel, INeedCommunication, INeedArchitectureSpecific
    {
        /// <summary>
        /// Vergleicht Projekt- und Gerätedaten nach dem Connect und einem Read aller Daten vom Gerät. Anschließend wird der gewünschte User-Dialog angezeigt
        /// oder die Daten synchronisiert.
        /// </summary>
        /// <param name="connectionResult"></param>
        private void ComparingToolandDeviceDataAsync(IConnectionResult connectionResult)
        {
            if (StopConnectingProcess)
            {
                if (HasConnectionProgressCompletedContainer != null)
                    HasConnectionProgressCompletedContainer.HasCompleted = true;
                return;
            }

            var disableIssueToken = new DisableStateToken();
            var disableFormulaToken = new DisableStateToken();
            _dataIssueManager?.DisableIssueReporting(disableIssueToken);
            _formulasManager?.DisableFormulas(disableFormulaToken);

            ReadFromDeviceAsync(b =>
            {
                _formulasManager?.EnableFormulas(disableFormulaToken);
                _dataIssueManager?.EnableIssueReporting(disableIssueToken);
                var comparisonResult = SubDeviceComparisonHandled(connectionResult, _connectFlag);

                if (comparisonResult == SubDeviceComparisonResult.Finished)
                    return;

                if (StopConnectingProcess)
                {
                    if (HasConnectionProgressCompletedContainer != null)
                        HasConnectionProgressCompletedContainer.HasCompleted = true;
                    return;
                }

                if (_connectFlag != ConnectionFlag.ConnectAndDetect)
                {
                    CheckForOtherConnections();
                }

                _abgleichResult = b;
                try
                {

                    if (_connectFlag == ConnectionFlag.OnlyConnect)
                    {
                        SyncProjectDataToDevice();
                        if (HasConnectionProgressCompletedContainer != null)
                            HasConnectionProgressCompletedContainer.HasCompleted = true;
                        return;
                    }

                    if (_connectFlag == ConnectionFlag.ConnectAndDetect)
                    {
                        SyncDeviceDataToProject();
                        if (HasConnectionProgressCompletedContainer != null)
                            HasConnectionProgressCompletedContainer.HasCompleted = true;
                        return;
                    }


                    lock (_abgleichResultLock)
                    {
                        if (StopConnectingProcess)
                        {
                            if (HasConnectionProgressCompletedContainer != null)
                                HasConnectionProgressCompletedContainer.HasCompleted = true;
                            return;
                        }
                        //Device has a configuration
                        if (IsDeviceConfigured.ProjectItem.GetAs<bool>() && IsDeviceConfigured.OnlineItem.GetAs<bool>())
                        {
                            var deviceData = GetDataList();
                            if (deviceData?.Where(x => x?.IsUserReadable == true).Any(x => Equals(x.ProjectItem?.HasErrors, true)) == true)
                            {
                                HasConnectionProgressCompletedContainer.HasCompleted = true;
                                if (StopConnectingProcess)
                                    return;

                                _hasConnectionProgressCompletedContainer = new HasCompletedContainer();

                                Messenger?.SendRequest(
                                    MessageTypeDefines.ShowUserOverrideProjectValuesInvalidParameters,
                                    new RequestMessageArgs<ButtonState>(
                                        result =>
                                        {
                                            if (result == ButtonState.Yes) //Start Device to Project
                                            {

                                                Messenger?.SendRequest(
                                                    MessageTypeDefines.ShowProgressDialog,
                                                    new RequestProgressDialogMessageArgs(
                                                        header: ConnectionProgressHeaderContainer,
                                                        message: ConnectionProgressMessageContainer,
                                                        hasCompleted: HasConnectionProgressCompletedContainer,
                                                        loggingLevel: LoggingLevel.Transfer,
                                                        functionAreaId: "Sync",
                                                        completeBar: false,
                                                        cancelAction: null));

                                                SyncDeviceToProjectWithProgress();
                                            }
                                            else //Cancel Connection, Disconnect anyway. User have to be in Offline mode after Cancel
                                            {
                                                Task.Run(() => Disconnect());
                                            }
                                        },
                                        LoggingLevel.Valuation,
                                        "Invalid Parameters Device to Project"));
                                return;
                            }

                            var projectData = GetDataList();

                            var toSync = projectData?.Where(toolParameter =>
                            {
                                if (!toolParameter.AreProjectAndOnlineValueEqual() && toolParameter.IsUserWriteable)
                                {
                                    //EncoderOffsets and Homings contain elements where only some of them are part of the Firmware
                                    if (toolParameter.DataStorageId != 1) //Only check if not Public
                                        return AdditionalParameterAddressesForSync?.Contains(toolParameter.ParameterIdentifier.ParameterAddress) == true;

                                    return true;
                                }

                                return false;
                            }).Where(toolParameter => !toolParameter.IsNotPartOfFirmware)
                                .ToList();

                            if (toSync != null && toSync.Any())
                            {
                                HasConnectionProgressCompletedContainer.HasCompleted = true;
                                if (StopConnectingProcess)
                                    return;

                                _hasConnectionProgressCompletedContainer = new HasCompletedContainer();

                                if (comparisonResult == SubDeviceComparisonResult.WriteToDevice) //Automatically start Project to Device because the master drive has changed
                                {
                                    Task.Run(() =>
                                    {
                                        Messenger?.SendRequest(
                                            MessageTypeDefines.ShowProgressDialog,
                                            new RequestProgressDialogMessageArgs(
                                                header: _connectionProgressHeaderContainer,
                                                message: _connectionProgressMessageContainer,
                                                hasCompleted: _hasConnectionProgressCompletedContainer,
                                                loggingLevel: LoggingLevel.Transfer,
                                                functionAreaId: "Sync",
                                                completeBar: false,
                                                cancelAction: null));
                                        SyncProjectToDeviceWithProgress();
                                    });
                                }
                                else
                                {
                                    Messenger?.SendRequest(
                                        MessageTypeDefines.ShowUserSyncConfiguration,
                                        new RequestMessageArgs<ButtonState>(
                                            result =>
                                            {
                                                if (result == ButtonState.No) //Start Project to Device
                                                {
                                                    Messenger?.SendRequest(
                                                        MessageTypeDefines.ShowProgressDialog,
                                                        new RequestProgressDialogMessageArgs(
                                                            header: _connectionProgressHeaderContainer,
                                                            message: _connectionProgressMessageContainer,
                                                            hasCompleted: _hasConnectionProgressCompletedContainer,
                                                            loggingLevel: LoggingLevel.Transfer,
                                                            functionAreaId: "Sync",
                                                            completeBar: false,
                                                            cancelAction: null));

                                                    SyncProjectToDeviceWithProgress();
                                                }
                                                else if (result == ButtonState.Yes) //Start Device to Project
                                                {
                                                    Messenger?.SendRequest(
                                                        MessageTypeDefines.ShowProgressDialog,
                                                        new RequestProgressDialogMessageArgs(
                                                            header: _connectionProgressHeaderContainer,
                                                            message: _connectionProgressMessageContainer,
                                                            hasCompleted: _hasConnectionProgressCompletedContainer,
                                                            loggingLevel: LoggingLevel.Transfer,
                                                            functionAreaId: "Sync",
                                                            completeBar: false,
                                                            cancelAction: null));

                                                    SyncDeviceToProjectWithProgress();
                                                }
                                                else //Cancel Connection, Disconnect anyway. User have to be in Offline mode after Cancel
                                                {
                                                    Task.Run(() => Disconnect());
                                                }
                                            },
                                            LoggingLevel.Valuation,
                                            "Ask User"));
                                }
                                return;
                            }

                            //Start automatic Device to Project
                            SyncDeviceToProjectWithProgress();
                            return;
                        }

                        //Tool has a configuration but device doesn't
                        if (IsDeviceConfigured.ProjectItem.GetAs<bool>() && !IsDeviceConfigured.OnlineItem.GetAs<bool>())
                        {
                            var deviceData = GetDataList();
                            if (deviceData?.Where(x => x?.IsUserReadable == true).Any(x => Equals(x.ProjectItem?.HasErrors, true)) == true)
                            {
                                HasConnectionProgressCompletedContainer.HasCompleted = true;
                                if (StopConnectingProcess)
                                    return;

                                _hasConnectionProgressCompletedContainer = new HasCompletedContainer();

                                Messenger?.SendRequest(
                                    MessageTypeDefines.ShowStayOfflineInvalidParameters,
                                    new RequestMessageArgs<ButtonState>(result =>
                                        {
                                            if (result == ButtonState.Disconnect) //Cancel Connection
                                            {
                                                Task.Run(() => Disconnect());
                                            }
                                        },
                                        LoggingLevel.Valuation,
                                        "Invalid Parameters Stay Offline"));
                                return;
                            }

                            HasConnectionProgressCompletedContainer.HasCompleted = true;
                            if (StopConnectingProcess)
                                return;

                            _hasConnectionProgressCompletedContainer = new HasCompletedContainer();

                            if (comparisonResult == SubDeviceComparisonResult.WriteToDevice) //Automatically start Project to Device because the master drive has changed
                            {
                                Task.Run(() =>
                                {
                                    Messenger?.SendRequest(
                                        MessageTypeDefines.ShowProgressDialog,
                                        new RequestProgressDialogMessageArgs(
                                            header: _connectionProgressHeaderContainer,
                                            message: _connectionProgressMessageContainer,
                                            hasCompleted: _hasConnectionProgressCompletedContainer,
                                            loggingLevel: LoggingLevel.Transfer,
                                            functionAreaId: "Sync",
                                            completeBar: false,
                                            cancelAction: null));
                                    SyncProjectToDeviceWithProgress();
                                });
                                return;
                            }

                            Messenger?.SendRequest(
                                MessageTypeDefines.ShowUserOverrideDeviceValues,
                                new RequestMessageArgs<ButtonState>(result =>
                                    {
                                        if (result == ButtonState.No) //Start Project to Device
                                        {
                                            Messenger?.SendRequest(
                                                MessageTypeDefines.ShowProgressDialog,
                                                new RequestProgressDialogMessageArgs(
                                                    header: _connectionProgressHeaderContainer,
                                                    message: _connectionProgressMessageContainer,
                                                    hasCompleted: _hasConnectionProgressCompletedContainer,
                                                    loggingLevel: LoggingLevel.Transfer,
                                                    functionAreaId: "Sync",
                                                    completeBar: false,
                                                    cancelAction: null));
                                            SyncProjectToDeviceWithProgress();
                                        }
                                        else //Cancel Connection, Disconnect anyway. User have to be in Offline mode after Cancel
                                        {
                                            Task.Run(() => Disconnect());
                                        }
                                    },
                                    LoggingLevel.Valuation,
                                    "Project to Device"));
                            return;
                        }

                        //Device has a configuration but tool doesn't
                        if (!IsDeviceConfigured.ProjectItem.GetAs<bool>() && IsDeviceConfigured.OnlineItem.GetAs<bool>())
                        {
                            HasConnectionProgressCompletedContainer.HasCompleted = true;
                            if (StopConnectingProcess)
                                return;

                            _hasConnectionProgressCompletedContainer = new HasCompletedContainer();

                            Messenger?.SendRequest(
                                MessageTypeDefines.ShowUserOverrideProjectValues,
                                new RequestMessageArgs<ButtonState>(
                                    result =>
                                    {
                                        if (result == ButtonState.Yes) //Start Device to Project
                                        {
                                            Messenger?.SendRequest(
                                                MessageTypeDefines.ShowProgressDialog,
                                                new RequestProgressDialogMessageArgs(
                                                    header: ConnectionProgressHeaderContainer,
                                                    message: ConnectionProgressMessageContainer,
                                                    hasCompleted: HasConnectionProgressCompletedContainer,
                                                    loggingLevel: LoggingLevel.Transfer,
                                                    functionAreaId: "Sync",
                                                    completeBar: false,
                                                    cancelAction: null));

                                            SyncDeviceToProjectWithProgress();
                                        }
                                        else //Cancel Connection, Disconnect anyway. User have to be in Offline mode after Cancel
                                        {
                                            Task.Run(() => Disconnect());
                                        }
                                    },
                                    LoggingLevel.Valuation,
                                    "Device to Project"));
                            return;
                        }

                        //No configuration from Project or Device, don't connect.
                        HasConnectionProgressCompletedContainer.HasCompleted = true;
                        if (StopConnectingProcess)
                            return;

                        _hasConnectionProgressCompletedContainer = new HasCompletedContainer();

                        NoConfigurationFound();
                        return;
                    }
                }
                catch
                {
                    Disconnect();
                }
                finally
                {
                    _abgleichResult = null;
                }
            });
        }

        protected void NoConfigurationFound()
        {
            //No configuration from Project or Device, show dialog don't connect.
            Messenger?.SendRequest(MessageTypeDefines.ShowUserEmptyConfigurations,
                new RequestMessageArgs<EmptyConfigurationButtons>(result =>
                    {
                        if (result == EmptyConfigurationButtons.Left) //Read Device and Open
                        {
                            Messenger?.SendRequest(
                                MessageTypeDefines.ShowProgressDialog,
                                new RequestProgressDialogMessageArgs(
                                        header: ConnectionProgressHeaderContainer,
                                        message: ConnectionProgressMessageContainer,
                                        hasCompleted: HasConnectionProgressCompletedContainer,
                                        loggingLevel: LoggingLevel.Transfer,
                                        functionAreaId: "Sync",
                                        completeBar: false,
                                        cancelAction: null
                                    )
                            );
                            ConnectOnlyWithProgress();
                        }
                        else if (result == EmptyConfigurationButtons.Middle) //Open Detect and Open
                        {
                            Messenger?.SendRequest(
                                MessageTypeDefines.ShowProgressDialog,
                                new RequestProgressDialogMessageArgs(
                                        header: ConnectionProgressHeaderContainer,
                                        message: ConnectionProgressMessageContainer,
                                        hasCompleted: HasConnectionProgressCompletedContainer,
                                        loggingLevel: LoggingLevel.Transfer,
                                        functionAreaId: "Sync",
                                        completeBar: false,
                                        cancelAction: null
                                    )
                            );
                            ConnectAndDetect();
                        }
                        else //Cancel Connection, Disconnect anyway. User have to be in Offline mode after Cancel
                        {
                            Task.Run(() => Disconnect());
                        }
                    }, LoggingLevel.Valuation, "Empty Configurations"
                )
            );
            Messenger?.Send(
                MessageTypeDefines.NoConfiguration,
                new MessageArgs(
                    LoggingLevel.Transfer,
                    "No Configuration")
            );
        }

        private bool StopConnectingProcess => LogicOnlineState == LogicOnlineState.Offline ||
                                              LogicOnlineState == LogicOnlineState.Disconnecting;

        public void SuspendEventingOfManagers()
        {
            lock (_suspendResumeEventingLock)
            {
                if (_managers != default)
                    foreach (var manager in _managers)
                        manager?.SuspendEventing();
            }
        }

        /// <summary>
        /// Imports a watchWindow trace in csv format
        /// </summary>
        public void ImportCsvTrace(string fileContent, string fileName) => TraceResults.ImportCsvTrace(fileContent, fileName);

        /// <summary>
        /// Imports a zipped fdm trace
        /// </summary>
        public void ImportFdmTrace(byte[] dataBytes, string fileName) => TraceResults.ImportFdmTrace(dataBytes, fileName);
    }
}
