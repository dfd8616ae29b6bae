/*
 * Immutable pair of an identifier and its translated value, both set once in the constructor.
 */
namespace Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data
{
    public class AssociationTranslationItem
    {
        public AssociationTranslationItem(string identifier, string value)
        {
            Identifier = identifier;
            Value = value;
        }

        public string Identifier { get; }
        public string Value { get; }
    }
}
