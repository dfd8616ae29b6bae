/*
 * Describes the VTEM motion terminal device type. The base gets its GUID, the hardware type name
 * "VTEM" and a single product entry. Most capability questions get fixed answers, but
 * identification depends on the command information of the device. The description and part number
 * come from the first product entry. IsDevice accepts a device only when it is a NetInformationVar
 * with a matching hardware type id and GetProductInfo finds an entry for it.
 */
using System;
using System.Collections.Generic;
using Zallevia.Scan.GenericMulticast;
using Zallevia.Scan.Protocol.Multicast;

namespace Zallevia.Scan.GenericUnicast.Devices
{
    public class DeviceVTEM : DeviceVTEMBase
    {
        #region Constants

        /// <summary>
        /// The constructor passes this string to new Guid, which accepts the form without braces.
        /// </summary>
        public const string ID = "DBF279F7-B894-46CF-90C0-4E79994D0610"; // GUID identical to the ResourceId entries in the CtkEquipmentDatabase.xml

        internal const string ProductGroup = "VTEM";
        internal const string ProductGroupDescription = "Zallevia Motion Terminal with CPX";

        #endregion

        public DeviceVTEM(IScanHandler scanHandler, ICommandManager commandManager) :
            base(scanHandler, commandManager,
                new Guid(ID), "VTEM", new List<ProductInfo>()
                {
                    new ProductInfo(new Guid("{9B147F49-152D-4E4F-923E-5364CB662BE2}"), 1, "8047502", "VTEM", "VTEM",
                        "Zallevia Motion Terminal with CPX")
                })
        {
        }

        public override bool SupportsInternetUpdate
        {
            get { return true; }
        }

        public override string ToString()
        {
            return HardwareTypeName;
        }

        public override bool IsHomePageLaunchPossible(ScanInformationVar device)
        {
            return true;
        }

        public override bool IsPhysicalDevice(ScanInformationVar device)
        {
            return true;
        }

        public override bool IsTelnetSessionPossible(ScanInformationVar device)
        {
            return false;
        }

        public override bool IsIdentificationPossible(ScanInformationVar device)
        {
            bool hasInfo;
            // The result is true when IsCommandPossible reports no information (hasInfo false),
            // whatever retValue is; otherwise retValue is passed through.
            bool retValue = IsCommandPossible(device, ProtocolDefinitions.Command.IDENTIFY, out hasInfo);
            return !hasInfo || retValue;
        }

        public override bool IsRebootPossible(ScanInformationVar device)
        {
            return true;
        }

        public override string GetDescription(ScanInformationVar device)
        {
            // Reads element 0 of the product information list, so an empty list throws instead of
            // returning a default text.
            return (GetProductInformations(device))[0].Description;
        }

        public override string GetProductFamilyName(ScanInformationVar device)
        {
            return "Motion Terminal";
        }

        public override string GetPartNumber(ScanInformationVar device)
        {
            // Reads element 0 just like GetDescription, so the same empty-list case applies.
            return (GetProductInformations(device))[0].PartNumber;
        }

        public override bool IsDevice(ScanInformationVar device)
        {
            NetInformationVar netInformationVar = device as NetInformationVar;

            // A device that is not a NetInformationVar, or that has another hardware type id,
            // returns false before the product lookup runs.
            if (netInformationVar == null || netInformationVar.HardwareTypeId !=
                Convert.ToInt32(HardwareTypeId)) return false;
            return (GetProductInfo(device) != null);
        }
    }
}
