/*
 * Holds the parameter alias strings as constants, each one equal to its identifier, so that
 * callers share a single spelling for each parameter name.
 */
namespace Zallevia.Plugin.CPX_AP.Logic.Helper
{
    internal class ParameterAliases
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
