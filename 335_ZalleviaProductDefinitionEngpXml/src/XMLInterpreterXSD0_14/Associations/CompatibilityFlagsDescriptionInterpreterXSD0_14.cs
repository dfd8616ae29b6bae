/*
 * Turns a compatibility-flags association read from the XML into a CompatibilityFlagsDefinition.
 * The whole association is rejected when its name differs or when any top-level child is not a
 * Flag node. A single flag is skipped, and the rest are kept, when it has unexpected children or
 * names no known data type. A flag is also dropped when the factory cannot parse it. Data types
 * are resolved through the shared EngpXmlInterpretedObjectProvider.
 */
using Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.AssociationDefinition;
using Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.AssociationDefinition.CompatibilityFlag;
using Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterBase.Associations;
using System.Collections.Generic;
using System.Linq;

namespace Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterXSD0_14.Associations
{
    internal class CompatibilityFlagsDescriptionInterpreterXSD0_14 : CompatibilityFlagsDescriptionInterpreterBase
    {
        /// <summary>
        /// Allowed keys for the association's direct children; any other key rejects the entire
        /// association at the check below.
        /// </summary>
        private static readonly IEnumerable<string> RootContentNodeKeys = new[] { Flag };
        private static readonly IEnumerable<string> CompatibilityFlagContentNodeKeys = new[] { DataTypeName, Value };

        public static AssociationDefinition? CreateAssociation(ZalleviaMotorcontrollerDescriptionCommonAssociationDefinition association, EngpXmlInterpretedObjectProvider engpXmlInterpretedObjectProvider)
        {
            if (association?.AssociationNode is null || !Equals(association.AssociationName, AssociationName))
            {
                return null;
            }

            if (association.AssociationNode.Any(x => !RootContentNodeKeys.Contains(x.Key)))
            {
                return null;
            }

            if (association.AssociationNode is null)
            {
                return null;
            }
            var compatibilityFlags = new List<ICompatibilityFlag>();
            foreach (var compatibilityFlagNode in association.AssociationNode.Where(x => x?.Key == Flag))
            {
                // A flag with no children passes this check; a flag with children must use only
                // the data type and value keys, otherwise just that flag is dropped.
                if (compatibilityFlagNode.AssociationNode1 is { Length: > 0 } && compatibilityFlagNode.AssociationNode1.Any(x => !CompatibilityFlagContentNodeKeys.Contains(x.Key)))
                {
                    continue;
                }

                var datatypeValue = compatibilityFlagNode.AssociationNode1?.FirstOrDefault(x => x.Key == DataTypeName)?.Value;
                var dataType = engpXmlInterpretedObjectProvider.GetDataTypeDefinition(datatypeValue);
                if (dataType is null)
                {
                    continue;
                }
                var value = compatibilityFlagNode.AssociationNode1?.FirstOrDefault(x => x.Key == Value)?.Value;
                // The flag's key is the Flag node's own Value text and its id is the node's Id;
                // the factory may return null, and those nulls are filtered out when the
                // definition is built.
                compatibilityFlags.Add(CompatibilityFlagFactoryXSD0_14.Create(compatibilityFlagNode.Id, compatibilityFlagNode.Value, dataType, value));
            }

            return new CompatibilityFlagsDefinition(association.Id, compatibilityFlags.Where(x => x is not null));
        }

    }
}
