/*
 * Immutable pair of a component identifier and its translated name, set once by the constructor.
 */
namespace Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data
{
    public class ComponentTranslationItem
    {
        public ComponentTranslationItem(string identifier, string name)
        {
            Identifier = identifier;
            Name = name;
        }

        public string Identifier { get; }
        public string Name { get; }
    }
}
