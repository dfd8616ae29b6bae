/*
 * Builds a parameter definition from a dynamic parameter creator definition and one concrete
 * parameter address, copying the data type, name, description, component address and read/write
 * flags from the creator definition. The creator's additional attributes are copied into a private
 * list, which AddAdditionalPropertyDefinitionAttribute can later extend. Equality and hash code
 * depend only on Address, so two instances with the same address count as equal even if other
 * values differ. ContainsText matches a wildcard search case-insensitively against the component
 * path, the component address text, the parameter address text and the name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Zallevia.Commissioning.Common;
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.Commissioning.Common.Interfaces.Types;
using Zallevia.Commissioning.DataModel.Interfaces.DynamicParameterCreator;
using Zallevia.Commissioning.DataModel.Interfaces.Parameters.ParameterValueBase;
using Zallevia.Commissioning.DataModel.Parameters.DynamicParameterCreatorAppendixParameter;
using Zallevia.ProductDefinition.Helpers;
using Zallevia.ProductDefinition.Interfaces.Addresses;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DynamicParameterCreatorDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ParameterDefinition;
using Zallevia.ProductDefinition.Merge.Interfaces.MergedDefinitions;

 namespace Zallevia.Commissioning.DataModel.DynamicParameterCreator
{
   public class CreatorParameterDefinition : ObservableBase, IParameterDefinition
    {
        /// <summary>
        /// Stays null when the creator definition has no additional attributes, until the first
        /// attribute is added.
        /// </summary>
        private List<IPropertyDefinitionAttribute> _additionalPropertyDefinitions;

        public CreatorParameterDefinition(IDynamicParameterCreatorDefinition dynamicParameterCreatorDefinition, IParameterAddress address)
        {
            DataTypeDefinition = dynamicParameterCreatorDefinition.ParameterValueDataTypeDefinition;
            Address = address;
            Name = dynamicParameterCreatorDefinition.Name;
            Description = dynamicParameterCreatorDefinition.Description;
            ComponentAddress = dynamicParameterCreatorDefinition.ComponentAddress;
            IsReadable = dynamicParameterCreatorDefinition.IsParameterReadable;
            IsWritable = dynamicParameterCreatorDefinition.IsParameterWritable;
            // ToList builds a new list owned by this instance, so attributes added later do not
            // change the creator definition's own sequence; a null source leaves the field null.
            _additionalPropertyDefinitions = dynamicParameterCreatorDefinition.ParameterValueAdditionalPropertyDefinitionAttributes?.ToList();
        }

        /// <inheritdoc />
        public IDataTypeDefinition DataTypeDefinition { get; }

        /// <inheritdoc />
        public LocalizedString Name { get; }

        /// <inheritdoc />
        public LocalizedString Description { get; }

        /// <inheritdoc />
        public IComponentAddress ComponentAddress { get; }

        /// <inheritdoc />
        public IParameterAddress Address { get; }

        /// <inheritdoc />
        public bool IsReadable { get; }

        /// <inheritdoc />
        public bool IsWritable { get; }

        /// <inheritdoc />
        public IEnumerable<IPropertyDefinitionAttribute> AdditionalPropertyDefinitionAttributes => _additionalPropertyDefinitions;

        /// <inheritdoc />
        public bool ContainsText(string searchText, bool useFullNameSearch = false)
        {
            // The search text becomes a regular expression through SearchHelper.WildcardToRegex,
            // and IgnoreCase makes the match independent of letter case.
            var regEx = new Regex(SearchHelper.WildcardToRegex(searchText), RegexOptions.IgnoreCase);

            // cName
            if (ComponentAddress != null)
            {
                // The component path is tried before the component address text, and the first
                // match ends the search with true.
                var cName = ComponentAddress.GetPath();

                if (cName.Value != null && regEx.IsMatch(cName.Value))
                {
                    return true;
                }

                // The address's ToString form is checked as well, so a search can hit the printed
                // address even when the path does not match.
                if (regEx.IsMatch(ComponentAddress.ToString()))
                {
                    return true;
                }
            }

            // Address
            if (Address != null && regEx.IsMatch(Address.ToString()))
            {
                // Reached only when no component check matched; a null Address is skipped.
                return true;
            }

            // Parametername
            var pName = Name.Value;
            // A null name value is skipped, because Regex.IsMatch throws on null input.
            if (pName != null && regEx.IsMatch(pName))
            {
                return true;
            }

            // False only after the component, address and name checks all failed.
            return false;
        }

        /// <inheritdoc />
        public bool Equals(IPropertyDefinition other)
        {
            // Only addresses are compared; when other is not an IParameterDefinition its address
            // is taken as null, so the result is true only if this Address is also null.
            return Equals(Address, (other as IParameterDefinition)?.Address);
        }

        /// <inheritdoc />
        public override bool Equals(object obj)
        {
            // Non-IPropertyDefinition objects become null here and follow the same address
            // comparison.
            return Equals(obj as IPropertyDefinition);
        }

        /// <inheritdoc />
        public override int GetHashCode()
        {
            // The hash is built from Address alone, which keeps it consistent with Equals.
            return HashCode.Combine(Address);
        }

        public void AddAdditionalPropertyDefinitionAttribute(IPropertyDefinitionAttribute propertyDefinitionAttribute)
        {
            // The list is created on demand because the constructor may have left it null.
            if (_additionalPropertyDefinitions == null)
            {
                _additionalPropertyDefinitions = new List<IPropertyDefinitionAttribute>();
            }

            _additionalPropertyDefinitions.Add(propertyDefinitionAttribute);
        }
    }
}
