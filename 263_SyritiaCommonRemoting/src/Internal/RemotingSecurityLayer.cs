/*
 * Wraps a transport stream and, once protection is initialized, turns writes into authenticated
 * and optionally encrypted frames, and accepts on read only frames that pass sequence and
 * integrity checks. Before InitializeProtection, and after ClearProtection, calls pass straight to
 * the transport. Writes collect payload in outBuf until a frame is full or Flush runs;
 * WriteBacklogSecured then builds the header, encrypts, appends the truncated HMAC and sends the
 * frame. Read pulls raw bytes into inBuf through ReadSecured, which validates one frame at a time
 * and leaves its plaintext in place for Read to copy out. All buffer state is guarded by the
 * shared SyncRoot lock.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Security.Cryptography;
using Syritia.CommonRemoting.Security;
using Syritia.CommonRemoting.Security.Cryptography;

namespace Syritia.CommonRemoting.Internal {
	/// <summary>
	/// Implements ISecurityLayer as a Stream so it can sit in a stream chain. The SyncRoot monitor
	/// is reentrant, so the nested Flush calls made from Read, Close and Dispose while the lock is
	/// held do not deadlock.
	/// </summary>
	[EditorBrowsable(EditorBrowsableState.Never)]
	internal class RemotingSecurityLayer : Stream, ISecurityLayer {
		Stream transportStream = null;
		bool isSecure = false;
		/// <summary>
		/// Largest payload one frame carries, sized so that header, IV, encryption header, payload,
		/// padding and ICV all fit in the buffer; see InitializeProtection.
		/// </summary>
		int netBufferSize = 0;
		HMAC macOut = null;
		HMAC macIn = null;
		SymmetricAlgorithm cipherOut = null;
		SymmetricAlgorithm cipherIn = null;
		/// <summary>
		/// Count of leading HMAC output bytes stored at the end of each frame.
		/// </summary>
		int icvBytes = 0;
		/// <summary>
		/// Cipher block size in bytes, or 1 without encryption so that every padding and rounding
		/// modulo against it yields zero.
		/// </summary>
		int blockSize = 0;
		/// <summary>
		/// Two zero bytes, a 16-bit little-endian frame length and a 32-bit little-endian sequence
		/// number.
		/// </summary>
		int constantHeaderLength = 8;
		/// <summary>
		/// Bytes between the constant header and the payload: the IV plus the 4-byte length header
		/// when encrypting, otherwise 0.
		/// </summary>
		int encryptionHeaderLength = 0;
		/// <summary>
		/// The part of the encryption header that is encrypted together with the payload, namely
		/// the 4-byte length; the IV stays in clear.
		/// </summary>
		int encryptedHeaderPortionLength = 0;
		/// <summary>
		/// Raw received bytes. The Insecure counters track bytes not yet consumed as frames, and
		/// the Secured counters track the verified plaintext of the current frame inside this same
		/// buffer.
		/// </summary>
		byte[] inBuf = null;
		int inAvailSecured = 0;
		int inPosSecured = 0;
		int inAvailInsecure = 0;
		int inReadPosInsecure = 0;
		/// <summary>
		/// Frame under construction; payload is copied in after both headers, so the whole frame is
		/// built and encrypted in place.
		/// </summary>
		byte[] outBuf = null;
		int outBacklog = 0;
		/// <summary>
		/// Per-direction frame counters starting at 1; zero means the counter has wrapped, and no
		/// more frames may be sent or accepted.
		/// </summary>
		int nextInputSequence = 0;
		int nextOutputSequence = 0;
		RNGCryptoServiceProvider randomNumberGenerator = null;

		/// <summary>
		/// Protection starts off, so the layer passes data through until InitializeProtection
		/// succeeds.
		/// </summary>
		public RemotingSecurityLayer(Stream transportStream, object syncRoot) {
			if (transportStream == null)
				throw new System.ArgumentNullException("transportStream");
			this.SyncRoot = syncRoot;
			this.transportStream = transportStream;
		}

		/// <summary>
		/// The Flush inside Dispose sends any pending secured payload before the transport is
		/// closed.
		/// </summary>
		public override void Close() {
			lock (this.SyncRoot) {
				this.Dispose(true);
			}
		}

		protected override void Dispose(bool disposing) {
			if (disposing) {
				if (this.transportStream != null) {
					// Flushing first sends the backlog as a final frame; that needs the MAC and
					// cipher, so it must run before they are cleared below.
					this.Flush();
					this.transportStream.Close();
				}
				if (this.macOut != null) {
					this.macOut.Clear();
				}
				if (this.macIn != null) {
					this.macIn.Clear();
				}
				if (this.cipherOut != null) {
					this.cipherOut.Clear();
				}
				if (this.cipherIn != null) {
					this.cipherIn.Clear();
				}
				if (this.randomNumberGenerator != null) {
					this.randomNumberGenerator.Dispose();
				}
			}

			// References are dropped even when not disposing, so buffers and algorithm objects are
			// no longer reachable from this instance.
			this.transportStream = null;
			this.macOut = null;
			this.macIn = null;
			this.inBuf = null;
			this.outBuf = null;
			this.cipherOut = null;
			this.cipherIn = null;
			this.randomNumberGenerator = null;

			base.Dispose(disposing);
		}

		#region ISecurityLayer members
		/// <exception cref="ArgumentNullException">
		/// <para><paramref name="protectionProperties"/> is <i>null</i>.</para>
		/// </exception>
		/// <exception cref="ArgumentOutOfRangeException">
		/// <para><paramref name="protectionProperties"/> references an algorithm which is not supported by the current operating system.</para>
		/// <para>-or-</para>
		/// <para>a required length of protection attribute is invalid.</para>
		/// </exception>
		public void InitializeProtection(int bufferSize, DataProtectingProperties protectionProperties) {
			if (protectionProperties == null)
				throw new System.ArgumentNullException("protectionProperties");
			lock (this.SyncRoot) {
				// Releases any previous keys, buffers and counters first; unsent secured backlog
				// is discarded here, unlike ClearProtection, which flushes it.
				this._ClearProtection();

				// Separate HMAC instances per direction each keep their own key; the peer's
				// outbound key must equal this side's inbound key for its frames to verify.
				this.macOut = HMAC.Create(protectionProperties.AuthenticationAlgorithm.Name);
				this.macIn = HMAC.Create(protectionProperties.AuthenticationAlgorithm.Name);
				if (this.macOut == null || this.macIn == null)
					throw new System.ArgumentOutOfRangeException("protectionProperties", protectionProperties, "the algorithm referenced by the property AuthenticationAlgorithm.Name is not supported");

				if (protectionProperties.AuthenticationKeyOut.Data == null)
					throw new System.ArgumentOutOfRangeException("protectionProperties", protectionProperties, "property AuthenticationKeyOut.Data must not be null");
				if (protectionProperties.AuthenticationKeyIn.Data == null)
					throw new System.ArgumentOutOfRangeException("protectionProperties", protectionProperties, "property AuthenticationKeyIn.Data must not be null");

				this.macOut.Key = protectionProperties.AuthenticationKeyOut.Data;
				this.macIn.Key = protectionProperties.AuthenticationKeyIn.Data;

				// ResultBytes may truncate the MAC but never exceed its output; for example, a
				// 32-byte hash allows any ResultBytes up to 32.
				if (protectionProperties.AuthenticationAlgorithm.ResultBytes > this.macOut.HashSize / 8 || protectionProperties.AuthenticationAlgorithm.ResultBytes > this.macIn.HashSize / 8)
					throw new System.ArgumentOutOfRangeException("protectionProperties", protectionProperties, "property AuthenticationAlgorithm.ResultBytes does not match the actual output size of the algorithm");

				if (protectionProperties.EncryptionAlgorithm == null) {
					this.cipherOut = null;
					this.cipherIn = null;
				}
				else {
					this.cipherOut = SymmetricAlgorithm.Create(protectionProperties.EncryptionAlgorithm.Name);
					this.cipherIn = SymmetricAlgorithm.Create(protectionProperties.EncryptionAlgorithm.Name);
					if (this.cipherIn == null || this.cipherOut == null)
						throw new System.ArgumentOutOfRangeException("protectionProperties", protectionProperties, "the algorithm referenced by the property EncryptionAlgorithm.Name is not supported");

					if (protectionProperties.EncryptionKeyOut == null || protectionProperties.EncryptionKeyOut.Data == null)
						throw new System.ArgumentOutOfRangeException("protectionProperties", protectionProperties, "property EncryptionKeyOut.Data must not be null");
					if (protectionProperties.EncryptionKeyIn == null || protectionProperties.EncryptionKeyIn.Data == null)
						throw new System.ArgumentOutOfRangeException("protectionProperties", protectionProperties, "property EncryptionKeyIn.Data must not be null");

					// CBC is fixed here, which makes InitializationVectorIsNeeded true whenever a
					// cipher is set, so every encrypted frame carries a fresh IV.
					this.cipherOut.Mode = CipherMode.CBC;
					this.cipherIn.Mode = CipherMode.CBC;
					if (!this.cipherOut.ValidKeySize(protectionProperties.EncryptionKeyOut.Data.Length * 8))
						throw new System.ArgumentOutOfRangeException("protectionProperties", protectionProperties, "property EncryptionkeyOut.Data is of invalid size");
					if (!this.cipherIn.ValidKeySize(protectionProperties.EncryptionKeyIn.Data.Length * 8))
						throw new System.ArgumentOutOfRangeException("protectionProperties", protectionProperties, "property EncryptionkeyIn.Data is of invalid size");

					this.cipherOut.Key = protectionProperties.EncryptionKeyOut.Data;
					// No library padding: WriteBacklogSecured zero-pads to the block size itself,
					// and the encrypted length header lets the reader drop that padding.
					this.cipherOut.Padding = PaddingMode.None;
					this.cipherIn.Key = protectionProperties.EncryptionKeyIn.Data;
					this.cipherIn.Padding = PaddingMode.None;

					// The configured block size must equal the cipher's, because the frame layout
					// and the netBufferSize rounding use the configured value.
					if (protectionProperties.EncryptionAlgorithm.BlockSizeBytes != this.cipherOut.BlockSize / 8 || protectionProperties.EncryptionAlgorithm.BlockSizeBytes != this.cipherIn.BlockSize / 8)
						throw new System.ArgumentOutOfRangeException("protectionProperties", protectionProperties, "property EncryptionAlgorithm.BlockSizeBytes does not match the actual input / output size of the algorithm");
				}//of [EncryptionAlgorithm != null]

				this.icvBytes = protectionProperties.AuthenticationAlgorithm.ResultBytes;

				if (protectionProperties.EncryptionAlgorithm == null) {
					// With block size 1, every modulo against it is zero, so no padding and no
					// rounding occur.
					this.blockSize = 1;
					this.encryptionHeaderLength = 0;
					this.encryptedHeaderPortionLength = 0;
				}
				else {
					this.blockSize = protectionProperties.EncryptionAlgorithm.BlockSizeBytes;
					this.encryptionHeaderLength = 4;	// message length
					this.encryptedHeaderPortionLength = this.encryptionHeaderLength;

					if (this.InitializationVectorIsNeeded)
						this.encryptionHeaderLength += this.blockSize;
				}

				// Reduce the net buffer size by the header, encryption IV, and the ICV. Furthermore, the net size must be a multiple of the block size (using CBC style; no phantom CTS for now).
				this.netBufferSize = Math.Min(bufferSize, 65535) - this.constantHeaderLength - this.encryptionHeaderLength - this.icvBytes;
				// The cap of 65535 keeps every frame length within the 16-bit length field.
				// Example without encryption: bufferSize 1024 and 32 ICV bytes give 1024 - 8 - 0 -
				// 32 = 984.
				if (this.netBufferSize < 1 || this.netBufferSize > 65535)
					throw new System.ArgumentOutOfRangeException("bufferSize");
				// Guarantees the rounding below stays positive; a net size below blockSize minus 4
				// would be rounded to -4.
				if (this.netBufferSize < this.blockSize - this.encryptedHeaderPortionLength)
					throw new System.ArgumentOutOfRangeException("bufferSize");

				// Rounds down so that the 4-byte length header plus a full payload is a whole
				// number of blocks. Example with 16-byte blocks, a 16-byte IV and 20 ICV bytes at
				// bufferSize 4096: 4096 - 8 - 20 - 20 = 4048, then 4048 - (4052 % 16) = 4044, so a
				// full frame is 8 + 20 + 4044 + 20 = 4092 bytes.
				this.netBufferSize -= (this.netBufferSize + this.encryptedHeaderPortionLength) % this.blockSize;

				// The buffers are sized from bufferSize itself rather than the capped value, so
				// each one always holds a whole frame.
				if (this.CanRead)
					this.inBuf = new byte[bufferSize];

				if (this.CanWrite) {
					this.outBuf = new byte[bufferSize];
					// isSecure is still false here, so this only flushes the transport, pushing
					// out plain bytes written before protection starts.
					this.Flush();
				}

				this.nextInputSequence = 1;
				this.nextOutputSequence = 1;
				if (this.InitializationVectorIsNeeded)
					this.randomNumberGenerator = new RNGCryptoServiceProvider();
				else
					this.randomNumberGenerator = null;

				// Set last, so any exception above leaves the layer in the cleared pass-through
				// state.
				this.isSecure = true;
			}//of lock
		}

		/// <summary>
		/// Pending secured payload goes out as a final protected frame before the keys are dropped;
		/// after that, data passes through unprotected.
		/// </summary>
		public void ClearProtection() {
			lock (this.SyncRoot) {
				if (this.isSecure && this.CanWrite)
					this.Flush();

				this._ClearProtection();
			}
		}

		void _ClearProtection() {
			lock (this.SyncRoot) {
				this.isSecure = false;		// dont't flush here

				this.inBuf = null;
				this.outBuf = null;
				this.outBacklog = 0;
				this.inAvailSecured = 0;
				this.inPosSecured = 0;
				this.inAvailInsecure = 0;
				this.inReadPosInsecure = 0;

				this.netBufferSize = 0;
				this.icvBytes = 0;
				this.blockSize = 0;
				this.encryptionHeaderLength = 0;
				this.encryptedHeaderPortionLength = 0;

				if (this.macOut != null) {
					this.macOut.Clear();
					this.macOut = null;
				}
				if (this.macIn != null) {
					this.macIn.Clear();
					this.macIn = null;
				}
				if (this.cipherOut != null) {
					this.cipherOut.Clear();
					this.cipherOut = null;
				}
				if (this.cipherIn != null) {
					this.cipherIn.Clear();
					this.cipherIn = null;
				}
				if (this.randomNumberGenerator != null) {
					this.randomNumberGenerator.Dispose();
					this.randomNumberGenerator = null;
				}
			}//of lock
		}
		#endregion

		#region Delegating properties
		public override bool CanRead {
			get {
				return this.transportStream.CanRead;
			}
		}

		public override bool CanSeek {
			get {
				return this.transportStream.CanSeek;
			}
		}

		public override bool CanWrite {
			get {
				return this.transportStream.CanWrite;
			}
		}

		public override bool CanTimeout {
			get {
				return this.transportStream.CanTimeout;
			}
		}

		public override int ReadTimeout {
			get {
				lock (this.SyncRoot) {
					return this.transportStream.ReadTimeout;
				}
			}
			set {
				lock (this.SyncRoot) {
					this.transportStream.ReadTimeout = value;
				}
			}
		}

		public override int WriteTimeout {
			get {
				lock (this.SyncRoot) {
					return this.transportStream.WriteTimeout;
				}
			}
			set {
				lock (this.SyncRoot) {
					this.transportStream.WriteTimeout = value;
				}
			}
		}
		#endregion
		#region Reading and writing
		#region Reading and writing overrides
		/// <summary>
		/// When protected, the base Stream implementation reads through the overridden Read with a
		/// one-byte buffer, so the byte comes from decrypted frame data.
		/// </summary>
		public override int ReadByte() {
			lock (this.SyncRoot) {
				if (!this.isSecure)
					return this.transportStream.ReadByte();

				return base.ReadByte();
			}
		}

		/// <summary>
		/// Protected single bytes go through Write and join the backlog instead of each forming a
		/// frame.
		/// </summary>
		public override void WriteByte(byte value) {
			lock (this.SyncRoot) {
				if (!this.isSecure) {
					this.transportStream.WriteByte(value);
				}
				else {
					base.WriteByte(value);
				}
			}
		}

		/// <exception cref="Security.CommonRemotingSequenceOverflowException">
		/// Maxmimum output sequence number has been exceeded.
		/// </exception>
		public override void Flush() {
			lock (this.SyncRoot) {
				if (!this.isSecure) {
					this.transportStream.Flush();
					return;
				}

				// A partial frame is sent only here or when Write fills a frame; without a Flush,
				// the peer never receives trailing payload.
				if (this.outBacklog > 0)
					this.WriteBacklogSecured();

				this.transportStream.Flush();
			}//of lock
		}

		/// <exception cref="Security.CommonRemotingSequenceOverflowException">
		/// Maxmimum output sequence number has been exceeded.
		/// </exception>
		void WriteBacklogSecured() {
			// Zero marks exhausted numbering: counting starts at 1, and only a wrap of the 32-bit
			// counter yields 0 again.
			if (this.nextOutputSequence == 0)
				throw new Security.CommonRemotingSequenceOverflowException("output sequence numbers are exhausted");

			// compute number of encryption padding bytes
			int paddingCount = (this.encryptedHeaderPortionLength + this.outBacklog) % this.blockSize;
			// Example with 16-byte blocks: a 10-byte backlog plus the 4-byte length header is 14,
			// so 2 padding bytes round it to 16.
			if (paddingCount != 0)
				paddingCount = this.blockSize - paddingCount;

			// compute message length
			int outMessageLength = this.constantHeaderLength + this.encryptionHeaderLength + this.outBacklog + paddingCount + this.icvBytes;

			// message length
			this.outBuf[0] = 0;
			this.outBuf[1] = 0;
			// The frame length goes into bytes 2 and 3, low byte first; continuing the example
			// with a 16-byte IV and 20 ICV bytes, 8 + 20 + 10 + 2 + 20 gives a 60-byte frame.
			this.outBuf[2] = (byte)outMessageLength;
			this.outBuf[3] = (byte)(outMessageLength >> 8);

			// sequence number
			this.outBuf[4] = (byte)this.nextOutputSequence;
			this.outBuf[5] = (byte)(this.nextOutputSequence >> 8);
			this.outBuf[6] = (byte)(this.nextOutputSequence >> 16);
			this.outBuf[7] = (byte)(this.nextOutputSequence >> 24);

			// The IV goes in clear right after the constant header, followed by the 4-byte
			// plaintext length that is encrypted with the payload.
			if (this.EncryptionIsApplied) {
				int offset = this.constantHeaderLength;

				if (this.InitializationVectorIsNeeded) {
					// fill initialization vector
					byte[] newIv = new byte[this.blockSize];

					// A fresh random IV per frame, also assigned to the cipher so the encryptor
					// created below chains from it.
					this.randomNumberGenerator.GetBytes(newIv);
					System.Buffer.BlockCopy(newIv, 0, this.outBuf, offset, this.blockSize);
					offset += this.blockSize;

					this.cipherOut.IV = newIv;
				}

				// encryption header
				this.outBuf[offset++] = 0;
				this.outBuf[offset++] = 0;
				// Only the 16-bit payload length is stored, which suffices because netBufferSize
				// never exceeds 65535.
				this.outBuf[offset++] = (byte)this.outBacklog;
				this.outBuf[offset++] = (byte)(this.outBacklog >> 8);
			}

			// clear padding bytes
			if (paddingCount > 0)
				System.Array.Clear(this.outBuf, this.constantHeaderLength + this.encryptionHeaderLength + this.outBacklog, paddingCount);

			// encrypt
			if (this.EncryptionIsApplied) {
				using (ICryptoTransform encryptor = this.cipherOut.CreateEncryptor()) {
					// Encrypts in place from the length header through the padding, leaving the
					// constant header and IV readable; a new encryptor per frame restarts CBC
					// chaining from that frame's IV.
					this.TransformBuffer(encryptor, this.outBuf, this.constantHeaderLength + this.encryptionHeaderLength - this.encryptedHeaderPortionLength, this.encryptedHeaderPortionLength + this.outBacklog + paddingCount);
				}
			}

			// clear ICV space
			System.Array.Clear(this.outBuf, outMessageLength - this.icvBytes, this.icvBytes);

			// add ICV
			System.Buffer.BlockCopy(this.macOut.ComputeHash(this.outBuf, 0, outMessageLength), 0, this.outBuf, outMessageLength - this.icvBytes, this.icvBytes);

			try {
				this.transportStream.Write(this.outBuf, 0, outMessageLength);
			}
			finally {	// the sequence number advances and the backlog is dropped, also on failure
				this.nextOutputSequence = this.nextOutputSequence + 1;
				this.outBacklog = 0;
			}//of try{}finally{}
		}//of func WriteBacklogSecured

		// iterative version to cope with limited buffer sizes of transformers (apparently some do not support multiple blocks)
		void TransformBuffer(ICryptoTransform transform, byte[] buffer, int offset, int length) {
			// Both callers pass lengths that are whole blocks, so each step transforms in place
			// and advances by the count TransformBlock reports.
			int consumed = 0;
			while (consumed < length) {
				int remaining = length - consumed;

				// Permit multiple blocks, but limit maximum number by block size to avoid agressive buffer sizes.
				if (remaining > this.blockSize && transform.CanTransformMultipleBlocks == false)
					remaining = this.blockSize;

				// Input and output share the buffer, so plaintext is overwritten by ciphertext or
				// the reverse.
				int transformed = transform.TransformBlock(buffer, offset + consumed, remaining, buffer, offset + consumed);

				consumed += transformed;
			}
		}

		public override long Length {
			get { throw new NotImplementedException(); }
		}

		public override void SetLength(long value) {
			throw new NotImplementedException();
		}

		public override long Position {
			get {
				throw new NotImplementedException();
			}
			set {
				throw new NotImplementedException();
			}
		}

		/// <exception cref="System.ArgumentNullException">
		/// <para><paramref name="buffer"/> is <i>null</i>.</para>
		/// </exception>
		/// <exception cref="System.ArgumentOutOfRangeException">
		/// <para><paramref name="count"/> or <paramref name="offset"/> is negative.</para>
		/// <para>-or-</para>
		/// <para><paramref name="offset"/> plus <paramref name="count"/> exceeds the buffer length.</para>
		/// </exception>
		public override int Read(byte[] buffer, int offset, int count) {
			lock (this.SyncRoot) {
				if (!this.isSecure)
					return this.transportStream.Read(buffer, offset, count);

				// Buffered output is sent before any blocking read, so it is not held back while
				// this call waits for input.
				if (this.outBacklog > 0)
					this.Flush();

				if (buffer == null)
					throw new System.ArgumentNullException("buffer");
				if (count < 0)
					throw new System.ArgumentOutOfRangeException("count", "is negative");
				if (offset < 0)
					throw new System.ArgumentOutOfRangeException("offset", "is negative");
				if (offset + count > buffer.Length)
					throw new System.ArgumentOutOfRangeException("offset", "plus count exceed buffer length");

				if (count < 1)
					return 0;

				// A new frame is fetched only when the current one is used up; false from
				// ReadSecured means the transport ended, reported as 0.
				if (this.inAvailSecured < 1 && !this.ReadSecured(count))
					return 0;

				int totalRead = 0;

				// Copies at most what remains of the current frame, so one call never spans two
				// frames and may return fewer than count bytes.
				while (this.inAvailSecured > 0 && count > 0) {
					buffer[offset++] = this.inBuf[this.inPosSecured++];
					this.inAvailSecured--;
					count--;
					totalRead++;
				}

				return totalRead;
			}//of lock
		}//of Read

		/// <exception cref="Security.CommonRemotingSequenceOverflowException">
		/// <para>Maximum input sequence number has been exceeded.</para>
		/// </exception>
		/// <exception cref="Security.CommonRemotingSecurityException">
		/// <para>Received sequence number mismatch.</para>
		/// <para>-or-</para>
		/// <para>Message integrity check faield,</para>
		/// <para>-or-</para>
		/// <para>Decrypted message exceeds security frame.</para>
		/// </exception>
		bool ReadSecured(int count) {
			if (this.nextInputSequence == 0)
				throw new Syritia.CommonRemoting.Security.CommonRemotingSequenceOverflowException("input sequence numbers are exhausted");

			// Compact - move remaining bytes to the front
			if (this.inAvailInsecure > 0 && this.inReadPosInsecure > 0) {
				System.Buffer.BlockCopy(this.inBuf, this.inReadPosInsecure, this.inBuf, 0, this.inAvailInsecure);
				this.inReadPosInsecure = 0;
			}

			// Read until we have a full message to process
			for (int requestBytes = this.ComputeBytesToRead(count); requestBytes > 0; requestBytes = this.ComputeBytesToRead(count)) {
				// Reads append after the bytes already held and stop once a whole frame is
				// present; any surplus the transport returns stays for the next call.
				int actual = this.transportStream.Read(this.inBuf, this.inAvailInsecure, requestBytes);
				// End of stream before a complete frame reports no data.
				if (actual < 1)
					return false;

				this.inAvailInsecure += actual;
			}//of while not a complete message

			// Message length
			int inMessageLength = this.ComputeInMessageLength();

			// How many bytes remain in the message buffer after our message has been consumed?
			this.inAvailInsecure -= inMessageLength;
			// Marks where the next frame's bytes begin, for the compaction on the next call.
			this.inReadPosInsecure = inMessageLength;

	   		// Sequence number
			int intraSequenceNumber = (int)this.inBuf[4] | ((int)this.inBuf[5] << 8) | ((int)this.inBuf[6] << 16) | ((int)this.inBuf[7] << 24);
			// The sequence number lies inside the MAC-protected region; any lost, repeated or
			// reordered frame fails this comparison.
			if (intraSequenceNumber != this.nextInputSequence)
				throw new Syritia.CommonRemoting.Security.CommonRemotingSecurityException("mismatching sequence number: got " + intraSequenceNumber.ToString() + " expected " + this.nextInputSequence.ToString());

			// Check integrity
			// The ICV is computed over a copy of the message whose ICV field is cleared.
			byte[] comparisonBuffer = new byte[inMessageLength];
			System.Buffer.BlockCopy(this.inBuf, 0, comparisonBuffer, 0, inMessageLength - this.icvBytes);
			System.Array.Clear(comparisonBuffer, inMessageLength - this.icvBytes, this.icvBytes);
			byte[] hash = this.macIn.ComputeHash(comparisonBuffer, 0, inMessageLength);

			// Only the first icvBytes of the computed hash are compared, matching the truncation
			// on the sending side; the input counter advances only after the whole frame verifies.
			for (int i = 0; i < this.icvBytes; i++) {
				if (hash[i] != this.inBuf[inMessageLength - this.icvBytes + i])
					throw new Security.CommonRemotingSecurityException("message cannot be authenticated");
			}

			this.nextInputSequence = this.nextInputSequence + 1;

			// skip message header
			this.inAvailSecured = inMessageLength - this.icvBytes - this.constantHeaderLength;
			// Without encryption, the payload is everything between the 8-byte header and the ICV.
			this.inPosSecured = this.constantHeaderLength;

			// decrypt
			if (this.EncryptionIsApplied) {
				// The IV is exactly one block, so the whole region after the header must still be
				// a whole number of blocks.
				if (this.inAvailSecured % this.blockSize != 0)
					throw new Security.CommonRemotingSecurityException("encrypted message is not a multiple of the negotiated block size");

				// get / skip CBC initialization vector
				if (this.InitializationVectorIsNeeded) {
					byte[] iv = new byte[this.blockSize];
					System.Buffer.BlockCopy(this.inBuf, this.inPosSecured, iv, 0, this.blockSize);
					this.cipherIn.IV = iv;
					this.inPosSecured += this.blockSize;
					this.inAvailSecured -= this.blockSize;
				}

				// decrypt
				using (ICryptoTransform decryptor = this.cipherIn.CreateDecryptor()) {
					this.TransformBuffer(decryptor, this.inBuf, this.inPosSecured, this.inAvailSecured);
				}

				// process encryption header
				int originalLength = this.inBuf[this.inPosSecured + 2] + (this.inBuf[this.inPosSecured + 3] << 8);

				// Example with 16-byte blocks and 20 ICV bytes: a 60-byte frame leaves 32 bytes,
				// 16 of them after the IV; a decrypted length of 10 fits within 16 - 4 = 12, so 10
				// payload bytes are exposed and the 2 padding bytes are ignored.
				if (originalLength > this.inAvailSecured - this.encryptedHeaderPortionLength) {	// note the encryption header is considered included in the message implied length
					throw new Syritia.CommonRemoting.Security.CommonRemotingSecurityException("decrypted message is authentic but its original length exceeds the security frame");
				}

				// skip encryption header
				this.inPosSecured += 4;
				this.inAvailSecured = originalLength;
			}

			return true;
		}//of func ReadSecured

		/// <summary>
		/// Both directions get a cipher, or neither does, so checking cipherOut alone also decides
		/// decryption on the reading side.
		/// </summary>
		bool EncryptionIsApplied {
			get {
				return this.cipherOut != null;
			}
		}

		bool InitializationVectorIsNeeded {
			get {
				return this.EncryptionIsApplied &&
					this.cipherOut.Mode == CipherMode.CBC;
			}
		}

		/// <summary>
		/// Returns how many more raw bytes to request, or 0 once inBuf holds a complete frame.
		/// </summary>
		int ComputeBytesToRead(int count) {
			// Until the length field in bytes 2 and 3 has arrived, this asks for the smallest
			// frame that could carry count payload bytes, limited to the buffer's free space.
			if (this.inAvailInsecure < 4) {
				// still receiving the message length segment
				if (this.constantHeaderLength + this.encryptionHeaderLength + this.icvBytes + count > this.inBuf.Length)	// not all client reads may return, so don't overrun stream buffer
					return this.inBuf.Length - this.inAvailInsecure;
				else
					return this.constantHeaderLength + this.encryptionHeaderLength + this.icvBytes + count - this.inAvailInsecure;
			}

			int messageLength = this.ComputeInMessageLength();

			// Once the length is known, this requests all free buffer space; the transport returns
			// what it has, and the loop stops when the frame is complete.
			if (messageLength > this.inAvailInsecure)	// YES, strictly greater than
				return this.inBuf.Length - this.inAvailInsecure;

			return 0;
		} //of func ComputeBytesToRead

		/// <exception cref="Security.CommonRemotingSecurityException">
		/// <para>Message too large.</para>
		/// <para>-or-</para>
		/// <para>Message too short.</para>
		/// </exception>
		int ComputeInMessageLength() {
			// Bytes 0 and 1 are not consulted. Rejecting lengths above the buffer size or below
			// the fixed overhead keeps later offsets inside inBuf and keeps the ICV after the
			// headers.
			int messageLength = ((int)this.inBuf[3] << 8) + (int)this.inBuf[2];

			if (messageLength > this.inBuf.Length)
				throw new Syritia.CommonRemoting.Security.CommonRemotingSecurityException("message too large");

			if (messageLength < this.constantHeaderLength + this.encryptionHeaderLength + this.icvBytes)
				throw new Syritia.CommonRemoting.Security.CommonRemotingSecurityException("message too short");

			return messageLength;
		}

		public override long Seek(long offset, SeekOrigin origin) {
			throw new System.NotImplementedException();
		}

		/// <exception cref="System.ArgumentNullException">
		/// <para><paramref name="buffer"/> is <i>null</i>.</para>
		/// </exception>
		/// <exception cref="System.ArgumentOutOfRangeException">
		/// <para><paramref name="count"/> or <paramref name="offset"/> is negative.</para>
		/// <para>-or-</para>
		/// <para><paramref name="offset"/> plus <paramref name="count"/> exceeds the buffer length.</para>
		/// </exception>
		/// <exception cref="Security.CommonRemotingSequenceOverflowException">
		/// Maxmimum output sequence number has been exceeded.
		/// </exception>
		public override void Write(byte[] buffer, int offset, int count) {
			lock (this.SyncRoot) {
				// Unprotected writes skip the argument checks below and rely on the transport's
				// own.
				if (!this.isSecure) {
					this.transportStream.Write(buffer, offset, count);
					return;
				}

				if (buffer == null)
					throw new System.ArgumentNullException("buffer");
				if (count < 0)
					throw new System.ArgumentOutOfRangeException("count", "is negative");
				if (offset < 0)
					throw new System.ArgumentOutOfRangeException("offset", "is negative");
				if (offset + count > buffer.Length)
					throw new System.ArgumentOutOfRangeException("count", "plus offset exceeds buffer length");

				// A frame is sent whenever it fills, and a final partial frame stays pending.
				// Example with netBufferSize 4044 and an empty backlog: writing 5000 bytes sends
				// one 4044-byte frame and leaves 956 bytes for a later Write or Flush.
				while (count > 0) {
					int bytesRemaining = this.netBufferSize - this.outBacklog;
					if (bytesRemaining > count)
						bytesRemaining = count;

					System.Buffer.BlockCopy(buffer, offset, this.outBuf, this.constantHeaderLength + this.encryptionHeaderLength + this.outBacklog, bytesRemaining);
					offset += bytesRemaining;
					count -= bytesRemaining;
					this.outBacklog += bytesRemaining;

					if (count > 0 || this.outBacklog >= this.netBufferSize)
						this.WriteBacklogSecured();
				}//of while remaining data
			}//of lock
		}
		#endregion
		#endregion

		/// <summary>
		/// The lock object comes from the constructor and is shared with the owner, so the owner's
		/// locking and this layer's exclude each other.
		/// </summary>
		public object SyncRoot {
			get;
			private set;
		}
	}//of class RemotingSecurityLayer
}//of namespace Syritia.CommonRemoting.Internal
