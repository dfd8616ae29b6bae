/*
 * Decorates another stream and writes a Verbose event to a named TraceSource for each operation it
 * forwards. Read and Write also log the bytes moved as space-separated two-digit hex values: Read
 * logs only the bytes actually returned, and Write logs every byte handed in before forwarding.
 * The asynchronous Begin and End calls log only their names, so data moved through them is not
 * dumped. Every member forwards to the wrapped stream, except the Position setter, which ignores
 * the value.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.Remoting;
using System.Text;

namespace Syritia.CommonRemoting.Internal {
	[DebuggerNonUserCode()]
	public class TraceStream : Stream {
		Stream stream;
		TraceSource trace;

		public TraceStream(Stream stream, string traceSource) {
			this.stream = stream;

			// Events go to whatever listeners are configured for this source name.
			this.trace = new TraceSource(traceSource);
			this.trace.TraceEvent(TraceEventType.Verbose, 0, "constructor");
		}

		public override int Read(Byte[] buffer, Int32 offset, Int32 count) {
			if (buffer == null)
				throw new ArgumentNullException("buffer");

			var result = this.stream.Read(buffer, offset, count);

			// Capacity allows three characters per byte plus the prefix, sized from count even
			// when fewer bytes arrive.
			var message = new StringBuilder(count * 3 + 10);

			message.Append("Read \t");
			// The loop runs to result rather than count, so only filled bytes are shown; at end of
			// stream, just the prefix is logged.
			for (var i = 0; i < result; i++)
				message.AppendFormat("{0:X2} ", buffer[offset + i]);

			this.trace.TraceEvent(TraceEventType.Verbose, 0, message.ToString());

			return result;
		}

		public override void Write(Byte[] buffer, Int32 offset, Int32 count) {
			if (buffer == null)
				throw new ArgumentNullException("buffer");

			var message = new StringBuilder(count * 3 + 10);
			message.Append("Write \t");
			// Bytes are logged before forwarding, so the event is recorded even if the wrapped
			// write then throws.
			for (var i = 0; i < count; i++) {
				message.AppendFormat("{0:X2} ", buffer[offset + i]);
			}

			this.trace.TraceEvent(TraceEventType.Verbose, 0, message.ToString());

			this.stream.Write(buffer, offset, count);
		}

		public override Boolean CanRead {
			get { return this.stream.CanRead; }
		}

		public override Boolean CanSeek {
			get { return this.stream.CanSeek; }
		}

		public override Boolean CanWrite {
			get { return this.stream.CanWrite; }
		}

		public override void Flush() {
			this.trace.TraceEvent(TraceEventType.Verbose, 0, "Flush");
			this.stream.Flush();
		}

		public override Int64 Seek(Int64 offset, SeekOrigin origin) {
			this.trace.TraceEvent(TraceEventType.Verbose, 0, "Seek");
			return this.stream.Seek(offset, origin);
		}

		public override void SetLength(Int64 value) {
			this.trace.TraceEvent(TraceEventType.Verbose, 0, "SetLength");
			this.stream.SetLength(value);
		}

		public override Int64 Position {
			get {
				this.trace.TraceEvent(TraceEventType.Verbose, 0, "Position");
				return this.stream.Position;
			}
			set { }
		}

		public override Int64 Length {
			get {
				this.trace.TraceEvent(TraceEventType.Verbose, 0, "Length");
				return this.stream.Length;
			}
		}

		public override void WriteByte(Byte value) {
			this.trace.TraceEvent(TraceEventType.Verbose, 0, "WriteByte");
			this.stream.WriteByte(value);
		}

		public override void Close() {
			this.trace.TraceEvent(TraceEventType.Verbose, 0, "Close");
			this.stream.Close();
		}

		#region Async (NS)
		/// <summary>
		/// Forwarded directly, so the callback and the result belong to the wrapped stream.
		/// </summary>
		public override IAsyncResult BeginRead(Byte[] buffer, Int32 offset, Int32 count, AsyncCallback callback, Object state) {
			this.trace.TraceEvent(TraceEventType.Verbose, 0, "BeginRead");
			return this.stream.BeginRead(buffer, offset, count, callback, state);
		}

		public override IAsyncResult BeginWrite(Byte[] buffer, Int32 offset, Int32 count, AsyncCallback callback, Object state) {
			this.trace.TraceEvent(TraceEventType.Verbose, 0, "BeginWrite");
			return this.stream.BeginWrite(buffer, offset, count, callback, state);
		}

		public override Int32 EndRead(IAsyncResult asyncResult) {
			this.trace.TraceEvent(TraceEventType.Verbose, 0, "EndRead");
			return this.stream.EndRead(asyncResult);
		}

		public override void EndWrite(IAsyncResult asyncResult) {
			this.trace.TraceEvent(TraceEventType.Verbose, 0, "EndWrite");
			this.stream.EndWrite(asyncResult);
		}
		#endregion

		public override Int32 ReadByte() {
			this.trace.TraceEvent(TraceEventType.Verbose, 0, "ReadByte");
			return this.stream.ReadByte();
		}

		/// <summary>
		/// Forwards to the wrapped stream, so the returned reference describes that stream rather
		/// than this wrapper.
		/// </summary>
		public override ObjRef CreateObjRef(Type requestedType) {
			this.trace.TraceEvent(TraceEventType.Verbose, 0, "CreateObjRef");
			return this.stream.CreateObjRef(requestedType);
		}

		/// <summary>
		/// Disposing this wrapper also disposes the wrapped stream.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (disposing) {
				this.stream.Dispose();
			}

			base.Dispose(disposing);
		}
	}
}
