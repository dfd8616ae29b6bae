/*
 * Turns one XML association node whose name matches AssociationName into a
 * CompatibilityFlagsDefinition holding one flag per usable Flag child. Validation is strict at the
 * top, where any child keyed other than Flag rejects the whole association. It is lenient below,
 * where a bad Flag is just left out. For each Flag, the DataTypeName child is resolved through the
 * interpreted object provider, and the Value child is handed with it to
 * CompatibilityFlagFactoryXSD0_13.Create.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.AssociationDefinition;
using Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.AssociationDefinition.CompatibilityFlag;
using Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterBase.Associations;

namespace Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterXSD0_13.Associations
{
    internal class CompatibilityFlagsDescriptionInterpreterXSD0_13 : CompatibilityFlagsDescriptionInterpreterBase
    {
        #region private members

        private static readonly IEnumerable<string> RootContentNodeKeys = new string[] { "Flag", };

        private static readonly IEnumerable<string> CompatibilityFlagContentNodeKeys = new string[] { "DataTypeName",
            "Value", };

        #endregion

        #region public functions

        public static AssociationDefinition CreateAssociation(ZalleviaMotorcontrollerDescriptionCommonAssociationDefinition association,
            EngpXmlInterpretedObjectProvider engpXmlInterpretedObjectProvider)
        {
            if (association?.AssociationNode == null || !Equals(association.AssociationName, AssociationName))
            {
                return null;
            }

            // One stray root child key makes the method return null for the entire association
            // instead of skipping that child.
            if (association.AssociationNode.Any(x => !RootContentNodeKeys.Contains(x.Key)))
            {
                return null;
            }

            if (association.AssociationNode == null)
            {
                return null;
            }

            var returnValue = new List<ICompatibilityFlag>();
            foreach (var compatibilityFlag in association.AssociationNode.Where(x=>x?.Key == Flag))
            {
                // A Flag with no children passes this check and goes on with a null DataTypeName.
                // A Flag whose children carry any key other than DataTypeName or Value is skipped.
                if (compatibilityFlag.AssociationNode1 != null && compatibilityFlag.AssociationNode1.Any())
                {
                    if (compatibilityFlag.AssociationNode1.Any(x => !CompatibilityFlagContentNodeKeys.Contains(x.Key)))
                    {
                        continue;
                    }
                }

                // If a key occurs twice among the children, only its first child is read.
                var dataTypeName = compatibilityFlag.AssociationNode1?.FirstOrDefault(x => x.Key == DataTypeName)?.Value;
                var dataType = engpXmlInterpretedObjectProvider.GetDataTypeDefinition(dataTypeName);
                if (dataType != null)
                {
                    var defaultValueString = compatibilityFlag.AssociationNode1?.FirstOrDefault(x => x.Key == Value)?.Value;
                    // The Flag node's Id becomes the flag id and its own Value text becomes the
                    // flag key. A null from the factory is kept here and removed below.
                    returnValue.Add(CompatibilityFlagFactoryXSD0_13.Create(compatibilityFlag.Id, compatibilityFlag.Value,
                        dataType, defaultValueString));
                }
            }
            // The Where filter is deferred over returnValue, so null flags are excluded whenever
            // the passed sequence is enumerated.
            return new CompatibilityFlagsDefinition(association.Id, returnValue.Where(x=>x != null));
        }

        #endregion
    }
}
