/*
 * Decides whether a device is one of two CPX-E controller variants and how far devices may be
 * placed below such a controller. IsSupported, IsCPXE and Supports all depend on the two exact
 * type and id checks at the end, so changing either pair changes every answer here.
 */
using System;
using _3S.CoDeSys.Core;
using _3S.CoDeSys.Core.Components;
using _3S.CoDeSys.Core.Device;
using _3S.CoDeSys.Core.Objects;
using _3S.CoDeSys.DeviceObject;
using Zallevia.CoDeSys.Management;
using Zallevia.CoDeSys.Shared;
using Zallevia.CPXECEC.Properties;

namespace Zallevia.CPXECEC
{
    [TypeGuid("{A361FD95-09A1-4780-B13D-FB1C095A09A2}")]
    public class Management : ManagementBase
    {
        public override bool IsSupported(IDeviceObject device)
        {
            return IsCPXE(device.DeviceIdentification);
        }

        /// <summary>
        /// Returns false for a null identification instead of throwing, so callers may pass a
        /// missing identification.
        /// </summary>
        public static bool IsCPXE(IDeviceIdentification device)
        {
            return (device != null
                    && (IsCPX_E_CEC_C1_PN(device.Type, device.Id) || IsCPX_E_CEC_M1_PN(device.Type, device.Id))
            );
        }

        /// <summary>
        /// Returns how far the add-in supports a device type below the given parent device.
        /// Ok if the parent is a cpxe device.
        /// </summary>
        public static new DeviceSupport Supports(IDeviceIdentification parentDevice, int type, string id)
        {
            // A parent that fails the check gives No for every child type, including when the
            // parent is null.
            if (!IsCPXE(parentDevice)) return DeviceSupport.No;
            switch (type)
            {
                // Type 64 below a matching parent gives Yes, while the listed child types below
                // give Matches.
                case 64:
                    if (IsCPXE(parentDevice)) return DeviceSupport.Yes; break;
                case 17:
                case 160:
                case 33200:
                case 33300:
                case 34001:
                case 34010:
                    // Child device
                    return DeviceSupport.Matches; 
            }
            // Any type not listed gets No, even under a matching parent.
            return DeviceSupport.No;
        }

        /// <summary>
        /// Both the numeric type and the exact, case-sensitive id string must match.
        /// </summary>
        public static bool IsCPX_E_CEC_C1_PN(int type, string id)
        {
            return (type == 4096 && id == "103D 9C4F");
        }

        public static bool IsCPX_E_CEC_M1_PN(int type, string id)
        {
            return (type == 4102 && id == "103D 9C50");
        }
    }
}
