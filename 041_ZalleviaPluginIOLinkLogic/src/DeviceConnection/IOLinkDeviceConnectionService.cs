/*
 * Manages the lifecycle of a single SMI TCP connection and publishes its state. ConnectAsync and
 * DisconnectAsync move a detailed ConnectionState2 through Connecting or Disconnecting; State
 * exposes it in coarse form. Each move goes through ChangeState, which first sends a
 * ConnectionStateChanging message that listeners may cancel, and then raises PropertyChanged and
 * ConnectionStateChanged. Connect and disconnect are serialized by a one-permit semaphore and by
 * re-entry flags, and a failed or cancelled connect tears down through DisconnectAsync(true),
 * which leaves the lock to ConnectAsync. Once connected, the connection's own state events drive
 * further transitions.
 */
using System;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using Zallevia.Commissioning.Common;
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.Common.Contract;
using Zallevia.Connection.Contract.Device;
using Zallevia.Connection.Contract.DeviceConnection;
using Zallevia.Plugin.IOLink.Interfaces;
using Zallevia.Plugin.IOLink.Interfaces.DeviceConnection;
using Zallevia.Plugin.IOLink.Interfaces.Messenger;
using Zallevia.Plugin.IOLink.Logic.Helper;
using Zallevia.Smi.ContractAdapter;
using Zallevia.Smi.Frame;

namespace Zallevia.Plugin.IOLink.Logic.DeviceConnection
{
  public class IOLinkDeviceConnectionService : ObservableBase, INeedMessenger
  {
    #region Private fields

    /// <summary>
    /// Invoked on every connect attempt to obtain the service adapter that opens the connection.
    /// </summary>
    private readonly Func<SmiTcpServiceAdapter> _getSmiTcpService;
    /// <summary>
    /// Single permit, held across a connect or disconnect so that the two never interleave.
    /// DisconnectAsync(true) runs inside ConnectAsync's hold and does not take it again.
    /// </summary>
    private readonly SemaphoreSlim _stateChangeLock = new SemaphoreSlim(1, 1);
    private static readonly string ConnectionTypeIPv4 = "IPv4";
    /// <summary>
    /// These flags make a second ConnectAsync or DisconnectAsync return at once while one of the
    /// same kind is running.
    /// </summary>
    private bool _isConnecting;
    private bool _isConnectionStateChangeInProgress;
    private bool _isDisconnecting;

    #endregion


    #region Constructor

    public IOLinkDeviceConnectionService(Func<SmiTcpServiceAdapter> getSmiTcpService)
    {
      _getSmiTcpService = getSmiTcpService ?? throw new ArgumentNullException(nameof(getSmiTcpService));

      // The connection string is used only in log text and event arguments. The actual target of
      // ConnectAsync is its ipAddress parameter.
      ConnectionString = new ConnectionString("eth0", ConnectionTypeIPv4, "192.168.0.1");
      ConnectionTypes = new[] { ConnectionTypeIPv4 };
    }

    #endregion


    #region Internal properties

    internal SmiTcpConnectionAdapter SmiTcpConnection { get; private set; }

    /// <summary>
    /// Connecting and Disconnecting both map to InProgress.
    /// </summary>
    internal ConnectionState State => GetConnectionState(State2);

    internal ConnectionString ConnectionString { get; set; }

    internal string[] ConnectionTypes { get; }

    internal bool CanExecuteAcknowledgeErrors => false;
    /// <summary>
    /// Connect is offered only from Disconnected and disconnect only from Connected, so the
    /// transitional states enable neither.
    /// </summary>
    internal bool CanExecuteConnect => State2 == ConnectionState2.Disconnected;
    internal bool CanExecuteDisconnect => State2 == ConnectionState2.Connected;

    internal ConnectionState2 State2
    {
      get => _state;
      // Assigning the current state does nothing. Otherwise the change is logged, then
      // PropertyChanged is raised, then ConnectionStateChanged with the old and new values.
      private set
      {
        if (value == _state)
          return;

        var old = _state;
        _state = value;
        Messenger?.Logger?.Info($"Connection state changed to: '{_state}'");

        OnPropertyChanged(nameof(State2));
        ConnectionStateChanged?.Invoke(new ConnectionStateChangedEventArgs(ConnectionString, old, _state));
      }
    }
    private ConnectionState2 _state;

