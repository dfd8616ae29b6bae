/*
 * Immutable parameter address selector definition: a value string, address axis, address, indexer
 * and list indexer numbers, plus localized name and description with their ids, all set in the
 * constructor. Unlike the other definitions here, identity rests on Id, so equality and hash code
 * ignore every other field.
 */
using System.Diagnostics;
using Zallevia.Commissioning.Common;
using Zallevia.Commissioning.Common.Interfaces.Types;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions;

namespace Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.AssociationParameterDefinition.AdditionalDefinitions
{
    [DebuggerDisplay("{nameof(ParameterAddressSelectorDefinition)} {Id}: {Name}")]
    public sealed class ParameterAddressSelectorDefinition : ObservableBase, IParameterAddressSelectorDefinition
    {
        public ParameterAddressSelectorDefinition(uint id, string value, uint addressAxisId, uint addressId,
            uint addressIndexer, uint addressListIndexer, LocalizedString name, uint nameId, LocalizedString description, uint descriptionId)
        {
            Id = id;
            Value = value;
            AddressAxisId = addressAxisId;
            AddressId = addressId;
            AddressIndexer = addressIndexer;
            AddressListIndexer = addressListIndexer;
            Name = name;
            NameId = nameId;
            Description = description;
            DescriptionId = descriptionId;
        }

        public uint Id { get; }

        public string Value { get; }

        public uint AddressAxisId { get; }

        public uint AddressId { get; }

        public uint AddressIndexer { get; }

        public uint AddressListIndexer { get; }

        public LocalizedString Name { get; }

        public uint NameId { get; }

        public LocalizedString Description { get; }

        public uint DescriptionId { get; }

        public bool Equals(IPropertyDefinition other)
        {
            // Comparing uint with uint? lifts the operator: a null other or a non-selector yields
            // null, which never equals Id, so the result is false.
            return Id == (other as IParameterAddressSelectorDefinition)?.Id;
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as IPropertyDefinition);
        }

        public override int GetHashCode()
        {
            // Hashing Id alone matches Equals, so selectors that compare equal share a hash code.
            return HashCode.Combine(Id);
        }
    }
}
