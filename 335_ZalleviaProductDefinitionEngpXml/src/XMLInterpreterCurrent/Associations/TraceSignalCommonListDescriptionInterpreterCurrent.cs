/*
 * Builds a trace common signals definition from an association's node list. It returns null for a
 * null association or node list, a different association name, or any node key other than Name and
 * DataID. Otherwise it takes the Name node's value and id, appends one translation per language
 * found under the association's "A" plus id key, and parses every DataID value into an unsigned
 * signal id.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Zallevia.Commissioning.Common.Interfaces.Types;
using Zallevia.Commissioning.Common.Types;
using Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.AssociationDefinition;
using Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.AssociationDefinition.TraceCommonSignals;
using Zallevia.ProductDefinition.EngpXmlHandling.TranslationCsvInterpreter.Interfaces;
using Zallevia.ProductDefinition.EngpXmlHandling.TranslationCsvInterpreter.TranslationItems;
using Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterBase.Associations;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AssociationDefinition;

namespace Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterCurrent.Associations
{
    /// <summary>
    /// May interpret <see cref="AssociationDefinition"/>s of {@see AssociationName}.
    /// </summary>
    internal class TraceSignalCommonListDescriptionInterpreterCurrent : TraceSignalCommonListDescriptionInterpreterBase
    {
        /// <summary>
        /// Only these keys are allowed; any node with another key makes CreateAssociation return
        /// null, so a new child element has to be added here first.
        /// </summary>
        static readonly IEnumerable<string> RootContentNodeKeys = new[]
        {
            Name,
            DataId
        };

        /// <summary>
        /// Creates the <see cref="IAssociationDefinition"/>.
        /// </summary>
        /// <param name="association"></param>
        /// <param name="translationCsvInterpreters"></param>
        /// <returns></returns>
        public static AssociationDefinition CreateAssociation(
            ZalleviaMotorcontrollerDescriptionCommonAssociationDefinition association,
            IEnumerable<ITranslationCsvInterpretationResult> translationCsvInterpreters)
        {
            // A null association or node list, or a name other than this interpreter's, yields
            // null rather than an exception.
            if (association?.AssociationNode == null
                || !Equals(
                    association.AssociationName,
                    AssociationName))
                return null;

            // If any XML node is contained whose children are unexpected then this method fails.
            if (association.AssociationNode
                .Any(x => !RootContentNodeKeys.Contains(x.Key)))
                return null;

            // SingleOrDefault throws if more than one Name node exists; with none, the name stays
            // null and the category id stays 0.
            var rootContentAssociationNode = association.AssociationNode
                .SingleOrDefault(x => x.Key == Name);
            var name = rootContentAssociationNode?.Value;

            uint categoryNameId = 0;
            if (rootContentAssociationNode != null)
                categoryNameId = rootContentAssociationNode.Id;

            // Results are grouped by language, each taking the translations stored under "A" plus
            // the association id, for example "A12" for id 12; a null collection skips translation
            // entirely.
            var translationCsvInterpretersLookUp = translationCsvInterpreters?.ToLookup(
                keySelector: x => x.Language,
                elementSelector: y => y.AssociationTranslations[$"A{association.Id}"]
            );

            // The untranslated name starts the text; a null name gives an empty start.
            var builder = new StringBuilder(name);
            if (translationCsvInterpretersLookUp != null)
                foreach (var translations in translationCsvInterpretersLookUp)
                {
                    // Only the first result of each language is searched, for the first item whose
                    // identifier ends with "." plus the category id, so id 5 matches "x.5" but not
                    // "x.15".
                    var translationItem = translations.FirstOrDefault()?.FirstOrDefault()?.TranslationList
                        .FirstOrDefault(x => x.Identifier.EndsWith($".{categoryNameId}"));

                    // When no item matched, a null text is passed for that language.
                    builder.AppendTranslationToBuilder(translations.Key, translationItem?.Value);
                }

            // Values that do not parse as uint, such as negative or empty text, are skipped, so
            // the list can hold fewer ids than there are DataID nodes; the order follows the node
            // order.
            var signalIdArray = new List<uint>();
            foreach (var node in association.AssociationNode.Where(x => x.Key == DataId).ToList())
                if (uint.TryParse(node.Value, out var signalId))
                    signalIdArray.Add(signalId);
            return new TraceCommonSignalsDefinition(
                association.Id,
                categoryNameId,
                builder.ToString(),
                signalIdArray
            );
        }
    }
}
