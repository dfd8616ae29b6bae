/*
 * Provides a process-wide singleton that opens SMI TCP connections through one shared raw
 * connection manager and wraps each result in an SmiTcpConnection.
 */
using Zallevia.Smi.Contract;
using Zallevia.Smi.Net;
using System.Net;
using System.Threading;
using System.Threading.Tasks;

namespace Zallevia.FunctionTool.DeviceServices.Smi
{
	internal class SmiTcpService : ISmiTcpService
	{
		private static SmiTcpService _instance;

		private SmiTcpService()
		{
		}

		internal static SmiTcpService Instance
		{
			get
			{
				if (_instance == null)
				{
					// If two threads race here, CompareExchange publishes only the first instance
					// and the other is discarded, so every caller gets the same connection
					// manager.
					Interlocked.CompareExchange(ref _instance, new SmiTcpService(), null);
				}

				return _instance;
			}
		}

		public SmiRawTcpConnectionManager ConnectionManager { get; } = new SmiRawTcpConnectionManager();

		public async Task<ISmiTcpConnection> ConnectAsync(IPAddress address, CancellationToken ct = default)
		{
			var ip = address;
			var smiConnection = await this.ConnectionManager.ConnectAsync(address, ct: ct);
			return new SmiTcpConnection(ip, smiConnection);
		}

		public async Task<ISmiTcpConnection> ConnectAsync(IPAddress address, System.Action<ISmiTcpConnection> initConnection = null, CancellationToken ct = default)
		{
			if (initConnection is null)
			{
				var ip = address;
				var smiConnection = await this.ConnectionManager.ConnectAsync(address, ct: ct);
				return new SmiTcpConnection(ip, smiConnection);
			}
			else
			{
				SmiTcpConnection connection = null;
				// The wrapper is created and initialized inside the manager's callback rather than
				// after the await; if the callback never runs, null is returned.
				await this.ConnectionManager.ConnectAsync(address, c =>
				{
					connection = new SmiTcpConnection(address, c);
					initConnection(connection);
				}, ct);

				return connection;
			}
		}
	}
}
