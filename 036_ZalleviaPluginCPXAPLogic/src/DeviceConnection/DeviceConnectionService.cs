/*
 * Wraps a swappable inner connection service behind one stable object. Each call and property is
 * passed to the current inner instance, with a default value or an empty array when none is set.
 * When the inner instance is replaced through its setter, the handlers move from the old instance
 * to the new one. The inner instance's state-change events and property notifications are then
 * raised again from this object and also sent through the messenger. The messenger request for the
 * connection state is registered in the constructor, answered with the current State2 and
 * deregistered on dispose.
 */
using Zallevia.Commissioning.Common;
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.Connection.Contract.Device;
using Zallevia.Connection.Contract.DeviceConnection;
using Zallevia.Plugin.CPX_AP.Common;
using Zallevia.Plugin.CPX_AP.Interfaces.Common;
using Zallevia.Plugin.CPX_AP.Interfaces.Connection;
using Zallevia.Plugin.CPX_AP.Interfaces.Messenger;
using Zallevia.Plugin.CPX_AP.Interfaces.Messenger.MessageArgs;
using System;
using System.Threading;
using System.Threading.Tasks;

namespace Zallevia.Plugin.CPX_AP.Logic.DeviceConnection
{
	 internal sealed class DeviceConnectionService : ObservableBase, IDeviceConnectionServiceExt
	 {
		  private readonly ILazyRequest<IMessenger> _messenger;
		  private InternalDeviceConnectionServiceBase _internalDeviceConnectionService;
		  public DeviceConnectionService(ILazyRequest<IMessenger> messenger, InternalDeviceConnectionServiceBase internalDeviceConnectionService)
		  {
				_messenger = messenger;
				// Assigning through the property rather than the field runs its setter, so the
				// handlers get attached to the initial inner service; null is accepted and leaves
				// every member at its fallback.
				InternalDeviceConnectionService = internalDeviceConnectionService;

				// If either the messenger or its Value is null, no request is registered and
				// OnConnectionStateRequest is never called.
				_messenger?.Value?.RegisterRequest<ConnectionState2>(MessageTypes.ConnectionStateRequest, OnConnectionStateRequest);
		  }

		  public InternalDeviceConnectionServiceBase InternalDeviceConnectionService
		  {
				get => _internalDeviceConnectionService;
				set
				{
					 // Assigning the same instance returns early, so the handlers are not
					 // subscribed twice and no change notification is raised.
					 if (value == _internalDeviceConnectionService)
					 {
						  return;
					 }

					 if (_internalDeviceConnectionService != null)
					 {
						  // The old handlers must be detached before the field is overwritten,
						  // because DeregisterInternalDeviceConnectionServiceEvents works on the
						  // field.
						  DeregisterInternalDeviceConnectionServiceEvents();
					 }

					 _internalDeviceConnectionService = value;

					 if (_internalDeviceConnectionService != null)
					 {
						  _internalDeviceConnectionService.ConnectionStateChanging += OnConnectionStateChanging;
						  _internalDeviceConnectionService.ConnectionStateChanged += OnConnectionStateChanged;
						  _internalDeviceConnectionService.ConnectionStateChangeFailed += OnConnectionStateChangeFailed;
						  _internalDeviceConnectionService.PropertyChanged += OnInternalDeviceConnectionServicePropertyChanged;
					 }

					 // Only these two names are raised on a swap; forwarded members such as State
					 // or State2 also change but get no notification here.
					 OnPropertyChanged(nameof(ConnectionString));
					 OnPropertyChanged(nameof(InternalDeviceConnectionService));
				}
		  }

		  public Task AcknowledgeErrorsAsync()
		  {
				return InternalDeviceConnectionService?.AcknowledgeErrorsAsync();
		  }

		  public Task<IDevice> ConnectAsync(ConflictResolution conflictResolution, CancellationTokenSource cancellationTokenSource)
		  {
				return InternalDeviceConnectionService?.ConnectAsync(conflictResolution, cancellationTokenSource);
		  }

		  public Task DisconnectAsync()
		  {
				return InternalDeviceConnectionService?.DisconnectAsync();
		  }

		  public ConnectionState State => InternalDeviceConnectionService?.State ?? default(ConnectionState);
		  public ConnectionString ConnectionString
		  {
				get => InternalDeviceConnectionService?.ConnectionString ?? default;
				set
				{
					 // Assignments are ignored while no inner service is set, and also when
					 // IsEqualTo reports the value equal to the current one; a stored change comes
					 // back through the inner PropertyChanged relay.
					 if (InternalDeviceConnectionService == null || InternalDeviceConnectionService.ConnectionString.IsEqualTo(value))
					 {
						  return;
					 }

					 InternalDeviceConnectionService.ConnectionString = value;
				}
		  }

