using System;
using System.Collections.Generic;
using System.Linq;
using Zallevia.ProductDefinition.ApddHandling.APDDProductDefinition.PropertyDefinitions.FieldbusPortDefinition;
using Zallevia.ProductDefinition.ApddHandling.APDDProductDefinition.PropertyDefinitions.PortDefinition;

namespace Zallevia.FunctionTool.APServices.ApddHandling.Extensions
{
    using Zallevia.Common.Contract;

    public static class FieldbusPortDefinitionExtension
    {
        private static readonly LocalizedIdentifier DeviceTypeProfinet = new LocalizedIdentifier("Profinet");
        private static readonly LocalizedIdentifier DeviceTypeProfibus = new LocalizedIdentifier("Profibus");
        private static readonly LocalizedIdentifier DeviceTypeEthernetIp = new LocalizedIdentifier("Ethernet/IP");
        private static readonly LocalizedIdentifier DeviceTypeEtherCatSlave = new LocalizedIdentifier("EtherCAT");
        private static readonly LocalizedIdentifier DeviceTypeAp = new LocalizedIdentifier("Zallevia AP");
        private static readonly LocalizedIdentifier DeviceTypeNone = new LocalizedIdentifier("none");

        private static readonly FieldbusType[] BusInterfaceTypes = { FieldbusType.PROFINET, FieldbusType.PROFIBUS, FieldbusType.EtherNetIp, FieldbusType.EtherCAT, FieldbusType.AP };
        private static readonly LocalizedIdentifier[] BusInterfaceDeviceTypes = { DeviceTypeProfinet, DeviceTypeProfibus, DeviceTypeEthernetIp, DeviceTypeEtherCatSlave, DeviceTypeAp };

        /// <summary>
        /// Maps port definitions to device types. A null sequence gives only "none", and an empty
        /// sequence gives an empty array.
        /// </summary>
        public static LocalizedIdentifier[] GetDeviceTypes(this IEnumerable<IFieldbusPortDefinition> fbPortDefinitions)
        {
            if (fbPortDefinitions == null)
            {
                return new[] { DeviceTypeNone };
            }

            // Each type maps to one shared static identifier, so Distinct collapses ports of the
            // same type into a single entry.
            var res = fbPortDefinitions.Select(ConvertFieldbusPortDefinitionToDeviceType).Distinct().ToArray();

            // A single distinct result, including a lone "none", is returned as it is.
            if (res.Length > 1)
            {
                if (res.Any(deviceType => deviceType != DeviceTypeAp && BusInterfaceDeviceTypes.Contains(deviceType)))
                {
                    // A bus interface other than AP is supported, maybe with AP. None is obsolete and useless if more types are available.
                    return res.Where(deviceType => deviceType != DeviceTypeNone && deviceType != DeviceTypeAp).ToArray();
                }

                // No bus interfaces supported, i.e. AP and/or none return AP or none.
                return res.Contains(DeviceTypeAp) ? new[] { DeviceTypeAp } : new[] { DeviceTypeNone };
            }

            return res;
        }

        /// <summary>
        /// The five bus types map one-to-one to their device types. Unknown types fall back to
        /// "none".
        /// </summary>
        private static LocalizedIdentifier ConvertFieldbusPortDefinitionToDeviceType(IFieldbusPortDefinition fbPortDef)
        {
            switch (fbPortDef.Type)
            {
                case FieldbusType.PROFINET:
                    return DeviceTypeProfinet;
                case FieldbusType.EtherNetIp:
                    return DeviceTypeEthernetIp;
                case FieldbusType.PROFIBUS:
                    return DeviceTypeProfibus;
                case FieldbusType.EtherCAT:
                    return DeviceTypeEtherCatSlave;
                // An AP definition counts as AP only if it has at least one RJ45 port, otherwise
                // it counts as "none".
                case FieldbusType.AP:
                    // Deviation from AP interface spec: Use of 'AP' is reserved for ethernet based AP devices.
                    // 'none' will be used instead of 'AP' if no RJ45 port is present.
                    return fbPortDef.Ports.Any(portDef => portDef.ConnectorType == ConnectorType.RJ45) ? DeviceTypeAp : DeviceTypeNone;
                default:
                    return DeviceTypeNone;
            }
        }

        /// <summary>
        /// Check whether the device supports multiple protocols.
        /// </summary>
        /// <param name="fbPortDefinitions">The fieldbus port definitions of the device.</param>
        /// <returns>True if more than one bus protocol including EtherCAT is supported.</returns>
        public static bool IsMultiprotocolDevice(this IEnumerable<IFieldbusPortDefinition> fbPortDefinitions)
        {
            // A null sequence never counts as multiprotocol.
            if (fbPortDefinitions == null)
            {
                return false;
            }

            // Materialized once so that both checks below enumerate the same snapshot.
            var fieldbusPortDefinitions = fbPortDefinitions.ToList();
            // Both conditions are required. Profinet plus EtherCAT gives true, while Profinet plus
            // Profibus gives false because EtherCAT is absent.
            return fieldbusPortDefinitions.SupportsMultipleProtocols() && fieldbusPortDefinitions.SupportsEtherCAT();
        }

        private static bool SupportsEtherCAT(this IEnumerable<IFieldbusPortDefinition> fbPortDefinitions)
        {
            return fbPortDefinitions.Any(fbPortDef => fbPortDef.Type == FieldbusType.EtherCAT);
        }

        private static bool SupportsMultipleProtocols(this IEnumerable<IFieldbusPortDefinition> fbPortDefinitions)
        {
            // Counts definitions, not distinct types, and AP is included. Two EtherCAT definitions
            // give a count of 2.
            return fbPortDefinitions.Count(fbPortDef => BusInterfaceTypes.Contains(fbPortDef.Type)) > 1;
        }
    }
}
