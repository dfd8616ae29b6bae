/*
 * Wraps the device variant list. The list constructor keeps the caller's list itself, so a change
 * made through either reference is seen by both. The parameterless constructor leaves the list
 * null.
 */
using System.Collections.Generic;

namespace Zallevia.ProductDefinition.IoddHandling.IODD_generic
{

    public class DeviceVariantCollectionT
    {
        private System.Collections.Generic.List<DeviceVariantT> deviceVariantField;
        public DeviceVariantCollectionT(List<DeviceVariantT> deviceVariant)
        {
            this.deviceVariantField = deviceVariant;
        }

        public DeviceVariantCollectionT()
        {
        }

        public System.Collections.Generic.List<DeviceVariantT> DeviceVariant
        {
            get
            {
                return deviceVariantField;
            }
            set
            {
                deviceVariantField = value;
            }
        }
    }
}
