/*
 * Declares an asynchronous lookup that yields an ENGP device for a logical address path, with
 * optional cancellation.
 */
using Zallevia.Engp.Workflows;
using Zallevia.Engt.Contract;
using System.Threading;
using System.Threading.Tasks;

namespace Zallevia.Engp.Engt
{
    public interface IEngpDeviceProvider
    {
        Task<IEngpDevice> GetEngpDeviceAsync(LogicAddressPath addressPath, CancellationToken cancellationToken = default);

    }
}
