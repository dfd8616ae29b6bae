/*
 * Resolves logic address paths for gateways reached over IP. Each call registers the gateway
 * endpoint with the library's network configuration and then asks the library's resolver for the
 * path, either to the gateway itself or to a device behind it.
 */
using System.Net;
using Zallevia.Engt.Contract;
using Zallevia.Engt.Contract.EngtTopology;

namespace Zallevia.FunctionTool.DeviceServices.Eng
{
    public class IpEngtAddressResolver : IEngtAddressResolver<IPEndPoint>
    {
        private readonly Zallevia.Engp.Engt.LibEngpEngt _libEngpEngt;

        public IpEngtAddressResolver(Zallevia.Engp.Engt.LibEngpEngt libEngpEngt)
        {
            _libEngpEngt = libEngpEngt;
        }

        public LogicAddressPath GetLogicAddressPath(IPEndPoint gatewayEndPoint)
        {
            // Registration happens on every call, before the lookup, even for an endpoint that was
            // registered earlier.
            _libEngpEngt.NetworkConfiguration.RegisterEndPoint(gatewayEndPoint);
            return _libEngpEngt.AddressResolver.GetLogicAddressPath(gatewayEndPoint);
        }

        /// <summary>
        /// Same order as the gateway overload, with the device passed on so the path leads to that
        /// device.
        /// </summary>
        public LogicAddressPath GetLogicAddressPath(IPEndPoint gatewayEndPoint, EngtDevice device)
        {
            _libEngpEngt.NetworkConfiguration.RegisterEndPoint(gatewayEndPoint);
            return _libEngpEngt.AddressResolver.GetLogicAddressPath(gatewayEndPoint, device);
        }
    }
    }
