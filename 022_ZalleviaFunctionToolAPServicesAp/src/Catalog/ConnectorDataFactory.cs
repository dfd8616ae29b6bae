/*
 * Turns each port of a fieldbus port definition into a ConnectorData, paired with its port, in
 * port order. For each port it derives a role from the port type, and a connection type id from
 * the fieldbus type or else the connector type. It also adds a tooltip made of name, bus and role,
 * a one-connection constraint, attributes for M8 and M12 connectors, and a ConnectorType parameter
 * when the connector type is known.
 */
using System;
using System.Collections.Generic;
using Zallevia.Commissioning.PlugIn.ComponentData.Shared;
using Zallevia.ComponentData.Contract;
using Zallevia.Common.Contract;
using Zallevia.ProductDefinition.ApddHandling.APDDProductDefinition.PropertyDefinitions.FieldbusPortDefinition;
using Zallevia.ProductDefinition.ApddHandling.APDDProductDefinition.PropertyDefinitions.PortDefinition;

namespace Zallevia.FunctionTool.APServices.ApddHandling.Catalog
{
    public class ConnectorDataFactory
    {
        public IReadOnlyList<KeyValuePair<ConnectorData, IPortDefinition>> Create(IFieldbusPortDefinition fieldbusPortDef)
        {
            // AP, AP_EtherCatModule, EhtherCat, CanOpen, IO-Link
            var connectors = new List<KeyValuePair<ConnectorData, IPortDefinition>>();
            foreach (var portDef in fieldbusPortDef.Ports)
            {
                var connector = new KeyValuePair<ConnectorData, IPortDefinition>(
                    CreateConnectorData(portDef, fieldbusPortDef.Type),
                    portDef);
                connectors.Add(connector);
            }

            return connectors;
        }

        private static ConnectorData CreateConnectorData(IPortDefinition portDef, FieldbusType fbType)
        {
            // The role is resolved first, so a port type other than In, InOut, Out or T throws
            // NotImplementedException before any connector is built.
            var connectorRole = GetConnectorRole(portDef.PortType);
            var localizedString = new LocalizedString((string) portDef.Name);
            var connectionTypeId = GetConnectionTypeId(fbType, portDef);
            var connectorData =
                new ConnectorData(localizedString, connectorRole, connectionTypeId)
                {
                    ToolTip = new LocalizedString(
                        GetConnectorTooltip(portDef.PortType, fbType, portDef.Name, portDef)),
                    PersistToolTip = true,
                    Constraints = new ConnectorConstraintList()
                };

            // A null connector type matches none of these patterns and leaves the attributes at
            // their default.
            if (portDef.ConnectorType is ConnectorType.M12SSocket
                or ConnectorType.M12SPin
                or ConnectorType.M12XFemale
                or ConnectorType.M12XMale
                or ConnectorType.M8Male
                or ConnectorType.M8Female)
            {
                // This is a plain assignment, while Unknown below is ORed in. The two never meet,
                // because Unknown is not in the list above.
                connectorData.Attributes = ConnectorAttributes.Rearwards;
            }

            // IO-Link ports are exempt: an Unknown connector type marks the connector Unknown only
            // when the connection type is not IO-Link.
            if (portDef.ConnectorType is ConnectorType.Unknown &&
                connectionTypeId != ConnectionTypes.IoLinkWiredConnectionTypeId)
            {
                connectorData.Attributes |= ConnectorAttributes.Unknown;
            }

            connectorData.Constraints.AddRange(GetConnectorConstraints());
            // Only a port with a connector type, Unknown included, gets a parameter set. It holds
            // the enum's numeric value as a ushort under the name ConnectorType.
            if (portDef.ConnectorType != null)
            {
                connectorData.ParameterSet = new ParameterSetData();
                var connectorType = (ushort) portDef.ConnectorType.Value;
                var connectorTypeParameter =
                    new ParameterData<ushort>("ConnectorType", connectorType);
                connectorData.ParameterSet.Add(connectorTypeParameter);
            }

            return connectorData;
        }

