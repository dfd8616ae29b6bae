/*
 * Identifies a module-level parameter group in an APDD definition by a single id plus a display
 * name. Ordering, equality, hashing and ToString depend only on the id, while the name serves both
 * as the segment name and as the path. The one segment can be read at index 0 or with the key
 * "Id"; every other index or key returns default.
 */
using System;
using Zallevia.Commissioning.Common;
using Zallevia.Commissioning.Common.Interfaces.Types;
using Zallevia.ProductDefinition.Addresses;
using Zallevia.ProductDefinition.Helpers;
using Zallevia.ProductDefinition.Interfaces.Addresses;

namespace Zallevia.ProductDefinition.ApddHandling.APDDProductDefinition.Addresses
{
    /// <summary>
    /// Address of a module parameter group in APDD definition.
    /// </summary>
    [Serializable]
    public class APDDModuleParameterGroupComponentAddress : APDDBaseComponentAddress, IComponentAddress
    {
        /// <summary>
        /// Create a new instance of this class.
        /// </summary>
        /// <param name="id">
        /// Unique id of module parameter group in APDD definition.
        /// </param>
        /// <param name="name">
        /// Name of parameter group.
        /// </param>
        public APDDModuleParameterGroupComponentAddress(uint id, LocalizedString name)
        {
            // Id and name are set once and never change, so the hash code is stable.
            Id = id;
            Name = name;
        }

        /// <summary>
        /// Unique id of module parameter group in APDD definition.
        /// </summary>
        public uint Id { get; }

        /// <summary>
        /// Name of parameter group.
        /// </summary>
        public LocalizedString Name { get; }

        /// <inheritdoc />
        public override string VisualAddressPrefix => "C";

        /// <summary>
        /// One segment, the parameter group id, handled at index 0 below.
        /// </summary>
        public override uint SegmentCount => 1;

        /// <inheritdoc />
        protected override int? CompareTo(BaseAddress obj)
        {
            // Null or another address type gives null rather than an order.
            if (!(obj is APDDModuleParameterGroupComponentAddress typedAddress))
            {
                return null;
            }

            // Plain numeric order of the ids, for example 3 before 10.
            if (Id < typedAddress.Id)
            {
                return -1;
            }

            if (Id > typedAddress.Id)
            {
                return 1;
            }

            return 0;
        }

        /// <inheritdoc />
        public override string this[int index] => GetSegmentAs<string>(index);

        /// <inheritdoc />
        public override string this[string key] => GetSegmentAs<string>(key);

        /// <inheritdoc />
        public override T GetSegmentAs<T>(int index)
        {
            // Only index 0 is valid; any other index returns default for T.
            switch (index)
            {
                case 0:
                    return Converter.Cast<T>(Id);
                default:
                    return default;
            }
        }

        /// <inheritdoc />
        public override T GetSegmentAs<T>(string key)
        {
            // Matches only the key "Id", case-sensitively.
            switch (key)
            {
                case nameof(Id):
                    return Converter.Cast<T>(Id);
                default:
                    return default;
            }
        }

        /// <inheritdoc />
        public override LocalizedString GetSegmentName(int index)
        {
            // Returns the name for index 0, which is the same segment that GetSegmentAs reads.
            switch (index)
            {
                case 0:
                    return Name;
                default:
                    return default;
            }
        }

        /// <inheritdoc />
        public override LocalizedString GetSegmentName(string key)
        {
            // Only the key "Id" maps to the name; any other key returns default.
            switch (key)
            {
                case nameof(Id):
                    return Name;
                default:
                    return default;
            }
        }

        /// <inheritdoc />
        public LocalizedString GetPath()
        {
            // This address keeps no separate path, so the name stands in as the path.
            return Name;
        }

        /// <inheritdoc />
        public override bool Equals(object obj)
        {
            // Null or a different type is never equal; the name is not compared.
            if (!(obj is APDDModuleParameterGroupComponentAddress typedObj))
            {
                return false;
            }

            // Two groups that share an id are equal even if their names differ.
            return Equals(Id, typedObj.Id);
        }

        /// <inheritdoc />
        public override int GetHashCode()
        {
            // Hashes only the id, in line with Equals.
            return HashCode.Combine(Id);
        }

        /// <inheritdoc />
        public override string ToString()
        {
            // Id 7 gives "C7", with the same "C" prefix that VisualAddressPrefix returns.
            return $"C{Id}";
        }
    }
}
