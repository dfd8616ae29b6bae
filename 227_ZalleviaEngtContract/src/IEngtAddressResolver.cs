/*
 * Maps an endpoint, alone or with a device, to a LogicAddressPath; TEndPoint is contravariant.
 */
using Zallevia.Engt.Contract.EngtTopology;

namespace Zallevia.Engt.Contract
{
    public interface IEngtAddressResolver<in TEndPoint>
    {
        LogicAddressPath GetLogicAddressPath(TEndPoint rootGatewayAddress);
        LogicAddressPath GetLogicAddressPath(TEndPoint endPoint, EngtDevice device);
    }
}
