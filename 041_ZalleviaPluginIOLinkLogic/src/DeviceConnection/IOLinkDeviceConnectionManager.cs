/*
 * Wraps an IOLink device connection service, fetched through a factory delegate, and offers it to
 * the host as a device connection and import service by forwarding state, connection string and
 * commands to it. Initialize subscribes to the service's events and registers messenger handlers,
 * and DisposeManaged removes the same set; registrations are skipped while Messenger is null, so
 * it must be assigned before Initialize runs. ConnectAsync checks for a master engineering
 * component and an IP address, joins the caller's and the manager-wide cancellation into one
 * source, connects, and on success rebuilds the notifications from diagnosis data. Diagnosis items
 * are reduced to at most one warning or error notification, and unexpected SMI port events either
 * raise a connection-lost dialog and a disconnect, or are forwarded as messages.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using Zallevia.Commissioning.Common;
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.Commissioning.Common.UI.WPF.Interfaces.HostDialogService;
using Zallevia.ComponentData.Contract;
using Zallevia.Connection.Contract.Device;
using Zallevia.Connection.Contract.DeviceConnection;
using Zallevia.Plugin.IOLink.Interfaces;
using Zallevia.Plugin.IOLink.Interfaces.Diagnosis;
using Zallevia.Plugin.IOLink.Interfaces.DeviceConnection;
using Zallevia.Plugin.IOLink.Interfaces.Messenger;
using Zallevia.Plugin.IOLink.Interfaces.Messenger.MessageArgs;
using Zallevia.Plugin.IOLink.Interfaces.NeedyStuff;
using Zallevia.Plugin.IOLink.Localization;
using Zallevia.Smi;
using Zallevia.Smi.ContractAdapter;
using Zallevia.Smi.Data;
using Zallevia.Smi.Frame;
using Zallevia.SuiteUI.Contract.Dialog;
using Zallevia.SuiteUI.PlugInSide.Dialog;
using Zallevia.ToolSuite.SDK.Threading;

namespace Zallevia.Plugin.IOLink.Logic.DeviceConnection
{
    /// <summary>
    /// Provides functionality to manage IOLink Devices connections.
    /// </summary>
    public class IOLinkDeviceConnectionManager : ObservableBase, IDeviceConnectionService3, INeedMessenger, INeedIOLinkMasterComponentManager, INeedHostDialogService, IImportService
    {
        #region Constants

        /// <summary>
        /// Returned for every IsScanImportActiveRequest; as a constant, the answer is always false.
        /// </summary>
        private const bool IsScanImportActive = false;

        #endregion

        #region Members

        /// <summary>
        /// Invoked at each use, so every member works on whatever instance the delegate returns at
        /// that moment.
        /// </summary>
        private readonly Func<IOLinkDeviceConnectionService> _getIOLinkDeviceConnectionService;
        /// <summary>
        /// Supplies the manager-wide token that ConnectAsync links into its own cancellation
        /// source.
        /// </summary>
        private readonly Func<CancellationToken> _getCancellationToken;
        /// <summary>
        /// The constructor sets this to an empty array, and HandleDiagnosisDataItem relies on it
        /// being non-null when it calls Any().
        /// </summary>
        private DeviceNotification[] _activeNotifications;

        #endregion

        #region Constructors

        public IOLinkDeviceConnectionManager(Func<IOLinkDeviceConnectionService> getIOLinkDeviceConnectionService,
            Func<CancellationToken> getCancellationToken)
        {
            _getIOLinkDeviceConnectionService =
                getIOLinkDeviceConnectionService ?? throw new ArgumentNullException(nameof(getIOLinkDeviceConnectionService));
            _getCancellationToken = getCancellationToken ?? throw new ArgumentNullException(nameof(getCancellationToken));
            this.ActiveNotifications = Array.Empty<DeviceNotification>();
        }

        #endregion

        #region Properties

        /// <summary>
        /// Set by UpdateIpAddress when ConnectionString.Value parses as an IP address; a value that
        /// fails to parse leaves the previous address in place, and ConnectAsync refuses to connect
        /// while this is null.
        /// </summary>
        internal IPAddress IpAddress { get; set; }

        /// <summary>
        /// Taken from the text after the slash in an "AdditionalAddress" parameter, for example
        /// "x/3" gives 3, and compared with the port of unexpected SMI frames; stays 0 until such a
        /// parameter is parsed.
        /// </summary>
        internal int Port { get; set; }

        #endregion

        #region Implementation of IDeviceConnectionService

        /// <summary>
        /// Set at the end of Initialize so a second call does not subscribe the handlers twice.
        /// </summary>
        public bool IsInitialized { get; private set; }

        /// <inheritdoc/>
        public Task AcknowledgeErrorsAsync()
        {
            return _getIOLinkDeviceConnectionService().AcknowledgeErrorsAsync();
        }

        /// <inheritdoc/>
        public async Task<IDevice> ConnectAsync(ConflictResolution conflictResolution, CancellationTokenSource cancellationTokenSource = null)
        {
            // A new attempt is only made from the disconnected state; any other state returns null
            // without a dialog.
            if (State2 != ConnectionState2.Disconnected)
                return null;

            IEngineeringComponent ioLinkMasterEngineeringComp = null;

            // The local variable is only filled if a handler answers the request; with no
            // messenger or no answer it stays null and the failure dialog is shown.
            Messenger?.SendRequest(MessageTypes.IOLinkMaster.IOLinkMasterEngineeringComponentRequest, this,
                new RequestMessageArgs<IEngineeringComponent>((ioLinkMaster) => ioLinkMasterEngineeringComp = ioLinkMaster, LoggingLevel.Debug));

            if (ioLinkMasterEngineeringComp == null || IpAddress == null)
            {
                await ShowFailedToGoOnlineDialogAsync();
                return null;
            }

            // One source that either the caller's source or the manager-wide token can cancel is
            // handed to the service.
            var cts = new CancellationTokenSource();

            // Both registrations are disposed in the finally block, so the callbacks do not
            // outlive this attempt even when ConnectAsync throws.
            var callerRegistration = cancellationTokenSource?.Token.Register(cts.Cancel);
            var managerRegistration = _getCancellationToken?.Invoke().Register(cts.Cancel);

            // Captured so that, after the attempt, a cancelled attempt can be told apart from a
            // failed one.
            var cancellationToken = cts.Token;

            try
            {
                await _getIOLinkDeviceConnectionService().ConnectAsync(IpAddress, conflictResolution, cts);
            }
            finally
            {
                callerRegistration?.Dispose();
                managerRegistration?.Dispose();
            }

            //Connect attempt during StateChange getting dehanced in case of broken connection.
            //Therefore we check whether the connection was successful, since ? operator make
            //a prior check not reliable.
            if (_getIOLinkDeviceConnectionService().SmiTcpConnection != null
                && _getIOLinkDeviceConnectionService().SmiTcpConnection.State != Zallevia.Smi.Net.ConnectionState.Connecting
                && _getIOLinkDeviceConnectionService().SmiTcpConnection.State != Zallevia.Smi.Net.ConnectionState.Disconnecting)
            {
                // On success the notifications are rebuilt from the current diagnosis items, and
                // the returned device carries the current connection string.
                UpdateActiveNotification();
                return new IOLinkDevice(new[] { ConnectionString });
            }

            // Reached when there is no TCP connection or it is still Connecting or Disconnecting;
            // the dialog is skipped only for a cancelled attempt that left a connection in one of
            // those two states.
            if (cancellationToken.IsCancellationRequested == false || _getIOLinkDeviceConnectionService().SmiTcpConnection == null)
            {
                await ShowFailedToGoOnlineDialogAsync();
            }

            return null;
        }

        /// <inheritdoc/>
        public Task DisconnectAsync()
        {
            // State changes caused by the disconnect come back through the ConnectionStateChanged
            // handler.
            return _getIOLinkDeviceConnectionService().DisconnectAsync();
        }

        public ConnectionState State => _getIOLinkDeviceConnectionService().State;

        public ConnectionString ConnectionString
        {
            get => _getIOLinkDeviceConnectionService().ConnectionString;
            // If a messenger handler answers ConnectionStringRequest, its answer replaces the
            // incoming value; a null messenger yields null, which the comparison with true treats
            // as no answer.
            set
            {
                ConnectionString correctConnectionString = default;

                if (Messenger?.SendRequest(MessageTypes.IOLinkConnection.ConnectionStringRequest, this,
                        new RequestMessageArgs<ConnectionString>(s => correctConnectionString = s, LoggingLevel.Debug))
                    == true)
                {
                    value = correctConnectionString;
                }

                // An equal value is still applied while IpAddress is null, so address and port get
                // parsed at least once.
                if (Equals(value, _getIOLinkDeviceConnectionService().ConnectionString) && IpAddress != null)
                {
                    return;
                }

                _getIOLinkDeviceConnectionService().ConnectionString = value;

                OnPropertyChanged();
                // Reads back through the getter, so the address and port come from the value the
                // service now holds.
                UpdateIpAddress(this.ConnectionString);
            }
        }

        public string[] ConnectionTypes => _getIOLinkDeviceConnectionService().ConnectionTypes;

        /// <summary>
        /// Gets or sets the currently active notifications for the
        /// <see cref="IOLinkDevice"/> this connection manger belongs to.
        /// </summary>
        public DeviceNotification[] ActiveNotifications
        {
            get => _activeNotifications;
            private set
            {
                // Array equality here is by reference: a new array with the same contents still
                // raises PropertyChanged, while assigning Array.Empty again when already empty
                // raises nothing, because it returns the same cached instance.
                if (Equals(value, this._activeNotifications))
                {
                    return;
                }

                this._activeNotifications = value;
                this.OnPropertyChanged();
            }
        }

        public bool CanExecuteAcknowledgeErrors => _getIOLinkDeviceConnectionService().CanExecuteAcknowledgeErrors;

        /// <summary>
        /// OnIOLinkMasterChanged raises PropertyChanged for this property so bindings re-read it
        /// when the master changes; IOLinkMasterManager must be assigned before it is read.
        /// </summary>
        public bool CanExecuteConnect =>
            _getIOLinkDeviceConnectionService().CanExecuteConnect && IOLinkMasterManager().IOLinkMaster != null;
        public string NotCanExecuteConnectMessage => null;

        public bool CanExecuteDisconnect => _getIOLinkDeviceConnectionService().CanExecuteDisconnect;

        public string NotCanExecuteDisconnectMessage => null;

        public ConnectionState2 State2 => _getIOLinkDeviceConnectionService().State2;

        public ConnectionQuality ConnectionQuality => _getIOLinkDeviceConnectionService().ConnectionQuality;

        #endregion

        #region INeedHostDialogService

        /// <summary>
        /// Injected through INeedHostDialogService; while it is null or returns null, no dialogs
        /// are shown.
        /// </summary>
        public Func<IToolHostDialogService> HostDialogService { get; set; }

        #endregion

        #region INeedIOLinkMasterManager

        public Func<IIOLinkMasterManager> IOLinkMasterManager { get; set; }

        #endregion

        #region INeedMessenger

        /// <summary>
        /// Injected through INeedMessenger; every registration in Initialize and DisposeManaged is
        /// skipped while it is null.
        /// </summary>
        public IMessenger Messenger { get; set; }

        #endregion

        #region Methods

        /// <summary>
        /// Connects the manager to the service events and the messenger; only the first call has
        /// any effect.
        /// </summary>
        public void Initialize()
        {
            if (IsInitialized)
                return;

            _getIOLinkDeviceConnectionService().PropertyChanged += OnIOLinkDeviceConnectionServicePropertyChanged;
            _getIOLinkDeviceConnectionService().ConnectionStateChanged += OnIOLinkDeviceConnectionServiceConnectionStateChanged;
            _getIOLinkDeviceConnectionService().ReceivedUnexpectedSmiFrame += OnReceivedUnexpectedSmiFrame;

            Messenger?.Register<DataChangedMessageArgs<IEngineeringComponent>>(MessageTypes.IOLinkMaster.IOLinkMasterEngineeringComponentChanged,
                OnIOLinkMasterChanged);

            Messenger?.Register<DataChangedMessageArgs<ConnectionString>>(MessageTypes.IOLinkConnection.ConnectionStringChanged,
                OnConnectionStringChanged);

            Messenger?.Register<Zallevia.Commissioning.Common.Interfaces.Messenger.DataMessageArgs<IEnumerable<IDiagnosisDataItem>>>(
                                MessageTypes.OnlineFeatures.DiagnosisDataItemsChanged, DiagnosisDataItemsChanged);

            Messenger?.RegisterRequest(MessageTypes.IOLinkConnection.ConnectionStateRequest,
                OnConnectionStateRequest);

            Messenger?.RegisterRequest(MessageTypes.IOLinkConnection.SmiTcpConnectionRequest,
                OnSmiTcpConnectionRequest);

            Messenger?.RegisterRequest(MessageTypes.OnlineFeatures.IsScanImportActiveRequest, OnIsScanImportActiveRequest);

            // Parses the current connection string right away, so ConnectAsync does not depend on
            // a later ConnectionStringChanged message to know the address and port.
            UpdateIpAddress(ConnectionString);

            this.IsInitialized = true;
        }

        private void DiagnosisDataItemsChanged(object sender, Zallevia.Commissioning.Common.Interfaces.Messenger.DataMessageArgs<IEnumerable<IDiagnosisDataItem>> args)
        {
            HandleDiagnosisDataItem(args.Data);
        }

        /// <summary>
        /// Turns a batch of diagnosis items into ActiveNotifications. Example: items [null, Error
        /// at t1, Warning at t2] with no active error become a single Warning notification, because
        /// a warning in the batch takes precedence over an error.
        /// </summary>
        private void HandleDiagnosisDataItem(IEnumerable<IDiagnosisDataItem> diagnosisDataItems)
        {
            var diagnosisDataItemList = diagnosisDataItems.ToList();
            // All on an empty sequence returns true, so an empty batch clears the notifications
            // just like an all-null one.
            if (diagnosisDataItemList.All(x => x == null))
            {
                this.ActiveNotifications = Array.Empty<DeviceNotification>();
                return;
            }

            // Sorted by ascending timestamp, so the FirstOrDefault calls below pick the earliest
            // warning and earliest error.
            diagnosisDataItemList = diagnosisDataItemList.Where(x => x != null).OrderBy(x => x.TimeStamp).ToList();

            // Severity keys are compared as exact, case-sensitive strings; items with any other
            // key are ignored.
            var firstWarning = diagnosisDataItemList.FirstOrDefault(x => x.Severity.SeverityKey == "Warning");
            var firstError = diagnosisDataItemList.FirstOrDefault(x => x.Severity.SeverityKey == "Error");

            // An active error is kept when a batch holds a warning; a batch with only errors still
            // replaces it with the earliest new error.
            if (ActiveNotifications.Any() &&
                ActiveNotifications.First().NotificationType == NotificationType.Error &&
                firstWarning != null)
            {
                return;
            }

            // A batch with neither warnings nor errors leaves the previous notifications
            // untouched.
            if (firstError == null && firstWarning == null)
            {
                return;
            }

            // Every notification built below carries this navigation target to the device state
            // page.
            var navigationPath = new[]
            {
                new KeyValuePair<string, string>("NavigationPath",
                    "local:DIAGNOSIS/DeviceStatePage")
            };

            if (firstWarning != null)
            {
                this.ActiveNotifications = new[]
                {
                    new DeviceNotification(NotificationType.Warning, firstWarning.DiagnosisDefinition.Address.ToString(), firstWarning.DiagnosisDefinition.Name.Value,
                        firstWarning.DiagnosisDefinition.Description.Value, navigationPath)
                };
                return;
            }

            // Reached only when the batch has an error and no warning.
            this.ActiveNotifications = new[]
            {
                new DeviceNotification(NotificationType.Error, firstError.DiagnosisDefinition.Address.ToString(), firstError.DiagnosisDefinition.Name.Value,
                    firstError.DiagnosisDefinition.Description.Value, navigationPath)
            };
        }

        /// <summary>
        /// Clears the notifications before handling the answer, so the keep-active-error and
        /// keep-previous rules in HandleDiagnosisDataItem never apply here and the result reflects
        /// only the returned items.
        /// </summary>
        public void UpdateActiveNotification()
        {
            Messenger.SendRequest(MessageTypes.OnlineFeatures.DiagnosisDataItemsRequest, this,
                new Commissioning.Common.Interfaces.Messenger.RequestMessageArgs<IReadOnlyCollection<IDiagnosisDataItem>>((IReadOnlyCollection<IDiagnosisDataItem> diagnosisDataItems) =>
                {
                    this.ActiveNotifications = Array.Empty<DeviceNotification>();
                    HandleDiagnosisDataItem(diagnosisDataItems);
                }, LoggingLevel.Info, "Requesting DiagnosisDataItems."));
        }

        /// <summary>
        /// Handles SMI frames the service did not expect, branching on whether the payload is an
        /// event.
        /// </summary>
        private void OnReceivedUnexpectedSmiFrame(SmiFrame frame)
        {
            var affectedPort = frame.DeviceAddress.Port;
            var logMessage = "Received unexpected SMI frame.";

            if (frame.Payload is SmiEventPayload eventPayload)
            {
                // Anything thrown while handling the event, including by the dialog or messaging
                // calls, is caught and logged along with the raw event code.
                try
                {
                    var smiEventCode = (PortEvent)eventPayload.EventCode;

                    // Only a port configuration fault on the port parsed from AdditionalAddress
                    // leads to the dialog and disconnect; faults on other ports and all other
                    // events are forwarded as EventReceived.
                    if (smiEventCode == PortEvent.PortConfigurationFault && this.Port == affectedPort)
                    {
                        // SetParameterBlock() - Port Configuration Fault
                        HostDialogService?.Invoke()?.ShowMessageDialogAsync(
                            string.Format(LocalizedTexts.ConnectionLostDialogText, ConnectionString.Value),
                            LocalizedTexts.ConnectionLostDialogTitle, DialogIcon.Warning, DialogButtons.Ok).WaitEx();

                        DisconnectAsync();
                    }
                    else
                    {
                        // Cleared because the forwarded message carries its own log text, so no
                        // extra debug line is written.
                        logMessage = null;
                        Messenger?.Send(MessageTypes.OnlineFeatures.EventReceived, this, new Zallevia.Commissioning.Common.Interfaces.Messenger.DataMessageArgs<SmiEventPayload>(eventPayload, LoggingLevel.Info,
                            $"SmiFrame with EventPayload {eventPayload.EventCode} ({smiEventCode}) was received. Affected Port {affectedPort}"));
                    }
                }
                catch (Exception ex)
                {
                    Messenger?.Logger?.Error($"Failed to handle port event for value: {eventPayload.EventCode}. {ex}");
                }
            }
            else
            {
                // Non-event payloads are only written to the debug log, together with their
                // payload type.
                logMessage = $"{logMessage} Payload: {frame?.Payload?.GetType()} not handled yet.";
            }

            if (!string.IsNullOrWhiteSpace(logMessage))
            {
                Messenger?.Logger?.Debug(logMessage);
            }
        }

        private void OnSmiTcpConnectionRequest(object sender, RequestMessageArgs<SmiTcpConnectionAdapter> args)
        {
            args?.AnswerMethod?.Invoke(_getIOLinkDeviceConnectionService().SmiTcpConnection);
        }

        private void OnConnectionStateRequest(object sender, RequestMessageArgs<ConnectionState2> args)
        {
            args?.AnswerMethod?.Invoke(this.State2);
        }

        /// <summary>
        /// Goes through the ConnectionString setter, so the messenger override, the equality check
        /// and the address parsing all apply.
        /// </summary>
        private void UpdateConnectionString(ConnectionString newConnectionString)
        {
            this.ConnectionString = newConnectionString;
        }

        private void UpdateIpAddress(ConnectionString connectionString)
        {
            if (IPAddress.TryParse(connectionString.Value, out IPAddress ipAddress))
            {
                IpAddress = ipAddress;
            }

            if (connectionString.Parameters == null)
            {
                return;
            }

            foreach (var parameter in connectionString.Parameters)
            {
                // The key must match "AdditionalAddress" exactly; other parameters are ignored.
                if (parameter.Key.Equals("AdditionalAddress"))
                {
                    var additionalParamaterParts = parameter.Value.Split('/');

                    // Only a value with exactly one slash sets the port, so "a/b/c" is ignored; a
                    // non-numeric second part makes Convert.ToInt32 throw a FormatException out of
                    // this method.
                    if (additionalParamaterParts.Length == 2)
                    {
                        this.Port = Convert.ToInt32(additionalParamaterParts[1]);
                    }
                }
            }
        }

        private void OnConnectionStringChanged(object sender, DataChangedMessageArgs<ConnectionString> args)
        {
            this.UpdateConnectionString(args.Data);
        }

        private void OnIOLinkMasterChanged(object sender, DataChangedMessageArgs<IEngineeringComponent> args)
        {
            // Only the executability of connecting depends on the master, so just that property is
            // re-announced.
            this.OnPropertyChanged(nameof(CanExecuteConnect));
        }

        private void OnIOLinkDeviceConnectionServiceConnectionStateChanged(
            ConnectionStateChangedEventArgs args)
        {
            // Forwards the old and new states to other listeners, then re-announces both state
            // properties, which read through to the service.
            Messenger?.Send(MessageTypes.IOLinkConnection.ConnectionStateChanged, this,
                new DataChangedMessageArgs<ConnectionState2>(args.OldState, args.CurrentState,
                    LoggingLevel.Debug));

            this.OnPropertyChanged(nameof(this.State));
            this.OnPropertyChanged(nameof(this.State2));
        }

        /// <summary>
        /// Removes the same subscriptions and registrations that Initialize added, in the same
        /// grouping.
        /// </summary>
        protected override void DisposeManaged()
        {
            base.DisposeManaged();

            _getIOLinkDeviceConnectionService().PropertyChanged -= OnIOLinkDeviceConnectionServicePropertyChanged;
            _getIOLinkDeviceConnectionService().ConnectionStateChanged -=
                OnIOLinkDeviceConnectionServiceConnectionStateChanged;
            _getIOLinkDeviceConnectionService().ReceivedUnexpectedSmiFrame -= OnReceivedUnexpectedSmiFrame;

            Messenger?.Deregister<DataChangedMessageArgs<IEngineeringComponent>>(
                MessageTypes.IOLinkMaster.IOLinkMasterEngineeringComponentChanged,
                OnIOLinkMasterChanged);

            Messenger?.Deregister<DataChangedMessageArgs<ConnectionString>>(
                MessageTypes.IOLinkConnection.ConnectionStringChanged,
                OnConnectionStringChanged);

            Messenger?.Deregister<Zallevia.Commissioning.Common.Interfaces.Messenger.DataMessageArgs<IEnumerable<IDiagnosisDataItem>>>(
                MessageTypes.OnlineFeatures.DiagnosisDataItemsChanged, DiagnosisDataItemsChanged);

            Messenger?.DeregisterRequest(MessageTypes.IOLinkConnection.ConnectionStateRequest,
                OnConnectionStateRequest);

            Messenger?.DeregisterRequest(MessageTypes.IOLinkConnection.SmiTcpConnectionRequest,
                OnSmiTcpConnectionRequest);

            Messenger?.DeregisterRequest(MessageTypes.OnlineFeatures.IsScanImportActiveRequest, OnIsScanImportActiveRequest);
        }

        private void OnIOLinkDeviceConnectionServicePropertyChanged(object sender,
            System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Relays the service's property names, so bindings to forwarded properties such as
            // CanExecuteConnect or ConnectionQuality get updated.
            OnPropertyChanged(e.PropertyName);
        }

        private async Task ShowFailedToGoOnlineDialogAsync()
        {
            // Show "Could not connect to device." dialog
            var dialogTask = this.HostDialogService?.Invoke()?.ShowMessageDialogAsync(LocalizedTexts.ConnectToDeviceFailedDialogText, LocalizedTexts.ConnectToDeviceFailedDialogTitle, DialogIcon.Warning, DialogButtons.Ok);
            // Without a dialog service, or when it returns null, this completes without showing
            // anything.
            if (dialogTask != null)
            {
                await dialogTask;
            }
        }

        private void OnIsScanImportActiveRequest(object sender, Zallevia.Commissioning.Common.Interfaces.Messenger.RequestMessageArgs<bool> args)
        {
            args?.AnswerMethod?.Invoke(IsScanImportActive);
        }

        #endregion

        #region IImportService Implementation

        /// <inheritdoc/>
        public async Task<IDevice> ImportAsync(ConnectionString connectionString, CancellationTokenSource cancellationTokenSource)
        {
            // The device is built from the connection string held by the service, read through the
            // ConnectionString property.
            return new IOLinkDevice(new[] { ConnectionString });
        }

        #endregion
    }
}
