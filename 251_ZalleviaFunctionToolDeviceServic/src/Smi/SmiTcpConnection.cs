/*
 * Adapts a raw SMI connection to the ISmiTcpConnection contract. The constructor subscribes to the
 * inner connection's three events and re-raises each one through its own event source with this
 * wrapper as the sender, so subscribers see the wrapper and not the raw connection. State is cast
 * from one ConnectionState enum to the other by numeric value. SendReceiveAsync turns ordinary
 * failures into unsuccessful results but lets cancellation and timeouts escape, and
 * SendReceiveMultiAsync calls it once per frame, in order.
 */
using Zallevia.Common.Contract;
using Zallevia.Common.Contract.Net;
using Zallevia.Smi.Contract;
using Zallevia.Smi.Net;
using System;
using System.Net;
using System.Threading.Tasks;

namespace Zallevia.FunctionTool.DeviceServices.Smi
{
	internal class SmiTcpConnection : ISmiTcpConnection
	{
		private readonly EventSource<ISmiTcpConnection, ConnectionStateChangedEventArgs> _stateChanged;
		private readonly EventSource<ISmiTcpConnection, byte[]> _unsolicited;
		private readonly EventSource<ISmiTcpConnection, byte[]> _invalidFrameReceived;

		internal SmiRawConnection InnerConnection { get; }

		public SmiTcpConnection(IPAddress address, SmiRawConnection innerConnection)
		{
			this.Address = address;
			this.InnerConnection = innerConnection;
			this._stateChanged = new EventSource<ISmiTcpConnection, ConnectionStateChangedEventArgs>();
			this._unsolicited = new EventSource<ISmiTcpConnection, byte[]>();
			this._invalidFrameReceived = new EventSource<ISmiTcpConnection, byte[]>();
			// Each wrapper gets a fresh Id, so two wrappers over the same raw connection still
			// have different Ids.
			this.Id = Guid.NewGuid();

			this.InnerConnection.StateChanged += this.InnerConnection_StateChanged;
			this.InnerConnection.Unsolicited += this.InnerConnection_Unsolicited;
			this.InnerConnection.InvalidFrameReceived += this.InnerConnection_InvalidFrameReceived;
		}

		private void InnerConnection_InvalidFrameReceived(object sender, byte[] e)
		{
			this._invalidFrameReceived.Invoke(this, e);
		}

		private void InnerConnection_Unsolicited(object sender, byte[] e)
		{
			this._unsolicited.Invoke(this, e);
		}

		private void InnerConnection_StateChanged(object sender, (Zallevia.Smi.Net.ConnectionState oldState, Zallevia.Smi.Net.ConnectionState newState) e)
		{
			// The cast keeps the numeric value, so both ConnectionState enums must keep matching
			// member values or subscribers will see the wrong states.
			this._stateChanged.Invoke(this, () => new ConnectionStateChangedEventArgs((Common.Contract.Net.ConnectionState)e.oldState, (Common.Contract.Net.ConnectionState)e.newState));
		}

		public Task CloseAsync()
		{
			return this.InnerConnection.CloseAsync();
		}

		public Common.Contract.Net.ConnectionState State => (Common.Contract.Net.ConnectionState)this.InnerConnection.State;

		public Guid Id { get; }

		public IPAddress Address { get; }

		public IEventSource<ISmiTcpConnection, ConnectionStateChangedEventArgs> StateChanged => this._stateChanged;

		public IEventSource<ISmiTcpConnection, byte[]> Unsolicited => this._unsolicited;

		public IEventSource<ISmiTcpConnection, byte[]> InvalidFrameReceived => this._invalidFrameReceived;

		public async Task<Result<byte[]>> SendReceiveAsync(byte[] reqFrame, System.Threading.CancellationToken ct)
		{
			try
			{
				var rsp = await this.InnerConnection.SendReceiveAsync(reqFrame, ct);
				return new Result<byte[]>() { Data = rsp, Successful = true };
			}
			catch (OperationCanceledException)
			{
				// we handle cancelation above us
				throw;
			}
			catch (TimeoutException)
			{
				// we handle cancelation above us
				throw;
			}
			catch (Exception ex)
			{
				// Only the exception message is kept; the exception type and stack trace are lost.
				return new Result<byte[]>() { Message = ex.Message, Successful = false };
			}
		}

		/// <summary>
		/// Frames are sent one at a time, and each is awaited before the next; cancellation is
		/// checked before each send. A failing frame does not stop the loop: for three frames where
		/// the second throws a non-timeout error, the array holds three entries and the second is
		/// unsuccessful. A timeout or cancellation propagates and discards the results already
		/// gathered, and an empty input returns an empty array.
		/// </summary>
		public async Task<Result<byte[]>[]> SendReceiveMultiAsync(byte[][] reqFrames, System.Threading.CancellationToken ct)
		{
			var results = new System.Collections.Generic.List<Result<byte[]>>();
			foreach (var req in reqFrames)
			{
				if(ct.IsCancellationRequested)
				{
					throw new System.Threading.Tasks.TaskCanceledException();
				}
				results.Add(await this.SendReceiveAsync(req, ct));
			}
			return results.ToArray();
		}
	}
}
