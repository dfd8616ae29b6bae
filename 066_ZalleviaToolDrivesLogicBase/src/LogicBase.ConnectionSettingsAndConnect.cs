/*
 * Holds the connection settings and the connect sequence of the logic. The address and parameter
 * accessors fetch the current ICommunication through CommunicationRequestDelegate on each call,
 * and fall back to an empty or false result when none is available. Connect moves LogicOnlineState
 * to Connecting, creates new progress containers and calls the connection with a progress
 * callback. It then runs a fixed chain of checks: online result, EEPROM comparison, applying the
 * result, job server, login, time sync, the Online state and the essential parameters. Any failed
 * step calls Disconnect and returns false.
 */
using Zallevia.ClosedLoopSimulation.Contracts;
using Zallevia.Drives.Configuration.Contract;
using Zallevia.EngineeringData.Contract;
using Zallevia.Tool.Drives.Communication;
using Zallevia.Tool.Drives.Configuration;
using Zallevia.Tool.Drives.FileIO;
using Zallevia.Tool.Drives.Interfaces;
using Zallevia.Tool.Drives.Interfaces.ArchitectureSpecific;
using Zallevia.Tool.Drives.Interfaces.Communication;
using Zallevia.Tool.Drives.Interfaces.Communication.Results;
using Zallevia.Tool.Drives.Interfaces.DataModel;
using Zallevia.Tool.Drives.Interfaces.Interpreter;
using Zallevia.Tool.Drives.Interfaces.Interpreter.Enums;
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Drives.Interfaces.Messenger;
using Zallevia.Tool.Drives.Interfaces.Messenger.MessageArgs;
using Zallevia.Tool.Drives.Interfaces.Tag;
using Zallevia.Tool.Drives.Interfaces.ToolService;
using Zallevia.Tool.Drives.Interfaces.XmlModel;
using Zallevia.Tool.Drives.LogicBase.ConnectionHandler;
using Zallevia.Tool.Drives.LogicBase.Crosscutting.Devices.StatusInformation;
using Zallevia.Tool.Drives.LogicBase.DevicesListener;
using Zallevia.Tool.Drives.LogicBase.Serialisation;
using Zallevia.Tool.Drives.LogicBase.Serialisation.JsonData;
using Zallevia.Tool.Drives.LogicBase.Tag;
using Zallevia.Tool.Drives.LogicBase.TagManager;
using Zallevia.Tool.Drives.LogicBase.Translations;
using Zallevia.Tool.Drives.LogicBase.UIModels;
using Zallevia.Tool.Drives.Localisation;
using Zallevia.Tool.Sdk.Messenger.Dependencies;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using Zallevia.Tool.ToolToToolContractAgreements;
using Zallevia.Tool.XMLHandler.XMLInterpreter.XMLFile;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ChangeList;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Enums;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Exceptions;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Windows;

