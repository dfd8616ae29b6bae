/*
 * Device repository with a dirty flag, async save, a refresh notification and a mutex for file
 * access.
 */
using System.Threading.Tasks;
using Zallevia.ComponentData.Contract.Device;
using Zallevia.ToolSuite.SDK.Threading;

namespace Zallevia.FunctionTool.IOLinkServices;

public interface IIOLinkDeviceRepository : IDeviceRepository3, System.IDisposable
{
    bool Dirty { get; set; }
    Task<int> SaveAsync();
    void RaiseRefreshed();

    MutexSlim FileSystemMutex { get; }
}
