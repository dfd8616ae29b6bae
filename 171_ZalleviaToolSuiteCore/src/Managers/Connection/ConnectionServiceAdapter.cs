/*
 * Wraps one IDeviceConnectionService for one SuiteComponent: it forwards connect, disconnect and
 * acknowledge calls, and it exposes newer contract members with fallbacks when the service lacks
 * IDeviceConnectionService2, 3 or 4. It re-raises the service's property changes as its own. It
 * keeps itself registered in the shared ConnectionStatusDistributor under its connection address:
 * in the constructor, again after every ConnectionString change, and it is released in Dispose.
 * The distributor pushes duplicate-address warnings back through AddGroupNotification and
 * RemoveGroupNotification, and a component rename makes it rebuild that warning's text.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Zallevia.Common.Contract;
using Zallevia.ComponentData;
using Zallevia.ComponentData.Contract;
using Zallevia.Connection.Contract.Device;
using Zallevia.Connection.Contract.DeviceConnection;
using Zallevia.ToolSuite.Core.Data;
using Zallevia.ToolSuite.SDK.Threading;

namespace Zallevia.ToolSuite.Core.Managers.Connection
{
	/// <summary>
	/// Changes to DeviceConnectionService are communicated to the ConnectionStatusDistributor to propagate to all other instances.
	/// Changes to Component properties are also communicated.
	///
	/// Device Notifications are caused by the ConnectionStatusDistributor.
	/// </summary>
	public class ConnectionServiceAdapter : INotifyPropertyChanged, IDisposable, IConnectionServiceAdapter
	{
		/// <summary>
		/// Notifications pushed by the distributor, keyed by Identifier. Adding one with an
		/// existing identifier replaces the entry, so each adapter holds at most one
		/// DuplicateAddress warning.
		/// </summary>
		private readonly Dictionary<string, DeviceNotification> _groupNotifications = new Dictionary<string, DeviceNotification>();
		private readonly SuiteComponent _component;
		/// <summary>
		/// Used only by the ConnectionString setter to run the assignment to the wrapped service,
		/// with the continuation options given here.
		/// </summary>
		private readonly SynchronizedTaskRunner _csRunner = new SynchronizedTaskRunner(defaultContinuationOptions: TaskContinuationOptions.PreferFairness | TaskContinuationOptions.DenyChildAttach);
		private IDeviceConnectionService _deviceConnectionService;
		private ConnectionStatusDistributor _connectionStatusDistributor;

		/// <summary>
		/// Fields are assigned before the subscriptions and the RegisterAdapter call. Registering
		/// reads ConnectionString from the service and can call straight back into
		/// AddGroupNotification and GetComponentName on this instance.
		/// </summary>
		internal ConnectionServiceAdapter(ConnectionStatusDistributor connectionStatusDistributor, IDeviceConnectionService deviceConnectionService, SuiteComponent component)
		{
			_connectionStatusDistributor = connectionStatusDistributor;
			_deviceConnectionService = deviceConnectionService;
			_component = component;
			ContractType = deviceConnectionService.GetType();

			_component.PropertyChanged += _component_PropertyChanged;
			_deviceConnectionService.PropertyChanged += OnDeviceConnectionServicePropertyChanged;

			_connectionStatusDistributor.RegisterAdapter(this);
		}

		public Type ContractType { get; }

		/// <summary>
		/// Only Name matters here, because the duplicate-address warning lists component names;
		/// UpdateNotifications rebuilds that warning for every adapter sharing this address.
		/// </summary>
		private void _component_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			if (e.PropertyName == nameof(SuiteComponent.Name))
			{
				_connectionStatusDistributor.UpdateNotifications(this);
			}
		}

		public string GetComponentName()
		{
			return _component.Name;
		}

		public void AddGroupNotification(DeviceNotification groupNotification)
		{
			_groupNotifications[groupNotification.Identifier] = groupNotification;
			PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(IConnectionServiceAdapter.GroupNotifications)));
		}

		public void RemoveGroupNotification(string notificationIdentifier)
		{
			// Removing an identifier that is not present leaves the dictionary unchanged, but
			// PropertyChanged is still raised.
			_groupNotifications.Remove(notificationIdentifier);
			PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(IConnectionServiceAdapter.GroupNotifications)));
		}

		/// <summary>
		/// A State change from the older contract is reported as changes of State2 and
		/// ConnectionQuality, because both getters fall back to State when the service lacks
		/// IDeviceConnectionService3. The name State itself is not forwarded; every other property
		/// name passes through unchanged.
		/// </summary>
		private void OnDeviceConnectionServicePropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			var changedPropertyNames = new List<string>();
			if (e.PropertyName == nameof(IDeviceConnectionService.State))
			{
				// Compatibility with new contract
				changedPropertyNames.Add(nameof(IDeviceConnectionService3.State2));
				changedPropertyNames.Add(nameof(IDeviceConnectionService3.ConnectionQuality));
			}
			else
			{
				changedPropertyNames.Add(e.PropertyName);
			}

			foreach (string changedPropertyName in changedPropertyNames)
			{
				// A new connection string means a new address, so the adapter re-registers.
				// RegisterAdapter first removes it from its old group, which re-evaluates the
				// warnings of the adapters left behind.
				if (changedPropertyName == nameof(IDeviceConnectionService.ConnectionString))
				{
					_connectionStatusDistributor.RegisterAdapter(this);
				}
				PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(changedPropertyName));
			}
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		#region IConnectionService Implementations

		public event PropertyChangedEventHandler PropertyChanged;

		public Task AcknowledgeErrorsAsync()
		{
			return _deviceConnectionService.AcknowledgeErrorsAsync();
		}

		/// <summary>
		/// Connects async and
		/// communication in progress
		/// offers the <see cref="CancellationToken"/> for cancellation. Exceptions are propagated by the called method.
		/// </summary>
		/// <param name="conflictResolution">defines how a conflict with an alternative app instance shall be resolved</param>
		/// <param name="cancellationTokenSource">token for cancellation</param>
		public async Task<IDevice> ConnectAsync(
			ConflictResolution conflictResolution,
			CancellationTokenSource cancellationTokenSource,
			int connectionTimeoutInSeconds = 0)
		{
			// Task.Run with an async delegate yields the inner Task<IDevice>, so awaiting it
			// returns the device rather than a nested task.
			Task<IDevice> connectTask =
				Task.Run(
					() => _deviceConnectionService.ConnectAsync(conflictResolution, cancellationTokenSource));

			// A positive timeout, for example 30, bounds the wait through ApplyTimeout. On
			// TimeoutException the source is cancelled so the running connect sees the
			// cancellation, and the exception is rethrown. Zero or a negative value waits with no
			// limit.
			if (connectionTimeoutInSeconds > 0)
			{
				try
				{
					return await connectTask.ApplyTimeout(connectionTimeoutInSeconds, cancellationTokenSource.Token);
				}
				catch (TimeoutException)
				{
					cancellationTokenSource.Cancel();
					throw;
				}
			}
			else
			{
				return await connectTask;
			}
		}

		/// <summary>
		/// Connects to a device async with providing user name and password and
		/// communication in progress
		/// offers the <see cref="CancellationToken"/> for cancellation. Exceptions are propagated by the called method.
		/// </summary>
		public async Task<IDevice> ConnectAsync(
			string username,
			string password,
			ConflictResolution conflictResolution,
			CancellationTokenSource cancellationTokenSource,
			int connectionTimeoutInSeconds = 0)
		{
			// Credentials need IDeviceConnectionService4. Because the method is async, the
			// NotSupportedException is stored in the returned task and surfaces when it is
			// awaited, before any connect starts.
			var deviceConnectionServiceWithCredentialSupport = _deviceConnectionService as IDeviceConnectionService4;
			if (deviceConnectionServiceWithCredentialSupport == null)
			{
				throw new NotSupportedException("The current device connection service does not support username/password based connection.");
			}

			Task<IDevice> connectTask =
				Task.Run(
					() => deviceConnectionServiceWithCredentialSupport.ConnectAsync(username, password, conflictResolution, cancellationTokenSource));

			if (connectionTimeoutInSeconds > 0)
			{
				try
				{
					return await connectTask.ApplyTimeout(connectionTimeoutInSeconds, cancellationTokenSource.Token);
				}
				catch (TimeoutException)
				{
					cancellationTokenSource.Cancel();
					throw;
				}
			}
			else
			{
				return await connectTask;
			}
		}

		/// <summary>
		/// Disconnects async.
		/// Exceptions are propagated by the started DisconnectAsync-Method.
		/// </summary>
		public Task DisconnectAsync()
		{
			// The returned task completes with the outcome of the service's own DisconnectAsync
			// task, so its exceptions reach whoever awaits it.
			return Task.Run(() => _deviceConnectionService.DisconnectAsync());
		}

		/// <summary>
		/// Sets and gets the <see cref="ConnectionString"/>.
		/// </summary>
		public ConnectionString ConnectionString
		{
			get => _deviceConnectionService.ConnectionString;
			set
			{
				// The setter hands the assignment to _csRunner and does not wait on it; the
				// returned task is passed to ApplyExceptionHandler.
				_csRunner.Run(()=>_deviceConnectionService.ConnectionString = value)
					.ApplyExceptionHandler();
			}
		}

		/// <summary>
		/// Gets the <see cref="ConnectionState2"/>.
		/// </summary>
		public ConnectionState2 State2
		{
			get
			{
				// Uses State2 when the service implements IDeviceConnectionService3. Otherwise the
				// value is derived from the older State; for example, InProgress becomes Busy.
				return (_deviceConnectionService as IDeviceConnectionService3)?.State2 ?? ConvertConnectionState1To2(_deviceConnectionService.State);
			}
		}

		private ConnectionState2 ConvertConnectionState1To2(ConnectionState oldState)
		{
			switch (oldState)
			{
				// The transitional state maps to Busy.
				case ConnectionState.InProgress:
					return ConnectionState2.Busy;
				case ConnectionState.Disconnected:
					return ConnectionState2.Disconnected;
				case ConnectionState.Connected:
					return ConnectionState2.Connected;
				default:
					// Any State value other than the three mapped ones makes the State2 getter
					// throw NotSupportedException.
					throw new NotSupportedException("Enum-State:" + oldState + "not supported");
			}
		}

		/// <summary>
		/// Gets the <see cref="ConnectionQuality"/>.
		/// </summary>
		public ConnectionQuality ConnectionQuality
		{
			get
			{
				if (_deviceConnectionService is IDeviceConnectionService3 deviceConnectionService3)
				{
					return deviceConnectionService3.ConnectionQuality;
				}
				// Without the newer contract, quality is OK only while connected and Undefined
				// otherwise.
				return _deviceConnectionService.State == ConnectionState.Connected ? ConnectionQuality.OK : ConnectionQuality.Undefined;
			}
		}

		/// <summary>
		/// Gets the connection types.
		/// </summary>
		public string[] ConnectionTypes => _deviceConnectionService.ConnectionTypes;

		/// <summary>
		/// The <see cref="DeviceNotification"/>'s
		/// </summary>
		public DeviceNotification[] GroupNotifications => _groupNotifications.Values.ToArray();

		/// <summary>
		/// The <see cref="DeviceNotification"/>'s
		/// </summary>
		public DeviceNotification[] ActiveNotifications => _deviceConnectionService.ActiveNotifications?.ToArray() ?? Array.Empty<DeviceNotification>();

		public bool CanExecuteAcknowledgeErrors => _deviceConnectionService.CanExecuteAcknowledgeErrors;

		/// <summary>
		/// Services without IDeviceConnectionService2 always allow connect and disconnect, and
		/// their matching messages are null.
		/// </summary>
		public bool CanExecuteConnect => (_deviceConnectionService as IDeviceConnectionService2)?.CanExecuteConnect ?? true;

		public string NotCanExecuteConnectMessage => (_deviceConnectionService as IDeviceConnectionService2)?.NotCanExecuteConnectMessage;

		public bool CanExecuteDisconnect => (_deviceConnectionService as IDeviceConnectionService2)?.CanExecuteDisconnect ?? true;

		public string NotCanExecuteDisconnectMessage => (_deviceConnectionService as IDeviceConnectionService2)?.NotCanExecuteDisconnectMessage;

		#endregion
		
		/// <summary>
		/// Undoes the constructor's work. The adapter is released from the distributor so the group
		/// it leaves is re-evaluated, and then both event handlers are detached.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
			_connectionStatusDistributor.ReleaseAdapter(this);
			_deviceConnectionService.PropertyChanged -= OnDeviceConnectionServicePropertyChanged;
			_component.PropertyChanged -= _component_PropertyChanged;
		}
	}
}
