/*
 * Holds the IO-Link tech-address key, the "unused" placeholder for an address level and the "/"
 * level separator.
 */
namespace Zallevia.Tool.ToolToToolContractAgreements.IoLink
{
    public static class IoLinkSlaveInConnectorParameters
    {
        public static readonly string TechAddress = ParameterName.TechAddress;
        public static readonly string UnusedLevelPlaceholder = "unused";
        public static readonly string AddressSeparator = "/";
    }
}
