using System.Collections.Generic;
using Zallevia.Commissioning.Common.Interfaces.Types;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AssociationDefinition;

namespace Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.AssociationDefinition.TraceCommonSignals
{
    /// <summary>
    /// A named category of trace signals. CategoryName is the translation of CategoryNameId, and
    /// DataIds lists the signal ids that belong to the category.
    /// </summary>
    public interface ITraceCommonSignalsDefinition : IAssociationDefinition
    {
        /// <summary>
        /// Gets the category name identifier.
        /// </summary>
        uint CategoryNameId { get; }

        /// <summary>
        /// Gets the category name.
        /// </summary>
        LocalizedString CategoryName { get; }

        /// <summary>
        /// Gets the data ids.
        /// </summary>
        IEnumerable<uint> DataIds { get; }
    }
}
