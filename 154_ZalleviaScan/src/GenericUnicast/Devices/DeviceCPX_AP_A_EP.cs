using System;
using System.Collections.Generic;
using Zallevia.Interfaces.DeviceCommunication;
using Zallevia.Scan.GenericMulticast;
using Zallevia.Scan.Interfaces;

namespace Zallevia.Scan.GenericUnicast.Devices
{
    #region

    using Zallevia.Scan.Protocol.Multicast;

    #endregion
    /// <summary>
    /// CPX-AP-A-EP
    /// </summary>
    public class DeviceCPX_AP_A_EP : DeviceCPX_AP_A_Base
    {
        #region Constants

        internal const string ID = "{CA25ECE4-3F90-4C82-B627-BD9D3F01B65B}";
        internal const string HARDWARE_TYPE_NAME = "CPX-AP-A-EP";

        internal enum Device
        {
            CPX_AP_A_EP_M12 = 1
        }

        internal new const string ProductGroup = "CPX-AP-A-EP";
        /// <summary>
        /// Hides the inherited constant; note the text names CPX-AP-I although this is the CPX-AP-A
        /// class, and it is what GetDescription returns.
        /// </summary>
        internal new const string ProductGroupDescription = "CPX-AP-I Ethernet/IP interface";

        #endregion

        #region Properties
        
        /// <summary>
        /// Gets the Zallevia specific order code (NOC).
        /// </summary>
        /// <param name="device">The device.</param>
        /// <returns>Zallevia's NOC.</returns>
        public override string GetNOC(ScanInformationVar device)
        {
            // The base result is kept unless it equals UnknownProductKey; only then is the product
            // list searched by part number.
            string nOC = base.GetNOC(device);
            if (UnknownProductKey.Equals(nOC) == false) return nOC;

            // Find returns null when no entry matches; GetPartNumber is called once per entry, and
            // a null part number would throw on Equals.
            ProductInfo productInfo = GetProductInformations(device).Find(delegate(ProductInfo pi) { return GetPartNumber(device).Equals(pi.PartNumber); });

            // An entry with an empty order code is skipped so the caller still gets the base
            // result.
            if (productInfo != null && !string.IsNullOrEmpty(productInfo.OrderCode))
            {
                return productInfo.OrderCode;
            }

            return nOC;
        }
        #endregion

        #region Constructors
        
        /// <summary>
        /// Hardware type id "36"; one product, order code 8129244, mapped to enum value 1.
        /// </summary>
        public DeviceCPX_AP_A_EP(IScanHandler scanHandler, ICommandManager commandManager)
            : base(scanHandler, commandManager, "36", new System.Guid(ID), HARDWARE_TYPE_NAME, new List<ProductInfo>
                {
                    new ProductInfo(new System.Guid("{5886E134-0FA4-4BFA-A3D1-A24A3F58703E}"), (int)Device.CPX_AP_A_EP_M12, "8129244", "CPX-AP-A-EP-M12", "CPX-AP-A-EP", "CPX-AP-I Ethernet/IP interface")
                })
        {
        }

        #endregion
        
        #region Properties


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
            return "CPX-AP-A";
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
