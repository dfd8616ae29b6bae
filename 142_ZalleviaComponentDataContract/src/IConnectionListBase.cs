/*
 * Shared connection-list contract: read access, plus removing a connection by id and clearing the
 * list.
 */
using System;
using System.Collections.Generic;

namespace Zallevia.ComponentData.Contract;

public interface IConnectionListBase : IItemListBase<IConnection, ConnectionData>, IExportData<List<ConnectionData>>
{
	bool Remove(Guid id);

	void Clear();
}
