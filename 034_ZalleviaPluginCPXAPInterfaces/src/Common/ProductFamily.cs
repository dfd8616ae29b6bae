/*
 * Product family names as compile-time constants, so ApPluginType can use them as Description
 * attribute arguments.
 */
namespace Zallevia.Plugin.CPX_AP.Interfaces.Common
{
    public static class ProductFamily
    {
        public const string CpxApI = "CPX-AP-I";
        public const string CpxApA = "CPX-AP-A";
        public const string CpxApE = "CPX-AP-E";
        public const string CpxApL = "CPX-AP-L";
        public const string VTUX = "VTUX";
        public const string VTOM = "VTOM";
    }
}
