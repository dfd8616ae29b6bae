/*
 * Links a slave device connection to a separate master device connection and to an online mode
 * manager. The connection string setter passes its value on to the master, and the master setter
 * moves this object's PropertyChanged subscription from the old master to the new one. A connect
 * runs the pre-connect hook, which connects the master if it is disconnected. ConnectToDeviceAsync
 * refuses a first connect in some cases; otherwise it shows a progress dialog for subsequent
 * connects and calls GoOnlineAsync. The finish hooks close that dialog, and a disconnect goes
 * offline after disconnecting the master, except on a subsequent connect.
 */
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

using Zallevia.Plugin.CPX_AP.Interfaces.Common;
using Zallevia.Plugin.CPX_AP.Logic.Communication;
using Zallevia.Plugin.CPX_AP.Localization;

using Zallevia.Common.Contract;
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.Connection.Contract.Device;
using Zallevia.Connection.Contract.DeviceConnection;
using Zallevia.ComponentData.Contract;
using Zallevia.SuiteUI.Contract;
using Zallevia.SuiteUI.PlugInSide.Dialog;
using Zallevia.ToolSuite.SDK.Collections;
using Zallevia.ToolSuite.SDK.Threading;

using ProgressDialog = Zallevia.SuiteUI.PlugInSide.Dialog.ProgressDialog;

namespace Zallevia.Plugin.CPX_AP.Logic.DeviceConnection
{
    /// <summary>
    /// Connection service for a slave that depends on the master service held in
    /// ApMasterDeviceConnectionService.
    /// </summary>
    internal class ApSlaveDeviceConnectionService : InternalDeviceConnectionServiceBase
    {
        /// <summary>
        /// Resolved through Value on each connect and disconnect, not in the constructor.
        /// </summary>
        private readonly ILazyRequest<OnlineModeManager> _onlineModeManager;
        private IDeviceConnectionService3 _apMasterDeviceConnectionService;
        /// <summary>
        /// Set only for subsequent connects, and cleared by whichever finish hook runs first.
        /// </summary>
        private ProgressDialog _currentProgressDialog;
        /// <summary>
        /// Guards swapping the master and the forwarding of the connection string to it, so both
        /// setters work on the same master instance.
        /// </summary>
        private readonly object _apMasterDeviceConnectionServiceLock = new object();

        public ApSlaveDeviceConnectionService(
            ILazyRequest<OnlineModeManager> onlineModeManager)
        {
            _onlineModeManager = onlineModeManager ?? throw new ArgumentNullException(nameof(onlineModeManager));
        }

        public override ConnectionString ConnectionString
        {
            get { return _connectionString; }

            set
            {
                // An unchanged value returns at once, so no forwarding and no PropertyChanged
                // event happen.
                if (value.Equals(_connectionString))
                {
                    return;
                }

                _connectionString = value;

                lock (_apMasterDeviceConnectionServiceLock)
                {
                    // Only Value is forwarded, and only when it is not blank. The master keeps its
                    // own name, type and parameters, which are copied to a new array; null
                    // parameters stay null.
                    if (ApMasterDeviceConnectionService != null && !string.IsNullOrWhiteSpace(_connectionString.Value))
                    {
                        ApMasterDeviceConnectionService.ConnectionString = new ConnectionString(
                            ApMasterDeviceConnectionService.ConnectionString.Name,
                            ApMasterDeviceConnectionService.ConnectionString.Type,
                            value.Value,
                            ApMasterDeviceConnectionService.ConnectionString.Parameters?.ToArray());
                    }
                }

                // Raised even when there is no master to forward to.
                OnPropertyChanged(nameof(ConnectionString));
            }
        }

        public IDeviceConnectionService3 ApMasterDeviceConnectionService
        {
            get { return _apMasterDeviceConnectionService; }

            set
            {
                // Assigning the same instance returns early, so the handler is never subscribed
                // twice.
                if (Equals(value, _apMasterDeviceConnectionService))
                {
                    return;
                }

                lock (_apMasterDeviceConnectionServiceLock)
                {
                    // The old master is unsubscribed before it is replaced, so it no longer
                    // triggers notification cleanup for this slave.
                    if (_apMasterDeviceConnectionService != null)
                    {
                        _apMasterDeviceConnectionService.PropertyChanged -=
                            OnApMasterDeviceConnectionServicePropertyChanged;
                    }

                    _apMasterDeviceConnectionService = value;

                    if (_apMasterDeviceConnectionService != null)
                    {
                        _apMasterDeviceConnectionService.PropertyChanged +=
                            OnApMasterDeviceConnectionServicePropertyChanged;
                    }
                }

                OnPropertyChanged(nameof(ApMasterDeviceConnectionService));
            }
        }

        private void OnApMasterDeviceConnectionServicePropertyChanged(object sender,
            System.ComponentModel.PropertyChangedEventArgs e)
        {
            // In case the AP Master connection state is disconnected,  the notification message may
            // still be present despite of the Slave state of being disconnected.
            // To address that, we have to recognize this state and to clean the status.
            if (e.PropertyName == nameof(ApMasterDeviceConnectionService.State2) && _apMasterDeviceConnectionService.State2 == ConnectionState2.Disconnected)
            {
                // Removes every explicit notification whose identifier equals the module-not-found
                // text, then raises ActiveNotifications so listeners read the list again.
                ExplicitNotifications.Remove(
                    x => Equals(x.Identifier, LocalizedTexts.ConnectionDashboardDeviceNotification_Error_ModuleNotFound));

                OnPropertyChanged(nameof(ActiveNotifications));
            }
        }

