using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.VariantDefinition;

namespace Zallevia.ProductDefinition.Interfaces.ProductProperties
{
    /// <summary>
    /// Marks product properties whose contents depend on the selected variant, so changing the
    /// selection changes what their getters return.
    /// </summary>
    public interface IVariantSpecific
    {
        /// <summary>
        ///     Gets the currently selected variant definition. By setting a new value the current variant definition is changed.
        /// </summary>
        IVariantDefinition SelectedVariantDefinition { get; set; }
    }
}
