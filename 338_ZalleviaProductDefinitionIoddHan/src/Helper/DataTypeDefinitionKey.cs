/*
 * Immutable composite key made of a data type key string and an optional sub-index, built for
 * hash-based lookups.
 */
using System;
using Zallevia.Commissioning.Common;

namespace Zallevia.ProductDefinition.IoddHandling.Helper
{
    [System.Diagnostics.DebuggerDisplay("{DataTypeKey}.{SubIndex}")]
    internal class DataTypeDefinitionKey : IEquatable<DataTypeDefinitionKey>
    {
        public DataTypeDefinitionKey(string dataTypeKey, byte? subIndex)
        {
            DataTypeKey = dataTypeKey;
            SubIndex = subIndex;
        }

        public string DataTypeKey { get; }

        public byte? SubIndex { get; }

        public bool Equals(DataTypeDefinitionKey? other)
        {
            if (other is null)
            {
                return false;
            }
            if (ReferenceEquals(this, other))
            {
                return true;
            }

            // Key strings compare ordinally and case-sensitively. A null SubIndex equals only
            // another null, so ('A', null) and ('A', 0) are different keys.
            if (DataTypeKey == other.DataTypeKey)
            {
                byte? thisSubIndex = SubIndex;
                byte? otherSubIndex = other.SubIndex;
                return thisSubIndex == otherSubIndex;
            }

            return false;
        }

        public override bool Equals(object obj)
        {
            return obj is DataTypeDefinitionKey key && Equals(key);
        }

        public override int GetHashCode()
        {
            // Hashes the same two fields that Equals compares, so equal keys always produce equal
            // hashes.
            return HashCode.Combine(DataTypeKey, SubIndex);
        }
    }
}
