/*
 * Named unsigned category identifiers: Unknown is zero, the general categories step by ten with
 * IoLink at 61, and the block from 80 to 87 takes consecutive values.
 */
namespace Zallevia.Plugin.CPX_AP.Data.DeviceDescription
{
    public class ProductCategories
    {
        public const uint Unknown = 0;
        public const uint ApMaster = 10;
        public const uint Analog = 20;
        public const uint Digital = 30;
        public const uint Motion = 40;
        public const uint Safety = 50;
        public const uint IoLink = 61;
        public const uint Infrastructure = 70;
        public const uint MPA_L = 80;
        public const uint MPA_S = 81;
        public const uint VTSA = 82;
        public const uint VTUG = 83;
        public const uint VTUX = 84;
        public const uint VTOM = 85;
        public const uint VESC = 86;
        public const uint MS = 87;
    }
}
