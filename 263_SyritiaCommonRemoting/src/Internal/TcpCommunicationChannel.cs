/*
 * Opens a TCP connection to the host and port in TcpCommunicationSettings and exposes the socket's
 * stream. Connect drops any live connection first, then calls TryConnect, which waits on an
 * asynchronous connect for at most the configured timeout and closes the client on timeout or
 * error. Failures return false or, when throwException is set, raise a
 * CommonRemotingFatalException.
 */
namespace Syritia.CommonRemoting.Internal {
	using System;
	using System.Net;
	using System.Net.Sockets;
	using System.Threading;
	using System.Globalization;
	using System.Diagnostics;
	using System.IO;


	internal class TcpCommunicationChannel : RemotingCommunicationChannel {
		readonly TcpCommunicationSettings settings;
		SyritiaTcpClient tcpClient;

		public TcpCommunicationChannel(TcpCommunicationSettings settings) {
			this.settings = settings;
		}//of constructor

		public override bool Connect(bool throwException) {
			Boolean result = false;

			// Disconnect now
			if (this.tcpClient != null && this.tcpClient.Connected)
				this.Disconnect();

			IPAddress address;
			// A literal IP address is used as is; otherwise the host name goes through
			// DnsResolver, and a null result counts as unresolved.
			if (IPAddress.TryParse(this.settings.Host, out address) == false)
				address = Syritia.CommonRemoting.DnsResolver.GetAddress(this.settings.Host);

			// An unresolved host with throwException false returns false without creating a
			// client.
			if (address == null) {
				if (throwException)
					throw new CommonRemotingFatalException(String.Format(CultureInfo.InvariantCulture, "Cannot connect to {0}:{1}", this.settings.Host, this.settings.Port));
			}
			else {
				this.tcpClient = new SyritiaTcpClient();
				this.tcpClient.SendTimeout = this.settings.SendTimeout;
				this.tcpClient.ReceiveTimeout = this.settings.ReceiveTimeout;

				Exception connectException;
				if (!TryConnect(this.tcpClient, address, this.settings.Port, this.settings.ConnectTimeout, out connectException)) {
					if (throwException) {
						// A fatal exception from the connect attempt is rethrown unchanged;
						// anything else, including a timeout with no exception, is wrapped with
						// the settings in the message.
						if (connectException is CommonRemotingFatalException)
							throw connectException;
						throw new CommonRemotingFatalException(String.Format(CultureInfo.InvariantCulture, "Cannot connect to '{0}'", this.settings), connectException);
					}
				}
				else
					result = true;
			}

			return result;
		}//of func Connect

		public override void Disconnect() {
			if (this.tcpClient != null) {
				this.tcpClient.Close();
			}
		}//of func Disconnect

		/// <summary>
		/// Returns null when not connected, so callers must check the result.
		/// </summary>
		public override Stream GetCommunicationStream() {
			if (this.tcpClient != null && this.tcpClient.Connected)
				return this.tcpClient.GetStream();

			return null;
		}//of func GetCommunicationStream

		public override bool BufferStream {
			get {
				return true;
			}
		}

		[DebuggerNonUserCode]
		[DebuggerHidden]
		public static bool TryConnect(SyritiaTcpClient tcpClient, IPAddress ipAddress, int port, int connectTimeout, out Exception exception) {
			Boolean result = false;

			IAsyncResult connectResult = tcpClient.BeginConnect(ipAddress, port, null, null);
			WaitHandle waitHandle = connectResult.AsyncWaitHandle;
			exception = null;

			// A zero timeout means waiting without limit.
			if (connectTimeout == 0)
				connectTimeout = System.Threading.Timeout.Infinite;
			try {
				if (waitHandle.WaitOne(connectTimeout, false)) {
					tcpClient.EndConnect(connectResult);
					result = true;
				}
				else {
					// On timeout the client is closed, and exception stays null.
					tcpClient.Close();
				}
			}
			catch (Exception ex) {
				exception = ex;
				tcpClient.Close();
			}
			finally {
				// The wait handle is released on every path.
				waitHandle.Close();
			}

			return result;
		}
	}//of class TcpCommunicationChannel
}//of namespace Syritia.CommonRemoting.Internal
