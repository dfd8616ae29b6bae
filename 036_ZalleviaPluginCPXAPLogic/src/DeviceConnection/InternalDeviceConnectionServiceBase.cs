/*
 * Provides the shared connection logic for a device connection service, driving the Disconnected,
 * Connecting, Connected and Disconnecting states around abstract device steps that subclasses
 * supply. The public ConnectAsync and DisconnectAsync hand off to private workers on the thread
 * pool. These workers serialize through a single-slot semaphore, run the pre-steps and the
 * abstract connect or disconnect, and move the state through ChangeState, which raises a
 * cancellable changing event before State2 raises the changed event. Alongside this, the class
 * keeps the device's notification list. Diagnosis and force-mode messages from the messenger feed
 * ManageActiveNotifications, while explicit notifications set or removed through component
 * notifications take precedence in ActiveNotifications. Assigning Messenger or ComponentManager
 * rewires their handlers, and disposal unhooks both.
 */
using Zallevia.Plugin.CPX_AP.Common.Navigation;
#region Using Directives

using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Zallevia.Common.Contract;
using Zallevia.Common.Contract.Log;
using Zallevia.Commissioning.Common;
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.Commissioning.Common.UI.WPF.Interfaces.HostDialogService;
using static Zallevia.Commissioning.PlugIn.ComponentData.Shared.Component.Notification.Request.ConnectionDashboard;
using Zallevia.ComponentData.Contract;
using Zallevia.Connection.Contract.Device;
using Zallevia.Connection.Contract.DeviceConnection;
using Zallevia.Plugin.CPX_AP.Common;
using Zallevia.Plugin.CPX_AP.Data;
using Zallevia.Plugin.CPX_AP.Interfaces;
using Zallevia.Plugin.CPX_AP.Interfaces.Common;
using Zallevia.Plugin.CPX_AP.Interfaces.Communication.Diagnosis;
using Zallevia.Plugin.CPX_AP.Interfaces.Connection;
using Zallevia.Plugin.CPX_AP.Interfaces.Data;
using Zallevia.Plugin.CPX_AP.Interfaces.Messenger;
using Zallevia.Plugin.CPX_AP.Localization;
using Zallevia.Plugin.CPX_AP.Logic.Helper;
using Zallevia.SuiteUI.Contract.Dialog;
using Zallevia.ToolSuite.SDK.Collections;
using Zallevia.ToolSuite.SDK.Threading;

#endregion

