/*
 * Pairs an identifier with its association translations, both set once by the constructor; the
 * list reference is stored as passed, so later edits to that list show through.
 */
using System.Collections.Generic;

namespace Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data
{
    public class AssociationDefinitionTranslationItem
    {
        public AssociationDefinitionTranslationItem(
            string identifier,
            List<AssociationTranslationItem> translationList)
        {
            Identifier = identifier;
            TranslationList = translationList;
        }

        public string Identifier { get; }
        public List<AssociationTranslationItem> TranslationList { get; }
    }
}
