using Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.AssociationDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AssociationDefinition;

namespace Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterBase.Associations
{
    /// <summary>
    /// May interpret <see cref="AssociationDefinition"/>s of <see cref="ITraceSignalCommonListDescriptionAssociationDefinition"/>.
    /// </summary>
    public class TraceSignalCommonListDescriptionInterpreterBase
    {
        /// <summary>
        /// XML
        /// </summary>
        protected const string Name = "Name";
        /// <summary>
        /// XML
        /// </summary>
        protected const string DataId = "DataID";
        /// <summary>
        /// Association name CreateAssociation checks; other associations make it return null.
        /// </summary>
        public const string AssociationName = "TraceSignalCommonListDescription";
    }
}
