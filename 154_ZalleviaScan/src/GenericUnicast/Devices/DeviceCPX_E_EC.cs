/*
 * Describes the CPX-E-EC fieldbus module. It passes one inline ProductInfo and hardware type id
 * "22" to the DeviceCPX base and gives fixed answers to the capability and display queries.
 * Description and part number are read from the first entry returned by GetProductInformations, so
 * that call must return at least one entry for the device. It supports internet update, uses
 * "ffwu" firmware files and joins the Fieldbus category.
 */
using System;
using System.Collections.Generic;
using static Zallevia.Scan.Protocol.Multicast.ProtocolDefinitions;
using Zallevia.Scan.GenericMulticast.Devices;
using Zallevia.Scan.Protocol.Multicast;
using Zallevia.Scan.Services;

namespace Zallevia.Scan.GenericUnicast.Devices
{
    public class DeviceCPX_E_EC : DeviceCPX
    {
        public const string ID = "{688DDDA0-1512-461B-A008-E91E808B7BFA}";

        /// <summary>
        /// A single product with application type 1 and order number 4080498.
        /// </summary>
        public DeviceCPX_E_EC(IScanHandler scanHandler, ICommandManager commandManager)
            : base(commandManager, "22", new Guid(ID), "CPX-E-EC", scanHandler, new List<ProductInfo> { new ProductInfo(new Guid("{5F9D8D9D-D294-4984-88AC-14AC2B9589EA}"), 1, "4080498", "CPX-E-EC", "Busmodul", "Fieldbus Module CPX-E-EC") })
        {
        }

        public override bool SupportsInternetUpdate { get { return true; } }

        #region Common

        public override string ToString()
        {
            return "CPX-E-EC";
        }

        public override bool IsPhysicalDevice(ScanInformationVar device)
        {
            return true;
        }
        #endregion

        #region Featurelist


        public override bool IsRebootPossible(ScanInformationVar device)
        {
            return true;
        }


        public override bool IsHomePageLaunchPossible(ScanInformationVar device)
        {
            return true;
        }

        #endregion

        public override bool IsTelnetSessionPossible(ScanInformationVar device)
        {
            return false;
        }

        public override List<string> GetFirmwareFileExtensions(ScanInformationVar device)
        {
            return new List<string>() { "ffwu" };
        }

        /// <summary>
        /// Takes the first entry returned by GetProductInformations and ignores any further ones;
        /// an empty result would make the indexer throw.
        /// </summary>
        public override string GetDescription(ScanInformationVar device)
        {
            return GetProductInformations(device)[0].Description;
        }

        public override string GetProductFamilyName(ScanInformationVar device)
        {
            return "CPX";
        }

        /// <summary>
        /// Same first-entry rule as GetDescription.
        /// </summary>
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

        /// <summary>
        /// Answers 1 for every device, whatever is passed.
        /// </summary>
        public override int IPAddressConfigPossibility(ScanInformationVar scanInformationVar)
        {
            return 1;
        }
    }
}
