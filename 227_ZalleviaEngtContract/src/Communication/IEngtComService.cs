/*
 * Declares an asynchronous send of an EngtRequest to a LogicAddressPath, returning a wrapped
 * EngtResponse.
 */
using System.Threading;
using System.Threading.Tasks;

namespace Zallevia.Engt.Contract.Communication
{
    public interface IEngtComService
    {
        Task<IEngtResult<EngtResponse>> SendAsync(LogicAddressPath addressPath, EngtRequest engtRequest, CancellationToken ct = default);
    }
}
