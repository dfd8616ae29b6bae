using System.Collections.Generic;
using Zallevia.ProductDefinition.EngpXmlHandling.Interfaces;
using Zallevia.ProductDefinition.Interfaces.ProductProperties;

namespace Zallevia.ProductDefinition.EngpXmlHandling.ProductProperties
{
    /// <summary>
    /// A <see cref="IProductProperty">product property</see> containing a list of <see cref="IToolGroupDefinition">ToolGroup definitions</see>
    /// </summary>
    public interface IProductPropertyToolGroupDefinitions
        : IProductProperty
    {
        /// <summary>
        /// Gets all <see cref="IToolGroupDefinition">ToolGroup definitions</see>.
        /// </summary>
        /// <returns>A list of all <see cref="IToolGroupDefinition">ToolGroup definitions</see>.</returns>
        IReadOnlyList<IToolGroupDefinition> GetToolGroupDefinitions();
    }
}
