/*
 * Connection list whose Add takes an engineering component id and a connector id for each end.
 */
using System;
using System.Collections.Generic;

namespace Zallevia.ComponentData.Contract;

public interface IEngineeringComponentConnectionList : IConnectionListBase, IItemListBase<IConnection, ConnectionData>, IExportData<List<ConnectionData>>
{
	IConnection Add(Guid sourceEngineeringComponent, Guid sourceConnector, Guid targetEngineeringComponent, Guid targetConnector);
}
