// Reads a device's channel force masks (parameter 20081) and force values (20082), every instance in order as
// EngpOnlineDevice writes them, and applies them to the device's process data channels.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Zallevia.Commissioning.Common.AsyncJobServer;
using Zallevia.Plugin.CPX_AP.Common;
using Zallevia.Plugin.CPX_AP.Interfaces;
using Zallevia.Plugin.CPX_AP.Interfaces.Common;
using Zallevia.Plugin.CPX_AP.Interfaces.Communication;
using Zallevia.Plugin.CPX_AP.Interfaces.Data;
using Zallevia.Plugin.CPX_AP.Interfaces.Data.Extensions;

namespace Zallevia.Plugin.CPX_AP.Logic.Communication.ProcessData
{
    public class ForceModeManager : DisposableBase, IForceModeManager, INeedOnlineDeviceManager
    {
        private const uint ForceMaskParameterId = 20081u;
        private const uint ForceValueParameterId = 20082u;

        private readonly ILazyRequest<AsyncJobServerImpl<object>> _asyncJobServer;
        private bool _isInitialized;

        public ForceModeManager(ILazyRequest<AsyncJobServerImpl<object>> asyncJobServer)
        {
            _asyncJobServer = asyncJobServer ?? throw new ArgumentNullException(nameof(asyncJobServer));
        }

        public ILazyRequest<IOnlineDeviceManager> OnlineDeviceManager { get; set; }

        public void Initialise()
        {
            _isInitialized = true;
        }

        public async Task ReadAndUpdateSingleDeviceForceDataAsync(IApDevice apDevice)
        {
            if (!_isInitialized || apDevice == null || OnlineDeviceManager?.Value == null)
                return;

            var onlineDevice = await OnlineDeviceManager.Value.GetOnlineDeviceAsync(apDevice);
            if (onlineDevice?.Successful != true || onlineDevice.Data?.DeviceParameterReader == null)
                return;

            var reader = onlineDevice.Data.DeviceParameterReader;
            var instanceCount = apDevice.GetDeviceParameters(p => p.GetId() == ForceMaskParameterId).ToList().GetParameterInstanceCount();
            var forceMask = new List<byte>();
            var forceValue = new List<byte>();
            for (ushort instance = 0; instance < instanceCount; instance++)
            {
                var mask = await reader.ReadDeviceParameterValueAsync(ForceMaskParameterId, instance);
                var value = await reader.ReadDeviceParameterValueAsync(ForceValueParameterId, instance);
                if (mask?.Successful != true || value?.Successful != true)
                    return;
                forceMask.AddRange(mask.Data);
                forceValue.AddRange(value.Data);
            }

            apDevice.ApplyForceData(forceMask.ToArray(), forceValue.ToArray(), out _);
        }
    }
}
