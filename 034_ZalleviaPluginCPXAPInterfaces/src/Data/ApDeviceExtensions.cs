/*
 * Extension methods that classify an AP device. A device counts as a master when the module class
 * of its current variant passes ApDeviceHelper.IsMasterModule. Only master devices are checked for
 * EtherNet/IP, by gathering the port types from the fieldbus port definitions in the device's
 * product definition.
 */
using Zallevia.Plugin.CPX_AP.Interfaces.Common;
using Zallevia.Plugin.CPX_AP.Interfaces.Data.Extensions;
using Zallevia.ProductDefinition.ApddHandling.APDDProductDefinition.PropertyDefinitions.FieldbusPortDefinition;
using System;
using System.Linq;

namespace Zallevia.Plugin.CPX_AP.Interfaces.Data
{
    public static class ApDeviceExtensions
    {
        public static bool IsMasterDevice(this IApDevice device)
        {
            var moduleClass = device.CurrentDeviceVariant.GetModuleClass();
            return ApDeviceHelper.IsMasterModule(moduleClass);
        }

        public static bool IsEthernetIpDevice(this IApDevice device)
        {
            if (!device.IsMasterDevice())
            {
                return false;
            }

            var fieldbusTypes = device.GetFieldbusTypes();
            return fieldbusTypes.Contains(FieldbusType.EtherNetIp);
        }

        private static FieldbusType[] GetFieldbusTypes(this IApDevice device)
        {
            if (!device.IsMasterDevice())
            {
                return Array.Empty<FieldbusType>();
            }

            // There is one entry per port definition, so a type can repeat; Contains needs only
            // one match.
            return device.DeviceDataModel.ProductDefinition
                .GetFieldbusPortDefinitions()
                .Select(fbp => fbp.Type)
                .ToArray();
        }
    }
}
