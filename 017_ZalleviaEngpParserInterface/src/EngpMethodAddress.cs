using System;

namespace Zallevia.Engp.Parser.Interface
{
    /// <summary>
    /// Read-only Struct für ENGP Methodenadresse
    /// </summary>
    [Serializable]
    public struct EngpMethodAddress : IEquatable<EngpMethodAddress>
    {
        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="methodId">Methodenadresse</param>
        public EngpMethodAddress(uint methodId)
        {
            this.MethodId = methodId;
            // This gives the same Target as passing null to the two-argument constructor.
            this.Target = new EngpMethodTarget();
        }

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="methodId">Methodenadresse</param>
        /// <param name="target">Ziel der Methode</param>
        public EngpMethodAddress(uint methodId, EngpMethodTarget target)
        {
            this.MethodId = methodId;
            // A null target is replaced by a new EngpMethodTarget, so both constructors leave
            // Target non-null.
            this.Target = target == null ? new EngpMethodTarget() : target;
        }

        /// <summary>
        /// Methoden-ID
        /// </summary>
        public uint MethodId { get; }

        /// <summary>
        /// Ziel der Methode
        /// </summary>
        public EngpMethodTarget Target { get; }

        /// <summary>
        /// Rückgabe in das menschenlesbare Format 'M[SubSystem].[MethodID].[InstanceNumber]'
        /// </summary>
        public override string ToString() => $"M{this.Target.SubSystem}.{this.MethodId}.{this.Target.InstanceNo}";

        /// <summary>
        /// Checkt, ob MethodId und Target identisch sind
        /// </summary>
        /// <param name="other">Methodenadresse zum gleichheitscheck</param>
        public bool Equals(EngpMethodAddress other)
        {
            // Static object.Equals returns true when both targets are null, false when only one
            // is, and otherwise uses the target's own Equals.
            return this.MethodId == other.MethodId && Equals(this.Target, other.Target);
        }

        /// <summary>
        /// Checkt, ob MethodId und Target identisch sind
        /// </summary>
        /// <param name="obj">Methodenadresse zum gleichheitscheck</param>
        public override bool Equals(object obj)
        {
            // The pattern returns false for null and for any other type, so only a boxed
            // EngpMethodAddress can compare equal.
            return obj is EngpMethodAddress other && this.Equals(other);
        }

        /// <summary>
        /// Liefert den Hashcode
        /// </summary>
        public override int GetHashCode()
        {
            unchecked
            {
                // Unchecked lets the cast and the multiplication wrap instead of throwing in a
                // checked build. The multiplication binds before the XOR, so MethodId 3
                // contributes 1191, which is then XORed with the target's hash, or with 0 when
                // there is no target.
                return (int)this.MethodId * 397 ^ (this.Target?.GetHashCode() ?? 0);
            }
        }

        /// <summary>
        /// Checkt, ob MethodId und Target identisch sind
        /// </summary>
        /// <param name="left">Methodenadresse zum gleichheitscheck</param>
        /// <param name="right">Methodenadresse zum gleichheitscheck</param>
        public static bool operator ==(EngpMethodAddress left, EngpMethodAddress right)
        {
            // The operators share Equals, so == and Equals cannot disagree.
            return left.Equals(right);
        }

        /// <summary>
        /// Checkt, ob MethodId und Target identisch sind
        /// </summary>
        /// <param name="left">Methodenadresse zum gleichheitscheck</param>
        /// <param name="right">Methodenadresse zum gleichheitscheck</param>
        public static bool operator !=(EngpMethodAddress left, EngpMethodAddress right)
        {
            return !left.Equals(right);
        }
    }
}
