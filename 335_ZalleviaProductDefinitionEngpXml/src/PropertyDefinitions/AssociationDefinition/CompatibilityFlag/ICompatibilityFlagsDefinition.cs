using System.Collections.Generic;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AssociationDefinition;

namespace Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.AssociationDefinition.CompatibilityFlag
{
    /// <summary>
    /// Defines all compatibility flags
    /// </summary>
    public interface ICompatibilityFlagsDefinition : IAssociationDefinition
    {
        /// <summary>
        /// Gets all compatibility flags
        /// </summary>
        IEnumerable<ICompatibilityFlag> CompatibilityFlags { get; }
    }
}
