/*
 * Opens connections to TAddress values, closes them by connection Id and reports state per
 * address; connect and disconnect return IResult outcomes.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

namespace Zallevia.Common.Contract.Net
{
    public interface IConnectionService<TConnection, in TAddress>
        where TConnection : IConnection<TAddress>
    {
        Task<IResult<TConnection>> ConnectAsync(TAddress address, CancellationToken ct = default);

        Task<IResult> DisconnectAsync(Guid connectionId);

        ConnectionState GetState(TAddress address);
    }
}
