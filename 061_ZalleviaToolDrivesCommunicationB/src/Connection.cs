/*
 * Abstract base for a device connection that owns one communication client and turns the client's
 * disconnection, answering and report events into messenger messages. Connect builds a
 * SynchronousBinaryClient on first use, hooks its report events, clears the restart flag and hands
 * off to the subclass's ConnectToClient. Login, logout, time synchronisation and connection id
 * requests answer ClientNotConnected through the callback when there is no client, and otherwise
 * pass to abstract methods. The without-file-system flag can arrive by message, is stored here and
 * is pushed to the client. Set Messenger before the first Connect, because the client is built
 * with the messenger current at that moment.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Zallevia.Tool.Drives.CommonLibBase.CustomEventArgs;
using Zallevia.Tool.Drives.Interfaces.ArchitectureSpecific;
using Zallevia.Tool.Drives.Interfaces.Communication;
using Zallevia.Tool.Drives.Interfaces.Communication.BIN1._0;
using Zallevia.Tool.Drives.Interfaces.Communication.Results;
using Zallevia.Tool.Drives.Interfaces.DataModel;
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Drives.Interfaces.Messenger;
using Zallevia.Tool.Drives.Interfaces.Messenger.MessageArgs;
using Zallevia.Tool.Drives.Interfaces.ToolService;
using Zallevia.Tool.Sdk.Messenger.Interfaces;

namespace Zallevia.Tool.Drives.CommunicationBase
{
    /// <summary>
    /// Subclasses supply the protocol steps; this class owns client creation, event wiring and the
    /// null-client guards.
    /// </summary>
    public abstract class Connection : IConnection, INeedMessenger, INeedArchitectureSpecific
    {
        #region Fields
        private IMessenger _messenger;
        private ICommunicationClient _client;
        /// <summary>
        /// While true, IsConnected reports false even if the client is connected; Connect resets
        /// it.
        /// </summary>
        private bool _restartInvoked;
        private bool _connectWithDeviceWithoutFileSystemEnabled;
        /// <summary>
        /// Last answering state sent, so only changes are announced; it starts false.
        /// </summary>
        private bool _deviceAnswering;
        #endregion

        #region Properties
        /// <summary>
        /// The actual client used for communication.
        /// </summary>
        public ICommunicationClient Client
        {
            get { return _client; }
            set
            {
                // Unhook the old client first so it no longer calls into this connection after
                // being replaced.
                if (_client != null)
                {
                    _client.ErroneousDisconection -= OnErroneousDisconection;
                }
                _client = value;
                if (_client != null)
                {
                    _client.ErroneousDisconection += OnErroneousDisconection;
                }
            }
        }

        /// <summary>
        /// Does a restart request occur (blocks access while restart)
        /// </summary>
        public bool RestartInvoked
        {
            get { return _restartInvoked; }
            set { _restartInvoked = value; }
        }

        private void OnErroneousDisconection(object sender, ConnectionEventArgs eventArgs)
        {
            // IsConnected also looks at RestartInvoked, so this can say "not connected" during a
            // restart even while the client stays connected.
            Messenger?.Send(MessageTypeDefines.ErroneousDisconectionChanged,
                new Sdk.Messenger.Interfaces.MessageArgs(
                    Sdk.Messenger.Interfaces.LoggingLevel.Debug,
                    IsConnected ? "Device connected" : "Device not connected"));
        }

        public IMessenger Messenger
        {
            get { return _messenger; }
            set
            {
                // Assigning the same messenger again would otherwise deregister and re-register
                // the same handler for no change.
                if (_messenger == value)
                {
                    return;
                }

                if (_messenger != null)
                {
                    MessengerDeregister();
                }

                _messenger = value;

                if (_messenger != null)
                {
                    MessengerRegister();
                }
            }
        }

        public bool IsConnected
        {
            get
            {
                // All three must hold: a client exists, it reports connected, and no restart is
                // pending.
                return _client != null && _client.IsConnected && !RestartInvoked;
            }
        }

        public ArchitectureSpecificRequestDelegate ArchitectureSpecificRequestDelegate { get; set; }
        #endregion

        #region Methods
        /// <summary>
        /// Connect with the given IP address 
        /// </summary>
        /// <param name="silent">true = no errors messages are showed</param>
        public IConnectionResult Connect(string address, IToolParameter nocCodeReadParameter, Action<int> fileProgressCallback, bool silent = false)
        {
            if (Client == null)
            {
                // A client is created only when none exists, so later calls reuse it; the report
                // events below are wired only here, so a client assigned through the Client setter
                // gets the disconnection handler but not these report handlers.
                Client = new SynchronousBinaryClient(Messenger, ConnectWithDeviceWithoutFileSystemEnabled);
                // The direct cast throws InvalidCastException if the new client does not implement
                // ICommunicationErrorReport.
                ICommunicationErrorReport communicationErrorReport = (ICommunicationErrorReport)Client;
                communicationErrorReport.ReportError += OnReportError;
                communicationErrorReport.ReportWarning += OnReportWarning;
                communicationErrorReport.ReportInfo += OnReportInfo;
                communicationErrorReport.DeviceAnswering += OnDeviceAnswering;
            }

            // Cleared before connecting so that IsConnected can become true again after a restart.
            RestartInvoked = false;

            // The delegate is invoked once per argument; the versions list and the zip handler
            // each become null when the delegate or its result is null, and the versions list is
            // also null when the factory is.
            return ConnectToClient(
                address,
                nocCodeReadParameter,
                ArchitectureSpecificRequestDelegate?.Invoke()?.SchemaValidatorFactory?.SupportedDeviceEngPXsdVersions.ToList(),
                ArchitectureSpecificRequestDelegate?.Invoke()?.ZipContainerHandler,
                fileProgressCallback,
                silent);
        }

        private void OnDeviceAnswering(object sender, bool e)
        {
            // Because the field starts false, a first false report sends nothing, while a first
            // true sends "Device Answering"; repeated equal reports are dropped.
            if (_deviceAnswering != e)
            {
                _deviceAnswering = e;

                if (e)
                {
                    Messenger?.Send(MessageTypeDefines.ConnectionQualityChanged, new BoolMessageArgs(e, Sdk.Messenger.Interfaces.LoggingLevel.Info, "Device Answering"));
                }
                else
                {
                    Messenger?.Send(MessageTypeDefines.ConnectionQualityChanged, new BoolMessageArgs(e, Sdk.Messenger.Interfaces.LoggingLevel.Info, "Device doesn't answering"));
                }
            }
        }

        /// <summary>
        /// Disconnects from the client 
        /// </summary>
        public bool Disconnect()
        {
            // The client is kept after disconnecting, so a later Connect reuses it.
            Client?.Disconnect(ConnectionTrigger.ProgramBased);
            // True when there is no client or the client reports disconnected after the call.
            return Client == null || !Client.IsConnected;
        }

        public void LoginAsync(uint passwordHash, byte[] usernameBytes, Action<MethodReturnCode, uint> callback)
        {
            if (Client == null)
            {
                // The callback runs synchronously before returning, and a null callback throws
                // NullReferenceException.
                callback.Invoke(MethodReturnCode.ClientNotConnected, 30);
                return;
            }

            // Reached only with a non-null client; the subclass decides when the callback fires.
            LoginToClientAsync(passwordHash, usernameBytes, callback);
        }

        public void LogoutAsync(Action<MethodReturnCode> callback)
        {
            if (Client == null)
            {
                callback.Invoke(MethodReturnCode.ClientNotConnected);
                return;
            }

            LogoutFromClientAsync(callback);
        }

        public void SynchroniseTimeAsync(Action<MethodReturnCode> callback)
        {
            if (Client == null)
            {
                callback.Invoke(MethodReturnCode.ClientNotConnected);
                return;
            }

            SynchroniseTimeAsyncFromClient(callback);
        }

        public void GetConnectionIdMessageAsync(Action<MethodReturnCode, uint> callback)
        {
            if (Client == null)
            {
                // Zero is passed as the id when there is no client.
                callback.Invoke(MethodReturnCode.ClientNotConnected, 0);
                return;
            }

            GetConnectionIdFromClientAsync(callback);
        }
        #endregion

        #region Reports
        private void OnReportInfo(object sender, ReportEventArgs e)
        {
            // ShowWindow only adds the info box; the log message below is sent either way.
            if (e.ShowWindow)
            {
                Messenger?.Send(MessageTypeDefines.ShowInfoBox,
                    new InfoBoxMessageArgs(
                        InfoBoxMessageArgs.InfoBoxTypeDefine.Info,
                        e.HeaderKey,
                        e.ContentKey,
                        Sdk.Messenger.Interfaces.LoggingLevel.Info,
                        e.LogMessage));
            }

            // Info reports are also sent as CommunicationErrorDetected, with text formed as method
            // name, colon, log message, for example "Read: timeout".
            Messenger?.Send(MessageTypeDefines.CommunicationErrorDetected,
                new TextMessageArgs(
                    e.MethodName + ": " + e.LogMessage,
                    Sdk.Messenger.Interfaces.LoggingLevel.Info,
                    e.MethodName + ": " + e.LogMessage));
        }

        private void OnReportWarning(object sender, ReportEventArgs e)
        {
            if (e.ShowWindow)
            {
                // Same shape as the info handler, but with Warning box type and Warn level.
                Messenger?.Send(MessageTypeDefines.ShowInfoBox, 
                    new InfoBoxMessageArgs(
                        InfoBoxMessageArgs.InfoBoxTypeDefine.Warning,
                        e.HeaderKey,
                        e.ContentKey,
                        Sdk.Messenger.Interfaces.LoggingLevel.Warn,
                        e.LogMessage));
            }

            Messenger?.Send(MessageTypeDefines.CommunicationErrorDetected,
                new TextMessageArgs(
                    e.MethodName+": "+e.LogMessage,
                    Sdk.Messenger.Interfaces.LoggingLevel.Warn,
                    e.MethodName + ": " + e.LogMessage));
        }

        private void OnReportError(object sender, ReportEventArgs e)
        {
            if (e.ShowWindow)
            {
                // Same shape again, with Error box type and Error level.
                Messenger?.Send(MessageTypeDefines.ShowInfoBox, 
                    new InfoBoxMessageArgs(
                        InfoBoxMessageArgs.InfoBoxTypeDefine.Error,
                        e.HeaderKey,
                        e.ContentKey,
                        Sdk.Messenger.Interfaces.LoggingLevel.Error,
                        e.LogMessage));
            }

            Messenger?.Send(MessageTypeDefines.CommunicationErrorDetected,
                new TextMessageArgs(
                     e.MethodName + ": " + e.LogMessage,
                     Sdk.Messenger.Interfaces.LoggingLevel.Error,
                     e.MethodName + ": " + e.LogMessage));
        }
        #endregion

        #region Messenger
        private void MessengerDeregister()
        {
            // Called by the Messenger setter on the old messenger before it is replaced, so the
            // handler is never left registered on two messengers.
            Messenger?.Deregister<DataMessageArgs<bool>>(MessageTypeDefines.ConnectWithDeviceWithoutFileSystemEnabledChanged, ConnectWithDeviceWithoutFileSystemEnabledChangedMethod);
        }

        private void MessengerRegister()
        {
            // Called only after the new messenger is stored, so Messenger here refers to the new
            // one.
            Messenger?.Register<DataMessageArgs<bool>>(MessageTypeDefines.ConnectWithDeviceWithoutFileSystemEnabledChanged, ConnectWithDeviceWithoutFileSystemEnabledChangedMethod);
        }

        private void ConnectWithDeviceWithoutFileSystemEnabledChangedMethod(DataMessageArgs<bool> obj)
        {
            // Goes through the property so that a connected client is updated as well.
            ConnectWithDeviceWithoutFileSystemEnabled = obj.Data;
        }
        #endregion
        
        /// <summary>
        /// (WORKAROUND) Needs to be delegate from external project.
        /// </summary>
        public IBufferSizeCalculator BufferSizeCalculator => Client?.BufferSizeCalculator;

        public bool ConnectWithDeviceWithoutFileSystemEnabled
        {
            get { return _connectWithDeviceWithoutFileSystemEnabled; }
            set
            {
                _connectWithDeviceWithoutFileSystemEnabled = value;

                // With no client yet the value is only stored; Connect later passes it to the new
                // client's constructor.
                if (Client != null)
                {
                    Client.ConnectWithDeviceWithoutFileSystemEnabled = value;
                }
            }
        }

        #region Client
        public void StartJobServer()
        {
            // Does nothing when no client exists; the same holds for StopJobServer.
            Client?.StartJobServer();
        }

        public void StopJobServer()
        {
            Client?.StopJobServer();
        }
        #endregion

        #region Abstract methods
        /// <summary>
        /// Called by Connect after Client has been ensured and RestartInvoked cleared;
        /// supportedDeviceEngPXsdVersions and zipContainerHandler may be null.
        /// </summary>
        protected abstract IConnectionResult ConnectToClient(string address, IToolParameter nocCodeReadParameter, IEnumerable<string> supportedDeviceEngPXsdVersions, IZipContainerHandler zipContainerHandler, Action<int> fileProgressCallback, bool silent= false);
        /// <summary>
        /// The login, logout, time and connection id overrides are called only when Client is not
        /// null.
        /// </summary>
        protected abstract void LoginToClientAsync(uint passwordHash, byte[] usernameBytes, Action<MethodReturnCode, uint> callback);
        protected abstract void LogoutFromClientAsync(Action<MethodReturnCode> callback);
        protected abstract void SynchroniseTimeAsyncFromClient(Action<MethodReturnCode> callback);
        protected abstract void GetConnectionIdFromClientAsync(Action<MethodReturnCode, uint> callback);
        #endregion
    }
}
