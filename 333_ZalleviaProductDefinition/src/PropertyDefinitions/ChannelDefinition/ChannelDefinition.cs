/*
 * Describes one channel as a fixed set of values: id, localized name and description, direction,
 * data type, component address and extra attributes. Equality and hashing rest on Id together with
 * ComponentAddress, so equal ids under different components stay distinct. ContainsText runs a
 * case-insensitive wildcard search over the address, the id and the name.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Text.RegularExpressions;
using Zallevia.Commissioning.Common;
using Zallevia.Commissioning.Common.Interfaces.Types;
using Zallevia.ProductDefinition.Helpers;
using Zallevia.ProductDefinition.Interfaces.Addresses;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ChannelDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition;

namespace Zallevia.ProductDefinition.PropertyDefinitions.ChannelDefinition
{
    [DebuggerDisplay("ChannelDefinition {Id}: {Name}")]
    internal class ChannelDefinition : ObservableBase, IChannelDefinition
    {
        public ChannelDefinition(uint id, LocalizedString name, LocalizedString description, ChannelDirection direction, IDataTypeDefinition channelDataType, IComponentAddress componentAddress, IEnumerable<IPropertyDefinitionAttribute> additionalPropertyDefinitionAttributes)
        {
            this.Id = id;
            this.Name = name;
            this.Description = description;
            this.Direction = direction;
            this.AdditionalPropertyDefinitionAttributes = additionalPropertyDefinitionAttributes;
            this.ComponentAddress = componentAddress;
            this.ChannelDataType = channelDataType;
        }

        public uint Id { get; }
        public LocalizedString Name { get; }
        public LocalizedString Description { get; }
        public ChannelDirection Direction { get; }
        public IDataTypeDefinition ChannelDataType { get; }
        public IComponentAddress ComponentAddress { get; }
        public IEnumerable<IPropertyDefinitionAttribute> AdditionalPropertyDefinitionAttributes { get; }

        public bool Equals(IPropertyDefinition other)
        {
            // When other is not an IChannelDefinition, ?. yields null, which never equals the uint
            // Id, so the result is false.
            return this.Id.Equals((other as IChannelDefinition)?.Id)
                && Equals(this.ComponentAddress, (other as IChannelDefinition)?.ComponentAddress);
        }

        public override bool Equals(object obj)
        {
            return this.Equals(obj as IPropertyDefinition);
        }

        public override int GetHashCode()
        {
            // Built from the same two fields that Equals compares, which keeps hashing in line
            // with equality.
            return HashCode.Combine(this.Id, this.ComponentAddress);
        }

        public bool ContainsText(string searchText, bool useFullNameSearch = false)
        {
            // A null search text matches every channel, so an absent filter keeps all items.
            if (searchText == null)
            {
                return true;
            }

            // SearchHelper turns the wildcard text into a pattern, and a new case-insensitive
            // Regex is built on each call.
            var regex = new Regex(SearchHelper.WildcardToRegex(searchText), RegexOptions.IgnoreCase);

            var componentAddress = this.ComponentAddress;
            if (!(componentAddress is null))
            {
                // The address is tried in two forms, its path value and its ToString text. A match
                // in either ends the search.
                if (regex.IsMatch(componentAddress.GetPath().Value))
                {
                    return true;
                }

                if (regex.IsMatch(componentAddress.ToString()))
                {
                    return true;
                }
            }

            // The id is matched as decimal text, so an Id of 42 is tested as "42".
            if (regex.IsMatch(this.Id.ToString()))
            {
                return true;
            }

            // The property pattern skips a null name value, since Regex.IsMatch throws on a null
            // input.
            if (this.Name.Value is {} nameValue && regex.IsMatch(nameValue))
            {
                return true;
            }

            return false;
        }
    }
}
