/*
 * Describes one method parameter: its data type definition, address, localized name and
 * description, and optional extra attributes. All of these are set once in the constructor and
 * exposed through get-only properties, so an instance does not change after construction. Equality
 * and hashing depend only on Address, so two parameters with the same address count as equal even
 * if their names or types differ.
 */
using Zallevia.Commissioning.Common;
using Zallevia.Commissioning.Common.Interfaces.Types;
using Zallevia.ProductDefinition.Interfaces.Addresses;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.MethodParameterDefinition;
using Zallevia.ProductDefinition.PropertyDefinitions.DataTypeDefinition;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;

namespace Zallevia.ProductDefinition.PropertyDefinitions.MethodParameterDefinition
{
    [DebuggerDisplay("{nameof(MethodParameterDefinition)} {Address}: {Name}")]
    internal class MethodParameterDefinition : IMethodParameterDefinition
    {
        public event PropertyChangedEventHandler PropertyChanged;

        public MethodParameterDefinition(
            IDataTypeDefinition dataTypeDefinition,
            IMethodParameterAddress address,
            LocalizedString name,
            LocalizedString description,
            IEnumerable<IPropertyDefinitionAttribute> additionalPropertyDefinitions = null)
        {
            DataTypeDefinition = dataTypeDefinition;
            Address = address;
            Name = name;
            Description = description;
            // The optional attribute sequence is stored as given, so it stays null when the caller
            // omits it; readers must allow for null rather than an empty sequence.
            AdditionalPropertyDefinitionAttributes = additionalPropertyDefinitions;
        }

        public IDataTypeDefinition DataTypeDefinition { get; }
        public IMethodParameterAddress Address { get; }
        public LocalizedString Name { get; }

        public LocalizedString Description { get; }
        public IEnumerable<IPropertyDefinitionAttribute> AdditionalPropertyDefinitionAttributes { get; }

        public bool Equals(IPropertyDefinition other)
        {
            // The two-argument call resolves to the static object.Equals, which handles null on
            // either side before using Address's own Equals. An argument that is not an
            // IMethodParameterDefinition gives a null address here.
            return Equals(Address, (other as IMethodParameterDefinition)?.Address);
        }
        public override bool Equals(object obj)
        {
            return Equals(obj as IPropertyDefinition);
        }

        public override int GetHashCode()
        {
            // Hashing only Address keeps GetHashCode consistent with Equals, so equal definitions
            // always land in the same hash bucket.
            return HashCode.Combine(Address);
        }
    }
}
