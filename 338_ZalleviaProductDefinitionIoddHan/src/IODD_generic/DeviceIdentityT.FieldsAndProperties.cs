/*
 * Carries a device's identity: vendor id and name, a device id plus further device ids, text
 * references for vendor text, vendor URL, device name and device family, a vendor logo and a
 * variant collection. The constructor creates only the variant collection and an empty list of
 * additional ids, so the four text references and the logo start null. Their setters reject null,
 * so once assigned they can never become null again. Reading them before any assignment still
 * returns null.
 */
using System.Collections.Generic;

namespace Zallevia.ProductDefinition.IoddHandling.IODD_generic
{

    public partial class DeviceIdentityT
    {
        private System.Collections.Generic.List<uint> additionalDeviceIdsField;
        private TextRefT deviceFamilyField;
        private uint deviceIdField;
        private TextRefT deviceNameField;
        private DeviceVariantCollectionT deviceVariantCollectionField;
        private ushort vendorIdField;
        private DeviceIdentityTVendorLogo vendorLogoField;
        private string vendorNameField;
        private TextRefT vendorTextField;
        private TextRefT vendorUrlField;
        public DeviceIdentityT()
        {
            // Written to the field directly. The collection made here has a null DeviceVariant
            // list, because DeviceVariantCollectionT's parameterless constructor creates none, so
            // callers must assign a list before adding variants.
            this.deviceVariantCollectionField = new DeviceVariantCollectionT();
            // Starts empty, so extra device ids can be added at once; the setter still accepts
            // null later.
            this.AdditionalDeviceIds = new List<uint>();
        }

        public TextRefT VendorText
        {
            get
            {
                return vendorTextField;
            }
            set
            {
                if ((value == null))
                {
                    throw new System.ArgumentNullException("VendorText");
                }
                vendorTextField = value;
            }
        }

        public TextRefT VendorUrl
        {
            get
            {
                return vendorUrlField;
            }
            set
            {
                if ((value == null))
                {
                    throw new System.ArgumentNullException("VendorUrl");
                }
                vendorUrlField = value;
            }
        }

        public DeviceIdentityTVendorLogo VendorLogo
        {
            get
            {
                return vendorLogoField;
            }
            // A logo must be built with a name, since DeviceIdentityTVendorLogo has only a
            // one-argument constructor.
            set
            {
                if ((value == null))
                {
                    throw new System.ArgumentNullException("VendorLogo");
                }
                vendorLogoField = value;
            }
        }

        public TextRefT DeviceName
        {
            get
            {
                return deviceNameField;
            }
            set
            {
                if ((value == null))
                {
                    throw new System.ArgumentNullException("DeviceName");
                }
                deviceNameField = value;
            }
        }

        public TextRefT DeviceFamily
        {
            get
            {
                return deviceFamilyField;
            }
            set
            {
                if ((value == null))
                {
                    throw new System.ArgumentNullException("DeviceFamily");
                }
                deviceFamilyField = value;
            }
        }

        public DeviceVariantCollectionT DeviceVariantCollection
        {
            get
            {
                return deviceVariantCollectionField;
            }
            set
            {
                if ((value == null))
                {
                    throw new System.ArgumentNullException("DeviceVariantCollection");
                }
                deviceVariantCollectionField = value;
            }
        }

        /// <summary>
        /// Unsigned 16-bit, 0 to 65535, with no range check beyond its type.
        /// </summary>
        public ushort VendorId
        {
            get
            {
                return vendorIdField;
            }
            set
            {
                vendorIdField = value;
            }
        }

        /// <summary>
        /// Unlike the text references, the vendor name is a plain string, and its setter accepts
        /// null.
        /// </summary>
        public string VendorName
        {
            get
            {
                return vendorNameField;
            }
            set
            {
                vendorNameField = value;
            }
        }

        /// <summary>
        /// Unsigned 32-bit, 0 to 4294967295; it is 0 by default and has no further check.
        /// </summary>
        public uint DeviceId
        {
            get
            {
                return deviceIdField;
            }
            set
            {
                deviceIdField = value;
            }
        }

        public System.Collections.Generic.List<uint> AdditionalDeviceIds
        {
            get
            {
                return additionalDeviceIdsField;
            }
            set
            {
                additionalDeviceIdsField = value;
            }
        }
    }
}
