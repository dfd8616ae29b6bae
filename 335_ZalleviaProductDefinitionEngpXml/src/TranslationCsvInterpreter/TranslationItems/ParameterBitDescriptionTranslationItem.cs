/*
 * Holds the name and description for one bit of a parameter, keyed by the bit mask, bit offset or
 * address text, which is kept unparsed as given.
 */
namespace Zallevia.ProductDefinition.EngpXmlHandling.TranslationCsvInterpreter.TranslationItems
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
    public string Name { get; }
    public string Description { get; }
  }
}
