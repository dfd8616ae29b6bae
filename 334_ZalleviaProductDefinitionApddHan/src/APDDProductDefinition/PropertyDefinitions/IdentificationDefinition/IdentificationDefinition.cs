/*
 * Holds the identification data of a product, including its module code, category, vendor, family
 * and image, as one read-only property definition. Equality is based on the values of all five
 * fields.
 */
using System;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions;

namespace Zallevia.ProductDefinition.ApddHandling.APDDProductDefinition.PropertyDefinitions.IdentificationDefinition
{
    using Zallevia.Commissioning.Common;

    public class IdentificationDefinition : ObservableBase, IPropertyDefinition
    {
        public IdentificationDefinition(uint defaultModuleCode, ushort? productCategory, int vendorId, string productFamily, string deviceImage)
        {
            DefaultModuleCode = defaultModuleCode;
            ProductCategory = productCategory;
            VendorId = vendorId;
            ProductFamily = productFamily;
            DeviceImage = deviceImage;
        }

        public uint DefaultModuleCode { get; }

        public ushort? ProductCategory { get; }

        public int VendorId { get; }

        public string ProductFamily { get; }

        public string DeviceImage { get; }

        /// <summary>
        /// Equals method to compare two objects.
        /// </summary>
        public bool Equals(IPropertyDefinition other)
        {
            // Each field is compared with the static object.Equals, so strings compare by content
            // and two null categories count as equal. If other is null or is not an
            // IdentificationDefinition, every lookup yields null, and the non-nullable VendorId
            // then compares unequal, so the result is false.
            return Equals(VendorId, (other as IdentificationDefinition)?.VendorId) &&
                   Equals(DefaultModuleCode, (other as IdentificationDefinition)?.DefaultModuleCode) &&
                   Equals(ProductCategory, (other as IdentificationDefinition)?.ProductCategory) &&
                   Equals(ProductFamily, (other as IdentificationDefinition)?.ProductFamily) &&
                   Equals(DeviceImage, (other as IdentificationDefinition)?.DeviceImage);
        }

        public override bool Equals(object obj)
        {
            // Objects that do not implement IPropertyDefinition become null and compare unequal.
            return Equals(obj as IPropertyDefinition);
        }

        public override int GetHashCode()
        {
            // Hashes the same five fields that Equals compares, so equal instances give equal hash
            // codes.
            return HashCode.Combine(VendorId, DefaultModuleCode, ProductCategory, ProductFamily, DeviceImage);
        }
    }
}
