/*
 * Turns a compatibility-flags association node into a CompatibilityFlagsDefinition. The whole
 * association is rejected with null when its name does not match or when any root child has a key
 * other than Flag. Each Flag child is then handled on its own. Its DataTypeName child is resolved
 * through the interpreted object provider, and its Value child is handed to
 * CompatibilityFlagFactoryCurrent. Flags that cannot be built are filtered out rather than failing
 * the association.
 */
using Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.AssociationDefinition;
using Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.AssociationDefinition.CompatibilityFlag;
using Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterBase.Associations;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition;
using System.Collections.Generic;
using System.Linq;

namespace Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterCurrent.Associations
{
    internal class CompatibilityFlagsDescriptionInterpreterCurrent : CompatibilityFlagsDescriptionInterpreterBase
    {
        /// <summary>
        /// Allowed keys at the association root. Any other key rejects the whole association.
        /// </summary>
        private static readonly IEnumerable<string> RootContentNodeKeys = new[] { Flag };
        /// <summary>
        /// Allowed keys inside a single Flag node. Any other key skips only that flag.
        /// </summary>
        private static readonly IEnumerable<string> CompatibilityFlagContentNodeKeys = new[] { DataTypeName, Value };

        public static AssociationDefinition CreateAssociation(ZalleviaMotorcontrollerDescriptionCommonAssociationDefinition association, EngpXmlInterpretedObjectProvider engpXmlInterpretedObjectProvider)
        {
            if (association?.AssociationNode == null || !Equals(association.AssociationName, AssociationName))
            {
                return null;
            }

            if (association.AssociationNode.Any(x => !RootContentNodeKeys.Contains(x.Key)))
            {
                return null;
            }

            if (association.AssociationNode == null)
            {
                return null;
            }

            var findings = new List<ICompatibilityFlag>();
            foreach (var findingNode in association.AssociationNode.Where(x => x?.Key == Flag))
            {
                // A flag without children skips this check. Its data type name is then null, and
                // the provider is asked for that null name.
                if (findingNode.AssociationNode1?.Length > 0)
                {
                    if (findingNode.AssociationNode1.Any(x => !CompatibilityFlagContentNodeKeys.Contains(x.Key)))
                    {
                        continue;
                    }
                }

                var dataTypeName = findingNode.AssociationNode1?.FirstOrDefault(x => x.Key == DataTypeName)?.Value;
                var dataTypeDefinition = engpXmlInterpretedObjectProvider.GetDataTypeDefinition(dataTypeName);

                if (dataTypeDefinition != null)
                {
                    // A missing Value child leaves the value null, and the factory receives it as
                    // is.
                    var value = findingNode.AssociationNode1?.FirstOrDefault(x => x.Key == Value)?.Value;

                    // The flag takes its id from the node's Id and its key from the node's text
                    // Value. A null return from the factory is still added here.
                    findings.Add(CompatibilityFlagFactoryCurrent.Create(findingNode.Id, findingNode.Value, dataTypeDefinition, value));
                }
            }

            // The null filter is a deferred LINQ query over the list, so it is evaluated when the
            // definition enumerates it.
            return new CompatibilityFlagsDefinition(association.Id, findings.Where(x => x != null));
        }
    }
}