    internal ConnectionQuality ConnectionQuality => ConnectionQuality.OK;

    internal bool IsConnectionStateChangeInProgress
    {
      get { return _isConnectionStateChangeInProgress; }
      private set
      {
        if (value == _isConnectionStateChangeInProgress)
          return;

        _isConnectionStateChangeInProgress = value;
        OnPropertyChanged(nameof(IsConnectionStateChangeInProgress));
      }
    }

    #endregion


    #region Internal events

    internal event Action<ConnectionStateChangedEventArgs> ConnectionStateChanged;
    internal event Action<SmiFrame> ReceivedUnexpectedSmiFrame;

    #endregion


    #region INeedMessenger

    public IMessenger Messenger { get; set; }

    #endregion


    #region Private static methods

    /// <summary>
    /// Values outside the four known states throw rather than map to a default.
    /// </summary>
    private static ConnectionState GetConnectionState(ConnectionState2 state2)
    {
      switch (state2)
      {
        case ConnectionState2.Disconnected:
          return ConnectionState.Disconnected;
        case ConnectionState2.Connected:
          return ConnectionState.Connected;
        case ConnectionState2.Disconnecting:
          return ConnectionState.InProgress;
        case ConnectionState2.Connecting:
          return ConnectionState.InProgress;
        default:
          throw new ArgumentOutOfRangeException();
      }
    }

    /// <summary>
    /// Both overloads map the state enums of the two libraries one to one onto ConnectionState2.
    /// </summary>
    private static ConnectionState2 GetConnectionState2(Zallevia.Common.Contract.Net.ConnectionState state)
    {
      switch (state)
      {
        case Zallevia.Common.Contract.Net.ConnectionState.Disconnected:
          return ConnectionState2.Disconnected;
        case Zallevia.Common.Contract.Net.ConnectionState.Connected:
          return ConnectionState2.Connected;
        case Zallevia.Common.Contract.Net.ConnectionState.Disconnecting:
          return ConnectionState2.Disconnecting;
        case Zallevia.Common.Contract.Net.ConnectionState.Connecting:
          return ConnectionState2.Connecting;
        default:
          throw new ArgumentOutOfRangeException();
      }
    }

    private static ConnectionState2 GetConnectionState2(Smi.Net.ConnectionState state)
    {
      switch (state)
      {
        case Smi.Net.ConnectionState.Disconnected:
          return ConnectionState2.Disconnected;
        case Smi.Net.ConnectionState.Connected:
          return ConnectionState2.Connected;
        case Smi.Net.ConnectionState.Disconnecting:
          return ConnectionState2.Disconnecting;
        case Smi.Net.ConnectionState.Connecting:
          return ConnectionState2.Connecting;
        default:
          throw new ArgumentOutOfRangeException();
      }
    }

    #endregion


    #region Internal methods

    /// <summary>
    /// Completes immediately and does nothing, which matches CanExecuteAcknowledgeErrors being
    /// false.
    /// </summary>
    internal Task AcknowledgeErrorsAsync()
    {
      return Task.FromResult(true);
    }

    /// <summary>
    /// Returns null when the state would not change, which is why callers read the result with ?.
    /// operators.
    /// </summary>
    private ConnectionStateChangingEventArgs ChangeState(ConnectionString connectionString, ConnectionState2 current,
      ConnectionState2 next, bool cancellable)
    {
      if (current == next)
        return null;

      IsConnectionStateChangeInProgress = true;
      Messenger?.Logger?.Info($"Changing connection state from: '{current}' to: '{next}' ...");
      var changing = new ConnectionStateChangingEventArgs(connectionString, current, next);
      Messenger?.Send(MessageTypes.IOLinkConnection.ConnectionStateChanging, this,
        new DataMessageArgs<ConnectionStateChangingEventArgs>(changing));

      // IsCanceled is read right after Send, so only a cancel set by a handler before Send returns
      // has any effect.
      var canceled = changing.IsCanceled;
      // A cancel is honoured only when the caller allows it. Disconnects and connection-driven
      // changes pass false and always switch state.
      if (cancellable && canceled)
      {
        Messenger?.Logger?.Info($"Canceled connection state change from: '{current}' to: '{next}'");
        IsConnectionStateChangeInProgress = false;
        return changing;
      }

      // The state is switched only after listeners had their chance to cancel. Either way the args
      // are returned so the caller can read IsCanceled and CancellationReason.
      State2 = next;
      IsConnectionStateChangeInProgress = false;

      return changing;
    }

