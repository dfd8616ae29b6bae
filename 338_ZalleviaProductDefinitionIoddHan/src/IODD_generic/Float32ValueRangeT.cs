/*
 * Defines the single-precision float range type and float single value type. The range keeps a
 * lower and upper bound and exposes them boxed through the base range hooks. It counts as
 * equivalent only when the base check passes and both bounds are equal. The value type does the
 * same for one float. Neither constructor checks that the lower bound is not above the upper one.
 */
namespace Zallevia.ProductDefinition.IoddHandling.IODD_generic
{
    /// <summary>
    /// Describes a range for single precision floating point numeric SingleValues.
    /// </summary>
    public class Float32ValueRangeT : ValueRangeT
    {
        #region Construction
        public Float32ValueRangeT()
        {
        }

        public Float32ValueRangeT(float lowerValue, float upperValue)
        {
            // Bounds are stored as given, so (5f, 1f) creates a range whose lower bound exceeds
            // its upper bound.
            this.LowerValue = lowerValue;
            this.UpperValue = upperValue;
        }

        #endregion // Construction
        #region Properties

        public float LowerValue
        {
            get;
            set;
        }

        public float UpperValue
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

            // The cast relies on the base check having confirmed a matching type, since
            // AbstractValueT requires the same runtime type.
            Float32ValueRangeT o = (Float32ValueRangeT)other;
            // Float == means a NaN bound never matches, not even the same range compared with
            // itself. 0.0f and -0.0f count as equal.
            return (LowerValue == o.LowerValue)
                && (UpperValue == o.UpperValue);
        }

        public override object GetLowerValue()
        {
            // The bound is boxed as float, so callers must unbox it as float; unboxing as double
            // throws InvalidCastException.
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
    public class Float32ValueT : SingleValueT
    {
        #region Members

        private float value;

        #endregion // Members
        #region Construction

        public Float32ValueT()
        {
        }

        public Float32ValueT(float value)
        {
            this.value = value;
        }

        #endregion // Construction
        #region Properties

        public float Value
        {
            get
            {
                return value;
            }

            set
            {
                this.value = value;
            }
        }

        #endregion // Properties
        #region Overloadable methods

        public override bool IsEquivalentTo(AbstractValueT other)
        {
            // Same == rules as the range bounds: a NaN value is never equivalent, and 0.0f equals
            // -0.0f.
            return base.IsEquivalentTo(other) && (Value == ((Float32ValueT)other).Value);
        }

        public override object GetValue()
        {
            // Boxed float, read through the common object-returning hook of single values.
            return Value;
        }

        #endregion // Overloadable methods
    }
}
