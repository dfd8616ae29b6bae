/*
 * Reads a compatibility-flags association from the device XML into a CompatibilityFlagsDefinition.
 * CreateAssociation rejects the whole association if its name differs from the base class's
 * AssociationName or if any top-level child is not a Flag node. For each Flag, it resolves the
 * named data type through the EngpXmlInterpretedObjectProvider and passes the Value text to
 * CompatibilityFlagFactoryXSD0_15.Create. Flags that cannot be built are dropped without failing
 * the association.
 */
using System.Collections.Generic;
using System.Linq;
using Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterBase.Associations;
using Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.AssociationDefinition;
using Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.AssociationDefinition.CompatibilityFlag;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition;
using Zallevia.ProductDefinition.EngpXmlHandling.TranslationCsvInterpreter.Interfaces;
using Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.AssociationDefinition.RecordSetGrouping;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.EnumDefinition;
using Zallevia.ProductDefinition.EngpXmlHandling.TranslationCsvInterpreter.TranslationItems;
using Zallevia.Commissioning.Common.Interfaces.Types;
using Zallevia.Commissioning.Common.Types;

namespace Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterXSD0_15.Associations
{
    internal class CompatibilityFlagsDescriptionInterpreterXSD0_15 : CompatibilityFlagsDescriptionInterpreterBase
    {
        /// <summary>
        /// These are whitelists of child keys. An unexpected key at the root voids the whole
        /// association, while an unexpected key inside a flag skips only that flag.
        /// </summary>
        private static readonly IEnumerable<string> RootContentNodeKeys = new[]
        {
            "Flag"
        };

        private static readonly IEnumerable<string> CompatibilityFlagContentNodeKeys = new[]
        {
            "DataTypeName",
            "Value"
        };

        public static AssociationDefinition CreateAssociation(ZalleviaMotorcontrollerDescriptionCommonAssociationDefinition association, EngpXmlInterpretedObjectProvider engpXmlInterpretedObjectProvider)
        {
            if (association?.AssociationNode == null ||
                !Equals(association.AssociationName, AssociationName))
                return null;

            if (association.AssociationNode.Any(x => !RootContentNodeKeys.Contains(x.Key)))
                return null;

            if (association.AssociationNode == null)
                return null;

            List<ICompatibilityFlag> compatibilityFlags = new List<ICompatibilityFlag>();

            foreach (var flag in association.AssociationNode.Where(x => x?.Key == Flag))
            {
                // A flag with no children passes this check and then looks up a null data type
                // name.
                if ((flag.AssociationNode1?.Length ?? 0) != 0)
                    if (flag.AssociationNode1.Any(x => !CompatibilityFlagContentNodeKeys.Contains(x.Key)))
                        continue;

                // Because FirstOrDefault is used, a duplicated DataTypeName or Value child is not
                // an error, and the first one wins.
                var dataTypeName = flag.AssociationNode1?.FirstOrDefault(x => x.Key == DataTypeName)?.Value;
                var dataTypeDefinition = engpXmlInterpretedObjectProvider.GetDataTypeDefinition(dataTypeName);

                // A flag whose data type cannot be resolved is left out entirely.
                if (dataTypeDefinition != null)
                {
                    var defaultValue = flag.AssociationNode1?.FirstOrDefault(x => x.Key == Value)?.Value;

                    // The Flag node's Id and Value become the flag's id and key, and the Value
                    // child supplies the text to parse. Create may return null.
                    compatibilityFlags.Add(CompatibilityFlagFactoryXSD0_15.Create(flag.Id, flag.Value, dataTypeDefinition, defaultValue));
                }
            }

            // The factory's nulls are filtered here, so a definition with no flags at all can
            // still be returned.
            var compatibilityFlagsDefinition = new CompatibilityFlagsDefinition(association.Id, compatibilityFlags.Where(x => x != null));

            return compatibilityFlagsDefinition;
        }
    }
}
