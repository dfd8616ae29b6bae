using System;
using Zallevia.Commissioning.Common;
using Zallevia.ProductDefinition.Addresses;
using Zallevia.ProductDefinition.EngpXmlHandling.Interfaces;
using Zallevia.ProductDefinition.Helpers;

namespace Zallevia.ProductDefinition.EngpXmlHandling.Addresses
{
    /// <summary>
    ///     Represents the address of an association view parameter.
    /// </summary>
    /// <seealso cref="BaseAddress" />
    /// <seealso cref="IAssociationParameterAddress" />
    [Serializable]
    public class EngpXmlAssociationParameterAddress : BaseAddress, IAssociationParameterAddress
    {
        // The prefix ToString starts with (BaseAddress asks every address for it).
        public override string VisualAddressPrefix => string.Empty;

        /// <summary>
        ///     Initializes a new instance of the <see cref="EngpXmlAssociationParameterAddress" /> class.
        /// </summary>
        /// <param name="id">The identifier of the additional association view parameter.</param>
        public EngpXmlAssociationParameterAddress(uint id)
        {
            Id = id;
        }

        /// <summary>
        ///     Gets the identifier of the additional association view parameter.
        /// </summary>
        /// <value>The identifier.</value>
        public uint Id { get; }

        /// <inheritdoc />
        public override uint SegmentCount => 1;

        /// <inheritdoc />
        protected override int? CompareTo(BaseAddress obj)
        {
            if (!(obj is EngpXmlAssociationParameterAddress other))
            {
                return null;
            }

            if (Id < other.Id)
            {
                return -1;
            }

            if (Id > other.Id)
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
            if (index == 0)
            {
                return Converter.Cast<T>(Id);
            }

            return default;
        }

        /// <inheritdoc />
        public override T GetSegmentAs<T>(string key)
        {
            if (key == nameof(Id))
            {
                return Converter.Cast<T>(Id);
            }

            return default;
        }

        /// <inheritdoc />
        public override bool Equals(object obj)
        {
            return Equals(Id, (obj as EngpXmlAssociationParameterAddress)?.Id);
        }

        /// <inheritdoc />
        public override int GetHashCode()
        {
            return HashCode.Combine(Id);
        }

        /// <inheritdoc />
        public override string ToString()
        {
            return Id.ToString();
        }
    }
}
