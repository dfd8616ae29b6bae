/*
 * Collects the XML key strings for the compatibility flags description association, where each
 * entry is read by data type name, flag and value; the public AssociationName is what an
 * association node's name is compared against.
 */
using Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.AssociationDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AssociationDefinition;

namespace Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterBase.Associations
{
    /// <summary>
    /// May interpret <see cref="AssociationDefinition"/>s of
    /// <see cref="ICompatibilityFlagsDescriptionAssociationDefinition"/>.
    /// </summary>
    public class CompatibilityFlagsDescriptionInterpreterBase
    {
        /// <summary>
        /// XML  
        /// </summary>
        protected const string DataTypeName = "DataTypeName";
        
        protected const string Flag = "Flag";
        
        protected const string Value = "Value";

        public const string AssociationName = "CompatibilityFlagsDescription";
    }
}
