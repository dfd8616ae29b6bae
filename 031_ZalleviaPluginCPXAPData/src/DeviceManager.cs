using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Threading;
using Zallevia.Commissioning.Common;
using Zallevia.Common.Contract.Log;
using Zallevia.Plugin.CPX_AP.Common.Collections;
using Zallevia.Plugin.CPX_AP.Data.Events;
using Zallevia.Plugin.CPX_AP.Interfaces;
using Zallevia.Plugin.CPX_AP.Interfaces.Common;
using Zallevia.Plugin.CPX_AP.Interfaces.Data;
using Zallevia.Plugin.CPX_AP.Interfaces.Data.Events;

namespace Zallevia.Plugin.CPX_AP.Data
{
    /// <summary>
    /// Keeps the ordered module list behind a reader/writer lock. Every write goes through
    /// ExecuteLockedWriteOperation, so subscribers see ConfigurationChanged only after the lock is
    /// released.
    /// </summary>
    public class DeviceManager : IDeviceManager
    {
        private ILogAdapter _logger;
        /// <summary>
        /// The logger is created lazily on first use. It stays null while Logging is unset, which
        /// is why every log call uses ?.
        /// </summary>
        private ILogAdapter Logger => _logger ?? (_logger = Logging?.Value.GetLogger(GetType().ToString()));

        public ILazyRequest<ILogging> Logging { get; set; }

        private readonly AdvancedObservableCollection<IApDevice> _devices;
        private readonly ReaderWriterLockSlim _devicesLock = new ReaderWriterLockSlim();

        public DeviceManager()
        {
            _devices = new AdvancedObservableCollection<IApDevice>();
        }
            
        /// <summary>
        /// Fires before a change is commited to the device collection.
        /// Set the <see cref="IDeviceConfigurationChangingEventArgs.Deny"/> property to abort the device collection modification.
        /// </summary>
        public event Action<IDeviceConfigurationChangingEventArgs> BeforeConfigurationChange;

        /// <summary>
        /// Fires before a configuration change get commited
        /// </summary>
        public event Action ConfigurationChanging;

        /// <summary>
        /// Is triggered after a change of any kind was commited to the device collection, after all modifications have been done.
        /// </summary>
        public event NotifyCollectionChangedEventHandler ConfigurationChanged;

        /// <summary>
        /// Gets a <see cref="IReadOnlyList{IApDevice}"/> representing the device collection.
        /// </summary>
        public IReadOnlyList<IApDevice> Devices
        {
            get
            {
                _devicesLock.EnterReadLock();
                try
                {
                    // Returns a snapshot copy, so callers can enumerate it without holding the
                    // lock while writers change the list.
                    return _devices.ToList();
                }
                finally
                {
                    _devicesLock.ExitReadLock();
                    
                }
            }
        }

        /// <summary>
        /// This method executes the given <paramref name="action"/> in a write lock.
        /// <para/>
        /// To avoid that the <see cref="ConfigurationChanged"/> event gets triggered while the
        /// <paramref name="action"/> holds the lock, it gets unsubscribed while executing <paramref name="action"/>.
        /// After the entire locked action has been executed, the subscription will be resumed
        /// and the event will be triggered for each change that happened on the device collection.
        /// </summary>
        private void ExecuteLockedWriteOperation(Action action)
        {
            _devicesLock.EnterWriteLock();

            // Every collection change raised inside the action is kept in order, so a multi-step
            // operation such as inserting several devices reports each of its steps.
            var changes = new List<Tuple<object, NotifyCollectionChangedEventArgs>>();
            Action<object, NotifyCollectionChangedEventArgs> handler = (object s, NotifyCollectionChangedEventArgs e) =>
            {
                changes.Add(Tuple.Create(s, e));
            };

            try
            {
                // The forwarding handler is swapped for the capturing one, so changes made inside
                // the action do not fire ConfigurationChanged while the lock is held.
                _devices.CollectionChanged -= DevicesOnCollectionChanged;
                _devices.CollectionChanged += handler.Invoke;
                action();

            }
            finally
            {
                // Restored in finally, so a throwing action cannot leave the forwarding handler
                // detached.
                _devices.CollectionChanged -= handler.Invoke;
                _devices.CollectionChanged += DevicesOnCollectionChanged;
                _devicesLock.ExitWriteLock();

                // The event fires after ExitWriteLock, so handlers can read Devices without
                // deadlocking. If the action made no change, or the change was denied, changes
                // stays empty and nothing is raised.
                foreach (var change in changes)
                {
                    ConfigurationChanged?.Invoke(change.Item1, change.Item2);
                }
            }
        }

