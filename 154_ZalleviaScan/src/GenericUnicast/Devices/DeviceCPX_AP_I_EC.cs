using System;
using System.Collections.Generic;
using Zallevia.Interfaces.DeviceCommunication;
using Zallevia.Scan.GenericMulticast;
using Zallevia.Scan.Interfaces;
using Zallevia.Scan.Protocol.Multicast.Packet.Generic;
using Environment = System.Environment;

namespace Zallevia.Scan.GenericUnicast.Devices
{
    #region

    using Zallevia.Scan.Protocol.Multicast;

    #endregion

    /// <summary>
    /// DeviceCPX_AP_I_EC
    /// </summary>
    public class DeviceCPX_AP_I_EC : DeviceBase
    {
        #region Constants

        /// <summary>
        /// Hardware type id "31" is passed below; the product GUID differs from this type GUID.
        /// </summary>
        internal const string ID = "A87CCC71-700E-40FE-9156-43A8E1894515";
        internal const string HARDWARE_TYPE_NAME = "CPX-AP-I-EC";

        private enum Device
        {
            CPX_AP_I_EC_M12 = 1
        }

        private new const string ProductGroup = "CPX-AP-I-EC";
        private new const string ProductGroupDescription = "CPX-AP-I EtherCat interface";


        #endregion
        
        #region Constructors
        