namespace Zallevia.Plugin.CPX_AP.Logic.DeviceConnection
{
    /// <summary>
    /// Base class for device connection services. Subclasses implement the five abstract members at
    /// the end, and this class owns the state machine, events and notifications around them.
    /// </summary>
    internal abstract class InternalDeviceConnectionServiceBase : ObservableBase, IDeviceConnectionServiceExt,
        INeedComponentManager, INeedMessenger, INeedHostDialogService
    {
        /// <summary>
        /// Together with the two fields below, this builds the initial ConnectionString and the
        /// single supported connection type.
        /// </summary>
        private static readonly string DefaultIpAddress = "192.168.0.1";
        private static readonly string ConnectionTypeIPv4 = "IPv4";
        private static readonly string EtherNetConnectionTypeName = "Eth0";

        protected InternalDeviceConnectionServiceBase()
        {
            // The managed notification list is filled only by ManageActiveNotifications, which
            // always clears it before adding one entry, so it holds at most one item.
            _activeNotifications = new List<DeviceNotification>();
            ConnectionString = new ConnectionString(EtherNetConnectionTypeName, ConnectionTypeIPv4, DefaultIpAddress);
            ConnectionTypes = new[] { ConnectionTypeIPv4 };
        }

        /// <summary>
        /// Created on first use and cached. While Logging is unset this stays null and is retried
        /// on the next access, which is why every log call here uses the null-conditional operator.
        /// </summary>
        private ILogAdapter Logger => _logger ??= Logging?.Value.GetLogger(GetType().ToString());

        /// <inheritdoc />
        public ILazyRequest<ILogging> Logging { get; set; }

        /// <summary>
        /// Completes immediately without doing anything, which matches CanExecuteAcknowledgeErrors
        /// being false.
        /// </summary>
        public Task AcknowledgeErrorsAsync()
        {
            return Task.FromResult(true);
        }

        public Task<IDevice> ConnectAsync(ConflictResolution conflictResolution, CancellationTokenSource cancellationTokenSource)
        {
            // Defaults to false, so with no messenger, or no answer to the request, the connect is
            // treated as a first connect.
            var isSubsequentConnect = false;

            // The answer callback writes into the captured local. The worker receives whatever
            // value the callback has stored by the time the thread-pool task reads it.
            Messenger?.SendRequest<bool>(MessageTypes.IsApSystemOnlineRequest, this, new RequestMessageArgs<bool>(apSystemIsOnline =>
            {
                isSubsequentConnect = apSystemIsOnline;
            }));

            // Runs the private worker on the thread pool using the current ConnectionString.
            return Task.Run(async () => { return await ConnectAsync(ConnectionString, conflictResolution, isSubsequentConnect, cancellationTokenSource); });
        }

        public async Task DisconnectAsync()
        {
            // Moves off the caller's context first. The worker is then called with
            // calledFromConnect false, so it waits on the state lock itself. Its boolean result is
            // discarded.
            await TaskContext.ToThreadPool();
            await Task.Run(async () => { return await DisconnectAsync(false, ConnectionString, false); });
        }

        public Task<IDevice> ImportAsync(ConnectionString connectionString, CancellationTokenSource cancellationTokenSource)
        {
            // No connection is made here; the connection string is only wrapped in a device
            // object.
            return Task.FromResult<IDevice>(new PluginDevice(connectionString));
        }

        [Obsolete]
        public ConnectionState State
        {
            get
            {
                // Both transitional states collapse to InProgress, and any value outside the four
                // known states throws.
                switch (State2)
                {
                    case ConnectionState2.Disconnected:
                        return ConnectionState.Disconnected;
                    case ConnectionState2.Connecting:
                    case ConnectionState2.Disconnecting:
                        return ConnectionState.InProgress;
                    case ConnectionState2.Connected:
                        return ConnectionState.Connected;
                    default:
                        throw new ArgumentOutOfRangeException();
                }
            }
        }

        public virtual ConnectionString ConnectionString
        {
            get => _connectionString;
            set
            {
                // PropertyChanged is raised only when the new value differs by Equals.
                if (value.Equals(_connectionString))
                {
                    return;
                }

                _connectionString = value;
                OnPropertyChanged();
            }
        }

        public string[] ConnectionTypes { get; }

        public DeviceNotification[] ActiveNotifications
        {
            get
            {
                // When any explicit notifications exist they replace the managed list entirely
                // rather than being merged with it. Both branches return a new array, so callers
                // cannot change the internal lists.
                if (ExplicitNotifications != null && ExplicitNotifications.Any())
                {
                    return ExplicitNotifications.ToArray();
                }
                return _activeNotifications.ToArray();
            }
        }

        public bool CanExecuteAcknowledgeErrors => false;

        public event Action<ConnectionStateChangingEventArgs> ConnectionStateChanging;

        public event Action<ConnectionStateChangingEventArgs> ConnectionStateChangeFailed;

        public event Action<ConnectionStateChangedEventArgs> ConnectionStateChanged;

        public bool IsConnectionStateChangeInProgress
        {
            // Set to true only for the duration of a ChangeState call.
            get => _isConnectionStateChangeInProgress;
            private set
            {
                if (value == _isConnectionStateChangeInProgress)
                {
                    return;
                }

                _isConnectionStateChangeInProgress = value;
                OnPropertyChanged();
            }
        }

        public ConnectionStateChangingEventArgs ConnectionStateChangingInfo
        {
            // Holds the arguments of a pending transition. ChangeState clears it once a transition
            // is applied, but leaves it set when a listener cancels.
            get => _connectionStateChangingInfo;
            private set
            {
                if (Equals(value, _connectionStateChangingInfo))
                {
                    return;
                }

                _connectionStateChangingInfo = value;
                OnPropertyChanged();
            }
        }

        private void OnComponentNotification(object sender, INotifyEventArgs e)
        {
            // The expected parameters are the command followed by (type, message) pairs. For
            // example, ["SetExplicitDeviceNotification", "Error", "A", "Warning", "B"] has length
            // 5 and yields two notifications.
            if (e.Parameters.Contains("SetExplicitDeviceNotification"))
            {
                // The count must be at least 3 and odd, which means one command plus whole pairs.
                // An invalid layout is logged and then thrown back to the notifying component.
                if (e.Parameters.Length < 3 ||
                    (e.Parameters.Length - 1) % 2 != 0)
                {
                    var errorMessage =
                        "Master component did not provide enough information: SetExplicitDeviceNotification";
                    Messenger?.Logger?.Error(errorMessage);
                    throw new ArgumentException(errorMessage);
                }

                var args = e.Parameters.ToList();
                // The first parameter is dropped as the command, so the list then starts at the
                // first type entry.
                args.RemoveAt(0);

                // Using the example above, (5 - 1) / 2 gives 2 pairs to consume from the front of
                // the list.
                var numberOfArgdevNotifications = (e.Parameters.Length - 1) / 2;

                for (var i = 0; i < numberOfArgdevNotifications; i++)
                {
                    var notificationTypeString = args[0];
                    args.RemoveAt(0);
                    // An unknown type is logged and skipped, and its message is removed from the
                    // list so the remaining pairs keep their positions.
                    if (!TryParseNotificationType(notificationTypeString, out var notificationType))
                    {
                        var errorMessage = $"Invalid notification type provided: {notificationTypeString}";
                        Messenger?.Logger?.Error(errorMessage);
                        args.RemoveAt(0);
                    }
                    else
                    {
                        var message = args[0];
                        args.RemoveAt(0);

                        // The message is passed as both the third and the fourth constructor
                        // argument, with null as the second.
                        var devNotification = new DeviceNotification(notificationType, null, message, message);
                        ExplicitNotifications.Add(devNotification);
                    }
                }
                // Raised once after all pairs are processed, including when some of them were
                // skipped.
                OnPropertyChanged(nameof(ActiveNotifications));
            }
            else if (e.Parameters.Contains("RemoveExplicitDeviceNotification"))
            {
                // Needs the command plus at least one identifier or name.
                if (e.Parameters.Length < 2)
                {
                    var errorMessage =
                        "Master component did not provide enough information: RemoveExplicitDeviceNotification";
                    Messenger?.Logger?.Error(errorMessage);
                    throw new ArgumentException(errorMessage);
                }

                var parameters = e.Parameters.ToList();
                parameters.RemoveAt(0);
                // Each remaining parameter is matched against both Identifier and Name, and
                // matching entries are removed through the predicate overload of Remove.
                for (var i = 0; i < parameters.Count; i++)
                {
                    var identifierOrName = parameters[i];
                    ExplicitNotifications.Remove(devNotification =>
                        string.Equals(devNotification.Identifier, identifierOrName) ||
                        string.Equals(devNotification.Name, identifierOrName));
                }
                OnPropertyChanged(nameof(ActiveNotifications));
            }
        }

        private static bool TryParseNotificationType(string notificationTypeString, out NotificationType type)
        {
            // Each check is an exact, case-sensitive ordinal comparison against the argument
            // constants for Error, Warning and Info.
            if (string.Equals(notificationTypeString,
                    ExplicitDeviceNotification.SetExplicitDeviceNotification.Arguments.Error))
            {
                type = NotificationType.Error;
                return true;
            }

            if (string.Equals(notificationTypeString,
                    ExplicitDeviceNotification.SetExplicitDeviceNotification.Arguments.Warning))
            {
                type = NotificationType.Warning;
                return true;
            }

            if (string.Equals(notificationTypeString,
                    ExplicitDeviceNotification.SetExplicitDeviceNotification.Arguments.Info))
            {
                type = NotificationType.Info;
                return true;
            }

            // For an unrecognized string the out value is only a placeholder, and callers must
            // rely on the false return.
            type = NotificationType.Info;
            return false;
        }

        protected override void DisposeManaged()
        {
            base.DisposeManaged();
            // Unhooks the component notification handler. Setting Messenger to null then runs its
            // setter, which deregisters all four messenger handlers.
            ComponentManager.Value.ComponentDataService.Component.Notify.RemoveHandler(OnComponentNotification);
            Messenger = null;
        }

        /// <summary>
        /// Forgets both notification sources, so ManageActiveNotifications empties the list and
        /// raises the change.
        /// </summary>
        private void ClearActiveNotifications()
        {
            _lastRetrievedDiagnosisNotification = null;
            _lastRetrievedForceModeActiveNotification = null;
            ManageActiveNotifications();
        }

        private void ManageActiveNotifications()
        {
            // A diagnosis wins over the force-mode notice only when its type is Warning or Error.
            // An Info diagnosis is ignored, so the force-mode warning (or nothing) is shown. For
            // example, an Info diagnosis with force mode active shows the force-mode warning,
            // while a Warning diagnosis replaces it.
            var currentNotification = _lastRetrievedForceModeActiveNotification;
            if (_lastRetrievedDiagnosisNotification != null)
            {
                if (_lastRetrievedDiagnosisNotification.Value.NotificationType == NotificationType.Warning ||
                    _lastRetrievedDiagnosisNotification.Value.NotificationType == NotificationType.Error)
                {
                    currentNotification = _lastRetrievedDiagnosisNotification;
                }
            }

            var notificationUpdated = false;
            if (currentNotification == null)
            {
                // Clearing always raises ActiveNotifications, even when the list was already
                // empty.
                _activeNotifications.Clear();
                notificationUpdated = true;
            }
            else
            {
                // SingleOrDefault is enough because the list never holds more than one entry. A
                // replacement is made, and the change raised, only when the chosen notification
                // differs by DeviceNotificationEquals.
                var singleActiveNotification = _activeNotifications.SingleOrDefault();
                if (!DeviceNotificationEquals(currentNotification, singleActiveNotification))
                {
                    _activeNotifications.Clear();
                    _activeNotifications.Add(currentNotification.Value);
                    notificationUpdated = true;
                }
            }

            if (notificationUpdated)
            {
                OnPropertyChanged(nameof(ActiveNotifications));
            }
        }

        private void OnDiagnosisChanged(object sender, DataMessageArgs<IEnumerable<KeyValuePair<IApDevice, IReadOnlyList<ApDiagnosis>>>> args)
        {
            // Caches the most severe diagnosis as a notification, or null, then recomputes the
            // displayed entry.
            _lastRetrievedDiagnosisNotification = GetDiagnosisNotification(args.Data);
            ManageActiveNotifications();
        }

        private DeviceNotification? GetDiagnosisNotification(
            IEnumerable<KeyValuePair<IApDevice, IReadOnlyList<ApDiagnosis>>> diagnosis)
        {
            var diagnoses = diagnosis?.ToList();
            // An empty sequence yields no notification.
            if (diagnoses?.Count == 0)
            {
                return null;
            }
            // The helper returns the device and its most severe diagnosis as a tuple. A null
            // diagnosis means there is nothing to report.
            var diag = DiagnosisHelper.GetMostSevereDiagnosis(diagnoses);
            if (diag.Item2 is null)
            {
                return null;
            }
            return CreateDiagnosisNotification(diag.Item1, diag.Item2);
        }

        private DeviceNotification? CreateDiagnosisNotification(IApDevice apDevice, ApDiagnosis diagnosis)
        {
            if (diagnosis is null)
            {
                return null;
            }

            // The navigation path combines the diagnosis context with the device-state key for
            // this device's index. It travels with the notification as its only NavigationPath
            // parameter.
            var navigationPath = $"local:{NavigationKeys.Contexts.Diagnosis}/{NavigationKeys.GetDeviceStateNavigationKey(apDevice.Index)}";
            var param = new[] { new KeyValuePair<string, string>("NavigationPath", navigationPath) };
            // The severity comes from the diagnosis status through the helper, and the diagnosis
            // address is rendered as text for the second argument.
            return new DeviceNotification(DiagnosisHelper.GetNotificationType(diagnosis.DiagnosisStatus),
                $"{diagnosis.DiagnosisAddress}",
                diagnosis.Name,
                diagnosis.Description,
                param);
        }

        private static bool DeviceNotificationEquals(DeviceNotification? a, DeviceNotification? b)
        {
            // Two missing notifications count as equal, and exactly one missing counts as
            // different.
            if (!a.HasValue && !b.HasValue)
            {
                return true;
            }

            if (a.HasValue && b.HasValue)
            {
                // AdditionalInformation must be null on both sides or match element by element.
                // After that, the type, Name, Identifier and Description are compared.
                if (a.Value.AdditionalInformation != null && b.Value.AdditionalInformation == null ||
                    a.Value.AdditionalInformation == null && b.Value.AdditionalInformation != null ||
                   (a.Value.AdditionalInformation != null && b.Value.AdditionalInformation != null &&
                     (a.Value.AdditionalInformation.Length != b.Value.AdditionalInformation.Length ||
                      !a.Value.AdditionalInformation.SequenceEqual(b.Value.AdditionalInformation))))
                {
                    return false;
                }

                return a.Value.NotificationType == b.Value.NotificationType &&
                       Equals(a.Value.Name, b.Value.Name) &&
                       Equals(a.Value.Identifier, b.Value.Identifier) &&
                       Equals(a.Value.Description, b.Value.Description);
            }

            return false;
        }

        private bool CanDisplayForceModeNotification()
        {
            // True only while connected and when no active entry is a Warning or Error or equals
            // the cached force-mode notification.
            return State2 == ConnectionState2.Connected && (_activeNotifications == null ||
                                       _activeNotifications.All(x =>
                                           x.NotificationType != NotificationType.Warning &&
                                           x.NotificationType != NotificationType.Error &&
                                           !Equals(x, _lastRetrievedForceModeActiveNotification)));
        }

        private static DeviceNotification CreateForceModeNotification()
        {
            // This is a Warning with "-" as its second argument and localized title and text.
            // ManageForceModeNotification creates it once per activation.
            return new DeviceNotification(NotificationType.Warning, "-",
                LocalizedTexts.CPX_AP_ForceModeActive_ConnectionDashboardPopup_Title,
                LocalizedTexts.CPX_AP_ForceModeActiveText);
        }

        /// <summary>
        /// Hook for subclasses. It runs in the finally block of every connect attempt that gets
        /// past the early return, whether that attempt succeeds, fails or is canceled.
        /// </summary>
        protected virtual Task OnConnectFinishedAsync()
        {
            return Task.CompletedTask;
        }

        /// <summary>
        /// Hook for subclasses. It runs last, after the lock has been released and the
        /// disconnecting flag reset.
        /// </summary>
        protected virtual Task OnDisconnectFinishedAsync()
        {
            return Task.CompletedTask;
        }

        private async Task<IDevice> ConnectAsync(ConnectionString connectionString, ConflictResolution conflictResolution, bool isSubsequentConnect,
            CancellationTokenSource cancellationTokenSource, bool import = false)
        {
            // A connect already in progress, or an existing connection, returns a device
            // immediately without touching state or the lock.
            if (_isConnecting || State2 == ConnectionState2.Connected)
            {
                return new PluginDevice(connectionString);
            }

            var lockTaken = false;
            // When State2 is already Connecting, the lock is not awaited. If the token is canceled
            // while waiting, the exception leaves before the try block, so the finally block never
            // runs.
            if (State2 != ConnectionState2.Connecting)
            {
                await _stateChangeLock.WaitAsync(cancellationTokenSource.Token);
                lockTaken = true;
            }

            try
            {
                // Import connects are not cancellable, so ConnectionStateChanging listeners get
                // the chance to veto only normal connects.
                var cancableState = !import;
                var stateChangingInfo = ChangeState(connectionString, State2, ConnectionState2.Connecting, cancableState, import);

                // A true result means the pre-steps handled the request themselves. If nothing
                // ended up connected or connecting, the state is reverted to Disconnected and null
                // is returned.
                if (await ExecutePreConnectSteps(conflictResolution, cancellationTokenSource))
                {
                    if (!_isConnecting && State2 != ConnectionState2.Connected)
                    {
                        ChangeState(connectionString, State2, ConnectionState2.Disconnected, false, false);
                        return null;
                    }

                    return new PluginDevice(connectionString);
                }

                // When cancellation is requested here, the throw still passes through the finally
                // block, which reverts Connecting to Disconnected if this call took the lock.
                cancellationTokenSource.Token.ThrowIfCancellationRequested();
                if (State2 == ConnectionState2.Connected)
                {
                    return new PluginDevice(connectionString);
                }

                // Set here so that reentrant calls hit the early return at the top.
                _isConnecting = true;
                Logger?.Debug($"Connecting to: '{connectionString.Value}'{(import ? " as scan-import" : "")} ...");

                // A listener vetoed the Connecting transition, so State2 still holds its previous
                // value. If that value is Disconnected, the following ChangeState is a no-op that
                // returns null.
                if (stateChangingInfo != null && stateChangingInfo.IsCanceled)
                {
                    ConnectionStateChangeFailed?.Invoke(stateChangingInfo);
                    ChangeState(connectionString, State2, ConnectionState2.Disconnected, false, import);
                    return null;
                }

                try
                {
                    var connectResult = await ConnectToDeviceAsync(connectionString, conflictResolution,
                        isSubsequentConnect,
                        cancellationTokenSource, import);

                    if (connectResult.Successful)
                    {
                        Logger?.Debug($"Connected to: '{connectionString.Value}'");

                        // For normal connects the Connected transition is cancellable. If it is
                        // vetoed, State2 stays Connecting and execution falls through to the
                        // failure path.
                        stateChangingInfo =
                            ChangeState(connectionString, State2, ConnectionState2.Connected, !import, import);

                        if (stateChangingInfo == null || !stateChangingInfo.IsCanceled)
                        {
                            // A cancellation that arrives after a successful connect throws here.
                            // The catch below logs it as info, and the connection is then torn
                            // down by the DisconnectAsync call.
                            cancellationTokenSource.Token.ThrowIfCancellationRequested();

                            return new PluginDevice(connectionString);
                        }
                    }

                    Logger?.Debug($"Failed to connect to: '{connectionString.Value}'");
                }
                catch (Exception ex)
                {
                    // Cancellation is logged at info level and any other exception as an error.
                    // Both cases continue to the cleanup below instead of propagating.
                    if (ex.IsOperationCanceledException())
                    {
                        Logger?.Info("Connection attempt canceled.");
                    }
                    else
                    {
                        Logger?.Error("Error while connecting to device!", ex);
                    }
                }

                if (stateChangingInfo != null && stateChangingInfo.IsCanceled)
                {
                    // Reports the vetoed Connected transition and forces the state back to
                    // Disconnected.
                    ConnectionStateChangeFailed?.Invoke(stateChangingInfo);
                    ChangeState(connectionString, State2, ConnectionState2.Disconnected, false, import);
                }

                // Passing calledFromConnect true keeps the disconnect worker from waiting on the
                // lock this call already holds. If the state is already Disconnected, the worker
                // returns early.
                await DisconnectAsync(isSubsequentConnect, connectionString, true);
                return null;
            }
            finally
            {
                // The hook runs before the connecting flag is cleared, so a connect started from
                // inside the hook returns early.
                await OnConnectFinishedAsync();
                _isConnecting = false;

                // This catches any path that left the state at Connecting, such as an exception,
                // but only when this call owns the lock.
                if (lockTaken && State2 == ConnectionState2.Connecting)
                {
                    ChangeState(connectionString, State2, ConnectionState2.Disconnected, false, import);
                }

                if (State2 == ConnectionState2.Connected)
                {
                    // After a successful connect, the current force-mode status is requested
                    // through the messenger and the displayed notification is refreshed. With no
                    // answer, force mode is treated as inactive.
                    var isForceModeActive = false;
                    Messenger?.SendRequest<bool>(MessageTypes.IsForceModeActiveRequest, this, new RequestMessageArgs<bool>(forceModeActive =>
                    {
                        isForceModeActive = forceModeActive;
                    }));
                    ManageForceModeNotification(isForceModeActive);
                    ManageActiveNotifications();
                }
                // Released only when this call acquired the lock.
                if (lockTaken)
                {
                    _stateChangeLock.SafeRelease();
                }
            }
        }

        private async Task<bool> DisconnectAsync(bool isSubsequentConnect, ConnectionString connectionString,
            bool calledFromConnect)
        {
            // A true result from the pre-disconnect steps counts as a completed disconnect, with
            // no state change.
            if (await ExecutePreDisconnectSteps(isSubsequentConnect))
            {
                return true;
            }

            if (State2 == ConnectionState2.Disconnected)
            {
                return true;
            }

            // A disconnect that is already running makes the concurrent call return false.
            if (_isDisconnecting)
            {
                return false;
            }

            Logger?.Debug($"Disconnecting from: '{connectionString.Value}' ...");

            var lockTaken = false;
            // The lock is not awaited when the call comes from ConnectAsync, which already holds
            // it, or while State2 is Connecting or Disconnecting.
            if (!calledFromConnect && State2 != ConnectionState2.Disconnecting &&
                State2 != ConnectionState2.Connecting)
            {
                await _stateChangeLock.WaitAsync();
                lockTaken = true;
            }

            _isDisconnecting = true;
            try
            {
                // Captured before the switch to Disconnecting, so the subclass learns whether a
                // full connection existed. For example, teardown after a failed connect starts
                // from Connecting and passes false.
                var initialConnected = State2 == ConnectionState2.Connected;
                // The Disconnecting transition is never cancellable.
                ChangeState(connectionString, State2, ConnectionState2.Disconnecting, false, false);

                var disconnectResult = await DisconnectFromDeviceAsync(connectionString, initialConnected);

                if (disconnectResult.Successful)
                {
                    Logger?.Debug($"Disconnected from: '{connectionString.Value}'");
                }
                else
                {
                    Logger?.Debug($"Failed to disconnect from: '{connectionString.Value}'");
                }

                // Notifications are cleared and the state set to Disconnected whatever the device
                // reported. Only the return value carries the result.
                ClearActiveNotifications();
                ChangeState(connectionString, State2, ConnectionState2.Disconnected, false, false);
                return disconnectResult.Successful;
            }
            finally
            {
                if (lockTaken)
                {
                    _stateChangeLock.SafeRelease();
                }

                _isDisconnecting = false;
                await OnDisconnectFinishedAsync();
            }
        }

        protected ConnectionStateChangingEventArgs ChangeState(ConnectionString connectionString, ConnectionState2 current, ConnectionState2 next,
            bool cancellable, bool import)
        {
            // A transition to the current state returns null and raises no events. Callers
            // therefore see null (no change), arguments with IsCanceled set (vetoed), or arguments
            // without it (applied).
            if (current == next)
            {
                return null;
            }

            IsConnectionStateChangeInProgress = true;
            Logger?.Debug($"Changing connection state from: '{current}' to: '{next}' ...");

            var isCanceled = false;

            var stateChangingEvents = new ConnectionStateChangingEventArgs(connectionString, current, next, import);
            ConnectionStateChangingInfo = stateChangingEvents;

            if (cancellable)
            {
                // Only cancellable transitions give ConnectionStateChanging listeners a chance to
                // set IsCanceled.
                ConnectionStateChanging?.Invoke(stateChangingEvents);
                isCanceled = stateChangingEvents.IsCanceled;
            }

            if (isCanceled)
            {
                Logger?.Debug($"Canceled connection state change from: '{current}' to: '{next}'");
                IsConnectionStateChangeInProgress = false;
                // On a veto, State2 is left unchanged and ConnectionStateChangingInfo keeps the
                // vetoed arguments.
                return stateChangingEvents;
            }

            // Assigning State2 raises PropertyChanged and ConnectionStateChanged before the
            // pending info is cleared.
            State2 = next;

            ConnectionStateChangingInfo = null;
            IsConnectionStateChangeInProgress = false;
            return stateChangingEvents;
        }

        protected string GetConnectingToDeviceLabel(IComponent comp)
        {
            return $"Connecting device: {comp.Name}";
        }

        public IMessenger Messenger
        {
            get => _messenger;
            set
            {
                // Deregisters all four handlers from the old messenger before registering the same
                // four on the new one. Assigning null therefore only detaches.
                _messenger?.Deregister<DataMessageArgs<IEnumerable<KeyValuePair<IApDevice, IReadOnlyList<ApDiagnosis>>>>>(
                    MessageTypes.DiagnosisChanged, OnDiagnosisChanged);
                _messenger?.Deregister<IMessageArgs>(MessageTypes.ClearExplicitDeviceNotifications, OnClearExplicitDeviceNotifications);
                _messenger?.DeregisterRequest<bool>(MessageTypes.DeviceConnectionEstablishedRequest, OnDeviceConnectionEstablishedRequest);
                _messenger?.Deregister<DataMessageArgs<bool>>(MessageTypes.IsForceModeActiveUpdated, OnIsForceModeActiveUpdated);
                _messenger = value;

                _messenger?.Register<DataMessageArgs<IEnumerable<KeyValuePair<IApDevice, IReadOnlyList<ApDiagnosis>>>>>(
                    MessageTypes.DiagnosisChanged, OnDiagnosisChanged);
                _messenger?.Register<IMessageArgs>(MessageTypes.ClearExplicitDeviceNotifications, OnClearExplicitDeviceNotifications);
                _messenger?.RegisterRequest<bool>(MessageTypes.DeviceConnectionEstablishedRequest, OnDeviceConnectionEstablishedRequest);
                _messenger?.Register<DataMessageArgs<bool>>(MessageTypes.IsForceModeActiveUpdated, OnIsForceModeActiveUpdated);
            }
        }

        private void OnIsForceModeActiveUpdated(object sender, DataMessageArgs<bool> dataMessageArgs)
        {
            // Updates the cached force-mode notice, then recomputes which notification is
            // displayed.
            ManageForceModeNotification(dataMessageArgs.Data);
            ManageActiveNotifications();
        }

        private void ManageForceModeNotification(bool isForceModeActive)
        {
            if (isForceModeActive)
            {
                // An existing notice is kept while force mode stays active. Repeated updates then
                // compare equal in ManageActiveNotifications and raise nothing.
                if (_lastRetrievedForceModeActiveNotification == null)
                {
                    _lastRetrievedForceModeActiveNotification = CreateForceModeNotification();
                }
            }
            else
            {
                _lastRetrievedForceModeActiveNotification = null;
            }
        }

        private void OnDeviceConnectionEstablishedRequest(object sender,
            RequestMessageArgs<bool> args)
        {
            // Answers with the subclass's own view of whether the device connection is
            // established.
            args.AnswerMethod(IsDeviceConnectionEstablished());
        }

        private void OnClearExplicitDeviceNotifications(object sender, IMessageArgs args)
        {
            // Raises ActiveNotifications even when there was nothing to clear.
            ExplicitNotifications?.Clear();
            OnPropertyChanged(nameof(ActiveNotifications));
        }

        //<inheritdoc />
        public ILazyRequest<IComponentManager> ComponentManager
        {
            get => _componentManager;
            set
            {
                // The handler is moved from the old component manager to the new one. Each access
                // to Value resolves the lazy request. At the removal step, ComponentManager still
                // returns the old value, because the field is reassigned afterward.
                if (_componentManager != null)
                {
                    ComponentManager.Value.ComponentDataService.Component.Notify.RemoveHandler(OnComponentNotification);
                }

                _componentManager = value;

                if (_componentManager != null)
                {
                    ComponentManager.Value.ComponentDataService.Component.Notify.AddHandler(OnComponentNotification);
                }
            }
        }

        //<inheritdoc />
        public Func<IToolHostDialogService> HostDialogService { get; set; }
        /// <summary>
        /// Invokes the factory on every access, and yields null when no factory is set.
        /// </summary>
        protected IToolHostDialogService HostDialogServiceInstance => HostDialogService?.Invoke(); 

        public bool CanExecuteConnect => true;

        public string NotCanExecuteConnectMessage { get; }

        public bool CanExecuteDisconnect => true;

        public string NotCanExecuteDisconnectMessage { get; }

        /// <summary>
        /// Only ChangeState assigns this property, so every state change passes through that
        /// method's events first.
        /// </summary>
        public ConnectionState2 State2
        {
            get => _state;
            private set
            {
                if (value == _state)
                {
                    return;
                }

                var lastState = _state;
                _state = value;
                Logger?.Debug($"Connection state changed to: '{_state}'");
                OnPropertyChanged();
                // Listeners receive the connection string with both the previous and the new
                // state.
                ConnectionStateChanged?.Invoke(new ConnectionStateChangedEventArgs(ConnectionString, lastState, _state));
            }
        }

        /// <summary>
        /// Always reports OK, whatever the connection state.
        /// </summary>
        public ConnectionQuality ConnectionQuality => ConnectionQuality.OK;

        /// <summary>
        /// The explicit notifications.
        /// </summary>
        protected virtual List<DeviceNotification> ExplicitNotifications { get; } = new List<DeviceNotification>();

        /// <summary>
        /// Holds at most one entry: the chosen diagnosis or force-mode notification.
        /// </summary>
        private readonly List<DeviceNotification> _activeNotifications;
        private ILogAdapter _logger;
        protected ConnectionString _connectionString;
        private ConnectionState2 _state;
        private ConnectionStateChangingEventArgs _connectionStateChangingInfo;
        private bool _isConnectionStateChangeInProgress;
        /// <summary>
        /// Single-slot lock that serializes connect and disconnect transitions. Callers release it
        /// only when they acquired it themselves.
        /// </summary>
        private readonly SemaphoreSlim _stateChangeLock = new SemaphoreSlim(initialCount: 1, maxCount: 1);
        /// <summary>
        /// These two flags act as reentrancy guards. Overlapping connect calls return early, and an
        /// overlapping disconnect returns false.
        /// </summary>
        private bool _isConnecting = false;
        private bool _isDisconnecting = false;
        private IMessenger _messenger;
        private ILazyRequest<IComponentManager> _componentManager;
        /// <summary>
        /// Last known force-mode and diagnosis notifications, combined by
        /// ManageActiveNotifications.
        /// </summary>
        private DeviceNotification? _lastRetrievedForceModeActiveNotification;
        private DeviceNotification? _lastRetrievedDiagnosisNotification;
        private readonly ILazyRequest<IHostDialogService2> _hostDialogService;
        /// <summary>
        /// Performs the device-specific connect. Only the Successful flag of the result decides
        /// whether the Connected transition is attempted.
        /// </summary>
        protected abstract Task<IResult> ConnectToDeviceAsync(ConnectionString connectionString,
            ConflictResolution conflictResolution, bool isSubsequentConnect,
            CancellationTokenSource cancellationTokenSource, bool import = false);

        /// <summary>
        /// The second argument tells the subclass whether the state was Connected when the
        /// disconnect began.
        /// </summary>
        protected abstract Task<IResult> DisconnectFromDeviceAsync(ConnectionString connectionString,
            bool wasConnectedSuccessfully);

        /// <summary>
        /// Returning true means the pre-steps handled the request, and the normal connect sequence
        /// is skipped.
        /// </summary>
        protected abstract Task<bool> ExecutePreConnectSteps(ConflictResolution conflictResolution,
            CancellationTokenSource cts);

        /// <summary>
        /// Returning true makes DisconnectAsync report success without changing state.
        /// </summary>
        protected abstract Task<bool> ExecutePreDisconnectSteps(bool isSubsequentConnect);

        /// <summary>
        /// Used to answer the messenger's connection-established request.
        /// </summary>
        protected abstract bool IsDeviceConnectionEstablished();
    }
}
