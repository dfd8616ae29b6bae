/*
 * Holds a translated data type name, with an optional list of enum-value translations. Top-level
 * entries from the CSV get a list, which may be empty. Their dotted child entries use the
 * two-argument constructor, so EnumsList stays null.
 */
using System.Collections.Generic;

namespace Zallevia.ProductDefinition.InternalParametersHandling.InternalTranslationCsvInterpreter.TranslationItems
{
    public class DataTypeTranslationItem
    {
        public DataTypeTranslationItem(string identifier, string name)
        {
            Identifier = identifier;
            Name = name;
        }

        public DataTypeTranslationItem(string identifier, string name, List<DataTypeTranslationItem> enumsList)
            : this(identifier, name)
        {
            EnumsList = enumsList;
        }

        public List<DataTypeTranslationItem> EnumsList { get; }

        public string Identifier { get; }

        public string Name { get; }
    }
}
