/*
 * Connects to and disconnects from a device over IP, showing progress in a host dialog while it
 * works. A connect opens an IP connection to port 7508 at the address in the connection string. It
 * then subscribes to the connection's state changes, broadcasts that the connection is
 * established, and hands off to the online mode manager with a linked sub-progress. A disconnect
 * runs the reverse order: it disconnects attached network components, goes offline, broadcasts
 * that the connection is gone, then closes the IP connection. The current dialog and IP connection
 * are shared across connect, disconnect and their finish callbacks. A state change to Disconnected
 * triggers a disconnect of its own.
 */
using System;
using System.Linq;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using Zallevia.Common.Contract;
using Zallevia.Common.Contract.Net;
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.Commissioning.PlugIn.ComponentData.Shared;
using Zallevia.Connection.Contract.Device;
using Zallevia.Connection.Contract.DeviceConnection;
using Zallevia.Plugin.CPX_AP.Common;
using Zallevia.Plugin.CPX_AP.Interfaces;
using Zallevia.Plugin.CPX_AP.Interfaces.Common;
using Zallevia.Plugin.CPX_AP.Interfaces.Communication.Diagnosis;
using Zallevia.Plugin.CPX_AP.Interfaces.Data;
using Zallevia.Plugin.CPX_AP.Interfaces.Messenger;
using Zallevia.Plugin.CPX_AP.Localization;
using Zallevia.Plugin.CPX_AP.Logic.Communication;
using Zallevia.SuiteUI.Contract.Dialog;
using Zallevia.SuiteUI.PlugInSide.Dialog;
using Zallevia.ToolSuite.SDK.Threading;
using IComponent = Zallevia.ComponentData.Contract.IComponent;
using IProgressDialog = Zallevia.SuiteUI.Contract.Dialog.IProgressDialog;
using ProgressDialog = Zallevia.SuiteUI.PlugInSide.Dialog.ProgressDialog;
using Result = Zallevia.Common.Contract.Result;
using ConnectionState = Zallevia.Common.Contract.Net.ConnectionState;
using static System.FormattableString;

namespace Zallevia.Plugin.CPX_AP.Logic.DeviceConnection;

class ApMasterDeviceConnectionService : InternalDeviceConnectionServiceBase, INeedCableQualityAnalyzer
{
    private readonly ILazyRequest<IComponentManager> _componentManager;
    private readonly ILazyRequest<IIpConnectionService> _deviceIpConnectionService;
    private readonly ILazyRequest<OnlineModeManager> _onlineModeManager;
    /// <summary>
    /// Shared by connect, disconnect and both finish callbacks. OnConnectFinishedAsync always
    /// completes and clears it, while OnDisconnectFinishedAsync clears it only when it carries the
    /// disconnect caption.
    /// </summary>
    private ProgressDialog? _currentProgressDialog;
    /// <summary>
    /// Set by a successful connect and cleared by a disconnect that reaches the close step.
    /// IsDeviceConnectionEstablished and the state-change subscription both depend on it.
    /// </summary>
    private IIpConnection? _deviceIpConnection;

    /// <summary>
    /// Each dependency is a lazy request resolved only when its Value is first read; a null
    /// argument throws ArgumentNullException.
    /// </summary>
    public ApMasterDeviceConnectionService(ILazyRequest<IIpConnectionService> ipConnectionService,
        ILazyRequest<IComponentManager> componentManager, ILazyRequest<OnlineModeManager> onlineModeManager)
    {
        _deviceIpConnectionService = ipConnectionService ?? throw new ArgumentNullException(nameof(ipConnectionService));
        _componentManager = componentManager ?? throw new ArgumentNullException(nameof(componentManager));
        _onlineModeManager = onlineModeManager ?? throw new ArgumentNullException(nameof(onlineModeManager));
    }

    /// <summary>
    /// Assigned from outside; ExecutePreDisconnectSteps dereferences it without a null check, so it
    /// must be set before any disconnect.
    /// </summary>
    public ISystemCableQualityProvider? SystemCableQualityProvider { get; set; }

