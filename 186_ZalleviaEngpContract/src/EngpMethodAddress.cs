namespace Zallevia.Engp.Contract
{
    using System;
    using Zallevia.Plugin.Contract.Annotations;

    /// <summary>
    ///     Contains the details about target and method to call
    /// </summary>
    [IgnoreType]
    [Serializable]
    public struct EngpMethodAddress : IEquatable<EngpMethodAddress>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="EngpMethodAddress"/> struct.
        /// </summary>
        /// <param name="methodId">The identifier if the method to call.</param>
        public EngpMethodAddress(uint methodId)
        {
            this.MethodId = methodId;
            // Target is never null after either constructor, so ToString and GetHashCode can
            // dereference it; only default(EngpMethodAddress) leaves it null.
            this.Target = new EngpMethodTarget();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="EngpMethodAddress"/> struct.
        /// </summary>
        /// <param name="methodId">The identifier if the method to call.</param>
        /// <param name="target">The target.</param>
        public EngpMethodAddress(uint methodId, EngpMethodTarget target)
        {
            this.MethodId = methodId;
            if (target == null)
            {
                // A null target is replaced by one with sub-system 0 and instance 0, so passing
                // null equals passing a new default target.
                target = new EngpMethodTarget();
            }

            this.Target = target;
        }

        /// <summary>
        /// Gets the method identifier.
        /// </summary>
        public uint MethodId { get; }

        /// <summary>
        /// Gets the target identifier.
        /// </summary>
        public EngpMethodTarget Target { get; }

        /// <summary>
        /// Returns a <see cref="System.String" /> that represents this instance.
        /// </summary>
        /// <returns>
        /// A <see cref="System.String" /> that represents this instance.
        /// </returns>
        public override string ToString()
        {
            // Order is sub-system, method, instance, for example method 2087 on sub-system 1
            // instance 4 gives "M1.2087.4", which differs from the target's own "MT" format.
            return $"M{this.Target.SubSystem}.{this.MethodId}.{this.Target.InstanceNo}";
        }

        /// <summary>Indicates whether the current object is equal to another object of the same type.</summary>
        /// <param name="other">An object to compare with this object.</param>
        /// <returns>true if the current object is equal to the <paramref name="other" /> parameter; otherwise, false.</returns>
        public bool Equals(EngpMethodAddress other)
        {
            // object.Equals compares targets by value through the target's override and also copes
            // with a null target from a default struct.
            return this.MethodId == other.MethodId && object.Equals(this.Target, other.Target);
        }

        /// <summary>Determines whether the specified object is equal to the current object.</summary>
        /// <param name="obj">The object to compare with the current object.</param>
        /// <returns>true if the specified object  is equal to the current object; otherwise, false.</returns>
        public override bool Equals(object obj)
        {
            // Any boxed value that is not an EngpMethodAddress, including null, is never equal.
            if (!(obj is EngpMethodAddress))
            {
                return false;
            }

            var other = (EngpMethodAddress)obj;
            return this.Equals(other);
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
                // The method id is multiplied as uint and then cast, so large ids wrap rather than
                // throw; a null Target from a default struct hashes as 0.
                return (int)(this.MethodId * 397) ^ (this.Target?.GetHashCode() ?? 0);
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
        public static bool operator ==(EngpMethodAddress left, EngpMethodAddress right)
        {
            return left.Equals(right);
        }

        /// <summary>
        /// Implements the operator !=.
        /// </summary>
        /// <param name="left">The left.</param>
        /// <param name="right">The right.</param>
        /// <returns>
        /// The result of the operator.
        /// </returns>
        public static bool operator !=(EngpMethodAddress left, EngpMethodAddress right)
        {
            return !left.Equals(right);
        }
    }
}