        /// <summary>
        /// Add a device to a device collection.
        /// </summary>
        /// <param name="device">The device to be added.</param>
        public void AddDevice(IApDevice device)
        {
            ExecuteLockedWriteOperation(() =>
            {
                Logger?.Info($"Adding device: {device.DisplayName} ...");

                // The veto and ConfigurationChanging handlers run while the write lock is held.
                // They must not call back into this manager, because a nested EnterWriteLock or
                // EnterReadLock on this ReaderWriterLockSlim throws.
                if (BeforeConfigurationChange != null)
                {
                    var originalCount = _devices.Count;
                    var eventArgs = new DeviceConfigurationChangingEventArgs(_devices, NotifyCollectionChangedAction.Add, device, originalCount);
                    BeforeConfigurationChange?.Invoke(eventArgs);
                    if (eventArgs.Deny)
                    {
                        Logger?.Info("Adding device denied");
                        return;
                    }
                }

                ConfigurationChanging?.Invoke();

                _devices.Add(device);
                // Runs after every structural change, so each device's Index matches its list
                // position.
                UpdateDeviceIndices();

                Logger?.Info("Added device");
            });
            
        }

        /// <summary>
        /// Add a device at a specific index in the device collection.
        /// </summary>
        public void InsertDevice(int index, params IApDevice[] devices)
        {
            ExecuteLockedWriteOperation(() =>
            {
                var devicesString = string.Join(" ", devices.Select(m => m.DisplayName));
                Logger?.Info($"Inserting device: {devicesString} at position: {index}");

                if (BeforeConfigurationChange != null)
                {
                    // When inserting, the requested index is passed to the veto, not the current
                    // count.
                    var eventArgs = new DeviceConfigurationChangingEventArgs(_devices, NotifyCollectionChangedAction.Add, devices, index);
                    BeforeConfigurationChange?.Invoke(eventArgs);
                    if (eventArgs.Deny)
                    {
                        Logger?.Info("Inserting device denied");
                        return;
                    }
                }

                ConfigurationChanging?.Invoke();

                var deviceCount = _devices.Count;
                var pos = index;

                // An index beyond the count appends instead of throwing. An index equal to the
                // count takes the Insert path, which also ends up at the end.
                if (index > deviceCount)
                {
                    // append at end of list
                    _devices.Add(devices);
                }
                else
                {
                    foreach (IApDevice device in devices)
                    {
                        // pos advances so the devices keep their given order. Inserting [A,B] at 1
                        // into [X,Y] gives [X,A,B,Y].
                        _devices.Insert(pos, device);
                        pos++;
                    }
                }
                UpdateDeviceIndices();

                Logger?.Info("Inserted device");
            });
        }

        /// <summary>
        /// Remove a device at the given index.
        /// </summary>
        public void RemoveDevice(int index)
        {
			ExecuteLockedWriteOperation(() => _RemoveDevice(index));
        }

        /// <summary>
        /// Remove a device from the device collection.
        /// </summary>
        public void RemoveDevice(IApDevice device)
        {
            // If the device is not in the list, IndexOf returns -1 and the indexer in
            // _RemoveDevice throws.
            ExecuteLockedWriteOperation(() => _RemoveDevice(_devices.IndexOf(device)));
        }

