using Zallevia.Plugin.CPX_AP.Interfaces.Data.Events;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;

namespace Zallevia.Plugin.CPX_AP.Interfaces.Data
{
    /// <summary>
    /// Interface for the application management class.
    /// </summary>
    public interface IDeviceManager
    {
        /// <summary>
        /// Gets the list of devices.
        /// </summary>
        IReadOnlyList<IApDevice> Devices { get; }

        /// <summary>
        /// Occurs when configuration us about to change. Call <see cref="IDeviceConfigurationChangingEventArgs.Deny"/> if needed.
        /// </summary>
        /// <remarks>
        /// Only insert is supported so far.
        /// </remarks>
        event Action<IDeviceConfigurationChangingEventArgs> BeforeConfigurationChange;

        /// <summary>
        /// Occurs when [configuration changing].
        /// </summary>
        event Action ConfigurationChanging;

        /// <summary>
        /// Occurs when [configuration changed].
        /// </summary>
        event NotifyCollectionChangedEventHandler ConfigurationChanged;

        /// <summary>
        /// Adds the specified device at the end of the application.
        /// </summary>
        /// <param name="device">The device.</param>
        void AddDevice(IApDevice device);

        /// <summary>
        /// Inserts the specified devices at the specified index.
        /// </summary>
        /// <param name="index">The index.</param>
        /// <param name="devices">The devices.</param>
        void InsertDevice(int index, params IApDevice[] devices);

        /// <summary>
        /// Removes the device at the specified index.
        /// </summary>
        /// <param name="index">The index.</param>
        void RemoveDevice(int index);

        /// <summary>
        /// Removes the specified device.
        /// </summary>
        /// <param name="device">The device.</param>
        void RemoveDevice(IApDevice device);

        /// <summary>
        /// Moves the device.
        /// </summary>
        /// <param name="oldIndex">The device index to be moved.</param>
        /// <param name="newIndex">The new index where the device should be moved.</param>
        void MoveDevice(int oldIndex, int newIndex);

        /// <summary>
        /// Replaces a device within the device list
        /// </summary>
        /// <param name="index">The index of the device to be replaced by newDevice.</param>
        /// <param name="newDevice">The replacing device.</param>
        void ReplaceDevice(int index, IApDevice newDevice);

        /// <summary>
        /// Gets the index of a device
        /// </summary>
        /// <param name="device">The device for index determining</param>
        /// <returns>Zero based value of the device index</returns>
        int IndexOf(IApDevice device);
    }
}
