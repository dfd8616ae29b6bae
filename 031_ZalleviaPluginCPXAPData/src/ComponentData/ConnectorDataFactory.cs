/*
 * Turns a fieldbus port definition into one connector description per port, each paired with the
 * port it came from. Create walks the ports in order and hands each one, with the fieldbus type,
 * to CreateConnectorData. That method derives the connector role, connection type id, tooltip,
 * visibility and source flags, a single-connection limit and a ConnectorType parameter. The helper
 * methods are pure lookups on the port type, connector type and fieldbus type, and the class keeps
 * no state between calls.
 */
using System;
using System.Collections.Generic;
using Zallevia.Commissioning.PlugIn.ComponentData.Shared;
using Zallevia.ComponentData.Contract;
using Zallevia.ProductDefinition.ApddHandling.APDDProductDefinition;
using Zallevia.ProductDefinition.ApddHandling.APDDProductDefinition.PropertyDefinitions.FieldbusPortDefinition;
using Zallevia.ProductDefinition.ApddHandling.APDDProductDefinition.PropertyDefinitions.PortDefinition;

namespace Zallevia.Plugin.CPX_AP.Data.ComponentData
{
    public class ConnectorDataFactory
    {
        /// <summary>
        /// Returns a list in the same order as fieldbusPortDef.Ports, or an empty list if there are
        /// no ports; one port whose type has no role mapping makes the whole call throw.
        /// </summary>
        public IReadOnlyList<KeyValuePair<ConnectorData, IPortDefinition>> Create(IFieldbusPortDefinition fieldbusPortDef)
        {
            var connectorDataList = new List<KeyValuePair<ConnectorData, IPortDefinition>>();

            foreach (var portDef in fieldbusPortDef.Ports)
            {
                var connectorDataDefinitionPair = new KeyValuePair<ConnectorData, IPortDefinition>(CreateConnectorData(portDef, fieldbusPortDef.Type), portDef);
                connectorDataList.Add(connectorDataDefinitionPair);
            }

            return connectorDataList;
        }

        /// <summary>
        /// The role is resolved first, so an unsupported port type throws before any other lookup
        /// runs.
        /// </summary>
        private static ConnectorData CreateConnectorData(IPortDefinition portDef, FieldbusType fbType)
        {
            var connectorRole = GetConnectorRole(portDef.PortType);
            var connectorName = portDef.Name;
            var connectionTypeId = GetConnectionTypeId(fbType, portDef);
            var connectorData = new ConnectorData(connectorName, connectorRole, connectionTypeId)
            {
                ToolTip = GetConnectorTooltip(portDef.PortType, fbType, connectorName, portDef),
                PersistToolTip = true,
                Constraints = new ConnectorConstraintList()
            };

            // Plain assignment replaces any attributes with Hidden alone for M12 X- and D-coded
            // connectors and the four VTUX connector types.
            if (portDef.ConnectorType == ConnectorType.M12Coding_X
                || portDef.ConnectorType == ConnectorType.M12Coding_D 
                || portDef.ConnectorType == ConnectorType.VtuxPlus24VPower
                || portDef.ConnectorType == ConnectorType.VtuxLogic
                || portDef.ConnectorType == ConnectorType.VtuxPower
                || portDef.ConnectorType == ConnectorType.VtuxPowerPlusLogic)
            {
                connectorData.Attributes = ConnectorAttributes.Hidden;
            }

            // The |= keeps any earlier flags, though Hidden and PotentialSource never combine here
            // because Socket is not in the hidden set.
            if (portDef.ConnectorType == ConnectorType.Socket && connectionTypeId != ConnectionTypes.IoLinkWiredConnectionTypeId)
            {
                connectorData.Attributes |= ConnectorAttributes.PotentialSource;
            }

            connectorData.Constraints.AddRange(GetConnectorConstraints());

            // ConnectorType is nullable; without a value the connector gets no ParameterSet at
            // all, and with one its numeric enum value is stored under the name "ConnectorType".
            if (portDef.ConnectorType != null)
            {
                connectorData.ParameterSet = new ParameterSetData
                {
                    new ParameterData<ushort>("ConnectorType", (ushort)portDef.ConnectorType, null),
                };
            }

            return connectorData;
        }