        protected override async Task<IResult> ConnectToDeviceAsync(ConnectionString connectionString,
            ConflictResolution conflictResolution, bool isSubsequentConnect, CancellationTokenSource cancellationTokenSource,
            bool import = false)
        {
            // Captured before connecting and returned as Data in every result, whether the connect
            // succeeds or fails.
            IComponent currentComponent = ComponentManager.Value.ComponentDataService.Component;

            // Only start connection if the connection dashboard is in "Please select" menu (no active connection to APμ yet).

            if (!isSubsequentConnect)
            {
                // On a first connect, ReadFromDevice or a disconnected master returns an
                // unsuccessful result without going online.
                if (conflictResolution == ConflictResolution.ReadFromDevice ||
                    ApMasterDeviceConnectionService.State2 == ConnectionState2.Disconnected)
                {
                    return new Result<IComponent>
                    {
                        Successful = false,
                        Data = currentComponent
                    };
                }
            }

            if (isSubsequentConnect)
            {
                // The dialog is kept in a field so OnConnectFinishedAsync or
                // OnDisconnectFinishedAsync can complete it later. The user cannot cancel it,
                // although it is given the token source's Cancel.
                _currentProgressDialog = new ProgressDialog(cancellationTokenSource.Cancel)
                {
                    Caption = LocalizedTexts.ConnectToDeviceProgressDialogTitle,
                    IsCancelPossible = false,
                    IsProgressVisible = false,
                    Message = GetConnectingToDeviceLabel(currentComponent)
                };

                if (HostDialogServiceInstance != null)
                {
                    // Without a host dialog service nothing is shown, but the field is still set
                    // and is completed later.
                    await HostDialogServiceInstance.ShowProgressDialogAsync(_currentProgressDialog);
                }
            }

            // Every path that gets past the first-connect check ends here, and success is taken
            // from this result.
            IResult res = await _onlineModeManager.Value.GoOnlineAsync(isSubsequentConnect, conflictResolution, null, cancellationTokenSource.Token);

            if (!res.Successful)
            {
                // A failure becomes an error notification carrying the UI text of the result
                // message.
                var notification = new DeviceNotification(NotificationType.Error, null,
                    LocalizedTexts.ConnectionDashboardDeviceNotification_Error_FailedToConnect,
                    res.Message.UIValue);
                ExplicitNotifications.Add(notification);
                OnPropertyChanged("ActiveNotifications");
            }

            return new Result<IComponent>
            {
                Successful = res.Successful,
                Data = currentComponent
            };
        }

        protected override async Task OnConnectFinishedAsync()
        {
            // The field is nulled after completion so the other finish hook does not complete the
            // same dialog again. The base hook runs after the dialog closes.
            if (_currentProgressDialog != null)
            {
                await _currentProgressDialog.FireCompletedAsync();
                _currentProgressDialog = null;
            }
            
            await base.OnConnectFinishedAsync();
        }

        protected override async Task OnDisconnectFinishedAsync()
        {
            // Here the order is reversed: the base hook runs first and the dialog closes
            // afterwards.
            await base.OnDisconnectFinishedAsync();

            if (_currentProgressDialog != null)
            {
                await _currentProgressDialog.FireCompletedAsync();
                _currentProgressDialog = null;
            }
        }

        /// <inheritdoc/>
        protected override async Task<IResult> DisconnectFromDeviceAsync(ConnectionString connectionString,
            bool wasConnectedSuccessfully)
        {
            // GoOffline is synchronous, and its result is returned as the task's result.
            return _onlineModeManager.Value.GoOffline(wasConnectedSuccessfully);
        }

        protected override async Task<bool> ExecutePreConnectSteps(ConflictResolution conflictResolution,
            CancellationTokenSource cts)
        {
            // Without a master there is nothing to prepare, and false is returned.
            if (ApMasterDeviceConnectionService == null)
            {
                return false;
            }

            if (ApMasterDeviceConnectionService.State2 == ConnectionState2.Disconnected)
            {
                // The master is connected with the same conflict resolution and token source. True
                // is returned only if it ends up Connected, so a master that fails or stays
                // Connecting gives false.
                await ApMasterDeviceConnectionService.ConnectAsync(conflictResolution, cts);
                return ApMasterDeviceConnectionService.State2 == ConnectionState2.Connected;
            }

            // A master that is not Disconnected (for example Connected or Busy) is left alone, and
            // false is returned.
            return false;
        }

        protected override async Task<bool> ExecutePreDisconnectSteps(bool isSubsequentConnect)
        {
            // CPXAP_Slots
            // A subsequent connection means that the whole device does no longer exists in a real sense, but is only virtual. In that case it is not requested
            // to disconnect the master.
            if (ApMasterDeviceConnectionService == null || isSubsequentConnect)
            {
                return false;
            }

            // Only a Connected master is disconnected; true reports that this disconnect took
            // place.
            if (ApMasterDeviceConnectionService.State2 == ConnectionState2.Connected)
            {
                await ApMasterDeviceConnectionService.DisconnectAsync();
                return true;
            }

            return false;
        }

        protected override bool IsDeviceConnectionEstablished()
        {
            // Connecting and Busy count as established as well as Connected. For example, a master
            // in Busy gives true, while a null master or one in any other state gives false.
            return ApMasterDeviceConnectionService != null
                   && (ApMasterDeviceConnectionService.State2 == ConnectionState2.Connecting
                       || ApMasterDeviceConnectionService.State2 == ConnectionState2.Busy 
                       || ApMasterDeviceConnectionService.State2 == ConnectionState2.Connected);
        }
    }
}
