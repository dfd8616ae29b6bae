using Zallevia.Commissioning.Common;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions;

namespace Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.LocationGroupDefinition
{
    /// <summary>
    /// Defines a location group
    /// </summary>
    public interface ILocationGroupDefinition : IPropertyDefinition
    {
        /// <summary>
        /// Gets the name
        /// </summary>
        string Name { get; }

        /// <summary>
        /// Gets the unique identifier in combination with the <see cref="Name"/>
        /// </summary>
        uint Id { get; }
    }
}
