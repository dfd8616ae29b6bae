/*
 * Extends the device repository contract with a dirty flag and an asynchronous save.
 */
using System.Threading.Tasks;
using Zallevia.ComponentData.Contract.Device;

namespace Zallevia.FunctionTool.IOLinkServices
{
    internal interface ISuiteDeviceRepository : IDeviceRepository3
    {
        bool Dirty { get; }

        Task<int> SaveAsync();

    }
}
