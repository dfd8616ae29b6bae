/*
 * Holds an unsigned 64-bit lower and upper bound, requires both to match in the equivalence check,
 * and hands each bound out boxed through the base class's untyped getters.
 */
namespace Zallevia.ProductDefinition.IoddHandling.IODD_generic
{
    public class UIntegerValueRangeT : ValueRangeT
    {
        public UIntegerValueRangeT()
        {
        }

        public UIntegerValueRangeT(ulong lowerValue, ulong upperValue)
        {
            // The bounds are stored as given, without being ordered or checked against each other.
            LowerValue = lowerValue;
            UpperValue = upperValue;
        }

        public ulong LowerValue { get; set; }

        public ulong UpperValue { get; set; }

        public override bool IsEquivalentTo(AbstractValueT other)
        {
            if (!base.IsEquivalentTo(other))
                return false;

            // Runs only after the base check passes; the cast throws if other is not this type.
            var s = (UIntegerValueRangeT) other;

            return LowerValue == s.LowerValue && UpperValue == s.UpperValue;
        }

        public override object GetLowerValue()
        {
            // The value is boxed as ulong, so callers must unbox to ulong, not to int or long.
            return LowerValue;
        }

        public override object GetUpperValue()
        {
            return UpperValue;
        }
    }
}
