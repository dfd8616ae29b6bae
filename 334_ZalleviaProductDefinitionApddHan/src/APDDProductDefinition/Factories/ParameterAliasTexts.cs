/*
 * Constant alias texts. Each value is spelled exactly like its constant's name, for example
 * ProductKey equals "ProductKey". Because they are const, the compiler copies them into every
 * place that uses them, so callers must be rebuilt after any change to a value.
 */
namespace Zallevia.ProductDefinition.ApddHandling.APDDProductDefinition.Factories
{
    internal static class ParameterAliasTexts
    {
        public const string ParameterIdVariantSwitch = "ParameterIdVariantSwitch";
        public const string ApAsicHardwareVersion = "ApAsicHardwareVersion";
        public const string FieldbusSerialNumber = "FieldbusSerialNumber";
        public const string FirmwareVersion = "FirmwareVersion";
        public const string HardwareVersion = "HardwareVersion";
        public const string LibApVersion = "LibApVersion";
        public const string ProductKey = "ProductKey";
    }
}
