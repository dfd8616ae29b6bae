/*
 * Disposable manager that takes a messenger and exposes the extended device connection service.
 */
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using System;

namespace Zallevia.Plugin.CPX_AP.Interfaces.Connection
{
    public interface IDeviceConnectionServiceManager : IManager,
        INeedMessenger,
        IDisposable
    {
        IDeviceConnectionServiceExt DeviceConnectionService { get; }
    }
}
