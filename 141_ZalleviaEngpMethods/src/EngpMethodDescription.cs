/*
 * Identifies an ENGP method by numeric id and display name, with equality and hashing keyed on the
 * id alone; each method exposes one as its Description, and MethodCategory groups them.
 */
using System;

namespace Zallevia.Engp.Methods
{
    [Serializable]
    public struct EngpMethodDescription : IEquatable<EngpMethodDescription>
    {
        public EngpMethodDescription(uint methodId, string methodName)
        {
            this.MethodId = methodId;
            this.MethodName = methodName;
        }

        public uint MethodId { get; }
        public string MethodName { get; }

        /// <summary>
        /// Prints, for example, "1000 - GetBufferSize".
        /// </summary>
        public override string ToString() => $"{this.MethodId} - {this.MethodName}";

        #region IEquatable implementation
        #pragma warning disable 1591
        /// <summary>
        /// The name is ignored: (1000, "GetBufferSize") equals (1000, "Other"), and both hash to
        /// 1000.
        /// </summary>
        public bool Equals(EngpMethodDescription other)
        {
            return this.MethodId == other.MethodId;
        }

        public override bool Equals(object obj)
        {
            return obj is EngpMethodDescription description && Equals(description);
        }

        public override int GetHashCode()
        {
            return (int) this.MethodId;
        }

        public static bool operator ==(EngpMethodDescription left, EngpMethodDescription right)
        {
            return left.Equals(right);
        }

        public static bool operator !=(EngpMethodDescription left, EngpMethodDescription right)
        {
            return !left.Equals(right);
        }
        #pragma warning restore 1591
        #endregion IEquatable implementation
    }
}
