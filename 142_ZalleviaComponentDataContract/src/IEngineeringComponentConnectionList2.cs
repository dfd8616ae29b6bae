/*
 * Extends that list with moving a connection between indexes and with inserting one at an index,
 * using the same four ids as Add.
 */
using System;

namespace Zallevia.ComponentData.Contract;

public interface IEngineeringComponentConnectionList2 : IEngineeringComponentConnectionList, IConnectionListBase, IItemListBase<IConnection, ConnectionData>, IExportData<System.Collections.Generic.List<ConnectionData>>
{
	bool Move(int oldIndex, int newIndex);

	IConnection Insert(int index, Guid sourceEngineeringComponent, Guid sourceConnector, Guid targetEngineeringComponent, Guid targetConnector);
}
