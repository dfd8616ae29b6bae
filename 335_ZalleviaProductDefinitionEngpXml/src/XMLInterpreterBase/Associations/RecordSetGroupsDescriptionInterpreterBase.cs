using Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.AssociationDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AssociationDefinition;

namespace Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterBase.Associations
{
    /// <summary>
    /// XML
    /// </summary>
    public class RecordSetGroupsDescriptionInterpreterBase
    {
        /// <summary>
        /// XML
        /// </summary>
        protected const string DataTypeName = "DataTypeName";

        /// <summary>
        /// XML 
        /// </summary>
        protected const string Category = "Category";

        /// <summary>
        /// XML
        /// </summary>
        protected const string Value = "Value";

        /// <summary>
        /// XML - The Association Name in the Associations Node
        /// May interpret <see cref="AssociationDefinition"/>s of <see cref="IRecordSetsDescriptionAssociationDefinition"/>.
        /// </summary>
        public const string AssociationName = "RecordSetTypeToGroupDescription";
    }
}
