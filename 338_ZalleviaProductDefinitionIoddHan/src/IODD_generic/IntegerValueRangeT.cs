/*
 * Defines the integer range type and integer single value type, both backed by 64-bit long values.
 * The range exposes its bounds boxed through the base range hooks. Like the value type, it is
 * equivalent to another only when the base check passes and the stored numbers are equal. No
 * ordering between lower and upper bound is enforced.
 */
namespace Zallevia.ProductDefinition.IoddHandling.IODD_generic
{
    /// <summary>
    /// Describes a range for non-floating-point point numeric SingleValues
    /// </summary>
    public class IntegerValueRangeT : ValueRangeT
    {
        #region Construction
        public IntegerValueRangeT()
        {
        }

        public IntegerValueRangeT(long lowerValue, long upperValue)
        {
            // Stored as given: (10, 5) yields a range whose lower bound is above its upper bound.
            LowerValue = lowerValue;
            UpperValue = upperValue;
        }

        #endregion // Construction
        #region Properties

        public long LowerValue
        {
            get;
            set;
        }

        public long UpperValue
        {
            get;
            set;
        }

        #endregion // Properties
        #region Overloadable methods

        public override bool IsEquivalentTo(AbstractValueT other)
        {
            if (!base.IsEquivalentTo(other))
            {
                return false;
            }

            // The cast relies on the base check having confirmed the same runtime type, as
            // AbstractValueT demands.
            IntegerValueRangeT o = (IntegerValueRangeT)other;
            return (LowerValue == o.LowerValue)
                && (UpperValue == o.UpperValue);
        }

        public override object GetLowerValue()
        {
            // Boxes a long, so callers must unbox as long; unboxing straight to int throws
            // InvalidCastException.
            return LowerValue;
        }

        public override object GetUpperValue()
        {
            return UpperValue;
        }

        #endregion // Overloadable methods
    }

    /// <remarks />
    [System.Diagnostics.DebuggerDisplay("{Name.TextId}: {Value}")]
    public class IntegerValueT : SingleValueT
    {
        #region Construction
        public IntegerValueT()
        {
        }

        public IntegerValueT(long value)
        {
            // Any signed value up to 64 bits fits; smaller integer types widen to long implicitly.
            Value = value;
        }

        #endregion // Construction
        #region Properties

        public long Value
        {
            get;
            set;
        }

        #endregion
        #region Overloadable methods

        public override bool IsEquivalentTo(AbstractValueT other)
        {
            // The base check is evaluated first and short-circuits, so the cast runs only after
            // the types have been confirmed to match.
            return base.IsEquivalentTo(other) && (Value == ((IntegerValueT)other).Value);
        }

        public override object GetValue()
        {
            // Boxed long, following the same unboxing rule as the range bounds.
            return Value;
        }

        #endregion // Overloadable methods
    }
}
