namespace Zallevia.Engp.Contract
{
    using System;
    using Zallevia.Plugin.Contract.Annotations;

    /// <summary>
    ///  Describes the destination of the method
    /// </summary>
    [IgnoreType]
    [Serializable]
    public class EngpMethodTarget : IEquatable<EngpMethodTarget>
    {
        /// <summary>
        /// Gets the default method target.
        /// </summary>
        public static readonly EngpMethodTarget Default = new EngpMethodTarget();

        /// <summary>
        /// Initializes a new instance of the <see cref="EngpMethodTarget"/> class.
        /// </summary>
        public EngpMethodTarget()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="EngpMethodTarget"/> class.
        /// </summary>
        /// <param name="subSystem">The sub-system number.</param>
        /// <param name="instanceNo">The instance number.</param>
        public EngpMethodTarget(ushort subSystem, ushort instanceNo)
        {
            // SubSystem and InstanceNo are get-only, so a target never changes after construction
            // and can be shared, as Default is, and used as a dictionary key.
            this.SubSystem = subSystem;
            this.InstanceNo = instanceNo;
        }

        /// <summary>
        /// Gets the sub-system.
        /// </summary>
        public ushort SubSystem { get; }

        /// <summary>
        /// Gets the instance number.
        /// </summary>
        public ushort InstanceNo { get; }

        /// <summary>
        /// Returns a <see cref="System.String" /> that represents this instance.
        /// </summary>
        /// <returns>
        /// A <see cref="System.String" /> that represents this instance.
        /// </returns>
        public override string ToString()
        {
            // Formats as "MT" plus sub-system and instance, for example sub-system 3 and instance
            // 7 give "MT3.7"; the parameterless target gives "MT0.0".
            return $"MT{this.SubSystem}.{this.InstanceNo}";
        }

        /// <summary>Indicates whether the current object is equal to another object of the same type.</summary>
        /// <param name="other">An object to compare with this object.</param>
        /// <returns>true if the current object is equal to the <paramref name="other" /> parameter; otherwise, false.</returns>
        public bool Equals(EngpMethodTarget other)
        {
            // A null argument is never equal, even to a target whose fields are both zero.
            if (ReferenceEquals(other, null))
            {
                return false;
            }

            if (ReferenceEquals(this, other))
            {
                return true;
            }

            // Two targets are equal when both numbers match, so separate instances with the same
            // values compare equal.
            return this.SubSystem == other.SubSystem && this.InstanceNo == other.InstanceNo;
        }

        /// <summary>Determines whether the specified object is equal to the current object.</summary>
        /// <param name="obj">The object to compare with the current object.</param>
        /// <returns>true if the specified object  is equal to the current object; otherwise, false.</returns>
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            if (ReferenceEquals(this, obj))
            {
                return true;
            }

            // An exact type match is required, so an instance of a derived type never equals a
            // base instance here, even with the same numbers.
            if (obj.GetType() != this.GetType())
            {
                return false;
            }

            return this.Equals((EngpMethodTarget)obj);
        }

        /// <summary>
        /// Serves as a hash function for a particular type.
        /// </summary>
        /// <returns>
        /// A hash code for the current <see cref="T:System.Object" />.
        /// </returns>
        public override int GetHashCode()
        {
            unchecked
            {
                // Unchecked lets the multiply wrap instead of throwing; the fields are ushort, so
                // the product stays within int and equal targets always hash alike.
                return (this.SubSystem.GetHashCode() * 397) ^ this.InstanceNo.GetHashCode();
            }
        }

        /// <summary>
        /// Implements the operator ==.
        /// </summary>
        /// <param name="left">The left.</param>
        /// <param name="right">The right.</param>
        /// <returns>
        /// The result of the operator.
        /// </returns>
        public static bool operator ==(EngpMethodTarget left, EngpMethodTarget right)
        {
            // object.Equals handles null on either side before calling the overridden Equals, so
            // comparing two nulls gives true.
            return object.Equals(left, right);
        }

        /// <summary>
        /// Implements the operator !=.
        /// </summary>
        /// <param name="left">The left.</param>
        /// <param name="right">The right.</param>
        /// <returns>
        /// The result of the operator.
        /// </returns>
        public static bool operator !=(EngpMethodTarget left, EngpMethodTarget right)
        {
            return !object.Equals(left, right);
        }
    }
}
