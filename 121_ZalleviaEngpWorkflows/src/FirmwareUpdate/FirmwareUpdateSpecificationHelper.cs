/*
 * Extension choosing the logic address at which a device is updated: the device's own address, or,
 * for a gateway, the address of its single interface of technology type Ap.
 */
using System;
using System.Linq;
using Zallevia.Engp.Workflows;
using Zallevia.Engt.Contract.EngtTopology;

namespace Zallevia.Engp.Workflows.FirmwareUpdate
{
    public static class FirmwareUpdateSpecificationHelper
    {

        public static ushort GetLogicAddress(this EngtDevice device)
        {
            var logicAddress = device.LogicAddress;
            // for gateways, use the engp interface logic address
            if (device.IsEngtGateway)
            {
                var engpNetworkInterface = device.Interfaces.SingleOrDefault(x => x.TechnologyType == TechnologyType.Ap);
                if (engpNetworkInterface == null)
                {
                    // Reached when a gateway has no Ap interface; SingleOrDefault itself throws
                    // when there is more than one.
                    throw new Exception("Failed to specify device to update address");
                }

                logicAddress = engpNetworkInterface.LogicAddress;
            }

            return logicAddress;
        }
    }
}
