using System.Collections.Generic;
using Zallevia.Commissioning.Common.Interfaces.Types;
using Zallevia.ProductDefinition.Interfaces.Addresses;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition;

namespace Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ChannelDefinition
{
    /// <summary>
    ///     An IChannelDefinition describes a field bus channel of a device.
    ///     It holds an unique address, several names, descriptions, and the data type definition of the channel.
    /// </summary>
    public interface IChannelDefinition : IPropertyDefinition, ISearchable
    {
        /// <summary>
        ///     Gets the ID of the channel definition.
        /// </summary>
        uint Id { get; }

        /// <summary>
        ///     Gets the name of the channel definition.
        /// </summary>
        LocalizedString Name { get; }

        /// <summary>
        ///     Gets the description of the channel definition.
        /// </summary>
        LocalizedString Description { get; }

        /// <summary>
        ///     Gets the <see cref="ChannelDirection" /> of this channel.
        /// </summary>
        ChannelDirection Direction { get; }

        /// <summary>
        ///     Gets the <see cref="IDataTypeDefinition" /> of this channel definition.
        /// </summary>
        IDataTypeDefinition ChannelDataType { get; }

        /// <summary>
        ///     Gets the <see cref="IComponentAddress" /> of this channel definition.
        /// </summary>
        IComponentAddress ComponentAddress { get; }

        /// <summary>
        /// Gets a list of additional property definition attributes of a channel definition.
        /// </summary>
        IEnumerable<IPropertyDefinitionAttribute> AdditionalPropertyDefinitionAttributes { get; }
    }
}
