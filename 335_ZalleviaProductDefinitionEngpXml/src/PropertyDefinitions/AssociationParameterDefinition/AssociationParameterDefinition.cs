/*
 * Holds the definition of an association parameter: its address, target parameter id, data type,
 * localized name and description with their ids, and extra attributes, all set once in the
 * constructor. Equality and hashing look only at Address, so two definitions with the same address
 * count as equal even when their other values differ. Setting the data type calls
 * OnPropertyChanged, and that setter is reached only from the constructor.
 */
using System;
using System.Collections.Generic;
using Zallevia.Commissioning.Common;
using Zallevia.Commissioning.Common.Interfaces.Types;
using Zallevia.ProductDefinition.EngpXmlHandling.Interfaces;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition;

namespace Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.AssociationParameterDefinition
{
    public class AssociationParameterDefinition : ObservableBase, IAssociationParameterDefinition
    {
        private IDataTypeDefinition _dataTypeDefinition;

        /// <summary>
        /// Each argument is stored exactly as passed, with no null checks or copying of the
        /// attribute sequence.
        /// </summary>
        public AssociationParameterDefinition(IAssociationParameterAddress address
            , uint targetParameterId
            , IDataTypeDefinition dataTypeDefinition
            , LocalizedString name
            , uint nameId
            , LocalizedString description
            , uint descriptionId
            , IEnumerable<IPropertyDefinitionAttribute> additionalPropertyDefinitionAttributes
        )
        {
            Address = address;
            TargetParameterId = targetParameterId;
            DataTypeDefinition = dataTypeDefinition;
            Name = name;
            NameId = nameId;
            Description = description;
            DescriptionId = descriptionId;
            AdditionalPropertyDefinitionAttributes = additionalPropertyDefinitionAttributes;
        }

        public IAssociationParameterAddress Address { get; }
        public LocalizedString Name { get; }
        public uint NameId { get; }
        public LocalizedString Description { get; }
        public uint DescriptionId { get; }
        public uint TargetParameterId { get; }

        public IEnumerable<IPropertyDefinitionAttribute> AdditionalPropertyDefinitionAttributes { get; }

        public IDataTypeDefinition DataTypeDefinition
        {
            get { return _dataTypeDefinition; }
            // Private, so DataTypeDefinition cannot change after construction.
            private set
            {
                _dataTypeDefinition = value;
                OnPropertyChanged(nameof(DataTypeDefinition));
            }
        }

        /// <summary>
        /// A null argument, or one that is not an IAssociationParameterDefinition, supplies a null
        /// address, which static object.Equals then compares with Address.
        /// </summary>
        public bool Equals(IPropertyDefinition other)
        {
            return Equals(Address, (other as IAssociationParameterDefinition)?.Address);
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as IPropertyDefinition);
        }

        /// <summary>
        /// Built from Address alone, matching Equals, so definitions that are equal always share a
        /// hash code.
        /// </summary>
        public override int GetHashCode()
        {
            return HashCode.Combine(Address);
        }
    }
}
