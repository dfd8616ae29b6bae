/*
 * Extends the connection list with moving an item between indexes and with inserting a new
 * connection at a given index.
 */
using System;

namespace Zallevia.ComponentData.Contract;

public interface IConnectionList2 : IConnectionList, IConnectionListBase, IItemListBase<IConnection, ConnectionData>, IExportData<System.Collections.Generic.List<ConnectionData>>
{
	bool Move(int oldIndex, int newIndex);

	IConnection Insert(int index, Guid sourceConnector, Guid targetConnector);
}
