/*
 * Represents a two-segment component address made of a system identifier and an identifier, plus a
 * localized path that is carried along. Only SystemId and Id take part in equality, hashing,
 * ordering, segment lookup and the text form, so two addresses with different paths but the same
 * identifiers are treated as the same address. Segments can be read by position or by property
 * name, and each value is converted to the requested type through Converter.Cast.
 */
namespace Zallevia.ProductDefinition.IoddHandling.Addresses
{
    using System;
    using Zallevia.ProductDefinition.Addresses;
    using Zallevia.ProductDefinition.Helpers;
    using Zallevia.ProductDefinition.Interfaces.Addresses;
    using HashCode = Commissioning.Common.HashCode;
    using LocalizedString = Commissioning.Common.Interfaces.Types.LocalizedString;


    /// <summary>
    /// Implementation of <see cref = "IComponentAddress" />
    /// </summary>
    [Serializable]
    public class IoddComponentAddress : BaseAddress, IComponentAddress
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="IoddComponentAddress" /> class.
        /// </summary>
        /// <param name="path">The path.</param>
        /// <param name="systemId">The system identifier.</param>
        /// <param name="id">The identifier.</param>
        public IoddComponentAddress(LocalizedString path, string systemId, string id)
        {
            // Values are stored as given, without validation, so null identifiers are accepted.
            this.SystemId = systemId;
            this.Id = id;
            this.Path = path;
        }

        /// <summary>
        ///     Gets the path.
        /// </summary>
        public LocalizedString Path { get; }

        /// <summary>
        /// Gets the system identifier.
        /// </summary>
        public string SystemId { get; }

        /// <summary>
        /// Gets the identifier.
        /// </summary>
        public string Id { get; }

        public override string VisualAddressPrefix => "C_";

        public override uint SegmentCount => 2;

        /// <summary>
        /// Returns null instead of an ordering when the other address is not an
        /// IoddComponentAddress.
        /// </summary>
        protected override int? CompareTo(BaseAddress obj)
        {
            var otherAddress = obj as IoddComponentAddress;
            if (otherAddress == null)
            {
                return null;
            }

            // Ordinal comparison orders by SystemId first, so ("A","9") sorts before ("B","1")
            // regardless of Id.
            var temporaryResult = string.CompareOrdinal(this.SystemId, otherAddress.SystemId);

            if (temporaryResult != 0)
            {
                return temporaryResult;
            }

            // Id only breaks ties between equal system identifiers.
            temporaryResult = string.CompareOrdinal(this.Id, otherAddress.Id);

            if (temporaryResult != 0)
            {
                return temporaryResult;
            }

            return 0;
        }

        public override string this[int index] => this.GetSegmentAs<string>(index);
        public override string this[string key] => this.GetSegmentAs<string>(key);

        public override T GetSegmentAs<T>(int index)
        {
            // Index 0 and 1 match SegmentCount of 2; any other index yields default(T), which is
            // null for string.
            switch (index)
            {
                case 0:
                    return Converter.Cast<T>(this.SystemId);
                
                case 1:
                    return Converter.Cast<T>(this.Id);
            }

            return default(T);
        }

        public override T GetSegmentAs<T>(string key)
        {
            // Keys must match the property names "SystemId" or "Id" exactly and case-sensitively;
            // other keys yield default(T).
            switch (key)
            {
                case nameof(this.SystemId):
                    return Converter.Cast<T>(this.SystemId);
                
                case nameof(this.Id):
                    return Converter.Cast<T>(this.Id);
            }

            return default(T);
        }

        public LocalizedString GetPath()
        {
            return this.Path;
        }

        public override bool Equals(object obj)
        {
            var other = obj as IoddComponentAddress;
            if (other == null)
            {
                return false;
            }

            // Uses the same two fields as GetHashCode, so equal addresses always hash alike.
            return (this.SystemId == other.SystemId)
                   && (this.Id == other.Id);
        }

        public override int GetHashCode()
        {
            return HashCode.Combine(this.SystemId, this.Id);
        }

        public override string ToString()
        {
            // For example, SystemId "S1" and Id "42" give "C_S1.42".
            return $"{this.VisualAddressPrefix}{this.SystemId}.{this.Id}";
        }
    }
}