        public DeviceCPX_AP_I_EC(IScanHandler scanHandler, ICommandManager commandManager)
            : base(commandManager, "31", new System.Guid(ID), HARDWARE_TYPE_NAME, scanHandler, new List<ProductInfo>
                {
                    new ProductInfo(new System.Guid("{FCCB1663-8254-4120-AA5E-DCF6BCC0BC1D}"), (int)Device.CPX_AP_I_EC_M12, "8086609", "CPX-AP-I-EC-M12", "CPX-AP-I-EC", "CPX-AP-I EtherCat interface")
                })
        {
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets a value indicating whether this device attribute determines whether internet update is possible
        /// </summary>
        public override bool SupportsInternetUpdate
        {
            get
            {
                return true;
            }
        }


        public override bool SupportsENGPoverENGT(ScanInformationVar device)
        {
            // Devices that are not NetInformationVar or carry no generic information report no
            // support rather than throwing.
            if (device is NetInformationVar && (device as NetInformationVar).ContainsGenericDeviceInformation)
            {
                // Wraps the raw generic information on every call; nothing is cached between
                // calls.
                GenericProtocolDeviceInformation genDevInfo = new GenericProtocolDeviceInformation((device as NetInformationVar).GenericDeviceInformation);
                return genDevInfo.SupportsENGPoverENGT();
            }
            return false;
        }

        public override bool SupportsENGP(ScanInformationVar device)
        {
            if (device is NetInformationVar && (device as NetInformationVar).ContainsGenericDeviceInformation)
            {
                GenericProtocolDeviceInformation genDevInfo = new GenericProtocolDeviceInformation((device as NetInformationVar).GenericDeviceInformation);
                return genDevInfo.SupportsENGP();
            }
            return false;
        }


        /// <summary>
        /// Determines whether the specified device is physical. Mind that virtual device depend on ie a master.
        /// </summary>
        /// <param name="device">The device.</param>
        /// <returns></returns>
        public override bool IsPhysicalDevice(ScanInformationVar device)
        {
            return true;
        }

        /// <summary>
        /// Gets the firmware file extensions.
        /// </summary>
        /// <param name="device">The device.</param>
        /// <returns>List of valid extensions.</returns>
        public override List<string> GetFirmwareFileExtensions(ScanInformationVar device)
        {
            return new List<string>() { "ffwu" };
        }

        /// <summary>
        /// Gets the description.
        /// </summary>
        /// <param name="device">The device.</param>
        /// <returns>description.</returns>
        public override string GetDescription(ScanInformationVar device)
        {
            return ProductGroupDescription;
        }

        /// <summary>
        /// Gets the name of the product family.
        /// </summary>
        /// <param name="device">The device.</param>
        /// <returns>product family name.</returns>
        public override string GetProductFamilyName(ScanInformationVar device)
        {
            return "CPX-AP-I";
        }

        /// <summary>
        /// Gets the part number.
        /// </summary>
        /// <param name="device">The device.</param>
        /// <returns>part number.</returns>
        public override string GetPartNumber(ScanInformationVar device)
        {
            // With exactly one registered product its part number wins over whatever the device
            // reports; otherwise the base decides.
            List<ProductInfo> products = GetProductInformations(device);
            return (products != null && products.Count == 1) ? products[0].PartNumber : base.GetPartNumber(device);
        }

        /// <summary>
        /// Gets the Zallevia specific order code (NOC).
        /// </summary>
        /// <param name="device">The device.</param>
        /// <returns>Zallevia's NOC.</returns>
        public override string GetNOC(ScanInformationVar device)
        {
            // Ignores the device and returns the single order code, or an empty string if the list
            // is not exactly one entry.
            var productInformations = GetProductInformations(null);
            return (productInformations != null && productInformations.Count == 1) ? productInformations[0].OrderCode : string.Empty;
        }

        /// <summary>
        /// Gets the type of the device by application id type.
        /// </summary>
        /// <param name="appTypeId">The application type id.</param>
        /// <returns>Device type.</returns>
        public override string GetDeviceTypeName(uint appTypeId)
        {
            var productInformations = GetProductInformations(null);
            // Falls back to the hardware type name when the product list does not hold exactly one
            // entry.
            return (productInformations != null && productInformations.Count == 1) ? productInformations[0].OrderCode : HardwareTypeName;
        }

        /// <summary>
        /// Determines whether the Homepage launching is possible for this device.
        /// </summary>
        /// <param name="device">The device.</param>
        /// <returns></returns>
        public override bool IsHomePageLaunchPossible(ScanInformationVar device)
        {
            return true;
        }

        /// <summary>
        /// Determines whether device reboot is possible.
        /// </summary>
        /// <param name="device">The device.</param>
        /// <returns></returns>
        public override bool IsRebootPossible(ScanInformationVar device)
        {
            return true;
        }

        /// <summary>
        /// Determines whether a telnet session is possible with the device.
        /// </summary>
        /// <param name="device">The device.</param>
        /// <returns></returns>
        public override bool IsTelnetSessionPossible(ScanInformationVar device)
        {
            return false;
        }

        /// <summary>
        /// Determines whether device diagnosis command is possible.
        /// </summary>
        /// <param name="device">The device.</param>
        /// <returns></returns>
        public override bool IsDiagnosePossible(ScanInformationVar device)
        {
            return true;
        }

        /// <summary>
        /// Determines whether device identification command is possible.
        /// </summary>
        /// <param name="device">The device.</param>
        /// <returns></returns>
        public override bool IsIdentificationPossible(ScanInformationVar device)
        {
            return true;
        }

        /// <summary>
        /// Determines whether a ip address setting is possible for this device.
        /// </summary>
        /// <param name="device">The device.</param>
        /// <returns></returns>
        public override bool IsIPAddressSettingPossible(ScanInformationVar device)
        {
            return true;
        }

        public override string GetGenericDisplayString(ScanInformationVar device, bool console)
        {
            // Without generic information the whole display string is empty, including the part
            // the base would have produced.
            if (!((device is NetInformationVar) && (device as NetInformationVar).ContainsGenericDeviceInformation)) return string.Empty;

            // The base text comes first; the two ENGP lines are appended after it, each ending
            // with a newline.
            string displayString = base.GetGenericDisplayString(device, console);
            GenericProtocolDeviceInformation genDevInfo = new GenericProtocolDeviceInformation((device as NetInformationVar).GenericDeviceInformation);
            // The bool is concatenated as "True" or "False"; tabs align the value column with the
            // line below.
            displayString += "ENGP over ENGT:\t" + genDevInfo.SupportsENGPoverENGT() + Environment.NewLine;
            displayString += "ENGP:\t\t" + genDevInfo.SupportsENGP() + Environment.NewLine;

            return displayString;
        }
        #endregion

        #region Public methods

        /// <summary>
        /// Returns a string that represents this object.
        /// </summary>
        /// <returns>A human readable string representation of this object.</returns>
        public override string ToString()
        {
            return HARDWARE_TYPE_NAME;
        }

        #endregion
    }
}
