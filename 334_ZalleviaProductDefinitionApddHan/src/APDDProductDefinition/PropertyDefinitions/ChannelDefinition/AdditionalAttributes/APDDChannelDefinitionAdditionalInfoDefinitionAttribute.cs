/*
 * Carries extra data for a channel definition as an IPropertyDefinitionAttribute: profile ids, an
 * AP node id, and Offset and Bits values, all fixed at construction. ToString writes one line per
 * value after a line holding the class name.
 */
using System.Text;
using System.Collections.Generic;

namespace Zallevia.ProductDefinition.ApddHandling.APDDProductDefinition.PropertyDefinitions.ChannelDefinition.AdditionalAttributes
{
    using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AdditionalAttributes;

    internal class APDDChannelDefinitionAdditionalInfoDefinitionAttribute : IPropertyDefinitionAttribute
    {
        public APDDChannelDefinitionAdditionalInfoDefinitionAttribute(
            IReadOnlyList<ushort> profileIds,
            int apNodeId,
            uint offset,
            uint bits)
        {
            this.ProfileIds = profileIds;
            this.ApNodeId = apNodeId;
            this.Offset = offset;
            this.Bits = bits;
        }

        public IReadOnlyList<ushort> ProfileIds { get; }
        public int ApNodeId { get; }
        public uint Offset { get; }
        public uint Bits { get; }

        public override string ToString()
        {
            var stringBuilder = new StringBuilder();

            stringBuilder.AppendLine($"{nameof(APDDChannelDefinitionAdditionalInfoDefinitionAttribute)}");
            stringBuilder.AppendLine($"{nameof(Offset)} : {Offset}");
            stringBuilder.AppendLine($"{nameof(Bits)} : {Bits}");
            // Profile ids are comma-joined, e.g. "1,2,3"; a null ProfileIds list makes string.Join
            // throw ArgumentNullException, so ToString fails too.
            stringBuilder.AppendLine($"{nameof(ProfileIds)} : {string.Join(",", ProfileIds)}");
            stringBuilder.AppendLine($"{nameof(ApNodeId)} : {ApNodeId}");
            return stringBuilder.ToString();
        }
    }
}