namespace Zallevia.Tool.Drives.LogicBase
{
    public abstract partial class LogicBase : ILogic, IService, INeedMessenger, INeedInitialise, INeedDataModel, INeedCommunication,
        INeedArchitectureSpecific
    {
        /// <summary>
        /// Returns true only when a result exists, reports success, carries a non-null ElementValue
        /// and has an Error of MethodComplete or MethodInvalidState. Each failing check returns
        /// false at once, in that order, so a null Value never reaches the later property reads.
        /// </summary>
        private bool EvaluateParameterisationElementResult(
            KeyValuePair<IToolParameter, IParameterisationElementResult> kvpParameterisationElementResult)
        {
            if (kvpParameterisationElementResult.Value == null)
            {
                string.Format("The parameterisation of parameter {0} was not received",
                    kvpParameterisationElementResult.Key);
                return false;
            }

            if (kvpParameterisationElementResult.Value.ParameterisationSuccessful == false)
            {
                string.Format("The parameterisation of parameter {0} was not received",
                    kvpParameterisationElementResult.Key);
                return false;
            }

            if (kvpParameterisationElementResult.Value.ElementValue == null)
            {
                string.Format("The parameterisation of parameter {0} caused the following error: {1}",
                    kvpParameterisationElementResult.Key, kvpParameterisationElementResult.Value.Error);
                return false;
            }

            // MethodInvalidState is accepted alongside MethodComplete, so such a result still
            // counts as a valid parameterisation.
            if (kvpParameterisationElementResult.Value.Error != MethodReturnCode.MethodComplete &&
                kvpParameterisationElementResult.Value.Error != MethodReturnCode.MethodInvalidState)
            {
                string.Format("The parameterisation of parameter {0} caused the following error: {1}",
                    kvpParameterisationElementResult.Key, kvpParameterisationElementResult.Value.Error);
                return false;
            }

            return true;
        }

        /// <summary>
        /// A null parameter is ignored. Otherwise the call is forwarded only when a connection
        /// manager is set.
        /// </summary>
        private void InformForParameterChangedWhileCommunication(IToolParameter parameter)
        {
            if (parameter == null)
                return;
            _connectionManager?.InformForParameterChangedWhileCommunication(parameter);
        }

        /// <summary>
        /// Returns string.Empty when the delegate is unset or yields no communication.
        /// </summary>
        public string GetConnectionAddress()
        {
            ICommunication communication = CommunicationRequestDelegate?.Invoke();
            if (communication != null) return communication.Address;
            return string.Empty;
        }

        /// <summary>
        /// Returns an empty array rather than null when no communication is available.
        /// </summary>
        public KeyValuePair<string, string>[] GetConnectionParameters()
        {
            ICommunication communication = CommunicationRequestDelegate?.Invoke();
            if (communication != null) return communication.Parameters;
            return new KeyValuePair<string, string>[0];
        }

        /// <summary>
        /// The address is written only when a communication exists and the address is non-null and
        /// passes IsValidCommunicationAddress. In every other case nothing changes and the method
        /// returns false.
        /// </summary>
        public bool SetConnectionAddress(string address)
        {
            ICommunication communication = CommunicationRequestDelegate?.Invoke();
            if (communication != null && address != null && IsValidCommunicationAddress(address))
            {
                communication.Address = address;
                return true;
            }

            return false;
        }

        /// <summary>
        /// Unlike the address setter, the parameters are assigned without any check. The result
        /// depends only on whether a communication exists.
        /// </summary>
        public bool SetConnectionParameters(KeyValuePair<string, string>[] parameters)
        {
            ICommunication communication = CommunicationRequestDelegate?.Invoke();
            if (communication != null)
            {
                communication.Parameters = parameters;
                return true;
            }

            return false;
        }

        public bool Connect(bool silent = false, ConnectionFlag connectionFlag = ConnectionFlag.None)
        {
            // The state and the fresh containers are set before the connection attempt. The
            // progress dialog and the callback below therefore work on this attempt's container
            // objects.
            LogicOnlineState = LogicOnlineState.Connecting;
            SuspendEventingOfManagers();
            _hasConnectionProgressCompletedContainer = new HasCompletedContainer();
            _connectionProgressHeaderContainer = new TextValueContainer(Translation.LogicWaitForFirmwareFileHeader);
            _connectionProgressMessageContainer = new TextValueContainer(Translation.CmmtAsLogicPleaseWaitText);

            ICommunication communication = CommunicationRequestDelegate?.Invoke();


            if (communication?.Connection != null)
            {
                // oldi is captured by the callback and holds the last reported percentage, so
                // repeated values cause no updates.
                var oldi = 0;
                _connectFlag = connectionFlag;
                var connectionResult = communication.Connection.Connect(communication.Address,
                    GetToolParameter(NocCodeControllerParameterAddress, true),
                    i =>
                    {
                        // A negative progress value is treated as the signal to open the progress
                        // dialog with the three containers, not as a percentage.
                        if (i < 0)
                        {
                            Messenger?.SendRequest<bool>(MessageTypeDefines.ShowProgressDialog,
                                new RequestProgressDialogMessageArgs(ConnectionProgressHeaderContainer,
                                    ConnectionProgressMessageContainer,
                                    HasConnectionProgressCompletedContainer));

                            return;
                        }

                        // The display is updated only when the value changes and stays below
                        // ChangedTraceStateReadDelay. For example, after 35 a report of 40 sets
                        // the text to the please-wait text plus " (40%)" and sends a progress
                        // message, while a second 40 is skipped.
                        if (oldi != i && i < ChangedTraceStateReadDelay)
                        {
                            ConnectionProgressMessageContainer.Value = $"{Translation.CmmtAsLogicPleaseWaitText} ({i}%)";
                            oldi = i;
                            Messenger?.Send(MessageTypeDefines.ReadFirmwareDeviceXmlProgress,
                                new DataMessageArgs<int>(i, default(LoggingLevel), $"ReadFirmwareDeviceXmlProgress: {i}"));
                        }
                    },silent);


                // A null result or one that is not online aborts before any result is applied.
                if (connectionResult == null || !connectionResult.IsOnline)
                {
                    Disconnect(true, true);
                    return false;
                }

                // The EEPROM comparison runs only for ConnectionFlag.None. A true return from the
                // handler means the connect must stop.
                if (connectionFlag == ConnectionFlag.None)
                {
                    if (MainDeviceEepromComparisonHandled(connectionResult))
                    {
                        Disconnect(true, true);
                        return false;
                    }
                }

                if (!ApplyConnectionResult(connectionResult))
                {
                    Disconnect(true, true);
                    return false;
                }

                // The job server starts only after the connection result has been applied
                // successfully.
                communication.Connection?.StartJobServer();


                BindableStringApply(null, GetToolValueList());

                //Returns the Login into the device, if device demands it
                if (!LoginToDevice()) 
                {
                    // From this point on, failures call Disconnect with false as the first
                    // argument, where the earlier failures pass true.
                    Disconnect(false, true); 
                    return false;
                }

                // The time sync is started with an empty callback, and Connect does not use its
                // outcome.
                communication.Connection?.SynchroniseTimeAsync(code => { });

                // The state becomes Online only after the login succeeds, and before the
                // connection manager is told that the connection is being made.
                LogicOnlineState = LogicOnlineState.Online;

                _connectionManager?.OnConnecting();

                // Any exception thrown by the steps in this block leads to Disconnect and a false
                // result instead of leaving Connect.
                try
                {
                    ConnectionProgressHeaderContainer.Value = Translation.CmmtAsLogicCollectingDeviceText;
                    ConnectionProgressMessageContainer.Value = Translation.CmmtAsLogicPleaseWaitText;

                 
                    if (EssentialParametersMissing())
                    {
                        Disconnect(false, true);
                        return false;
                    }

                    // The result of this call is not examined, and Connect returns true right
                    // after it.
                    ComparingToolandDeviceDataAsync(connectionResult);

                    return true;
                }
                catch
                {
                    Disconnect(false, true);
                    return false;
                }

            }

            // Reached when there is no communication or it has no Connection. The connecting state
            // is still cleaned up through Disconnect.
            Disconnect(true, true);
            return false;
        }
    }
}
