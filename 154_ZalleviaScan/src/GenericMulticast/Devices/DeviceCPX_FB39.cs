/*
 * Describes the CPX-FB39 fieldbus node, which has a single product entry: fixed capability
 * answers, one firmware extension, and description and part number read from the first product
 * information entry.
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
    public class DeviceCPX_FB39 : DeviceCPX_FBxx
    {
        public const string ID = "B9AC06EB-0D2B-4b12-9571-5700C8416F24";

        /// <summary>
        /// "9" is the hardware type id passed through DeviceCPX_FBxx and DeviceCPX to DeviceBase,
        /// together with the single ProductInfo.
        /// </summary>
        public DeviceCPX_FB39(IScanHandler scanHandler, ICommandManager commandManager) : 
            base(commandManager, "9", new Guid(ID), "CPX-FB39", scanHandler, new List<ProductInfo>
            {
                new ProductInfo(new Guid("{EBC73752-2B27-4991-B587-A36AD2766332}"), 0x01, "2093101", "CPX-FB39", "CPX", "Fieldbus node Sercos III")
            })
        {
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
            // The extension has no leading dot, and a new list is built on every call.
            return new List<string> { "fb39f" };
        }

        public override String GetDescription(ScanInformationVar device)
        {
            // Indexes the first entry of GetProductInformations; only one ProductInfo is
            // registered for this type.
            return GetProductInformations(device)[0].Description;
        }

        public override String GetProductFamilyName(ScanInformationVar device)
        {
            return "CPX";
        }

        public override String GetPartNumber(ScanInformationVar device)
        {
            // Same first-entry lookup as GetDescription, returning the part number instead.
            return GetProductInformations(device)[0].PartNumber;
        }

        public override Boolean SupportsInternetUpdate
        {
            get
            {
                return true;
            }
        }
    }
}
