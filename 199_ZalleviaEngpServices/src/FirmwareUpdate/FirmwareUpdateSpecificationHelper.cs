/*
 * Chooses the logic address a firmware update should target. A plain device uses its own address,
 * and a gateway device uses the address of its McAdapter interface.
 */
using System;
using System.Linq;
using Zallevia.Engt.Contract.EngtTopology;

namespace Zallevia.Engp.Services.FirmwareUpdate
{
    public static class FirmwareUpdateSpecificationHelper
    {
        public static ushort GetLogicAddress(EngtDevice device)
        {
            var logicAddress = device.LogicAddress;
            if (device.IsEngtGateway)
            {
                // SingleOrDefault throws InvalidOperationException if a gateway has more than one
                // McAdapter interface. Having none leads to the exception below.
                var mcAdapterInterface = device.Interfaces.SingleOrDefault(x => x.TechnologyType == TechnologyType.McAdapter);
                // ReSharper disable once ConvertIfStatementToNullCoalescingExpression
                if (mcAdapterInterface == null)
                {
                    throw new Exception("Failed to specify device to update address");
                }

                logicAddress = mcAdapterInterface.LogicAddress;
            }

            return logicAddress;
        }
    }
}
