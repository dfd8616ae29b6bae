using System;

namespace Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.DateTimeDefinition
{
    public struct UtcDateTimeStamp : IEquatable<UtcDateTimeStamp>, IComparable<UtcDateTimeStamp>, IComparable
    {
        /// <summary>
        /// Gets the value.
        /// </summary>
        /// <value>
        /// The val.
        /// </value>
        public ulong Value { get; }

        /// <summary>
        /// Initializes a new instance of the <see cref="UtcDateTimeStamp"/> struct.
        /// </summary>
        /// <param name="value">The value.</param>
        public UtcDateTimeStamp(ulong value)
        {
            Value = value;
        }

        /// <summary>
        /// Indicates whether the current object is equal to another object of the same type.
        /// </summary>
        /// <param name="other">An object to compare with this object.</param>
        /// <returns>
        /// true if the current object is equal to the <paramref name="other" /> parameter; otherwise, false.
        /// </returns>
        public bool Equals(UtcDateTimeStamp other)
        {
            return Value == other.Value;
        }

        /// <summary>
        /// Determines whether the specified <see cref="System.Object" />, is equal to this instance.
        /// </summary>
        /// <param name="obj">The <see cref="System.Object" /> to compare with this instance.</param>
        /// <returns>
        ///   <c>true</c> if the specified <see cref="System.Object" /> is equal to this instance; otherwise, <c>false</c>.
        /// </returns>
        public override bool Equals(object obj)
        {
            if (obj is UtcDateTimeStamp)
            {
                var other = (UtcDateTimeStamp)obj;
                return Equals(other);
            }
            return false;
        }

        /// <summary>
        /// Returns a hash code for this instance.
        /// </summary>
        /// <returns>
        /// A hash code for this instance, suitable for use in hashing algorithms and data structures like a hash table. 
        /// </returns>
        public override int GetHashCode()
        {
            return Value.GetHashCode();
        }

        /// <summary>
        /// Returns a <see cref="System.String" /> that represents this instance.
        /// </summary>
        /// <returns>
        /// A <see cref="System.String" /> that represents this instance.
        /// </returns>
        public override string ToString()
        {
            return Value.ToString();
        }

        /// <summary>
        /// Compares the current instance with another object of the same type and returns an integer that indicates whether the current instance precedes, follows, or occurs in the same position in the sort order as the other object.
        /// </summary>
        /// <param name="other">An object to compare with this instance.</param>
        /// <returns>
        /// A value that indicates the relative order of the objects being compared. The return value has these meanings: Value Meaning Less than zero This instance precedes <paramref name="other" /> in the sort order.  Zero This instance occurs in the same position in the sort order as <paramref name="other" />. Greater than zero This instance follows <paramref name="other" /> in the sort order.
        /// </returns>
        public int CompareTo(UtcDateTimeStamp other)
        {
            return Value.CompareTo(other.Value);
        }

        /// <summary>Compares the current instance with another object of the same type and returns an integer that indicates whether the current instance precedes, follows, or occurs in the same position in the sort order as the other object.</summary>
        /// <param name="obj">An object to compare with this instance.</param>
        /// <returns>A value that indicates the relative order of the objects being compared. The return value has these meanings: Value Meaning Less than zero This instance precedes <paramref name="obj" /> in the sort order. Zero This instance occurs in the same position in the sort order as <paramref name="obj" />. Greater than zero This instance follows <paramref name="obj" /> in the sort order.</returns>
        public int CompareTo(object obj)
        {
            return ((ulong)Value).CompareTo(obj is UtcDateTimeStamp ? ((UtcDateTimeStamp)obj).Value : (ulong?)null);
        }

        /// <summary>
        /// Performs an implicit conversion from <see cref="UtcDateTimeStamp"/> to <see cref="UInt64"/>.
        /// </summary>
        /// <param name="t">The timestamp.</param>
        /// <returns>
        /// The result of the conversion.
        /// </returns>
        public static implicit operator ulong(UtcDateTimeStamp t)
        {
            return t.Value;
        }

        /// <summary>
        /// Performs an implicit conversion from <see cref="UInt64"/> to <see cref="UtcDateTimeStamp"/>.
        /// </summary>
        /// <param name="t">The timestamp.</param>
        /// <returns>
        /// The result of the conversion.
        /// </returns>
        public static implicit operator UtcDateTimeStamp(ulong t)
        {
            return new UtcDateTimeStamp(t);
        }

        /// <summary>
        /// Performs an implicit conversion from <see cref="UtcDateTimeStamp"/> to <see cref="Int64"/>.
        /// </summary>
        /// <param name="t">The timestamp.</param>
        /// <returns>
        /// The result of the conversion.
        /// </returns>
        public static implicit operator long(UtcDateTimeStamp t)
        {
            return (long)t.Value;
        }

        /// <summary>
        /// Performs an implicit conversion from <see cref="Int64"/> to <see cref="UtcDateTimeStamp"/>.
        /// </summary>
        /// <param name="t">The timestamp.</param>
        /// <returns>
        /// The result of the conversion.
        /// </returns>
        public static implicit operator UtcDateTimeStamp(long t)
        {
            return new UtcDateTimeStamp((ulong)t);
        }

        /// <summary>
        /// Performs an implicit conversion from <see cref="UtcDateTimeStamp"/> to <see cref="DateTime"/>.
        /// </summary>
        /// <param name="d">The timestamp.</param>
        /// <returns>
        /// The result of the conversion.
        /// </returns>
        public static implicit operator DateTime(UtcDateTimeStamp d)
        {
            return new DateTime((long)d.Value);
        }

        /// <summary>
        /// Performs an implicit conversion from <see cref="DateTime"/> to <see cref="UtcDateTimeStamp"/>.
        /// </summary>
        /// <param name="d">The timestamp.</param>
        /// <returns>
        /// The result of the conversion.
        /// </returns>
        public static implicit operator UtcDateTimeStamp(DateTime d)
        {
            return new UtcDateTimeStamp((ulong)(d.Kind == DateTimeKind.Local ? d.ToUniversalTime() : d).Ticks);
        }
    }
}
