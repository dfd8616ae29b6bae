/*
 * Holds version-independent EtherCAT identifiers: the connector name and three fixed GUIDs for the
 * master connector, the slave connector and the connection, each parsed once when the type
 * initializes.
 */
using System;

namespace Zallevia.Tool.ToolToToolContractAgreements.EtherCat
{
    public static class EtherCatBase
    {
        public static readonly string ConnectorName = "EtherCAT";

        public static readonly Guid MasterConnectorId = Guid.Parse("4802CE26-2595-415B-BEA6-E96C105E68E4");

        public static readonly Guid SlaveConnectorId = Guid.Parse("40E2C927-2345-42AF-A9EB-AC4703B51DA3");

        public static readonly Guid ConnectionId = Guid.Parse("758AC86D-ADDA-4670-8240-64A0D7F300C6");
    }
}
