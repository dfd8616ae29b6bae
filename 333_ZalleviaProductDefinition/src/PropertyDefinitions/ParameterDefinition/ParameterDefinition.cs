/*
 * Describes one parameter of a product by its data type, address, name, description, owning
 * component, read/write flags and a list of extra attributes. Everything is fixed at construction
 * except that list, which AddAdditionalPropertyDefinitionAttribute can extend later. ContainsText
 * does a case-insensitive wildcard search over the component path and address, the parameter
 * address, the name and any fieldbus addresses. Equality and hashing use only the parameter
 * address and component address pair.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using Zallevia.Commissioning.Common;
using Zallevia.Commissioning.Common.Interfaces.Types;
using Zallevia.ProductDefinition.Interfaces.Addresses;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ParameterDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ParameterDefinition.AdditionalAttributes;
using Zallevia.ProductDefinition.PropertyDefinitions.ParameterDefinition.AdditionalAttributes;
using Zallevia.ProductDefinition.Helpers;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AdditionalAttributes;

namespace Zallevia.ProductDefinition.PropertyDefinitions.ParameterDefinition
{
    [DebuggerDisplay("{nameof(ParameterDefinition)} {Address}: {Name}")]
    internal class ParameterDefinition : IParameterDefinition
    {
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Null when the constructor received null. AdditionalPropertyDefinitionAttributes returns
        /// this same list, so readers see attributes added after construction.
        /// </summary>
        private List<IPropertyDefinitionAttribute> _additionalPropertyDefinitions;

        public ParameterDefinition(
            IDataTypeDefinition dataTypeDefinition,
            IParameterAddress address,
            LocalizedString name,
            LocalizedString description,
            IComponentAddress componentAddress,
            bool isReadable,
            bool isWritable,
            IEnumerable<IPropertyDefinitionAttribute> additionalPropertyDefinitions)
        {
            DataTypeDefinition = dataTypeDefinition;
            Address = address;
            Name = name;
            Description = description;
            ComponentAddress = componentAddress;
            IsReadable = isReadable;
            IsWritable = isWritable;
            // ToList takes a snapshot, so later changes to the caller's sequence do not reach this
            // definition; a null argument stays null.
            _additionalPropertyDefinitions = additionalPropertyDefinitions?.ToList();
        }

        #region IParameter Members

        /// <inheritdoc/>
        public IDataTypeDefinition DataTypeDefinition { get; }

        /// <inheritdoc/>
        public LocalizedString Name { get; }

        /// <inheritdoc/>
        public LocalizedString Description { get; }

        /// <inheritdoc/>
        public IComponentAddress ComponentAddress { get; }

        /// <inheritdoc/>
        public IParameterAddress Address { get; }

        /// <inheritdoc/>
        public bool IsReadable { get; }

        /// <inheritdoc/>
        public bool IsWritable { get; }

        /// <inheritdoc/>
        public IEnumerable<IPropertyDefinitionAttribute> AdditionalPropertyDefinitionAttributes => _additionalPropertyDefinitions;
        #endregion

        #region ISearchable Members

        /// <inheritdoc />
        public bool ContainsText(string searchText, bool useFullNameSearch = false)
        {
            // A null search text counts as a match, so an absent filter keeps every parameter.
            if (searchText == null)
            {
                return true;
            }

            // SearchHelper turns the wildcard text into a regex pattern, and a new Regex is built
            // on each call. Checks then run from the component to the fieldbus mappings and stop
            // at the first match.
            var regex = new Regex(SearchHelper.WildcardToRegex(searchText), RegexOptions.IgnoreCase);

            // Both the component's path value and its string form are tried, so a search can hit
            // either one.
            if (ComponentAddress != null)
            {
                if (regex.IsMatch(ComponentAddress.GetPath().Value))
                {
                    return true;
                }

                if (regex.IsMatch(ComponentAddress.ToString()))
                {
                    return true;
                }
            }

            if (Address != null)
            {
                if (regex.IsMatch(Address.ToString()))
                {
                    return true;
                }
            }

            var nameValue = Name.Value;
            // A name whose Value is null is skipped rather than matched.
            if (nameValue != null && regex.IsMatch(nameValue))
            {
                return true;
            }

            // also show in results when searching for fieldbus addresses
            var fieldbusMappings = this.GetTechnologyTypeSpecificMappingDefinitions()?.OfType<IFieldbusTypeSpecificParameterMappingDefinition>();
            // The result is null when no technology-specific mappings exist. Only fieldbus
            // mappings are kept, and any mapping without a FieldbusAddress is ignored.
            if (fieldbusMappings != null)
            {
                foreach (var addresses in fieldbusMappings)
                {
                    if (addresses.FieldbusAddress != null && regex.IsMatch(addresses.FieldbusAddress.ToString()))
                    {
                        return true;
                    }
                }
            }

            return false;


        }
        #endregion ISearchable Members

        #region IEquatable<IPropertyDefinition> Members

        public bool Equals(IPropertyDefinition other)
        {
            // If other is not an IParameterDefinition, its side of both comparisons is null. The
            // static object.Equals treats two nulls as equal and otherwise calls the left value's
            // Equals.
            return Equals(Address, (other as IParameterDefinition)?.Address) && Equals(ComponentAddress, (other as IParameterDefinition)?.ComponentAddress);
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as IPropertyDefinition);
        }

        /// <summary>
        /// Hashes the same two fields that Equals compares, so equal definitions land in the same
        /// hash bucket.
        /// </summary>
        public override int GetHashCode()
        {
            return HashCode.Combine(Address, ComponentAddress);
        }

        #endregion

        /// <summary>
        /// Creates the list on first use when the constructor got null. Duplicates are not checked,
        /// so adding the same attribute twice stores it twice.
        /// </summary>
        public void AddAdditionalPropertyDefinitionAttribute(IPropertyDefinitionAttribute propertyDefinitionAttribute)
        {
            if (_additionalPropertyDefinitions == null)
            {
                _additionalPropertyDefinitions = new List<IPropertyDefinitionAttribute>();
            }

            _additionalPropertyDefinitions.Add(propertyDefinitionAttribute);
        }
    }
}
