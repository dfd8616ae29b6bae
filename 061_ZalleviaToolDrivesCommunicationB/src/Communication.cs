/*
 * Base for device communication that builds each sub-service (connection, parameterisation,
 * movement, device control, data exchange, trace, diagnosis, autotuning) on first access, using
 * abstract factory methods that derived classes supply. Every sub-service except the connection is
 * created with the Connection and the current Messenger. Each new sub-service then receives the
 * Messenger and the ArchitectureSpecificRequestDelegate through the private Initialise. Assigning
 * Messenger moves the message handlers from the old messenger to the new one and pushes the new
 * messenger into every sub-service already created. The handlers answer online-state requests from
 * the connection state and serve diagnosis requests through Diagnosis.
 */
using System;
using System.Collections.Generic;
using Zallevia.Tool.Drives.Interfaces.ArchitectureSpecific;
using Zallevia.Tool.Drives.Interfaces.Communication;
using Zallevia.Tool.Drives.Interfaces.Communication.Results;
using Zallevia.Tool.Drives.Interfaces.Messenger;
using Zallevia.Tool.Drives.Interfaces.ToolService;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Interfaces;

namespace Zallevia.Tool.Drives.CommunicationBase
{
    /// <summary>
    ///     Base class for device communication.
    /// </summary>
    public abstract class Communication : ICommunication, IService, INeedMessenger, INeedInitialise, INeedArchitectureSpecific
    {
        /// <summary>
        /// Default used until a caller assigns Address.
        /// </summary>
        private string _address = "192.168.0.1";
        /// <summary>
        /// Backing field for Messenger; assign through the property so that handlers are moved.
        /// </summary>
        private IMessenger _messenger;

        public string Address
        {
            get { return _address; }
            set { _address = value; }
        }

        /// <summary>
        /// Sub-service caches that stay null until the matching property is first read and then
        /// hold that instance for the life of this object.
        /// </summary>
        private IConnection _connection;
        private IParameterisation _parameterisation;
        private IMovement _movement;
        private IDeviceControl _deviceControl;
        private IDataExchange _dataExchange;
        private ITrace _trace;

        private IDiagnosis _diagnosis;

        private KeyValuePair<string, string>[] _parameters;
        private IAutotuning _autotuning;

        public KeyValuePair<string, string>[] Parameters
        {
            get { return _parameters; }
            set { _parameters = value; }
        }

        /// <summary>
        /// Setting the same non-null messenger again deregisters and then re-registers its
        /// handlers.
        /// </summary>
        public IMessenger Messenger
        {
            get { return _messenger; }
            set
            {
                // MessengerDeregister reads the Messenger property, so it must run while
                // _messenger still holds the old messenger; run after the assignment, it would
                // leave the handlers on the old one.
                if (_messenger!=null)
                {
                    MessengerDeregister();
                }
                _messenger = value;
                if (_messenger != null)
                {
                    MessengerRegister();
                }
                // Only sub-services already created are updated here; ones created later get the
                // messenger from their factory and from Initialise.
                if (_connection != null)
                {
                    _connection.Messenger = value;
                }
                if (_parameterisation != null)
                {
                    _parameterisation.Messenger = value;
                }
                if (_movement != null)
                {
                    _movement.Messenger = value;
                }
                if (_deviceControl != null)
                {
                    _deviceControl.Messenger = value;
                }
                if (_diagnosis != null)
                {
                    _diagnosis.Messenger = value;
                }
                if (_trace != null)
                {
                    _trace.Messenger = value;
                }
                if (_autotuning != null)
                {
                    _autotuning.Messenger = value;
                }
                if (_dataExchange != null)
                {
                    _dataExchange.Messenger = value;
                }
            }
        }

        public IHostServicesProvider HostServicesProvider { get; set; }

        public Localisation.ITranslationContainer TranslationContainer { get; set; }

        public IConnection Connection
        {
            get
            {
                // The first read calls the factory and Initialise, and later reads return the same
                // instance.
                if (_connection == null)
                {
                    _connection = CreateConnection();
                    Initialise(_connection);
                }
                return _connection;
            }
        }

        protected abstract IConnection CreateConnection();

