/*
 * Wraps an AP device as an IO device that forwards process-data calls to an online device, which
 * it gets lazily from the online device manager. A messenger subscription tracks whether the AP
 * system is online. While offline, or when no device can be obtained, every read, force and
 * unforce call returns a failed "Device is not online." result instead of calling through. A held
 * online device is reused until it reports itself disposed, and the next call then requests a new
 * one. Property changes of that device are re-raised as the wrapper's own.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;
using System.Threading.Tasks;
using Zallevia.Common.Contract;
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.Plugin.CPX_AP.Interfaces.Communication;
using Zallevia.Plugin.CPX_AP.Interfaces.Communication.ProcessData;
using Zallevia.Plugin.CPX_AP.Interfaces.Data;
using Zallevia.Plugin.CPX_AP.Interfaces.Messenger;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ChannelDefinition;

namespace Zallevia.Plugin.CPX_AP.Logic.Communication.ProcessData
{
    public class TrackableOnlineDeviceWrapper : IIODevice
    {
        private readonly IApDevice _apDevice;
        private readonly IOnlineDeviceManager _onlineDeviceManager;
        private readonly IMessenger _messenger;
        /// <summary>
        /// Set from the constructor argument and afterwards only by the online-changed message;
        /// GetWrappedAsync checks it before any device request.
        /// </summary>
        private bool _isOnline;

        /// <summary>
        /// Inner device, or null before the first call fetches one, after going offline, or after
        /// the device reported its disposal.
        /// </summary>
        private IOnlineDevice _wrapped;

        public TrackableOnlineDeviceWrapper(IApDevice device, IOnlineDeviceManager onlineDeviceManager,
            IMessenger messenger, bool isOnline)
        {
            _apDevice = device;
            _onlineDeviceManager = onlineDeviceManager;
            _messenger = messenger;
            _isOnline = isOnline;

            // Paired with the deregistration in Dispose using the same handler, so the wrapper
            // keeps receiving the message until it is disposed.
            _messenger.Register<DataMessageArgs<bool>>(MessageTypes.IsApSystemOnlineChanged,
                OnIsApSystemOnlineChanged);
        }

        public void Dispose()
        {
            DisposeOnlineDevice();
            _messenger.Deregister<DataMessageArgs<bool>>(MessageTypes.IsApSystemOnlineChanged,
                OnIsApSystemOnlineChanged);
        }

        public IApDevice GetApDevice()
        {
            return _apDevice;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// These flags read false whenever no inner device is held, even while the system is online
        /// but nothing has been fetched yet.
        /// </summary>
        public bool CanReadInputs => _wrapped?.CanReadInputs ?? false;

        public bool CanReadOutputs => _wrapped?.CanReadOutputs ?? false;

        public bool CanReadIO => _wrapped?.CanReadIO ?? false;

        public bool CanForce => _wrapped?.CanForce ?? false;

        public bool CanUnforce => _wrapped?.CanUnforce ?? false;

        public async Task<IResult<byte[]>> ReadInputsAsync(CancellationToken ct = default)
        {
            var wrapped = await GetWrappedAsync();
            // A null device means either offline or a failed manager request; both give the same
            // failed result.
            return wrapped != null ? await wrapped.ReadInputsAsync(ct) : DeviceOfflineResult;
        }

        public async Task<IResult<byte[]>> ReadOutputsAsync(CancellationToken ct = default)
        {
            var wrapped = await GetWrappedAsync();
            return wrapped != null ? await wrapped.ReadOutputsAsync(ct) : DeviceOfflineResult;
        }

        public async Task<IResult<IOData>> ReadIOAsync(CancellationToken ct = default)
        {
            var wrapped = await GetWrappedAsync();
            return wrapped != null ? await wrapped.ReadIOAsync(ct) : DeviceOfflineResultIO;
        }

        public async Task<IResult> ForceAsync(
            IEnumerable<IIoForceData> channelsToForce,
            CancellationToken ct = default,
            bool swapMaskValueForceOrder = false)
        {
            var wrapped = await GetWrappedAsync();
            return wrapped != null
                ? await wrapped.ForceAsync(channelsToForce, ct, swapMaskValueForceOrder)
                : DeviceOfflineResult;
        }

        public async Task<IResult> UnforceAsync(
            IEnumerable<IChannelDefinition> channelsToUnforce,
            CancellationToken ct = default)
        {
            var wrapped = await GetWrappedAsync();
            return wrapped != null ? await wrapped.UnforceAsync(channelsToUnforce, ct) : DeviceOfflineResult;
        }

        public async Task<IResult> UnforceAllAsync(CancellationToken ct = default)
        {
            var wrapped = await GetWrappedAsync();
            return wrapped != null ? await wrapped.UnforceAllAsync(ct) : DeviceOfflineResult;
        }

        /// <summary>
        /// Returns null while offline; otherwise it reuses a live inner device or requests a new
        /// one, which can still leave null if the request fails.
        /// </summary>
        private async Task<IOnlineDevice> GetWrappedAsync()
        {
            if (!_isOnline)
            {
                return null;
            }

            // The property pattern is false for null as well, so a missing device and a disposed
            // one both lead to a new request.
            if (_wrapped is { IsDisposed: false })
            {
                return _wrapped;
            }

            await GetNewOnlineDevice();
            return _wrapped;
        }

        private async Task GetNewOnlineDevice()
        {
            var result = await _onlineDeviceManager.GetOnlineDeviceAsync(_apDevice);
            // On failure or null data the previous reference is left unchanged.
            if (result.Successful && result.Data != null)
            {
                // Detaches the previous device first so its events stop reaching this wrapper
                // before the new one is hooked.
                DisposeOnlineDevice();
                _wrapped = result.Data;
                _wrapped.PropertyChanged += WrappedOnPropertyChanged;
            }
        }

        /// <summary>
        /// Only the offline transition drops the device; going online just sets the flag, and the
        /// device is fetched on the next call.
        /// </summary>
        private void OnIsApSystemOnlineChanged(object sender, DataMessageArgs<bool> args)
        {
            _isOnline = args.Data;
            if (!_isOnline)
            {
                DisposeOnlineDevice();
            }
        }

        private void WrappedOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Re-raised with the wrapper as sender, so listeners never see the inner device
            // directly.
            PropertyChanged?.Invoke(this, e);

            // After forwarding, a disposal notice detaches the device so the next call requests a
            // fresh one.
            if (e.PropertyName == nameof(IOnlineDevice.IsDisposed))
            {
                DisposeOnlineDevice();
            }
        }

        /// <summary>
        /// Only unsubscribes and clears the reference; the inner device itself is not disposed
        /// here.
        /// </summary>
        private void DisposeOnlineDevice()
        {
            if (_wrapped == null)
            {
                return;
            }

            _wrapped.PropertyChanged -= WrappedOnPropertyChanged;
            _wrapped = null;
        }

        /// <summary>
        /// Shared instances; the byte-array one is also returned as a plain IResult by the force
        /// and unforce methods.
        /// </summary>
        private static readonly IResult<byte[]> DeviceOfflineResult =
            new Result<byte[]>
            {
                Successful = false,
                Message = (LocalizedString)"Device is not online."
            };

        private static readonly IResult<IOData> DeviceOfflineResultIO =
            new Result<IOData>
            {
                Successful = false,
                Message = (LocalizedString)"Device is not online."
            };
    }
}
