/*
 * Holds the IO-Link address key, the placeholder text for an unused level and the separator
 * between address levels.
 */
namespace Zallevia.Commissioning.PlugIn.ComponentData.Shared.IoLink
{
  public static class IoLinkSlaveInConnectorParameters
  {
    public const string TechAddress = "TechAddress";
    public const string UnusedLevelPlaceholder = "unused";
    public const string AddressSeparator = "/";
  }
}
