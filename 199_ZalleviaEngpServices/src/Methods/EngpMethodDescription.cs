using System;

namespace Zallevia.Engp.Services.Methods
{
    /// <summary>
    /// Describes an ENGP method with a name and the Ids
    /// <para/>
    /// see FILE_DESCR_MethodNames.xml:
    /// MethodIds, -names and -descriptions
    /// </summary>
    [Serializable]
    public struct EngpMethodDescription : IEquatable<EngpMethodDescription>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="EngpMethodDescription"/> struct.
        /// </summary>
        /// <param name="methodId">The method identifier.</param>
        /// <param name="methodName">Name of the method.</param>
        public EngpMethodDescription(uint methodId, string methodName)
        {
            // MethodName does not take part in equality or hashing, so two descriptions with the
            // same id but different names are equal.
            MethodId = methodId;
            MethodName = methodName;
        }

        /// <summary>
        /// The ENGP method Id / method number
        /// <para/>
        /// The designation of the desired function. The numbers are defined in the FILE_DESCR_MethodNames.xml.
        /// </summary>
        public uint MethodId { get; }

        /// <summary>
        /// The ENGP method name
        /// <para/>
        /// see FILE_DESCR_MethodNames.xml:<br/>
        /// MethodIds, -names and -descriptions
        /// </summary>
        public string MethodName { get; }

        /// <inheritdoc/>
        public override string ToString() => $"{MethodId} - {MethodName}";

        /// <inheritdoc/>
        public bool Equals(EngpMethodDescription other) => this.MethodId == other.MethodId;

        /// <inheritdoc/>
        public override bool Equals(object obj)
        {
            if (obj is EngpMethodDescription other)
            {
                return Equals(other);
            }

            return false;
        }

        /// <inheritdoc/>
        public override int GetHashCode() => (int)MethodId;

        /// <inheritdoc/>
        public static bool operator ==(EngpMethodDescription left, EngpMethodDescription right) => left.Equals(right);

        /// <inheritdoc/>
        public static bool operator !=(EngpMethodDescription left, EngpMethodDescription right) => !left.Equals(right);
    }
}