    protected override async Task<IResult> ConnectToDeviceAsync(ConnectionString connectionString,
        ConflictResolution conflictResolution, bool isSubsequentConnect = false, CancellationTokenSource? cancellationTokenSource = null, bool import = false)
    {
        var component = _componentManager.Value.ComponentDataService.Component;
        _currentProgressDialog = new ProgressDialog(cancellationTokenSource.Cancel)
        {
            Caption = LocalizedTexts.ConnectToDeviceProgressDialogTitle,
            IsCancelPossible = true,
            IsProgressVisible = true,
            Message = GetConnectingToDeviceLabel(component)
        };

        if (HostDialogServiceInstance is not null)
        {
            await HostDialogServiceInstance.ShowProgressDialogAsync(_currentProgressDialog);
        }
        // The check follows the dialog being shown, so a cancel requested before the socket
        // connect aborts with OperationCanceledException instead of connecting.
        cancellationTokenSource?.Token.ThrowIfCancellationRequested();

        // The connection string value must be an IP address literal, because IPAddress.Parse
        // throws FormatException for anything else, such as a host name; the port is fixed.
        var endPoint = new IPEndPoint(IPAddress.Parse(connectionString.Value), 7508);

        var connectResult = await _deviceIpConnectionService.Value.ConnectAsync(endPoint, cancellationTokenSource!.Token);
        // Opening the bare IP connection accounts for the first 10 percent of the dialog, and this
        // value is set whether or not the connect succeeded.
        _currentProgressDialog.ProgressPercent = 10;
        if (!connectResult.Successful)
        {
            var errMsg = "Failed to connect to device";
            // The service's own message is appended only when it has visible text, giving for
            // example "Failed to connect to device: timeout".
            if (!string.IsNullOrWhiteSpace(connectResult.Message.Value))
            {
                errMsg += ": " + connectResult.Message.Value;
            }

            this.Messenger?.Logger?.Error(errMsg);
            if (HostDialogServiceInstance is not null)
            {
                await HostDialogServiceInstance.ShowMessageDialogAsync
                        (LocalizedTexts.ConnectToDeviceFailedDialogText, LocalizedTexts.ConnectToDeviceFailedDialogTitle,
                        DialogIcon.Error, DialogButtons.Ok);
            }
            // On failure nothing is subscribed and no established message is sent, so
            // _deviceIpConnection stays as it was.
            return new Result<IComponent>() { Successful = false, Data = ComponentManager.Value.ComponentDataService.Component };
        }

        _deviceIpConnection = connectResult.Data;
        // Subscribing here lets a later drop of the link to Disconnected start DisconnectAsync
        // through OnConnectionStateChanged.
        EventHelper.AddHandler<IConnection, ConnectionStateChangedEventArgs>(_deviceIpConnection.StateChanged, OnConnectionStateChanged);

        cancellationTokenSource?.Token.ThrowIfCancellationRequested();
        Messenger.Send(MessageTypes.DeviceConnectionEstablishedChanged,
            this,
            new DataMessageArgs<bool>(true));

        // The values passed to CreateLinkedSubProgress are the dialog's current percentage, which
        // is 10 after connecting, and 90, the share left up to 100.
        var onlineProgressFinishPercent = (int)_currentProgressDialog.ProgressPercent;
        var onlineProgressTotalPercent = 90;
        // Progress<T> posts reports to the synchronization context captured here. A report without
        // a percentage only updates the message, and each report is also written to the debug log.
        var progress = new Progress<ProgressData>(updateData =>
        {
            if (_currentProgressDialog != null)
            {
                if (updateData.Percentage is { } percentage)
                {
                    _currentProgressDialog.ProgressPercent = percentage;
                }

                _currentProgressDialog.Message = updateData.Message.UIValue;
            }

            Messenger?.Logger?.Debug($"Progress: {updateData.Percentage}: {updateData.Message}");
        });
        var subProgress = ProgressHelper.CreateLinkedSubProgress(progress, false, false, onlineProgressTotalPercent, onlineProgressFinishPercent);

        var onlineResult = await _onlineModeManager.Value.GoOnlineAsync(isSubsequentConnect, conflictResolution,
            subProgress, cancellationTokenSource.Token);

        // Set to 100 whether or not going online succeeded; the caller receives onlineResult
        // unchanged.
        _currentProgressDialog.ProgressPercent = 100;

        return onlineResult;
    }

