using System.Collections.Generic;
using Zallevia.Interfaces.DeviceCommunication;
using Zallevia.Scan.Interfaces;

namespace Zallevia.Scan.GenericUnicast.Devices
{
    #region

    using Zallevia.Scan.Protocol.Multicast;

    #endregion

    /// <summary>
    /// DeviceCPX_AP_A_EC.
    /// </summary>
    public class DeviceCPX_AP_A_EC : DeviceCPX_AP_A_Base
    {
        #region Constants

        /// <summary>
        /// Device type GUID passed to the base constructor; it identifies this type and is distinct
        /// from the product GUID in the product list.
        /// </summary>
        internal const string ID = "{D6815DF7-2852-4D4D-AA4C-E8BAE658DDA3}";
        internal const string HARDWARE_TYPE_NAME = "CPX-AP-A-EC";

        internal enum Device
        {
            CPX_AP_A_EC_M12 = 1
        }

        /// <summary>
        /// Hides the inherited constant with new, so code in this class reads this value while code
        /// in the base class still sees its own.
        /// </summary>
        internal new const string ProductGroup = "CPX-AP-A-EC";
        internal new const string ProductGroupDescription = "CPX-AP-A EtherCat interface";

        #endregion

        #region Constructors
        
        /// <summary>
        /// "37" is the hardware type id handed to the base; the single product entry pairs enum
        /// value 1 with order code 8129243.
        /// </summary>
        public DeviceCPX_AP_A_EC(IScanHandler scanHandler, ICommandManager commandManager)
            : base(scanHandler, commandManager, "37", new System.Guid(ID), HARDWARE_TYPE_NAME,new List<ProductInfo>
                {
                    new ProductInfo(new System.Guid("{A3687865-3C0E-40AC-8D38-97E03AA76367}"), (int)Device.CPX_AP_A_EC_M12, "8129243", "CPX-AP-A-EC-M12", "CPX-AP-A-EC", "CPX-AP-A EtherCat interface")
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

        /// <summary>
        /// Gets the Zallevia specific order code (NOC).
        /// </summary>
        /// <param name="device">The device.</param>
        /// <returns>Zallevia's NOC.</returns>
        public override string GetNOC(ScanInformationVar device)
        {
            // Passes null rather than the scanned device, so the answer depends only on the static
            // product list and is the same for every device.
            var productInformations = GetProductInformations(null);
            // Yields the order code only when exactly one product is registered; an empty, null or
            // multi-entry list gives an empty string.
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
            // Same single-product rule, but falls back to the hardware type name instead of an
            // empty string.
            return (productInformations != null && productInformations.Count == 1) ? productInformations[0].OrderCode : HardwareTypeName;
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