		/// <summary>
		/// Must be called inside the write lock. An index outside the range throws before any event
		/// is raised.
		/// </summary>
		private void _RemoveDevice(int index)
		{
			var device = _devices[index];

			Logger?.Info($"Removing device: {device.DisplayName} at position: {index}");

			if (BeforeConfigurationChange != null)
			{
				var eventArgs = new DeviceConfigurationChangingEventArgs(_devices, NotifyCollectionChangedAction.Remove, device, index);
				BeforeConfigurationChange?.Invoke(eventArgs);
				if (eventArgs.Deny)
				{
					Logger?.Info("Removing device denied");
					return;
				}
			}

			ConfigurationChanging?.Invoke();

			_devices.Remove(device);
			UpdateDeviceIndices();

			//Dispose - tidy up
			if (device is DisposableBase disposable)
			{
				disposable.Dispose();
			}

			Logger?.Info("Removed device");
		}

		/// <summary>
		/// Move a device from old index to new index.
		/// </summary>
		public void MoveDevice(int oldIndex, int newIndex)
        {
            ExecuteLockedWriteOperation(() =>
            {
                // A target index beyond the end is ignored silently, with no event. oldIndex is
                // not range-checked here.
                if (newIndex >= _devices.Count)
                {
                    return;
                }

                Logger?.Info($"Moving device from: {oldIndex} to {newIndex}");

                if (BeforeConfigurationChange != null)
                {
                    var eventArgs = new DeviceConfigurationChangingEventArgs(_devices, NotifyCollectionChangedAction.Move, _devices[oldIndex], newIndex, oldIndex);
                    BeforeConfigurationChange?.Invoke(eventArgs);
                    if (eventArgs.Deny)
                    {
                        Logger?.Info("Moving device denied");
                        return;
                    }
                }

                ConfigurationChanging?.Invoke();

                // moving lies within the same collection - old index disappears and new index appears
                _devices.Move(oldIndex, newIndex);
                UpdateDeviceIndices();

                Logger?.Info("Moved device");
            });
        }

        /// <summary>
        /// Replace an existing device at the position of <paramref name="index"/> with the <paramref name="newDevice"/>.
        /// </summary>
        public void ReplaceDevice(int index, IApDevice newDevice)
        {
            ExecuteLockedWriteOperation(() =>
            {
                // Throws for an index out of range before any veto or event is raised.
                var device = _devices[index];

                Logger?.Info($"Replacing device: {device.DisplayName} at position: {index} with {newDevice.DisplayName} ...");

                if (BeforeConfigurationChange != null)
                {
                    var eventArgs = new DeviceConfigurationChangingEventArgs(_devices, NotifyCollectionChangedAction.Replace, newDevice, device, index);
                    BeforeConfigurationChange?.Invoke(eventArgs);
                    if (eventArgs.Deny)
                    {
                        Logger?.Info("Replacing device denied");
                        return;
                    }
                }

                ConfigurationChanging?.Invoke();

                _devices.Replace(index, newDevice);
                UpdateDeviceIndices();

                Logger?.Info("Replaced device");
            });
        }

        /// <summary>
        /// Gets the index of the given device.
        /// </summary>
        public int IndexOf(IApDevice device)
        {
            _devicesLock.EnterReadLock();
            try
            {
                return _devices.IndexOf(device);
            }
            finally
            {
                _devicesLock.ExitReadLock();
            }
        }

        /// <summary>
        /// Forwards changes made outside ExecuteLockedWriteOperation, for example by code that
        /// holds a reference to the collection.
        /// </summary>
        private void DevicesOnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // finally fire ConfigurationChanged event
            ConfigurationChanged?.Invoke(sender, e);
        }

        /// <summary>
        /// Synchronize indices - loop through the whole collection and assign their new indices.
        /// </summary>
        private void UpdateDeviceIndices()
        {
            Logger?.Info("Updating device indices ...");
            foreach (var device in _devices)
            {
                // IndexOf rescans the list, so this loop is quadratic. With duplicate references,
                // every copy gets the index of the first occurrence.
                var index = _devices.IndexOf(device);

                Logger?.Info($"Device: {device.DisplayName}, old index: {device.Index}, new index: {index}");
                device.Index = index;
            }
        }
    }
}
