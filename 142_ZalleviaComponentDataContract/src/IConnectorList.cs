/*
 * Connector collection with typed Add overloads and lookups by name. Each Add takes a name, a role
 * and a connection type, and optionally constraints and actions; actions default to None.
 */
using System;
using System.Collections.Generic;
using Zallevia.Common.Contract;
using Zallevia.Plugin.Contract.Annotations;

namespace Zallevia.ComponentData.Contract;

public interface IConnectorList : IItemList<IConnector, ConnectorData>, IItemListBase<IConnector, ConnectorData>, IExportData<List<ConnectorData>>, IImportData<IEnumerable<ConnectorData>>
{
	IConnector Add(LocalizedString connectorName, ConnectorRole role, Guid connectionType, [PassThrough] ConnectorConstraintList constraints = null, ConnectorActions actions = ConnectorActions.None);

	/// <summary>
	/// Same as the overload above, except that the caller fixes the connector id.
	/// </summary>
	IConnector Add(Guid connectorId, LocalizedString connectorName, ConnectorRole role, Guid connectionType, [PassThrough] ConnectorConstraintList constraints = null, ConnectorActions actions = ConnectorActions.None);

	IConnector GetConnector(string connectorDefaultName);

	/// <summary>
	/// Filters by a regular expression on the name. Role and connection type are nullable and must
	/// be passed, even as null.
	/// </summary>
	IEnumerable<IConnector> GetConnectors(string connectorNameRegex, ConnectorRole? role, Guid? connectionType);
}