        /// <summary>
        /// The fieldbus type decides for EtherCAT, CANOpen, IO-Link and AP. For any other bus type,
        /// the four VTUX connector types still map to the AP id, and everything else yields
        /// Guid.Empty. Because IO-Link ports get the IO-Link id, a Socket on an IO-Link bus never
        /// becomes a potential source.
        /// </summary>
        private static Guid GetConnectionTypeId(FieldbusType fbType, IPortDefinition portDefinition)
        {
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
            }

            if (portDefinition.ConnectorType == ConnectorType.VtuxPower
                || portDefinition.ConnectorType == ConnectorType.VtuxPlus24VPower
                || portDefinition.ConnectorType == ConnectorType.VtuxPowerPlusLogic
                || portDefinition.ConnectorType == ConnectorType.VtuxLogic)
            {
                return ConnectionTypes.ApConnectionTypeId;
            }

            return Guid.Empty;
        }

        /// <summary>
        /// Every connector is limited to one connection, and the limit is passed as the string "1".
        /// </summary>
        private static IReadOnlyList<ConnectorConstraint> GetConnectorConstraints()
        {
            return new[] { new ConnectorConstraint(ConnectorConstraintType.MaxConnections, "1") };
        }

        /// <summary>
        /// The role mirrors the port direction: an In port becomes an Out connector, while Out,
        /// undefined and InOut ports become In connectors.
        /// </summary>
        private static ConnectorRole GetConnectorRole(ApPortType portType)
        {
            switch (portType)
            {
                case ApPortType.In:
                    return ConnectorRole.Out;
                case ApPortType.Out:
                case ApPortType.UndefinedApType:
                case ApPortType.InOut:
                    return ConnectorRole.In;
                default:
                    throw new NotImplementedException($"Fieldbus role is not supported: {portType}");
            }
        }

        /// <summary>
        /// Unlike GetConnectionTypeId, only VtuxPower falls back to "VTUX", not the other VTUX
        /// types; any other unlisted bus puts the not-supported message into the tooltip instead of
        /// throwing.
        /// </summary>
        private static string GetConnectorTooltipDetailBusTypeText(FieldbusType fbType, IPortDefinition portDef)
        {
            switch (fbType)
            {
                case FieldbusType.EtherCAT: return "EtherCAT";
                case FieldbusType.CANOpen: return "CANOpen";
                case FieldbusType.IOLink: return "IO-Link";
                case FieldbusType.EtherNetIp: return "EtherNet IP";
                case FieldbusType.PROFIBUS: return "PROFIBUS";
                case FieldbusType.PROFINET: return "PROFINET";
                case FieldbusType.AP: return "AP";
            }

            if (portDef.ConnectorType == ConnectorType.VtuxPower)
            {
                return "VTUX";
            }

            return $"Fieldbus type is not supported: {fbType}";
        }

        /// <summary>
        /// Undefined ports are labelled like Out ports, as GetConnectorRole also groups them
        /// together.
        /// </summary>
        private static string GetConnectorTooltipDetailRoleText(ApPortType portType)
        {
            switch (portType)
            {
                case ApPortType.In: return "In";
                case ApPortType.Out:
                case ApPortType.UndefinedApType: return "Out";
                case ApPortType.InOut: return "In/Out";
            }

            throw new NotImplementedException($"Fieldbus type is not supported: {portType}");
        }

        private static string GetConnectorTooltipDetailText(ApPortType portType, FieldbusType fbType, IPortDefinition portDef)
        {
            return $"({GetConnectorTooltipDetailBusTypeText(fbType, portDef)} {GetConnectorTooltipDetailRoleText(portType)})";
        }

        /// <summary>
        /// Builds "name (bus role)"; for example, port X1 on EtherCAT with port type In gives "X1
        /// (EtherCAT In)".
        /// </summary>
        private static string GetConnectorTooltip(ApPortType portType, FieldbusType fbType, string connectorName, IPortDefinition portDef)
        {
            return $"{connectorName} {GetConnectorTooltipDetailText(portType, fbType, portDef)}";
        }
    }
}
