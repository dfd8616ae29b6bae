/*
 * Fixes one GUID per connection type as a static readonly field, parsed from its literal when the
 * class is first used, so code compares type ids against these fields instead of parsing strings
 * again.
 */
namespace Zallevia.Commissioning.PlugIn.ComponentData.Shared
{
  public static class ConnectionTypes
  {
    public static readonly System.Guid EtherCatConnectionTypeId = new System.Guid("{758AC86D-ADDA-4670-8240-64A0D7F300C6}");

    public static readonly System.Guid CanOpenConnectionTypeId = new System.Guid("{BFD2D1EA-78BA-4CE3-8F79-AFD346679917}");

    public static readonly System.Guid ApConnectionTypeId = new System.Guid("{5D7A31E6-B2FC-40EF-9D35-02818EB51967}");

    public static readonly System.Guid IoLinkWiredConnectionTypeId = new System.Guid("{34AC3D17-C569-482B-92BD-C00E7D8882D7}");

    public static readonly System.Guid IoLinkWirelessConnectionTypeId = new System.Guid("{70B28BBA-95A1-4C9C-9890-27783B03E317}");
  }
}