        public IParameterisation Parameterisation
        {
            get
            {
                if (_parameterisation == null)
                {
                    // Reading Connection here creates the connection first if needed, so every
                    // other sub-service is given that single cached connection.
                    _parameterisation = CreateParameterisation(Connection, Messenger);
                    Initialise(_parameterisation);
                }
                return _parameterisation;
            }
        }

        protected abstract IParameterisation CreateParameterisation(IConnection connection, IMessenger messenger);

        public IMovement Movement
        {
            get
            {
                if (_movement == null)
                {
                    _movement = CreateMovement(Connection, Messenger);
                    Initialise(_movement);
                }
                return _movement;
            }
        }

        protected abstract IMovement CreateMovement(IConnection connection, IMessenger messenger);

        public IDeviceControl DeviceControl
        {
            get
            {
                if (_deviceControl == null)
                {
                    _deviceControl = CreateDeviceControl(Connection, Messenger);
                    Initialise(_deviceControl);
                }
                return _deviceControl;
            }
        }

        protected abstract IDeviceControl CreateDeviceControl(IConnection connection, IMessenger messenger);

        public IDataExchange DataExchange
        {
            get
            {
                if (_dataExchange == null)
                {
                    _dataExchange = CreateDataExchange(Connection, Messenger);
                    Initialise(_dataExchange);
                }
                return _dataExchange;
            }
        }

        protected abstract IDataExchange CreateDataExchange(IConnection connection, IMessenger messenger);

        public ITrace Trace
        {
            get
            {
                if (_trace == null)
                {
                    _trace = CreateTrace(Connection, Messenger);
                    Initialise(_trace);
                }
                return _trace;
            }
        }

        protected abstract ITrace CreateTrace(IConnection connection, IMessenger messenger);

        public IDiagnosis Diagnosis
        {
            get
            {
                if (_diagnosis == null)
                {
                    _diagnosis = CreateDiagnosis(Connection, Messenger);
                    Initialise(_diagnosis);
                }
                return _diagnosis;
            }
        }

        public IAutotuning Autotuning
        {
            get
            {
                if (_autotuning == null)
                {
                    _autotuning = CreateAutotuning(Connection, Messenger);
                    Initialise(_autotuning);
                }
                return _autotuning;
            }
        }

        /// <summary>
        /// Copied into a sub-service only when that sub-service is created, so a value assigned
        /// later reaches only sub-services created after it.
        /// </summary>
        public ArchitectureSpecificRequestDelegate ArchitectureSpecificRequestDelegate { get; set; }

        protected abstract IAutotuning CreateAutotuning(IConnection connection, IMessenger messenger);

        protected abstract IDiagnosis CreateDiagnosis(IConnection connection, IMessenger messenger);

        /// <summary>
        /// Does nothing; sub-services are set up when they are first read instead.
        /// </summary>
        public void Initialise()
        {
        }

        /// <summary>
        /// calls a defined message, which is resolved at runtime from the message, with the specified values
        /// </summary>
        /// <param name="methodDefinition">message resolved at runtime</param>
        /// <param name="values">values to add to the message</param>
        /// <param name="callback">this callback is called once the message is published</param>
        /// <param name="wantBlockTransfer">if true, a application-based ID is used. required for blocktransfer.</param>
        /// <returns></returns>
        public bool ExecuteDynamicMethodAsync(IMethodDefinition methodDefinition,
            IEnumerable<object> values, Action<KeyValuePair<byte, IEnumerable<object>>> callback,
            bool wantBlockTransfer = false)
        {
            // Reading Connection creates it if needed. True only means the call was handed to the
            // client, not that it was answered; false means the connection has no client.
            if (Connection.Client != null)
            {
                Connection.Client.CallDynamicMessageAsync(methodDefinition, values, callback, wantBlockTransfer);
                return true;
            }
            return false;
        }

        public void CleanUp()
        {
            // Each property read creates its sub-service if it was never used, so cleanup may
            // build a sub-service only to clean it up.
            DataExchange.CleanUp();
            DeviceControl.CleanUp();
            Diagnosis.CleanUp();
            Movement.CleanUp();
            Parameterisation.CleanUp();
            // Disconnects only when the connection reports itself connected.
            if (Connection.IsConnected)
            {
                Connection.Disconnect();
            }
        }

