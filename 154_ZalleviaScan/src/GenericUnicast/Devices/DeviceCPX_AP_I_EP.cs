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
    /// DeviceCPX_AP_I_EP.
    /// </summary>
    public class DeviceCPX_AP_I_EP : DeviceBase
    {
        #region Constants

        /// <summary>
        /// Hardware type id "30"; this same GUID is also reused as the product GUID in the
        /// constructor.
        /// </summary>
        internal const string ID = "54C4422A-5FFD-4B71-A62B-7125AD72D430";
        internal const string HARDWARE_TYPE_NAME = "CPX-AP-I-EP";
 
        private enum Device
        {
            CPX_AP_I_EP_M12 = 1
        }
 
        private new const string ProductGroup = "CPX-AP-I-EP";
        private new const string ProductGroupDescription = "CPX-AP-I Ethernet/IP interface";

        #endregion
        
        #region Constructors
        
        public DeviceCPX_AP_I_EP(IScanHandler scanHandler, ICommandManager commandManager)
            : base(commandManager, "30", new System.Guid(ID), HARDWARE_TYPE_NAME, scanHandler, new List<ProductInfo>
                {
                    new ProductInfo(new System.Guid(ID), (int)Device.CPX_AP_I_EP_M12, "8086610", "CPX-AP-I-EP-M12", "CPX-AP-I-EP", "CPX-AP-I Ethernet/IP interface")
                })
        {
        }

        #endregion

        #region Properties

        public override bool SupportsENGPoverENGT(ScanInformationVar device)
        {
            // Non-network devices or missing generic information count as no ENGP over ENGT
            // support.
            if (device is NetInformationVar && (device as NetInformationVar).ContainsGenericDeviceInformation)
            {
                GenericProtocolDeviceInformation genDevInfo = new GenericProtocolDeviceInformation((device as NetInformationVar).GenericDeviceInformation);
                return genDevInfo.SupportsENGPoverENGT();
            }
            return false;
        }

        public override bool SupportsENGP(ScanInformationVar device)
        {
            if (device is NetInformationVar && (device as NetInformationVar).ContainsGenericDeviceInformation)
            {
                // Reads the flag from freshly parsed generic information on each call.
                GenericProtocolDeviceInformation genDevInfo = new GenericProtocolDeviceInformation((device as NetInformationVar).GenericDeviceInformation);
                return genDevInfo.SupportsENGP();
            }
            return false;
        }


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
            // A single registered product supplies the part number; for any other count the base
            // implementation is used.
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
            string nOC = base.GetNOC(device);
            // Only an unknown base result triggers the search by part number; any known value is
            // returned as is.
            if (UnknownProductKey.Equals(nOC))
            {
                // With one product, GetPartNumber returns that product's own part number, so the
                // search matches it whenever its part number is not null.
                ProductInfo productInfo = GetProductInformations(device).Find(delegate(ProductInfo pi)
                                                                                  {
                                                                                      return GetPartNumber(device).Equals(pi.PartNumber);
                                                                                  });

                // An empty order code on the match leaves the base result in place.
                if (productInfo != null && !string.IsNullOrEmpty(productInfo.OrderCode))
                {
                    return productInfo.OrderCode;
                }
            }
            
            return nOC;
        }

        /// <summary>
        /// Gets the type of the device by application id type.
        /// </summary>
        /// <param name="appTypeId">The application type id.</param>
        /// <returns>Device type.</returns>
        public override string GetDeviceTypeName(uint appTypeId)
        {
            var productInformations = GetProductInformations(null);
            // Returns order code 8086610 while exactly one product is registered, else the
            // hardware type name.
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
            // Returns empty, not the base text, when the device carries no generic information.
            if (!((device is NetInformationVar) && (device as NetInformationVar).ContainsGenericDeviceInformation)) return string.Empty;

            string displayString = base.GetGenericDisplayString(device, console);
            GenericProtocolDeviceInformation genDevInfo = new GenericProtocolDeviceInformation((device as NetInformationVar).GenericDeviceInformation);
            // Appended after the base text; bools are printed as "True" or "False".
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
