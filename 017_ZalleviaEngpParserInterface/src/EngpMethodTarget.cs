using System;

namespace Zallevia.Engp.Parser.Interface
{
    /// <summary>
    /// The target to address the method calls to.
    /// </summary>
    [Serializable]
    public class EngpMethodTarget : IEquatable<EngpMethodTarget>
    {
        /// <summary>
        /// The subsystem ID of this method target
        /// </summary>
        public ushort SubSystem { get; }

        /// <summary>
        /// The instance number of this method  target
        /// </summary>
        public ushort InstanceNo { get; }

        /// <inheritdoc />
        public override string ToString()
        {
            return $"MT{SubSystem}.{InstanceNo}";
        }

        /// <summary>
        /// The default method target for unregistered entities.
        /// </summary>
        public static readonly EngpMethodTarget Default = new EngpMethodTarget();

        /// <summary>
        /// Create new method target
        /// </summary>
        /// <param name="subSystem">Subsystem of the target</param>
        /// <param name="instanceNo">Instance no. of this target</param>
        public EngpMethodTarget(ushort subSystem, ushort instanceNo)
        {
            SubSystem = subSystem;
            InstanceNo = instanceNo;
        }

        /// <summary>
        /// Create default EnGP method target for unregistered entities
        /// </summary>
        public EngpMethodTarget()
        { }

        /// <inheritdoc />
        public bool Equals(EngpMethodTarget other)
        {
            if (ReferenceEquals(null, other)) return false;
            if (ReferenceEquals(this, other)) return true;
            return SubSystem == other.SubSystem && InstanceNo == other.InstanceNo;
        }

        /// <inheritdoc />
        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            if (obj.GetType() != this.GetType()) return false;
            return Equals((EngpMethodTarget)obj);
        }

        /// <inheritdoc />
        public override int GetHashCode()
        {
            unchecked
            {
                return (SubSystem.GetHashCode() * 397) ^ InstanceNo.GetHashCode();
            }
        }

        /// <inheritdoc />
        public static bool operator ==(EngpMethodTarget left, EngpMethodTarget right)
        {
            return Equals(left, right);
        }

        /// <inheritdoc />
        public static bool operator !=(EngpMethodTarget left, EngpMethodTarget right)
        {
            return !Equals(left, right);
        }
    }
}
