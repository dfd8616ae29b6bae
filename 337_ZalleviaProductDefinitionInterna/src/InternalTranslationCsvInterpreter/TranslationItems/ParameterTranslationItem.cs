/*
 * Holds the translation of one parameter: identifier, name, description, short name and optional
 * bit descriptions. When built from the CSV, Name and ShortName both hold the line's second field.
 * Description holds the third field, or null for two-field lines. The bit description collection
 * is null.
 */
using System.Collections.Generic;

namespace Zallevia.ProductDefinition.InternalParametersHandling.InternalTranslationCsvInterpreter.TranslationItems
{
    public class ParameterTranslationItem
    {
        public ParameterTranslationItem(string identifier, string name, string description, string shortName, IEnumerable<ParameterBitDescriptionTranslationItem> parameterBitDescriptionTranslationItems)
        {
            Identifier = identifier;
            Name = name;
            Description = description;
            ShortName = shortName;
            ParameterBitDescriptionTranslationItems = parameterBitDescriptionTranslationItems;
        }

        public string Identifier { get; }

        public string Name { get; }

        public string Description { get; }

        public string ShortName { get; }

        public IEnumerable<ParameterBitDescriptionTranslationItem> ParameterBitDescriptionTranslationItems { get; }
    }
}
