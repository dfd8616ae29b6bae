/*
 * Immutable record of a variant's order code, part number and configurator code. ToString writes a
 * labelled line for each value, and the variant attribute embeds that text in its own output.
 */
using System.Text;

namespace Zallevia.ProductDefinition.ApddHandling.APDDProductDefinition.PropertyDefinitions.VariantDefinition.AdditionalAttributes
{
    public class VariantIdentificationOrderInformation
    {
        /// <summary>
        /// Neither string is checked, so both codes may be null.
        /// </summary>
        public VariantIdentificationOrderInformation(string orderCode, uint partNumber, string configuratorCode)
        {
            ConfiguratorCode = configuratorCode;
            OrderCode = orderCode;
            PartNumber = partNumber;
        }

        public string ConfiguratorCode { get; }

        public string OrderCode { get; }

        public uint PartNumber { get; }

        public override string ToString()
        {
            var builder = new StringBuilder();
            builder.AppendLine(nameof(VariantIdentificationOrderInformation));
            builder.AppendLine($"{nameof(OrderCode)} : {OrderCode}");
            builder.AppendLine($"{nameof(PartNumber)} : {PartNumber}");
            builder.AppendLine($"{nameof(ConfiguratorCode)} : {ConfiguratorCode}");

            return builder.ToString();
        }
    }
}
