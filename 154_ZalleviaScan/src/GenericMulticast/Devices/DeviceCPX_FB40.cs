/*
 * Describes the CPX-FB40 fieldbus node, which has a single product entry: internet update and home
 * page launch are on, there is one firmware extension, and description and part number come from
 * the first product information entry.
 */
using System;
using System.Collections.Generic;
using Zallevia.Common;
using Zallevia.Data;
using Zallevia.EditorSDK;
using Zallevia.Scan.Protocol.Multicast;
using Zallevia.Scan.Protocol.Multicast.Packet;
using Zallevia.Scan.Protocol.Multicast.Packet.Generic;
using Zallevia.Scan.Services;
using Zallevia.Scan.GenericMulticast.Firmware;

namespace Zallevia.Scan.GenericMulticast.Devices
{
    public class DeviceCPX_FB40 : DeviceCPX_FBxx
    {
        public const string ID = "{CED7BC45-F20A-4243-8137-EE2FBB55A358}";

        /// <summary>
        /// "10" is the hardware type id that travels through DeviceCPX_FBxx and DeviceCPX to
        /// DeviceBase along with the one ProductInfo.
        /// </summary>
        public DeviceCPX_FB40(IScanHandler scanHandler, ICommandManager commandManager) : 
            base(commandManager, "10", new Guid(ID), "CPX-FB40", scanHandler, new List<ProductInfo>
            {
                new ProductInfo(new Guid("{580AE901-8B9B-40E1-8FA8-42DB718BCBD9}"), 0x01, "2474896", "CPX-FB40", "CPX", "Fieldbus node POWERLINK")
            })
        {
        }

        public override Boolean SupportsInternetUpdate
        {
            get
            {
                return true;
            }
        }

        public override Boolean IsPhysicalDevice(ScanInformationVar device)
        {
            return true;
        }

        public override bool IsHomePageLaunchPossible(ScanInformationVar device)
        {
            return true;
        }

        public override List<String> GetFirmwareFileExtensions(ScanInformationVar device)
        {
            // The extension has no leading dot; each call returns a fresh list.
            return new List<string> { "fb40f" };
        }

        public override String GetDescription(ScanInformationVar device)
        {
            // Reads the first entry of GetProductInformations, matching the single ProductInfo
            // registered in the constructor.
            return GetProductInformations(device)[0].Description;
        }

        public override String GetProductFamilyName(ScanInformationVar device)
        {
            return "CPX";
        }

        public override String GetPartNumber(ScanInformationVar device)
        {
            // Same first-entry lookup as GetDescription, but returning the part number.
            return GetProductInformations(device)[0].PartNumber;
        }
    }
}
