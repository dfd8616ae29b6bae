namespace Zallevia.ProductDefinition.IoddHandling.PropertyDefinitions.AdditionalAttributes
{
    using System.Collections.Generic;
    using Zallevia.Commissioning.Common.Interfaces.Types;
    using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AdditionalAttributes;

    /// <summary>
    /// Contains button definition attributes.
    /// </summary>
    public sealed class ButtonsAttribute : IPropertyDefinitionAttribute
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ButtonsAttribute"/> class.
        /// </summary>
        /// <param name="items">A collection of buttons.</param>
        public ButtonsAttribute(IEnumerable<(object Value, LocalizedString Label, LocalizedString Help)> items)
        {
            this.Items = items;
        }

        /// <summary>
        /// Gets the collection of button definitions.
        /// </summary>
        public IEnumerable<(object Value, LocalizedString Label, LocalizedString Help)> Items { get; }

        /// <inheritdoc cref="IPropertyDefinitionAttribute"/>
        public override string ToString()
        {
            var returnValue = $"{nameof(ButtonsAttribute)}\n";
            foreach (var item in this.Items)
            {
                returnValue = returnValue + $"{item.Value}, {item.Label.DefaultValue}, {item.Help.DefaultValue}\n";
            }

            return returnValue;
        }
    }
}
