// The product category codes that ApDevice compares the APDD's product category with.
namespace Zallevia.Plugin.CPX_AP.Data
{
    /// <summary>
    /// Product category codes of an AP device description.
    /// </summary>
    public static class ProductCategory
    {
        public const ushort Infrastructure = 1;
        public const ushort DigitalIO = 2;
        public const ushort AnalogIO = 3;
        public const ushort IOLink = 4;
        public const ushort PneumaticOutput = 5;
    }
}
