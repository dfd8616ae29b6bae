/*
 * Pairs an original text with an additional text, both fixed at construction; nothing here
 * combines them or checks them for null.
 */
namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Util
{
    public class EnhancedEnumEntry
    {
        public EnhancedEnumEntry(string originalText, string additionalText)
        {
            OriginalText = originalText;
            AdditionalText = additionalText;
        }

        public string OriginalText { get; private set; }

        public string AdditionalText { get; private set; }
    }
}
