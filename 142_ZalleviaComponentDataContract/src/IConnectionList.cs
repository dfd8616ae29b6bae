/*
 * Connection list that adds a connection from a source connector id and a target connector id.
 */
using System;
using System.Collections.Generic;

namespace Zallevia.ComponentData.Contract;

public interface IConnectionList : IConnectionListBase, IItemListBase<IConnection, ConnectionData>, IExportData<List<ConnectionData>>
{
	IConnection Add(Guid sourceConnector, Guid targetConnector);
}