        private static Guid GetConnectionTypeId(FieldbusType fbType, IPortDefinition portDefinition)
        {
            // EtherCAT, CANopen, IO-Link and AP map directly by bus type. On any other bus type,
            // such as PROFIBUS, M12 S and M12 X connectors still count as AP, and every other
            // connector gets Guid.Empty.
            switch (fbType)
            {
                case FieldbusType.EtherCAT:
                    return ConnectionTypes.EtherCatConnectionTypeId;
                case FieldbusType.CANOpen:
                    return ConnectionTypes.CanOpenConnectionTypeId;
                case FieldbusType.IOLink:
                    return ConnectionTypes.IoLinkWiredConnectionTypeId;
                case FieldbusType.AP:
                    return ConnectionTypes.ApConnectionTypeId;
                default:
                    switch (portDefinition.ConnectorType)
                    {
                        // for AP
                        case ConnectorType.M12SSocket:
                        case ConnectorType.M12SPin:
                        // for EtherCatModule
                        case ConnectorType.M12XFemale:
                        case ConnectorType.M12XMale:
                            return ConnectionTypes.ApConnectionTypeId;
                    }

                    return Guid.Empty;
            }
        }

        private static IReadOnlyList<ConnectorConstraint> GetConnectorConstraints()
        {
            // Every connector is limited to one connection, given as the string "1".
            return new List<ConnectorConstraint>
            {
                new(ConnectorConstraintType.MaxConnections, "1")
            };
        }

        private static ConnectorRole GetConnectorRole(ApPortType portType)
        {
            // InOut and T are reported as Out, so each connector built here is either In or Out.
            switch (portType)
            {
                case ApPortType.In:
                    return ConnectorRole.In;
                case ApPortType.InOut:
                case ApPortType.Out:
                case ApPortType.T:
                    return ConnectorRole.Out;
                default:
                    throw new NotImplementedException($"Fieldbus role is not supported: {portType}");
            }
        }

        private static string GetConnectorTooltipDetailBusTypeText(FieldbusType fbType, IPortDefinition portDef)
        {
            // AP is not a case of this switch and is handled in default. There an AP bus gives AP,
            // and an M12 X female connector on another unlisted bus gives VTUX. Anything else puts
            // the unsupported text into the tooltip instead of throwing.
            switch (fbType)
            {
                case FieldbusType.EtherCAT:
                    return "EtherCAT";
                case FieldbusType.CANOpen:
                    return "CANOpen";
                case FieldbusType.IOLink:
                    return "IO-Link";
                case FieldbusType.EtherNetIp:
                    return "EtherNet IP";
                case FieldbusType.PROFIBUS:
                    return "PROFIBUS";
                case FieldbusType.PROFINET:
                    return "PROFINET";
                default:
                    if (fbType == FieldbusType.AP)
                    {
                        return "AP"; // e.g. for EtherCatModule
                    }

                    if (portDef.ConnectorType == ConnectorType.M12XFemale)
                    {
                        return "VTUX"; // e.g. for the valve island modules
                    }

                    return $"Fieldbus type is not supported: {fbType}";
            }
        }

        private static string GetConnectorTooltipDetailRoleText(ApPortType portType)
        {
            // Unlike the role mapping, InOut shows as In/Out in the tooltip, while T still shows
            // as Out.
            switch (portType)
            {
                case ApPortType.In:
                    return "In";
                case ApPortType.Out:
                case ApPortType.T:
                    return "Out";
                case ApPortType.InOut:
                    return "In/Out";
                default:
                    throw new NotImplementedException($"Fieldbus type is not supported: {portType}");
            }
        }

        private static string GetConnectorTooltipDetailText(ApPortType portType, FieldbusType fbType,
            IPortDefinition portDef)
        {
            return $"({GetConnectorTooltipDetailBusTypeText(fbType, portDef)} {GetConnectorTooltipDetailRoleText(portType)})";
        }

        private static string GetConnectorTooltip(ApPortType portType, FieldbusType fbType, string connectorName,
            IPortDefinition portDef)
        {
            // Example: port X1 of type In on an EtherCAT definition gets the tooltip X1 (EtherCAT
            // In).
            return $"{connectorName} {GetConnectorTooltipDetailText(portType, fbType, portDef)}";
        }
    }
}
