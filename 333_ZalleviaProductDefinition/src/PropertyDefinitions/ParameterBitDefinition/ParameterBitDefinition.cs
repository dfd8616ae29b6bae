/*
 * Describes one bit field inside a parameter value as an immutable offset/count pair with a
 * localized name and description. Equality and hashing use only BitMaskBitOffset and
 * BitMaskBitCount, so two definitions of the same field with different names compare equal and
 * hash alike.
 */
using Zallevia.Commissioning.Common;
using Zallevia.Commissioning.Common.Interfaces.Types;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ParameterBitDefinition;
using System.Diagnostics;

namespace Zallevia.ProductDefinition.PropertyDefinitions.ParameterBitDefinition;

[DebuggerDisplay("{nameof(ParameterBitDefinition)} {BitMaskBitOffset}: {Name}")]
internal sealed class ParameterBitDefinition : ObservableBase, IParameterBitDefinition
{
    public ParameterBitDefinition(
        uint bitMaskBitOffset,
        uint bitMaskBitCount,
        LocalizedString name,
        LocalizedString description)
    {
        BitMaskBitOffset = bitMaskBitOffset;
        BitMaskBitCount = bitMaskBitCount;
        Name = name;
        Description = description;
    }

    /// <inheritdoc/>
    public uint BitMaskBitOffset { get; }

    /// <inheritdoc/>
    public uint BitMaskBitCount { get; }

    /// <inheritdoc/>
    public LocalizedString Name { get; }

    /// <inheritdoc/>
    public LocalizedString Description { get; }

    public bool Equals(IPropertyDefinition? other)
    {
        // The cast lifts the other side to uint?, so a null or non-bit definition yields null and
        // the result is false. Offset 4 and count 2 on both sides gives true whatever the names.
        return BitMaskBitOffset == (other as IParameterBitDefinition)?.BitMaskBitOffset
               && BitMaskBitCount == (other as IParameterBitDefinition)?.BitMaskBitCount;
    }

    public override bool Equals(object? obj)
    {
        // Only another ParameterBitDefinition instance can match here, while the typed overload
        // accepts any IParameterBitDefinition.
        return obj is ParameterBitDefinition other && Equals(other);
    }

    public override int GetHashCode()
    {
        return HashCode.Combine(BitMaskBitOffset, BitMaskBitCount);
    }
}