    internal async Task ConnectAsync(IPAddress ipAddress, ConflictResolution conflictResolution,
      CancellationTokenSource cancellationTokenSource)
    {
      // Returns without doing anything if a connect is already running or the service is already
      // connected.
      if (_isConnecting || State2 == ConnectionState2.Connected)
        return;

      // The lock is awaited only when no transition is under way. The wait honours the caller's
      // token and throws before the try block if it is cancelled.
      if (State != ConnectionState.InProgress)
        await _stateChangeLock.WaitAsync(cancellationTokenSource.Token);

      try
      {
        // From Disconnected this moves to Connecting, unless a listener cancels the change.
        var stateChangingInfo = ChangeState(ConnectionString, State2, ConnectionState2.Connecting, true);

        if (State2 == ConnectionState2.Connected)
          return;

        _isConnecting = true;

        Messenger?.Logger?.Info($"Connecting to: {ConnectionString.Value} ...");

        // A cancelled Connecting notice returns here without the disconnect below. The state stays
        // as it was, and the finally block still releases the lock.
        if (stateChangingInfo?.IsCanceled == true)
          return;

        try
        {
          // Checked after the Connecting notice so a cancel seen here still ends in the
          // disconnect below.
          cancellationTokenSource.Token.ThrowIfCancellationRequested();

          // OnInitSmiTcpConnection is handed to the adapter and subscribes the invalid-frame and
          // unsolicited-frame handlers on the new connection.
          SmiTcpConnection = await _getSmiTcpService().ConnectAsync(ipAddress, OnInitSmiTcpConnection,
            cancellationTokenSource.Token);

          if (SmiTcpConnection != null)
          {
            Messenger?.Logger?.Info($"Connected to: '{ConnectionString.Value}'");

            // Moves to whatever state the connection reports, normally Connected. This notice can
            // also be cancelled by listeners.
            stateChangingInfo = ChangeState(ConnectionString, State2, GetConnectionState2(SmiTcpConnection.State), true);

            if (stateChangingInfo?.IsCanceled != true)
            {
              cancellationTokenSource.Token.ThrowIfCancellationRequested();
              // StateChanged is subscribed only on full success, and the method then returns
              // without the disconnect below.
              SmiTcpConnection.StateChanged += OnSmiTcpConnectionStateChanged;
              return;
            }
          }

          // Reached when the adapter returned null or a listener cancelled the second transition.
          if (stateChangingInfo.IsCanceled)
          {
            var reasonMessage =
              $"Establishing connection to: '{ConnectionString.Value}' has been canceled.";

            if (!string.IsNullOrWhiteSpace(stateChangingInfo.CancellationReason))
            {
              reasonMessage += " Reason: " + stateChangingInfo.CancellationReason;
            }

            Messenger?.Logger?.Info(reasonMessage);
          }

          Messenger?.Logger?.Info($"Failed to connect to: '{ConnectionString.Value}'");
        }
        catch (Exception e)
        {
          // Every exception stops here. Only cancellations are logged, and both cases fall through
          // to the disconnect.
          if (e.IsOperationCanceledException())
          {
            Messenger?.Logger?.Info($"Connection attempt canceled.");
          }
        }

        //DisconnectAsync must be called here, because when SmiTcpServiceAdapter.ConnectAsync will be canceled an exception will be thrown.
        //So the SmiTcpConnection will not be registered by SmiTcpServiceAdapter and the disconnect will NOT be called from the SmiTcpServiceAdapter 
        DisconnectAsync(true);
      }
      finally
      {
        // The flag is cleared and the lock released on every path, including the early returns.
        _isConnecting = false;
        _stateChangeLock.SafeRelease();
      }
    }

