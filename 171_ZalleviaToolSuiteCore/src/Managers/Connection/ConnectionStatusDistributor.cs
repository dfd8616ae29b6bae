/*
 * A single shared instance groups connection adapters by address and warns the members of any
 * group that shares one. The address is the connection string value, with "/" and the
 * AdditionalAddress parameter appended when that parameter is not blank. Each change in a group's
 * size runs RegisterOnItemCountChanged: a lone adapter loses its DuplicateAddress warning, and a
 * larger group gets one shared warning that names all its components.
 */
using System.Collections.Generic;
using System.Linq;
using Zallevia.Connection.Contract.Device;
using Zallevia.ToolSuite.Core.Properties;

namespace Zallevia.ToolSuite.Core.Managers.Connection
{
	public class ConnectionStatusDistributor
	{
		private readonly ConcurrentRegister<string, IConnectionServiceAdapter> _register = new ConcurrentRegister<string, IConnectionServiceAdapter>();
		private readonly object _registerLock = new object();

		public static ConnectionStatusDistributor Instance { get; } = new ConnectionStatusDistributor();

		private ConnectionStatusDistributor()
		{
			_register.ItemCountChanged += RegisterOnItemCountChanged;
		}

		/// <summary>
		/// A count of 1 clears the sole adapter's warning, and two or more get a fresh warning. A
		/// group emptied by deregistration reaches NotifyAdapters with no adapter to notify.
		/// </summary>
		private void RegisterOnItemCountChanged(ItemCountChangedEventArgs<string, IConnectionServiceAdapter> args)
		{
			if (args.Items.Count() == 1)
			{
				args.Items.First().RemoveGroupNotification(GroupNotificationIdentifier.DuplicateAddress);
			}
			else
			{
				NotifyAdapters(args.Items);
			}
		}

		private void NotifyAdapters(IEnumerable<IConnectionServiceAdapter> connectionServiceAdapters)
		{
			// For components named Press A and Press B, this yields "Press A, Press B" inside the
			// notification text.
			var sameIpAddressComponents = string.Join(", ", connectionServiceAdapters.Select(i => i.GetComponentName()));

			var notification = new DeviceNotification(NotificationType.Warning,
			                                           GroupNotificationIdentifier.DuplicateAddress,
			                                           Resources.SuiteCore_SameIpAddressTitle,
			                                           string.Format(Resources.SuiteCore_SameIpAddressNotification,
			                                                         sameIpAddressComponents));
			foreach (IConnectionServiceAdapter connectionServiceAdapter in connectionServiceAdapters)
			{
				connectionServiceAdapter.AddGroupNotification(notification);
			}
		}

		internal void UpdateNotifications(ConnectionServiceAdapter sourceAdapter)
		{
			// For example, the value dev1 with AdditionalAddress 2 gives the key dev1/2, while a
			// blank AdditionalAddress gives dev1.
			string additionalAddress =
				sourceAdapter.ConnectionString.Parameters?.FirstOrDefault(parameter => parameter.Key.Equals("AdditionalAddress")).Value;
			string dependentAddress = !string.IsNullOrWhiteSpace(additionalAddress) ? $"{sourceAdapter.ConnectionString.Value}/{additionalAddress}" : sourceAdapter.ConnectionString.Value;
			IEnumerable<IConnectionServiceAdapter> connectionServiceAdapters = _register.GetItemGroupByKey(dependentAddress);

			// A lone adapter carries no warning, so only groups of two or more need their text
			// rebuilt.
			if (connectionServiceAdapters.Count() > 1)
			{
				NotifyAdapters(connectionServiceAdapters);
			}
		}

		internal void RegisterAdapter(ConnectionServiceAdapter adapter)
		{
			// The lock makes deregistration and registration one step relative to other adapters'
			// calls. Deregistering first takes the adapter out of its old group before it joins
			// the new one. With a blank connection string it joins no group and loses any
			// DuplicateAddress warning.
			lock (_registerLock)
			{
				_register.Deregister(adapter);
				string dependentAddress = string.Empty;
				if (adapter != null)
				{
					var ignore = adapter.ConnectionString;
					if (!string.IsNullOrWhiteSpace(adapter.ConnectionString.Value))
					{
						string additionalAddress =
							adapter.ConnectionString.Parameters?.FirstOrDefault(parameter => parameter.Key.Equals("AdditionalAddress")).Value;

						dependentAddress = !string.IsNullOrWhiteSpace(additionalAddress) ? $"{adapter.ConnectionString.Value}/{additionalAddress}" : adapter.ConnectionString.Value;
					}
				}

				if (!string.IsNullOrEmpty(dependentAddress))
				{
					_register.Register(dependentAddress, adapter);
				}
				else
				{
					adapter?.RemoveGroupNotification(GroupNotificationIdentifier.DuplicateAddress);
				}
			}
		}

		internal void ReleaseAdapter(ConnectionServiceAdapter adapter)
		{
			lock (_registerLock)
			{
				_register.Deregister(adapter);
			}
		}
	}
}
