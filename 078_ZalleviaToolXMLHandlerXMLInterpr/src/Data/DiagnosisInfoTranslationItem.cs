/*
 * Immutable record of one diagnosis info entry: identifier, translated name and description, all
 * fixed at construction.
 */
namespace Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data
{
    public class DiagnosisInfoTranslationItem
    {
        public DiagnosisInfoTranslationItem(string identifier, string name, string description)
        {
            Identifier = identifier;
            Name = name;
            Description = description;
        }

        public string Identifier { get; }
        public string Name { get; }
        public string Description { get; }
    }
}