        /// <summary>
        /// Called once for each newly created sub-service; the two interfaces are checked
        /// separately, so a sub-service may receive either value, both or neither.
        /// </summary>
        private void Initialise(object container)
        {
            INeedMessenger requiredMessenger = container as INeedMessenger;
            if (requiredMessenger != null)
            {
                requiredMessenger.Messenger = Messenger;
            }
            INeedArchitectureSpecific requiredArchitectureSpecific = container as INeedArchitectureSpecific;
            if (requiredArchitectureSpecific != null)
            {
                requiredArchitectureSpecific.ArchitectureSpecificRequestDelegate = ArchitectureSpecificRequestDelegate;
            }
        }

        private void MessengerDeregister()
        {
            // Uses the same delegate types as MessengerRegister, so the new delegates compare
            // equal to the registered ones and removal finds them.
            Messenger?.Deregister(MessageTypeDefines.LogicConnectionStateChanged,
                LogicConnectionStateChangedMethod);
            Messenger?.DeregisterRequest(MessageTypeDefines.OnlineStateRequest,
                CommunicationOnlineStateRequestAnswerMethodHandler);
            Messenger?.DeregisterRequest(MessageTypeDefines.CurrentDiagnosisMessagesRequest,
                (Action<RequestMessageArgs<IDiagnosisMessageResult>>)CurrentDiagnosisMessagesRequestMethod);
            Messenger?.DeregisterRequest(MessageTypeDefines.HistoryDiagnosisMessagesRequest,
                (Action<RequestMessageArgs<IDiagnosisMessageResult>>)HistoryDiagnosisMessagesRequestMethod);

        }

        private void MessengerRegister()
        {
            Messenger?.Register(MessageTypeDefines.LogicConnectionStateChanged,
                LogicConnectionStateChangedMethod);
            Messenger?.RegisterRequest(MessageTypeDefines.OnlineStateRequest,
                CommunicationOnlineStateRequestAnswerMethodHandler);
            Messenger?.RegisterRequest(MessageTypeDefines.CurrentDiagnosisMessagesRequest,
                (Action<RequestMessageArgs<IDiagnosisMessageResult>>)CurrentDiagnosisMessagesRequestMethod);
            Messenger?.RegisterRequest(MessageTypeDefines.HistoryDiagnosisMessagesRequest,
                (Action<RequestMessageArgs<IDiagnosisMessageResult>>)HistoryDiagnosisMessagesRequestMethod);
        }

        private void LogicConnectionStateChangedMethod(Sdk.Messenger.Interfaces.DataMessageArgs<Drives.Interfaces.Logic.LogicOnlineState> dataMessageArgs)
        {
            // Only the Online and TakenOffline states start a read of the current diagnosis
            // messages; its result is discarded here, and reading Diagnosis creates that
            // sub-service if needed.
            if (dataMessageArgs.Data == Interfaces.Logic.LogicOnlineState.Online ||
                dataMessageArgs.Data == Interfaces.Logic.LogicOnlineState.TakenOffline)
            {
                Diagnosis.ReadCurrentDiagnosisMessagesAsync((IDiagnosisMessageResult result) => { });
            }
        }

        private void CommunicationOnlineStateRequestAnswerMethodHandler(IRequestMessageArgs<bool> requestMessageArgs)
        {
            // Answers at once with the connection's current state.
            requestMessageArgs.AnswerMethod(Connection.IsConnected);
        }

        private void HistoryDiagnosisMessagesRequestMethod(IRequestMessageArgs<IDiagnosisMessageResult> args)
        {
            // The request is answered later, when the asynchronous history read reports its
            // result.
            Diagnosis.ReadHistoryDiagnosisMessagesAsync(result => args.AnswerMethod(result));
        }

        private void CurrentDiagnosisMessagesRequestMethod(IRequestMessageArgs<IDiagnosisMessageResult> args)
        {
            // Same as the history handler, but reads the current diagnosis messages.
            Diagnosis.ReadCurrentDiagnosisMessagesAsync(result => args.AnswerMethod(result));
        }
    }
}
