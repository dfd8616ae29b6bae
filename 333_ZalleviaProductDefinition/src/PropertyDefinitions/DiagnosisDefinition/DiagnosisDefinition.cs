/*
 * Holds a fixed description of a diagnosis: its address, name, description, owning component
 * address and extra attributes. It supports a case-insensitive wildcard search over these values.
 * Equality and hashing use the diagnosis address together with the component address. Typed
 * accessors in the extensions class read individual settings out of the attribute list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Text.RegularExpressions;
using Zallevia.Commissioning.Common;
using Zallevia.Commissioning.Common.Interfaces.Types;
using Zallevia.ProductDefinition.Helpers;
using Zallevia.ProductDefinition.Interfaces.Addresses;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DiagnosisDefinition;

namespace Zallevia.ProductDefinition.PropertyDefinitions.DiagnosisDefinition
{
    [DebuggerDisplay("{nameof(DiagnosisDefinition)} {Address}: {Name}")]
    internal class DiagnosisDefinition : ObservableBase, IDiagnosisDefinition
    {
        #region CTor

        /// <summary>
        /// The attribute list is stored as given, and the extension accessors look inside it by
        /// attribute type.
        /// </summary>
        public DiagnosisDefinition(IDiagnosisAddress address, LocalizedString name, LocalizedString description, IComponentAddress componentAddress, IEnumerable<IPropertyDefinitionAttribute> additionalPropertyDefinitionAttributes)
        {
            this.Address = address;
            this.Name = name;
            this.Description = description;
            this.ComponentAddress = componentAddress;
            this.AdditionalPropertyDefinitionAttributes = additionalPropertyDefinitionAttributes;
        }

        #endregion

        #region Properties

        public LocalizedString Description { get; }

        public LocalizedString Name { get; }

        public IComponentAddress ComponentAddress { get; }

        /// <summary>
        /// Gets the address to the diagnosis within the definition file.
        /// </summary>
        public IDiagnosisAddress Address { get; }

        public IEnumerable<IPropertyDefinitionAttribute> AdditionalPropertyDefinitionAttributes { get; }

        #endregion

        #region IDiagnosisDefinition Support

        /// <summary>
        /// A null search text matches every diagnosis. Otherwise the wildcard pattern is turned
        /// into a case-insensitive regex and tested against these values in order: the component
        /// path, the component address text, the diagnosis address text, then the localized name.
        /// The first hit returns true. Description is not searched.
        /// </summary>
        public bool ContainsText(string searchText, bool useFullNameSearch = false)
        {
            if (searchText == null)
                return true;

            var regex = new Regex(SearchHelper.WildcardToRegex(searchText), RegexOptions.IgnoreCase);
            var componentAddress = this.ComponentAddress;
            if (componentAddress != null)
            {
                // The path value may be null, so it is checked before matching; the component's
                // string form is still tested after it.
                var path = componentAddress.GetPath().Value;
                if (path != null && regex.IsMatch(path))
                    return true;

                if (regex.IsMatch(componentAddress.ToString()))
                    return true;
            }

            var address = this.Address;
            if (address != null && regex.IsMatch(address.ToString()))
                return true;

            var name = this.Name.Value;
            if (name != null && regex.IsMatch(name))
                return true;

            return false;
        }

        #endregion

        #region IEquatable

        /// <summary>
        /// The static object.Equals is used, so null addresses on either side are compared without
        /// throwing, and both addresses must match.
        /// </summary>
        public bool Equals(IPropertyDefinition other)
        {
            return Equals(this.Address, (other as IDiagnosisDefinition)?.Address)
                && Equals(this.ComponentAddress, (other as IDiagnosisDefinition)?.ComponentAddress);
        }

        #endregion

        #region Basic members

        public override bool Equals(object obj)
        {
            return this.Equals(obj as IPropertyDefinition);
        }

        public override int GetHashCode()
        {
            // Hashes the same two values that Equals compares, so equal definitions give equal
            // hash codes.
            return HashCode.Combine(this.Address, this.ComponentAddress);
        }

        #endregion
    }
}
