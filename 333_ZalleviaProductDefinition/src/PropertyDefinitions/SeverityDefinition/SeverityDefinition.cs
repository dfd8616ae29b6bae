/*
 * Severity level identified by a string key, with a numeric id and a localized name; equality and
 * hashing use the key alone.
 */
using System.Diagnostics;
using System.Numerics;
using Zallevia.Commissioning.Common;
using Zallevia.Commissioning.Common.Interfaces.Types;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions;

namespace Zallevia.ProductDefinition.PropertyDefinitions.SeverityDefinition
{
    [DebuggerDisplay("{nameof(SeverityDefinition)} {Id}: {Name}")]
    public class SeverityDefinition : ObservableBase, IPropertyDefinition
    {
        public SeverityDefinition(string severityKey,
                                  BigInteger id,
                                  LocalizedString name)
        {
            SeverityKey = severityKey;
            Id = id;
            Name = name;
        }

        public string SeverityKey { get; }

        public BigInteger Id { get; }

        public LocalizedString Name { get; }

        /// <summary>
        /// Only the concrete SeverityDefinition class matches, not other implementations; two
        /// severities with the same key but Id 1 and Id 2 are equal, and any other definition
        /// counts as having a null key.
        /// </summary>
        public bool Equals(IPropertyDefinition other)
            => Equals(SeverityKey, (other as SeverityDefinition)?.SeverityKey);

        public override bool Equals(object obj)
        {
            if (obj is SeverityDefinition other)
            {
                return Equals((IPropertyDefinition)other);
            }
            return false;
        }

        public override int GetHashCode()
            => HashCode.Combine(SeverityKey);

        /// <summary>
        /// A null localized value prints as an empty string.
        /// </summary>
        public override string ToString()
            => Name.Value ?? "";
    }
}
