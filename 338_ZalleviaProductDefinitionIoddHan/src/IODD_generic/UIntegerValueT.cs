/*
 * Represents one permitted unsigned 64-bit value. The debugger shows it as its name's text id and
 * value, and equivalence also needs an equal Value.
 */
using System.Diagnostics;

namespace Zallevia.ProductDefinition.IoddHandling.IODD_generic
{
    [DebuggerDisplay("{Name.TextId}: {Value}")]
    public class UIntegerValueT : SingleValueT
    {
        public UIntegerValueT()
        {
        }

        public UIntegerValueT(ulong value)
        {
            Value = value;
        }

        public ulong Value { get; set; }

        public override bool IsEquivalentTo(AbstractValueT other)
        {
            // The && skips the cast whenever the base check fails.
            return base.IsEquivalentTo(other) && Value == ((UIntegerValueT) other).Value;
        }

        public override object GetValue()
        {
            // The value is boxed as ulong, so callers must unbox to exactly that type.
            return Value;
        }
    }
}
