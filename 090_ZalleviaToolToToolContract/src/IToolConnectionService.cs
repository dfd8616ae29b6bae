/*
 * Registers connectors by Guid, changes their tool tip, visibility, enabled state, connection
 * limit and actions, and lists connectors and connections; most setters report success as a bool.
 */
using System;
using System.Collections.Generic;

namespace Zallevia.ToolToTool.Contract
{
    public interface IToolConnectionService
    {
        IEnumerable<IToolConnector> Connectors { get; }
        IEnumerable<IToolConnection> Connections { get; }
        
        /// <summary>
        /// Returns the new connector; when left out, maxConnections stays at -1 and actions at
        /// None.
        /// </summary>
        IToolConnector AddConnector(Guid connectorId, string name, ConnectorRole role, Guid connectionType, int maxConnections = -1, ConnectorActions actions = ConnectorActions.None);
       
        IEnumerable<IToolConnector> GetConnectedConnectors(Guid connectorId);

        bool RemoveConnector(Guid connectorId);

        bool SetToolTip(Guid connectorId, string toolTip, bool persist = false);

        bool SetConnectionToolTip(Guid connectionId, string toolTip, bool persist = false);

        bool SetVisible(Guid connectorId, bool visible, bool persist = false);

        bool SetEnabled(Guid connectorId, bool enabled, string reason = null, bool persist = false);

        bool SetMaxConnections(Guid connectorId, int maxConnections);

        void SetConnectorActions(Guid connectorId, ConnectorActions actions);

        /// <summary>
        /// The event argument is the connection itself, not an EventArgs subclass.
        /// </summary>
        event EventHandler<IToolConnection> Connected;

        event EventHandler<IToolConnection> Disconnected;
    }
}