    /// <summary>
    /// The dialog is completed before the base logic runs, and clearing it afterwards lets a later
    /// disconnect create its own dialog.
    /// </summary>
    protected override async Task OnConnectFinishedAsync()
    {
        if (_currentProgressDialog != null)
        {
            await _currentProgressDialog.FireCompletedAsync();
            _currentProgressDialog = null;
        }
        await base.OnConnectFinishedAsync();
    }

    /// <summary>
    /// The base logic runs first. Only a dialog captioned for disconnecting is closed, so a connect
    /// dialog still open is left for OnConnectFinishedAsync.
    /// </summary>
    protected override async Task OnDisconnectFinishedAsync()
    {
        await base.OnDisconnectFinishedAsync();
        if (_currentProgressDialog is { Caption: { } caption } && caption == LocalizedTexts.DisconnectFromDeviceProgressDialogTitle)
        {
            await _currentProgressDialog.FireCompletedAsync();
            _currentProgressDialog = null;
        }
    }

    protected override async Task<IResult> DisconnectFromDeviceAsync(ConnectionString connectionString, bool wasConnectedSuccessfully)
    {
        var component = _componentManager.Value.ComponentDataService.Component;
        // A dialog is created only when there is an open connection to close; an existing connect
        // dialog is reused and re-captioned instead.
        if (_currentProgressDialog == null && _deviceIpConnection != null)
        {
            _currentProgressDialog = new ProgressDialog { IsProgressVisible = true };
            if (HostDialogServiceInstance is not null)
            {
                await HostDialogServiceInstance.ShowProgressDialogAsync(_currentProgressDialog);
            }
        }

        if (_currentProgressDialog != null)
        {
            _currentProgressDialog.Caption = LocalizedTexts.DisconnectFromDeviceProgressDialogTitle;
            _currentProgressDialog.Message = $"Disconnecting device: {component.Name}";
        }

        // Without an open connection the disconnect reports success at once. It skips going
        // offline and never broadcasts the false established message.
        if (_deviceIpConnection == null)
        {
            return new Result<IComponent>
            {
                Successful = true,
                Data = ComponentManager.Value.ComponentDataService.Component
            };
        }
        
        if (_currentProgressDialog == null)
        {
            _currentProgressDialog = new ProgressDialog { IsProgressVisible = true };
            if (HostDialogServiceInstance is not null)
            {
                await HostDialogServiceInstance.ShowProgressDialogAsync(_currentProgressDialog);
            }
        }

        var connectedDevices =
            _componentManager.Value.GetNetworkComponents(
                    component.Id, Commissioning.PlugIn.ComponentData.Shared.ConnectionTypes.ApConnectionTypeId)
                .ToList();

        // From this point the disconnect cannot be cancelled from the dialog.
        _currentProgressDialog.IsCancelPossible = false;

        // The starting share is one device's worth of the whole job. With 3 connected devices the
        // dialog starts at 100 / 4 = 25 percent; with none it starts at 100.
        _currentProgressDialog.ProgressPercent = 100d / (connectedDevices.Count + 1);

        if (_deviceIpConnection != null)
        {
            // Unsubscribing before closing stops the connection's own transition to Disconnected
            // from calling DisconnectAsync again while this disconnect is still running.
            EventHelper.RemoveHandler<IConnection, ConnectionStateChangedEventArgs>(_deviceIpConnection.StateChanged, OnConnectionStateChanged);
        }

        var onlineProgressFinishPercent = (int)_currentProgressDialog.ProgressPercent;
        var onlineProgressTotalPercent = 90;
        var progress = new Progress<ProgressData>(updateData =>
        {
            if (_currentProgressDialog != null)
            {
                _currentProgressDialog.Message = updateData.Message.UIValue;
                if (updateData.Percentage.HasValue)
                {
                    _currentProgressDialog.ProgressPercent = updateData.Percentage.Value;
                }
            }
        });
        var offlineProgress = ProgressHelper.CreateLinkedSubProgress(progress, false, false, onlineProgressTotalPercent, onlineProgressFinishPercent);
        // Attached devices are disconnected before this device goes offline and before its IP
        // connection is closed.
        await _onlineModeManager.Value.DisconnectSlaveDevicesAsync(connectedDevices, offlineProgress);

        // A failed GoOffline is only logged, and the disconnect continues to the broadcast and the
        // socket close.
        var goOfflineResult = _onlineModeManager.Value.GoOffline(wasConnectedSuccessfully);
        if (!goOfflineResult.Successful)
        {
            this.Messenger?.Logger?.Error($"Error while going offline.\n{goOfflineResult.Message}");
        }

        Messenger.Send(MessageTypes.DeviceConnectionEstablishedChanged,
            this,
            new DataMessageArgs<bool>(false));

        // The field is cleared right after the close call whatever its outcome, so the service
        // counts as disconnected even when closing reports failure.
        var disconnectResult = await _deviceIpConnectionService.Value.DisconnectAsync(_deviceIpConnection!.Id);
        var closedConnection = _deviceIpConnection;
        _deviceIpConnection = null;

        _currentProgressDialog.ProgressPercent = 100;

        // The disconnect counts as successful if the service reported success, or if the closed
        // connection reports no state or Disconnected despite a failed close.
        if (closedConnection?.GetState() is null or ConnectionState.Disconnected || disconnectResult.Successful)
        {
            return new Result { Successful = true };
        }

        var errMessage = "Failed to disconnect from device";
        if (!string.IsNullOrWhiteSpace(disconnectResult.Message.Value))
        {
            errMessage += ": " + disconnectResult.Message.Value;
        }

        this.Messenger?.Logger?.Error(errMessage);
        return new Result { Successful = false };
    }