    private void OnInitSmiTcpConnection(SmiTcpConnectionAdapter tcpConnection)
    {
      tcpConnection.InvalidFrameReceived += OnSmiTcpConnectionInvalidFrameReceived;
      tcpConnection.Unsolicited += OnSmiTcpConnectionUnsolicited;
    }

    private void OnSmiTcpConnectionUnsolicited(object sender, SmiFrame frame)
    {
      ReceivedUnexpectedSmiFrame?.Invoke(frame);
    }

    private void OnSmiTcpConnectionStateChanged(object sender, Zallevia.Common.Contract.Net.ConnectionStateChangedEventArgs args)
    {
      // The transition runs on the thread pool, off the connection's event thread. It is not
      // cancellable because the connection has already changed state.
      Task.Run(() =>
      {
        try
        {
          ChangeState(ConnectionString, State2, GetConnectionState2(args.New), false);
        }
        catch (Exception e)
        {
          if (e.IsOperationCanceledException())
          {
            Messenger?.Logger?.Info($"Connection attempt canceled.");
            // A cancellation during the transition leads to a full disconnect, awaited
            // synchronously inside this task and without taking the lock.
            DisconnectAsync(true).Wait();
          }
        }
      });
    }

    private void OnSmiTcpConnectionInvalidFrameReceived(object sender, byte[] e)
    {
      Messenger?.Logger?.Error(
        $"Received invalid frame on SMI connection: {SmiTcpConnection?.Address}");
    }

    internal Task DisconnectAsync()
    {
      return DisconnectAsync(false);
    }

    private async Task DisconnectAsync(bool calledFromConnect)
    {
      // Returns early if a disconnect is already running or the service is already disconnected.
      if (_isDisconnecting || State2 == ConnectionState2.Disconnected)
        return;

      Messenger?.Logger?.Info($"Disconnecting from: {ConnectionString.Value} ...");

      // When called from ConnectAsync the lock is not awaited, because ConnectAsync already holds
      // it.
      if (!calledFromConnect && State != ConnectionState.InProgress)
        await _stateChangeLock.WaitAsync();

      _isDisconnecting = true;

      try
      {
        try
        {
          // Failures in the Disconnecting notice are swallowed so that the socket is still closed.
          ChangeState(ConnectionString, State2, ConnectionState2.Disconnecting, false);
        }
        catch
        {
        }

        if (SmiTcpConnection != null)
          await SmiTcpConnection.CloseAsync();

        Messenger?.Logger?.Info($"Closed SMI tcp connection from: '{ConnectionString.Value}'");
      }
      catch (Exception ex)
      {
        Messenger?.Logger?.Info($"Exception while disconnecting: {ex}");
      }
      finally
      {
        try
        {
          // The move to Disconnected is attempted whether or not closing succeeded.
          ChangeState(ConnectionString, State2, ConnectionState2.Disconnected, false);
        }
        catch
        {
        }
        finally
        {
          Messenger?.Logger?.Info($"Disconnected from: '{ConnectionString.Value}'");

          // The lock is released here only for a standalone disconnect. From ConnectAsync, its own
          // finally block releases it.
          if (!calledFromConnect)
          {
            _stateChangeLock.SafeRelease();
          }

          // All three handlers are detached and the connection is dropped, so the next
          // ConnectAsync starts from a fresh adapter connection.
          if (SmiTcpConnection != null)
          {
            SmiTcpConnection.InvalidFrameReceived -= OnSmiTcpConnectionInvalidFrameReceived;
            SmiTcpConnection.StateChanged -= OnSmiTcpConnectionStateChanged;
            SmiTcpConnection.Unsolicited -= OnSmiTcpConnectionUnsolicited;

            SmiTcpConnection = null;
          }

          // The re-entry flag is cleared last, after all cleanup.
          _isDisconnecting = false;
        }
      }
    }
  }

  #endregion
}
