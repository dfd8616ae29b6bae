/*
 * Adds tracking of connection state changes to the device connection service. Separate events
 * cover a change starting, failing and completing. IsConnectionStateChangeInProgress and
 * ConnectionStateChangingInfo expose the change that is pending.
 */
using Zallevia.Connection.Contract.DeviceConnection;
using System;
using System.ComponentModel;

namespace Zallevia.Plugin.CPX_AP.Interfaces.Connection
{
    public interface IDeviceConnectionServiceExt : IDeviceConnectionService3, IDisposable, INotifyPropertyChanged
    {
        bool IsConnectionStateChangeInProgress { get; }

        ConnectionStateChangingEventArgs ConnectionStateChangingInfo { get; }

        event Action<ConnectionStateChangingEventArgs> ConnectionStateChanging;

        event Action<ConnectionStateChangingEventArgs> ConnectionStateChangeFailed;

        event Action<ConnectionStateChangedEventArgs> ConnectionStateChanged;
    }
}
