/*
 * Wraps an ISmiTcpService so that connecting yields a SmiTcpConnectionAdapter, wrapping the inner
 * connection before any caller code sees it.
 */
using System;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using Zallevia.Smi.Contract;

namespace Zallevia.Smi.ContractAdapter
{
    public class SmiTcpServiceAdapter
    {
        private readonly ISmiTcpService _service;

        public SmiTcpServiceAdapter(ISmiTcpService service)
        {
            _service = service;
        }

        public async Task<SmiTcpConnectionAdapter> ConnectAsync(IPAddress address,
            Action<SmiTcpConnectionAdapter> initConnection = null,
            CancellationToken ct = default(CancellationToken))
        {
            if (initConnection == null)
                return new SmiTcpConnectionAdapter(
                    await _service.ConnectAsync(address, (Action<ISmiTcpConnection>) null, ct));
            SmiTcpConnectionAdapter connection = null;
            // The adapter is built inside the service's callback, so initConnection receives the
            // wrapper. The method returns the captured adapter rather than ConnectAsync's result,
            // which stays null if the callback never runs.
            await _service.ConnectAsync(address, c =>
            {
                connection = new SmiTcpConnectionAdapter(c);
                initConnection(connection);
            }, ct);
            return connection;
        }
    }
}
