/*
 * Fixed Guid identifiers, one for each connection type. Each is parsed once when the class is
 * first used. Changing a value makes it differ from any identifier recorded with the old one.
 */
using System;

namespace Zallevia.Tool.ToolToToolContractAgreements
{
    public static class ConnectionTypes
    {
        public static readonly Guid EtherCatConnectionTypeId = new Guid("758AC86D-ADDA-4670-8240-64A0D7F300C6");
        public static readonly Guid CanOpenConnectionTypeId = new Guid("BFD2D1EA-78BA-4CE3-8F79-AFD346679917");
        public static readonly Guid ApConnectionTypeId = new Guid("5D7A31E6-B2FC-40EF-9D35-02818EB51967");
        public static readonly Guid IoLinkWiredConnectionTypeId = new Guid("34AC3D17-C569-482B-92BD-C00E7D8882D7");
        public static readonly Guid IoLinkWirelessConnectionTypeId = new Guid("70B28BBA-95A1-4C9C-9890-27783B03E317");
    }
}
