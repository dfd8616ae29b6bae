/*
 * Holds connection-type identifiers and builds tool connectors from a CODESYS device
 * identification string. CreateConnectorData reads the first semicolon-separated field as an
 * integer type id and returns an enabled, visible EtherCAT master connector only for id 65.
 * CreateConnector wraps that data in a Connector, or returns null when there is no data.
 */
using System;
using System.Collections.Generic;
using Zallevia.Tool;
using Zallevia.Common.Contract;
using Zallevia.ComponentData;
using Zallevia.ComponentData.Contract;
using Zallevia.Tool.ToolToToolContractAgreements;

namespace Zallevia.ToolSuite.Core.Data
{
    using Connector = Zallevia.ComponentData.Connector;
    public static class ConnectorFactory
    {
        public static readonly Guid EtherCatConnectionGuid = new Guid("{758AC86D-ADDA-4670-8240-64A0D7F300C6}");
        public static readonly Guid EthernetConnectionGuid = new Guid("{81F98896-9478-43CD-9195-B037E5BA73AD}");
        public static readonly Guid ProfinetConnectionGuid = new Guid("{98B740E2-026D-4845-B3CD-C2E3EFA34A3B}");
        public static readonly Guid ApConnectionTypeId = new Guid("5D7A31E6-B2FC-40EF-9D35-02818EB51967");
        public static readonly Guid IoLinkWiredConnectionGuid = new Guid("{34AC3D17-C569-482B-92BD-C00E7D8882D7}");
        public static readonly Guid IoLinkWirelessConnectionGuid = new Guid("{70B28BBA-95A1-4C9C-9890-27783B03E317}");

        /// <summary>
        /// The value is produced by nameof, so the string is exactly IsSlaveEditableByMaster.
        /// </summary>
        public static readonly string IsSlaveEditableByMaster = nameof(IsSlaveEditableByMaster);

        /// <summary>
        /// Built from ConnectionTypes values, not from the Guid fields above; the getter returns
        /// the same mutable set each time, so additions by callers are seen everywhere.
        /// </summary>
        public static HashSet<Guid> KnownConnectionTypes { get; } = new HashSet<Guid>
        {
            ConnectionTypes.EtherCatConnectionTypeId,
            ConnectionTypes.ApConnectionTypeId,
            ConnectionTypes.IoLinkWiredConnectionTypeId
        };

        public static Connector CreateConnector(string name, string codesysDeviceIdentification)
        {
            var connectorData = CreateConnectorData(name, codesysDeviceIdentification);
            // A null from CreateConnectorData, for an unparsable or unsupported id, passes
            // straight through.
            return connectorData == null ? null : Connector.Create(connectorData);
        }

        public static ConnectorData CreateConnectorData(string name, string codesysDeviceIdentification)
        {
            // The device identification is semicolon separated and the first value is always the CODESYS device type id
            if (!int.TryParse(codesysDeviceIdentification.Split(';')[0], out var codesysId))
            {
                // Example: "65;1234" parses to 65 and yields an EtherCAT connector, while "abc;65"
                // fails to parse and returns null.
                return null;
            }

            // Currently we use 65 for EtherCat devices, all other values will result in no supported connectors
            if (codesysId == 65)
            {
                // The master role, the single Allow constraint with value 1 and the
                // EtherCatConnectionGuid connection type are the same for every connector created
                // here.
                var connector = new ConnectorData("EtherCAT", ConnectorRole.Master, EtherCatConnectionGuid)
                {
                    Constraints = new ConnectorConstraintList { new ConnectorConstraint(ConnectorConstraintType.Allow, "1") },
                    Enabled = true,
                    Visible = true
                };
                return connector;
            }

            return null;
        }
    }
}
