using System.Collections.Generic;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.VariantDefinition;

namespace Zallevia.ProductDefinition.Interfaces.ProductProperties
{
    /// <summary>
    ///     An <see cref="IProductPropertyVariantDefinitions" /> instance holds a collection of
    ///     <see cref="IVariantDefinition" /> instances.
    /// </summary>
    public interface IProductPropertyVariantDefinitions : IProductProperty
    {
        /// <summary>
        ///     Gets the default variant definition of this
        ///     <see cref="IProductPropertyVariantDefinitions" />.
        /// </summary>
        IVariantDefinition DefaultVariantDefinition { get; }

        /// <summary>
        ///     Gets a list of <see cref="IVariantDefinition" />.
        /// </summary>
        IReadOnlyList<IVariantDefinition> GetVariantDefinitions();
    }
}