		  /// <summary>
		  /// Both fallbacks allocate a new empty array on every read.
		  /// </summary>
		  public string[] ConnectionTypes => InternalDeviceConnectionService?.ConnectionTypes ?? new string[0];
		  public DeviceNotification[] ActiveNotifications => InternalDeviceConnectionService?.ActiveNotifications ?? new DeviceNotification[0];

		  public bool CanExecuteAcknowledgeErrors => InternalDeviceConnectionService?.CanExecuteAcknowledgeErrors ?? false;
		  public event Action<ConnectionStateChangingEventArgs> ConnectionStateChanging;
		  public event Action<ConnectionStateChangingEventArgs> ConnectionStateChangeFailed;
		  public event Action<ConnectionStateChangedEventArgs> ConnectionStateChanged;

		  public bool IsConnectionStateChangeInProgress => InternalDeviceConnectionService?.IsConnectionStateChangeInProgress ?? false;

		  public ConnectionStateChangingEventArgs ConnectionStateChangingInfo => InternalDeviceConnectionService?.ConnectionStateChangingInfo;

		  public Task<IDevice> ImportAsync(ConnectionString connectionString, CancellationTokenSource cancellationTokenSource)
		  {
				return InternalDeviceConnectionService?.ImportAsync(connectionString, cancellationTokenSource);
		  }

		  private void OnConnectionStateRequest(object sender, RequestMessageArgs<ConnectionState2> args)
		  {
				// Answers with State2, not State, read at the moment the request arrives.
				args?.AnswerMethod?.Invoke(State2);
		  }

		  private void DeregisterInternalDeviceConnectionServiceEvents()
		  {
				_internalDeviceConnectionService.ConnectionStateChanging -= OnConnectionStateChanging;
				_internalDeviceConnectionService.ConnectionStateChanged -= OnConnectionStateChanged;
				_internalDeviceConnectionService.ConnectionStateChangeFailed -= OnConnectionStateChangeFailed;
				_internalDeviceConnectionService.PropertyChanged -= OnInternalDeviceConnectionServicePropertyChanged;
		  }

		  private void OnInternalDeviceConnectionServicePropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
		  {
				// The property name is passed on unchanged, so listeners see the inner service's
				// names as if this object raised them.
				OnPropertyChanged(e.PropertyName);
		  }

		  private void OnConnectionStateChangeFailed(ConnectionStateChangingEventArgs args)
		  {
				ConnectionStateChangeFailed?.Invoke(args);

				// The local event is raised first and then the same args are broadcast at Debug
				// logging level.
				_messenger?.Value?.Send(MessageTypes.ConnectionStateChangeFailed, this, new DataMessageArgs<ConnectionStateChangingEventArgs>(args, LoggingLevel.Debug));
		  }

		  private void OnConnectionStateChanged(ConnectionStateChangedEventArgs args)
		  {
				// Subscribers receive a new args object that carries this object's
				// ConnectionString, while the messenger message carries only the old and current
				// state.
				ConnectionStateChanged?.Invoke(new ConnectionStateChangedEventArgs(ConnectionString, args.OldState, args.CurrentState));

				_messenger?.Value?.Send(MessageTypes.ConnectionStateChanged, this, new DataChangedMessageArgs<ConnectionState2>(args.OldState, args.CurrentState, LoggingLevel.Debug));
		  }

		  private void OnConnectionStateChanging(ConnectionStateChangingEventArgs args)
		  {
				ConnectionStateChanging?.Invoke(args);

				_messenger?.Value?.Send(MessageTypes.ConnectionStateChanging, this, new DataMessageArgs<ConnectionStateChangingEventArgs>(args, LoggingLevel.Debug));
		  }

		  protected override void DisposeManaged()
		  {
				base.DisposeManaged();

				// Only the handlers are detached; the inner service reference is kept and is not
				// disposed here.
				if (InternalDeviceConnectionService != null)
				{
					 DeregisterInternalDeviceConnectionServiceEvents();
				}

				_messenger?.Value?.DeregisterRequest<ConnectionState2>(MessageTypes.ConnectionStateRequest, OnConnectionStateRequest);
		  }

		  /// <summary>
		  /// Connect and disconnect count as allowed (true) when no inner service is set, while
		  /// CanExecuteAcknowledgeErrors falls back to false.
		  /// </summary>
		  public bool CanExecuteConnect => InternalDeviceConnectionService?.CanExecuteConnect ?? true;
		  public string NotCanExecuteConnectMessage => InternalDeviceConnectionService?.NotCanExecuteConnectMessage ?? string.Empty;

		  public bool CanExecuteDisconnect => InternalDeviceConnectionService?.CanExecuteDisconnect ?? true;
		  public string NotCanExecuteDisconnectMessage => InternalDeviceConnectionService?.NotCanExecuteDisconnectMessage ?? string.Empty;

		  public ConnectionState2 State2 => InternalDeviceConnectionService?.State2 ?? default(ConnectionState2);
		  public ConnectionQuality ConnectionQuality => InternalDeviceConnectionService?.ConnectionQuality ?? default(ConnectionQuality);
	 }
}
