using System.Collections.Generic;
using System.Linq;
using System.Text;
using Zallevia.Commissioning.Common.Interfaces.Types;
using Zallevia.Commissioning.Common.Types;
using Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.AssociationDefinition;
using Zallevia.ProductDefinition.EngpXmlHandling.TranslationCsvInterpreter.Interfaces;
using Zallevia.ProductDefinition.EngpXmlHandling.TranslationCsvInterpreter.TranslationItems;
using Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterBase.Associations;

namespace Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterXSD0_15.Associations
{
    using PropertyDefinitions.AssociationDefinition.TraceCommonSignals;

    /// <summary>
    /// Turns a trace signal common list association into a category name with translations and a
    /// list of signal ids.
    /// </summary>
    // This version's interpreter calls it; the trace signal list description reads the same in every schema version, so
    // it is the XSD 0.10 interpreter over this version's description classes.
    internal class TraceSignalCommonListDescriptionInterpreterXSD0_15 : TraceSignalCommonListDescriptionInterpreterBase
    {
        /// <summary>
        /// Any key outside these rejects the whole association.
        /// </summary>
        private static readonly IEnumerable<string> RootContentNodeKeys = new[] { "Name", "DataID" };

        public static AssociationDefinition CreateAssociation(
            ZalleviaMotorcontrollerDescriptionCommonAssociationDefinition association,
            IEnumerable<ITranslationCsvInterpretationResult> translationCsvInterpreters)
        {
            if (association?.AssociationNode == null || !Equals(association.AssociationName, AssociationName))
            {
                return null;
            }

            if (association.AssociationNode.Any(x => !RootContentNodeKeys.Contains(x.Key)))
            {
                return null;
            }

            // SingleOrDefault throws on a duplicate name; a missing name leaves an empty text and
            // id 0.
            var categoryName = association.AssociationNode.SingleOrDefault(x => x.Key == Name);
            var categoryNameValue = categoryName?.Value;
            uint categoryNameId = 0;

            if (categoryName != null)
            {
                categoryNameId = categoryName.Id;
            }

            // Every translation result must hold an entry for this association, otherwise the
            // indexer throws.
            var translations = translationCsvInterpreters?.ToLookup(x => x.Language, y => y.AssociationTranslations[$"A{association.Id}"]);

            var builderName = new StringBuilder(categoryNameValue);
            if (translations != null)
            {
                foreach (var translationsForLanguage in translations)
                {
                    // With id 0, a translation with an identifier ending ".0" would be used even
                    // without a name node.
                    var translationForGroupName = translationsForLanguage.FirstOrDefault()?.FirstOrDefault()?.TranslationList.FirstOrDefault(x => x.Identifier.EndsWith($".{categoryNameId}"));

                    builderName.AppendTranslationToBuilder(translationsForLanguage.Key, translationForGroupName?.Value);
                }
            }

            var dataIds = new List<uint>();

            // Ids that do not parse as unsigned integers are dropped without notice; order and
            // duplicates are kept.
            foreach (var dataIdNode in association.AssociationNode.Where(x => x.Key == DataId).ToList())
            {
                if (uint.TryParse(dataIdNode.Value, out var id))
                {
                    dataIds.Add(id);
                }
            }

            return new TraceCommonSignalsDefinition(association.Id, categoryNameId, (LocalizedString)builderName.ToString(), dataIds);
        }
    }
}
