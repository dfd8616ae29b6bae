using System.Collections.Generic;
using System.Linq;
using System.Text;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AdditionalAttributes;

namespace Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.AdditionalAttributes
{
    /// <summary>
    /// The byte representations of everything a safety parameter's structure CRC runs over, collected while the
    /// parameter definition is built: identity (axis, data, instance, component), data type, quantity and unit,
    /// access, storage, re-init group, array size and the standard values per unit. The XSD 0.15 and current
    /// interpreters fill it, the commissioning data model reads it.
    /// </summary>
    public sealed class StructureCrcByteArraysDefinitionAttribute : IPropertyDefinitionAttribute
    {
        public byte[] AxisIdBytes { get; set; }

        public byte[] DataIdBytes { get; set; }

        public byte[] InstanceIdBytes { get; set; }

        public byte[] ComponentIdBytes { get; set; }

        public byte[] DataTypeByteSizeBytes { get; set; }

        public byte[] DataTypeSignedBytes { get; set; }

        public byte[] PhysicalQuantityIdBytes { get; set; }

        public byte[] DefaultPhysicalUnitIdBytes { get; set; }

        public byte[] ReadAccessBytes { get; set; }

        public byte[] WriteAccessBytes { get; set; }

        public byte[] IsReadableBytes { get; set; }

        public byte[] IsWritableBytes { get; set; }

        public byte[] ArraySizeBytes { get; set; }

        public byte[] PreparedValueDataIdBytes { get; set; }

        public byte[] StorageIdBytes { get; set; }

        public byte[] ReInitGroupIdBytes { get; set; }

        /// <summary>Per unit the value is given in: the unit's id, then its default, minimum and maximum value.</summary>
        public List<(byte[] PhysicalUnitId, byte[] DefaultValue, byte[] MinValue, byte[] MaxValue)> StandardValueDefinitionListBytes { get; set; }

        public override string ToString()
        {
            var builder = new StringBuilder();
            builder.AppendLine(nameof(StructureCrcByteArraysDefinitionAttribute));
            builder.AppendLine($"Axis {Hex(AxisIdBytes)}, data {Hex(DataIdBytes)}, instance {Hex(InstanceIdBytes)}, component {Hex(ComponentIdBytes)}");
            builder.AppendLine($"Standard values: {StandardValueDefinitionListBytes?.Count ?? 0}");
            return builder.ToString();
        }

        private static string Hex(byte[] bytes) => bytes == null ? "-" : string.Concat(bytes.Select(x => x.ToString("X2")));
    }
}
