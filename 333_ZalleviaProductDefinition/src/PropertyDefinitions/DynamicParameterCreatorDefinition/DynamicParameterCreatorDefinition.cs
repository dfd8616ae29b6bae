/*
 * Holds the fixed description of a creator for dynamic parameters. It stores the component and
 * base parameter addresses, the display name and description, whether it is executable, the read
 * and write flags, and a data type plus extra attributes for both the address appendix and the
 * parameter value. The constructor stores each argument as given, and the getters return it
 * unchanged. Identity rests on ParameterBaseAddress alone: both Equals overloads and GetHashCode
 * use only that field, so creators with equal base addresses are equal whatever else differs.
 * ContainsText offers a case-insensitive search over the addresses and the name.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Text.RegularExpressions;
using Zallevia.Commissioning.Common.Interfaces.Types;
using Zallevia.ProductDefinition.Helpers;
using Zallevia.ProductDefinition.Interfaces.Addresses;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DynamicParameterCreatorDefinition;

namespace Zallevia.ProductDefinition.PropertyDefinitions.DynamicParameterCreatorDefinition
{
    /// <summary>
    /// The debugger shows the type name, the base address and the localized name, so creators with
    /// the same name can be told apart.
    /// </summary>
    [DebuggerDisplay("{nameof(DynamicParameterCreatorDefinition)} {ParameterBaseAddress}: {Name}")]
    class DynamicParameterCreatorDefinition : IDynamicParameterCreatorDefinition
    {
        #region INotifyPropertyChanged

        public event PropertyChangedEventHandler PropertyChanged;

        #endregion

        /// <summary>
        /// Assigns each argument straight to its get-only property, with no null checks. The
        /// enumerables are kept by reference and not copied, so any later change to a passed
        /// sequence shows through the properties.
        /// </summary>
        public DynamicParameterCreatorDefinition(IDataTypeDefinition addressAppendixDataTypeDefinition,
            LocalizedString name,
            LocalizedString description,
            IComponentAddress componentAddress,
            IParameterAddress parameterBaseAddress,
            bool isExecutable,
            IDataTypeDefinition parameterValueDataTypeDefinition,
            bool isParameterReadable,
            bool isParameterWritable,
            IEnumerable<IPropertyDefinitionAttribute> addressAppendixAdditionalPropertyDefinitionAttributes,
            IEnumerable<IPropertyDefinitionAttribute> parameterValueAdditionalPropertyDefinitionAttributes)
        {
            AddressAppendixDataTypeDefinition = addressAppendixDataTypeDefinition;
            Name = name;
            Description = description;
            ComponentAddress = componentAddress;
            ParameterBaseAddress = parameterBaseAddress;
            IsExecutable = isExecutable;
            ParameterValueDataTypeDefinition = parameterValueDataTypeDefinition;
            IsParameterReadable = isParameterReadable;
            IsParameterWritable = isParameterWritable;
            AddressAppendixAdditionalPropertyDefinitionAttributes = addressAppendixAdditionalPropertyDefinitionAttributes;
            ParameterValueAdditionalPropertyDefinitionAttributes = parameterValueAdditionalPropertyDefinitionAttributes;
        }

        public IDataTypeDefinition AddressAppendixDataTypeDefinition { get; }
        public LocalizedString Name { get; }
        public LocalizedString Description { get; }
        public IComponentAddress ComponentAddress { get; }
        public IParameterAddress ParameterBaseAddress { get; }
        public bool IsExecutable { get; }
        public IDataTypeDefinition ParameterValueDataTypeDefinition { get; }
        public bool IsParameterReadable { get; }
        public bool IsParameterWritable { get; }
        public IEnumerable<IPropertyDefinitionAttribute> AddressAppendixAdditionalPropertyDefinitionAttributes { get; }
        public IEnumerable<IPropertyDefinitionAttribute> ParameterValueAdditionalPropertyDefinitionAttributes { get; }

        #region IEquatable

        /// <summary>
        /// Only another IDynamicParameterCreatorDefinition can supply an address here; the two base
        /// addresses are compared with object.Equals, so the address type's own Equals decides the
        /// result.
        /// </summary>
        public bool Equals(IPropertyDefinition other)
        {
            return Equals(ParameterBaseAddress, (other as IDynamicParameterCreatorDefinition)?.ParameterBaseAddress);
        }

        #endregion

        #region ContainsText

        /// <summary>
        /// Checks fields in a fixed order and returns true on the first match: component path,
        /// component address text, parameter base address text, then name. The flag argument does
        /// not change which fields are searched.
        /// </summary>
        public bool ContainsText(string searchText, bool useFullNameSearch = false)
        {
            // A null search text acts as no filter, so every definition passes.
            if (searchText == null)
            {
                return true;
            }

            // The search text is turned into a pattern by SearchHelper and compiled once per call
            // with IgnoreCase, so a search for "abc" also matches "ABC".
            var searchpattern = SearchHelper.WildcardToRegex(searchText);
            var exp = new Regex(searchpattern, RegexOptions.IgnoreCase);

            var componentAddress = ComponentAddress;
            // The component address is optional; when it is absent, both of its checks are skipped
            // and the search moves on to the base address.
            if (componentAddress is { })
            {
                if (exp.IsMatch(componentAddress.GetPath().Value))
                {
                    return true;
                }

                if (exp.IsMatch(componentAddress.ToString()))
                {
                    return true;
                }
            }

            var parameterBaseAddress = ParameterBaseAddress;
            if (parameterBaseAddress is { } && exp.IsMatch(parameterBaseAddress.ToString()))
            {
                return true;
            }

            // The name is matched through its Value, and a null value is skipped rather than
            // handed to the regex.
            var name = Name.Value;
            if (name != null && exp.IsMatch(name))
            {
                return true;
            }

            return false;
        }

        #endregion

        #region IEquatable

        /// <summary>
        /// Routes through the IPropertyDefinition overload, so objects of any other type arrive
        /// there as null.
        /// </summary>
        public override bool Equals(object obj)
        {
            return Equals(obj as IPropertyDefinition);
        }

        /// <summary>
        /// Hashes the single field that Equals compares, so definitions that are equal also get
        /// equal hash codes.
        /// </summary>
        public override int GetHashCode()
        {
            return Commissioning.Common.HashCode.Combine(ParameterBaseAddress);
        }

        #endregion
    }
}
