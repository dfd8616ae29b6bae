/*
 * Holds the shared context of one scan under a gateway: the gateway device, its logic address path
 * and the library. It also caches device type wrappers by part number and order code, so all
 * devices of one type share a single wrapper instance.
 */
using System.Collections.Concurrent;
using Zallevia.Connection.Contract.Device;
using Zallevia.Engp.Engt.Contract;
using Zallevia.Engt.Contract;

namespace Zallevia.FunctionTool.DeviceServices.Eng
{
    public class EngtScanSession
    {
        private readonly ConcurrentDictionary<string, EngtDeviceTypeWrapper> _deviceTypes;

        public EngtScanSession(IDevice engtGateway, LogicAddressPath gatewayLogicAddressPath, Zallevia.Engp.Engt.LibEngpEngt libEngpEngt)
        {
            _deviceTypes = new();
            EngtGateway = engtGateway;
            GatewayLogicAddressPath = gatewayLogicAddressPath;
            LibEngpEngt = libEngpEngt;
        }

        public EngtDeviceTypeWrapper GetDeviceType(EngtDeviceWrapper device)
        {
            // The key joins part number and order code, so "A1" and "B2" give "A1(B2)".
            // ConcurrentDictionary may run the factory more than once under contention, but only
            // one wrapper is kept.
            var key = $"{device.Partnumber}({device.OrderCode})";
            return _deviceTypes.GetOrAdd(key, _ => EngtDeviceTypeWrapper.CreateFromDevice(device));
        }

        public IDevice EngtGateway { get; }
        public LogicAddressPath GatewayLogicAddressPath { get; }
        public Zallevia.Engp.Engt.LibEngpEngt LibEngpEngt { get; }
    }
}
