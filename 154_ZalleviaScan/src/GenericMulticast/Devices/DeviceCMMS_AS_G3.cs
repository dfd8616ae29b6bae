/*
 * Registers the CMMS-AS-G3 motor controller type with the shared CMMP-AS base class, giving it two
 * product variants, marking it a physical device and reporting that its host name is not a valid
 * URI.
 */
using System;
using System.Collections.Generic;
using Zallevia.Data;
using Zallevia.EditorSDK;
using Zallevia.Scan.Firmware;
using Zallevia.Scan.GenericMulticast.Firmware;
using Zallevia.Scan.GenericMulticast.Services;
using Zallevia.Scan.Protocol.Multicast;
using Zallevia.Scan.Protocol.Multicast.Packet;
using Zallevia.Scan.Protocol.Multicast.Packet.Generic;
using Zallevia.Scan.Services;

namespace Zallevia.Scan.GenericMulticast.Devices
{
    public class DeviceCMMS_AS_G3 : DeviceCMMP_AS_Base
    {
        private const string ID = "1D0F0F81-DCBB-4b69-B7A3-BF15CEB7082E";
        private const string HARDWARE_TYPE_NAME = "CMMS-AS-G3";

        public static string BlackListItem()
        {
            // Produces the GUID string exactly as stored in ID, without braces, then a single
            // space, then "CMMS-AS-G3".
            return ID + " " + HARDWARE_TYPE_NAME;
        }

        private enum Device
        {
            CMMS_AS_C4_3A = 0x01,
            CMMS_AS_C4_3A_G2 = 0x02
        }

        /// <summary>
        /// Both ProductInfo entries share one product GUID and differ in application type id, part
        /// number and name, so only the id separates the two variants.
        /// </summary>
        public DeviceCMMS_AS_G3(IScanHandler scanHandler, ICommandManager commandManager) :
            base(commandManager, "11", new Guid(ID), HARDWARE_TYPE_NAME, scanHandler, new List<ProductInfo> {
                new ProductInfo(new Guid("{2246459D-B2FE-4FE0-B93A-5579D29DEEEE}"), 0x01, "552741", "CMMS-AS-C4-3A", "Motorcontroller"),
                new ProductInfo(new Guid("{2246459D-B2FE-4FE0-B93A-5579D29DEEEE}"), 0x02, "572986", "CMMS-AS-C4-3A-G2", "Motorcontroller")
              })
        {
        }

        public override Boolean IsPhysicalDevice(ScanInformationVar device)
        {
            return true;
        }

        public override Boolean IsHostNameValidUri(ScanInformationVar device)
        {
            return false;
        }
    }
}
