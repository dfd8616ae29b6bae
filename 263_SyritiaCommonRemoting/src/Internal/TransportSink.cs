/*
 * Owns the connection for a remoting client. It connects an ICommunicationChannel and wraps the
 * channel's stream in an SslStream or a RemotingSecurityLayer, then optionally in a 1 MiB
 * BufferedStream, and finally in the RemotingStream that callers use. IsConnected reflects whether
 * that RemotingStream exists. Disconnect disposes the RemotingStream before disconnecting the
 * channel and ignores fatal and socket errors, while Dispose performs the same two steps in
 * reverse order without catching. The syncRoot given to the constructor is also handed to the
 * security layer, so both lock the same object.
 */
using System;
using System.IO;
using System.Net.Security;
using System.Security.Authentication;

namespace Syritia.CommonRemoting.Internal {
	using System.Diagnostics;

	using System.Security.Cryptography.X509Certificates;

	/// <summary>
	/// Provides a transport sink for remoting streams.
	/// </summary>
	[SwitchAttribute("Syritia.Remoting", typeof(System.Diagnostics.SourceSwitch))]
	internal class TransportSink : IDisposable {
		object syncRoot;
		ICommunicationChannel communicationChannel;
		RemotingStream remotingStream = null;
		ISecurityLayer securityLayer = null;
		SslStream secureStream = null;

		/// <exception cref="ArgumentNullException">
		/// <paramref name="syncRoot"/> is <i>null</i>.
		/// </exception>
		internal TransportSink(object syncRoot) {
			if(syncRoot == null)
				throw new ArgumentNullException("syncRoot");

			this.syncRoot = syncRoot;
		}

		public void Dispose() {
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}

		protected virtual void Dispose(bool disposing) {
			if (disposing) {
				if (this.communicationChannel != null) {
					this.communicationChannel.Disconnect();
					this.communicationChannel = null;
				}
				if (this.remotingStream != null) {
					this.remotingStream.Dispose();
					this.remotingStream = null;
				}
			}
		}

		internal bool IsConnected {
			get {
				return this.remotingStream != null;
			}
		}

		internal bool IsEncrypted {
			get {
				return this.secureStream != null;
			}
		}

		internal RemotingStream RemotingStream {
			get {
				return this.remotingStream;
			}
		}

		internal object SyncRoot {
			get {
				return this.syncRoot;
			}
		}

		internal ISecurityLayer SecurityLayer {
			get {
				return this.securityLayer;
			}
		}

		internal bool Connect(ICommunicationChannel communicationChannel, bool bufferStream, bool throwException, bool encrypt, string serverName, RemoteCertificateValidationCallback validationCallback) {
			// An existing chain is torn down first, so DecorateStream always starts from an empty
			// chain.
			if (this.IsConnected)
				this.Disconnect();

			this.communicationChannel = communicationChannel;
			bool result = this.communicationChannel.Connect(throwException);

			if (result) {
				Stream stream = this.communicationChannel.GetCommunicationStream();
				DecorateStream(stream, bufferStream, encrypt, serverName, validationCallback);
			}
			return result;
		}

		internal void Disconnect() {
			try {
				if (this.remotingStream != null) {
					this.remotingStream.Dispose();
					this.remotingStream = null;
				}
				this.secureStream = null;

				if (communicationChannel != null) {
					communicationChannel.Disconnect();
					communicationChannel = null;
				}
			}
			catch (CommonRemotingFatalException) { }
			catch (System.Net.Sockets.SocketException) { }	// failures while disconnecting are ignored
		}

		void DecorateStream(Stream stream, bool buffered, Boolean encrypt, string serverName, RemoteCertificateValidationCallback validationCallback) {
			// Already decorated: the existing chain is kept.
			if (this.remotingStream != null)
				return;

			if (encrypt) {
				if(validationCallback == null)
					this.secureStream = new SslStream(stream, true);
				else
					this.secureStream = new SslStream(stream, true, validationCallback);

				stream = this.secureStream;
			}
			else {
				// Without TLS, the security layer starts in pass-through mode; framing begins only
				// when InitializeProtection is called through SecurityLayer.
				this.securityLayer = new Internal.RemotingSecurityLayer(stream, SyncRoot);
				stream = (Stream)this.securityLayer;
			}

			// Buffering applies only on the non-TLS path and sits above the security layer, so
			// small writes gather into larger frames.
			if (buffered && !encrypt)
				stream = new BufferedStream(stream, 1024 * 1024);

			// The TLS handshake runs before the RemotingStream is built, offering no client
			// certificates and skipping revocation checks; if it throws, remotingStream stays null
			// and IsConnected remains false.
			if (encrypt) 
				this.secureStream.AuthenticateAsClient(serverName, new X509CertificateCollection(), SslProtocols.Tls|SslProtocols.Tls11|SslProtocols.Tls12, false);

			// Finish chain
			this.remotingStream = new RemotingStream(stream, this.secureStream != null, false /*do not leave open*/);
		}
	}//of class TransportSink
}//of namespace Syritia.CommonRemoting.Internal
