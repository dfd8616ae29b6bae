/*
 * Holds the address text, name and description for one bit of a parameter. The CSV path never
 * creates one, because it passes null for the collection of these.
 */
namespace Zallevia.ProductDefinition.InternalParametersHandling.InternalTranslationCsvInterpreter.TranslationItems
{
    public class ParameterBitDescriptionTranslationItem
    {
        public ParameterBitDescriptionTranslationItem(string bitMaskBitOffsetAddressText, string name, string description)
        {
            BitMaskBitOffsetAddressText = bitMaskBitOffsetAddressText;
            Name = name;
            Description = description;
        }

        public string BitMaskBitOffsetAddressText { get; }

        public string Description { get; }

        public string Name { get; }
    }
}
