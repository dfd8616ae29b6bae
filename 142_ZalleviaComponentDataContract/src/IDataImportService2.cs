/*
 * Adds a cancellable callback that runs after a topology import, given the root component and
 * whether the import succeeded.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

namespace Zallevia.ComponentData.Contract;

public interface IDataImportService2 : IDataImportService
{
	Task OnTopologyImportedAsync(Guid rootComponent, bool topologyImportSucceeded, CancellationToken ct);
}
