/*
 * Describes the CPX-E-EP fieldbus module, with hardware type id "21" and one inline ProductInfo
 * (application type 1, order number 4080499). Every capability answer is fixed and ignores the
 * device passed in. Description and part number come from the first entry returned by
 * GetProductInformations, which must not be empty. Unlike CPX-E-EC, it leaves
 * IPAddressConfigPossibility to the base.
 */
using System;
using System.Collections.Generic;
using static Zallevia.Scan.Protocol.Multicast.ProtocolDefinitions;
using Zallevia.Scan.GenericMulticast.Devices;
using Zallevia.Scan.Protocol.Multicast;
using Zallevia.Scan.Services;

namespace Zallevia.Scan.GenericUnicast.Devices
{
    public class DeviceCPX_E_EP : DeviceCPX
    {
        public const string ID = "14812DCB-A44F-4DC9-84BE-18C6BA22D126";

        public DeviceCPX_E_EP(IScanHandler scanHandler, ICommandManager commandManager)
            : base(commandManager, "21", new Guid(ID), "CPX-E-EP", scanHandler, new List<ProductInfo> { new ProductInfo(new Guid("{24C621C1-0FB1-464E-B2E1-0B07D4FFB4F4}"), 1, "4080499", "CPX-E-EP", "Busmodul", "Fieldbus Module CPX-E-EP") })
        {
        }

        public override string ToString()
        {
            return "CPX-E-EP";
        }

        public override bool IsPhysicalDevice(ScanInformationVar device)
        {
            return true;
        }


        public override bool IsRebootPossible(ScanInformationVar device)
        {
            return true;
        }


        public override bool IsHomePageLaunchPossible(ScanInformationVar device)
        {
            return true;
        }

        public override bool IsTelnetSessionPossible(ScanInformationVar device)
        {
            return false;
        }

        public override List<string> GetFirmwareFileExtensions(ScanInformationVar device)
        {
            return new List<string>() { "ffwu" };
        }

        /// <summary>
        /// The first entry of GetProductInformations is used; any further entries are ignored.
        /// </summary>
        public override string GetDescription(ScanInformationVar device)
        {
            return GetProductInformations(device)[0].Description;
        }

        public override string GetProductFamilyName(ScanInformationVar device)
        {
            return "CPX";
        }

        public override string GetPartNumber(ScanInformationVar device)
        {
            return GetProductInformations(device)[0].PartNumber;
        }

        /// <summary>
        /// Keeps the base categories and adds Fieldbus.
        /// </summary>
        protected override void AppendCategories(List<DeviceCategory> catList)
        {
            base.AppendCategories(catList);
            catList.Add(DeviceCategory.Fieldbus);
        }

        public override bool SupportsInternetUpdate { get { return true; } }
    }
}
