using Zallevia.Commissioning.Common.Interfaces.Types;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.UnionDefinition;

namespace Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ParameterBitDefinition
{
    /// <summary>
    ///     An IParameterBitDefinition describes a bit flag within an {@link IUnionDataTypeDefinition}.
    /// </summary>
    public interface IParameterBitDefinition : IPropertyDefinition
    {
        /// <summary>
        ///     Gets the bit offset to flag range within the field.
        /// </summary>
        uint BitMaskBitOffset { get; }

        /// <summary>
        ///     Gets the byte bit width to flag range within the field.
        /// </summary>
        uint BitMaskBitCount { get; }

        /// <summary>
        ///     Gets the name of the parameter bit definition.
        /// </summary>
        LocalizedString Name { get; }

        /// <summary>
        ///     Gets the description of the parameter bit definition.
        /// </summary>
        LocalizedString Description { get; }
    }
}