    /// <summary>
    /// Returns a completed false without doing any pre-connect work.
    /// </summary>
    protected override Task<bool> ExecutePreConnectSteps(ConflictResolution conflictResolution,
        CancellationTokenSource cts)
    {
        return Task.FromResult(false);
    }

    protected override Task<bool> ExecutePreDisconnectSteps(bool isSubsequentConnect)
    {
        // Cable quality recording is switched off before every disconnect.
        SystemCableQualityProvider!.EnableCableQualityAnalysisRecording(false, null);
        return Task.FromResult(false);
    }

    /// <summary>
    /// Established needs both a stored connection and a live Connected state, so a stored
    /// connection that has dropped counts as not established.
    /// </summary>
    protected override bool IsDeviceConnectionEstablished()
    {
        return _deviceIpConnection != null && _deviceIpConnection.GetState() == ConnectionState.Connected;
    }

    /// <summary>
    /// Connecting and Authenticating both map to InProgress. Only Disconnected leads to action, and
    /// any other enum value throws.
    /// </summary>
    private void OnConnectionStateChanged(object sender, ConnectionStateChangedEventArgs e)
    {
        var connectionState = e.New switch
        {
            ConnectionState.Connecting => Connection.Contract.DeviceConnection.ConnectionState.InProgress,
            ConnectionState.Authenticating => Connection.Contract.DeviceConnection.ConnectionState.InProgress,
            ConnectionState.Connected => Connection.Contract.DeviceConnection.ConnectionState.Connected,
            ConnectionState.Disconnected => Connection.Contract.DeviceConnection.ConnectionState.Disconnected,
            _ => throw new Exception(Invariant($"Unknown state: {e.New}"))
        };

        if (connectionState == Connection.Contract.DeviceConnection.ConnectionState.Disconnected)
        {
            // The event callback returns void and cannot await, so the disconnect is run through
            // WaitEx on the thread that raised the event.
            DisconnectAsync().WaitEx();
        }
    }

    /// <summary>
    /// After base disposal the handler is removed, so the connection no longer references this
    /// service or calls back into it.
    /// </summary>
    protected override void DisposeManaged()
    {
        base.DisposeManaged();

        if (_deviceIpConnection != null)
        {
            EventHelper.RemoveHandler<IConnection, ConnectionStateChangedEventArgs>(_deviceIpConnection.StateChanged, OnConnectionStateChanged);
        }
    }
}
