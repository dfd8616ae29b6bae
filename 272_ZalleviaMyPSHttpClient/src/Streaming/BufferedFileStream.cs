using System.Threading;

namespace Zallevia.MyPS.HttpClient.Streaming
{
	using System;
	using System.IO;
	using System.Threading.Tasks;
	using log4net;

	/// <summary>
	/// Provides a file buffered based access to specified stream.
	/// </summary>
	public sealed class BufferedFileStream : Stream, IDisposable
	{
		
		#region Variables
		/// <summary>
		/// Debug lines are written only when debug logging is on, to avoid building the text
		/// otherwise.
		/// </summary>
		private static readonly ILog Log = LogManager.GetLogger("BufferedFileStream");
		#endregion

		/// <summary>
		/// Write-only handle used for appending; reading goes through a new handle on the same
		/// file.
		/// </summary>
		private readonly FileStream internalStream;
		private FileInfo tempFile;
		private readonly Int32 _bufferSize;

		/// <summary>
		/// GetTempFileName creates an empty file on disk; every public constructor passes through
		/// here.
		/// </summary>
		private BufferedFileStream()
		{
			tempFile = new FileInfo( Path.GetTempFileName() );
		}

		/// <summary>
		/// Initialize the default behavior.
		/// </summary>
		/// <param name="bufferSize">Amount of bytes to use in internal buffer</param>
		public BufferedFileStream( Int32 bufferSize = 4096 ) : this()
		{
			if (Log.IsDebugEnabled)
			{
				Log.Debug( "BufferedFileStream(int) - Entered constructor." );
			}

			this._bufferSize = bufferSize;

			// Opened in append mode and write-only, so Read and Seek back before the end fail on
			// this handle; FileShare.ReadWrite lets other handles read the file while it is still
			// being written.
			this.internalStream = new FileStream(
				tempFile.ToString(),
				FileMode.Append,
				FileAccess.Write,
				FileShare.ReadWrite,
				bufferSize
			);
			if (Log.IsDebugEnabled)
			{
				Log.Debug( $"BufferedFileStream(int) - Initialised internal stream with buffer size {this._bufferSize}." );
			}

			if (Log.IsDebugEnabled)
			{
				Log.Debug( "BufferedFileStream(int) - Leaving constructor." );
			}
		}

		/// <summary>
		/// Initialize with existing stream
		/// </summary>
		/// <param name="streamToBuffer">An already opened stream to copy into this buffer</param>
		/// <param name="bufferSize">Amount of bytes to use in internal buffer</param>
		/// <exception cref="ArgumentException">Thrown, if provided stream can't be read from</exception>
		public BufferedFileStream( Stream streamToBuffer, Int32 bufferSize = 1024  ) : this(bufferSize)
		{
			// Checked after the base constructor has already created and opened the temporary
			// file, so that file is closed and removed before the throw.
			if ( !streamToBuffer.CanRead )
			{
				this.internalStream.Dispose();
				tempFile.Delete();
				throw new ArgumentException( "Not a readable stream!", nameof( streamToBuffer ) );
			}

			// Copies from the source's current position to its end; the source is not rewound or
			// closed.
			streamToBuffer.CopyTo( this.internalStream, this._bufferSize );
		}

		/// <summary>
		/// Cleans up unmanaged resources and removes buffer file afterwards.
		/// </summary>
		public new void Dispose()
		{
			// The handle must be closed before deletion, or Windows refuses to delete the file.
			internalStream.Dispose();

			if (tempFile == null)
			{
				return;
			}

			// Deletion is retried in the background for up to 60 seconds, because another handle
			// (such as one from ToReadableStream) may still hold the file open.
			var startTime = DateTime.UtcNow;
			var currentTime = startTime;
			Int32 count = 0;
			Task.Run( () =>
			{
				// The loop keeps spinning without delay while deletion fails; it ends when the
				// file is gone, tempFile is cleared, or the 60 seconds pass.
				while (tempFile != null && tempFile.Exists && (currentTime - startTime) < TimeSpan.FromSeconds( 60 ) )
				{
					currentTime = DateTime.UtcNow;
					count++;
					try
					{
						// Delete raises no error when the file is already gone, so a second
						// Dispose does no harm.
						tempFile.Delete();
						tempFile = null;
					}
					catch
					{
						if (tempFile != null)
						{
							Console.WriteLine( String.Format( "Trying to remove {0}. Count: {1}.", tempFile.Name, count ) );
						}
					}
				}
			} );

			// This method hides Stream.Dispose with new rather than overriding it; the class
			// re-declares IDisposable so that a call through an IDisposable reference, such as a
			// using block typed as Stream, reaches the file deletion.
			base.Dispose( true );
		}

		/// <summary>
		/// Getter und Setter für Originalnamen oder Gesamtpfad der Datei
		/// </summary>
		public String OriginalName { get; set; }

		/// <summary>
		/// Gets filename of temp file.
		/// </summary>
		public String Name => this.internalStream.Name;

		/// <summary>
		/// Copies buffered data to specified stream instance.
		/// </summary>
		/// <param name="targetStream">Stream instance to copy to.</param>
		public void CopyTo( Stream targetStream )
		{
			if (targetStream == null)
			{
				return;
			}

			// Closes the write handle first so that all written bytes are in the file; after this,
			// Append and Write on this instance fail.
			this.internalStream.Close();

			// Opens the file with default sharing, which fails if another handle is open for
			// writing.
			using (FileStream tempStream = new FileStream( tempFile.ToString(), FileMode.Open ))
			{
				tempStream.Position = 0;
				// A null target returns above without closing the write handle.
				tempStream.CopyTo( targetStream );
			}
		}

		/// <summary>
		/// Creates readable internal stream.
		/// </summary>
		/// <returns>A readable <see cref="FileStream"/> instance.</returns>
		public FileStream ToReadableStream()
		{
			// After this the instance can no longer be written to; the caller owns the returned
			// stream and must dispose it before the file can be deleted.
			this.internalStream.Close();

			return new FileStream(
				this.tempFile.ToString(),
				FileMode.Open,
				FileAccess.ReadWrite
			);
		}

		/// <summary>
		/// Writes a block of bytes to the current stream.
		/// </summary>
		/// <param name="buffer">Byte array provided to hold current read bytes.</param>
		/// <param name="offset">The zero-based byte offset in buffer at which to begin storing the data read from the current stream. </param>
		/// <param name="count">The maximum number of bytes to be written to the stream. </param>
		public void Append( Byte[] buffer, Int32 offset, Int32 count )
		{
			internalStream.Write( buffer, offset, count );
		}

		/// <summary>
		/// Sets internal buffer to beginning.
		/// </summary>
		public void Reset()
		{
			// On an append-mode handle, moving before the existing data throws an IOException, so
			// this only works while the file is empty.
			internalStream.Position = 0;
		}

		/// <summary>
		/// Attempts to clean-up this stream. (Flush remaining content but swallows any execption on execution.)
		/// </summary>
		public override void Close()
		{
			try
			{
				// Flush(true) also pushes the data to disk, and any error here is dropped; the
				// temporary file is kept until Dispose.
				Flush();
				this.internalStream.Close();
			}
			catch
			{
				// is well known and we don't care...
			}
		}

		#region overrides of of internal stream calls ...

		/// <summary>
		/// Asynchronously reads the bytes from the current stream and writes them to another stream.
		/// </summary>
		/// <param name="destination">The stream to which the contents of the current stream will be copied. </param>
		/// <param name="bufferSize">Buffer size of amount of bytes to copy per loop run.</param>
		/// <param name="cancellationToken">The token to monitor for cancellation requests.</param>
		/// <returns>A task that represents the asynchronous copy operation.</returns>
		public override async Task CopyToAsync( Stream destination, int bufferSize, CancellationToken cancellationToken )
		{
			this.internalStream.Close();

			using (FileStream tempStream = new FileStream( tempFile.ToString(), FileMode.Open, FileAccess.Read ))
			{
				await tempStream.CopyToAsync( destination, bufferSize, cancellationToken );
			}
		}

		/// <summary>
		/// Begins an asynchronous read operation. (Consider using <see cref="Stream.ReadAsync(byte[],int,int)"/> instead.)
		/// </summary>
		/// <param name="buffer">
		/// The buffer to read the data into.
		/// </param>
		/// <param name="offset">
		/// The byte offset in buffer at which to begin writing data read from the stream.
		/// </param>
		/// <param name="count">
		/// The maximum number of bytes to read.
		/// </param>
		/// <param name="callback">
		/// An optional asynchronous callback, to be called when the read is complete.
		/// </param>
		/// <param name="state">
		/// A user-provided object that distinguishes this particular asynchronous read request from other requests.
		/// </param>
		/// <returns>
		/// An <see cref="T:System.IAsyncResult" /> instance that represents the asynchronous read, which could still be pending.
		/// </returns>
		public override IAsyncResult BeginRead( byte[] buffer, int offset, int count, AsyncCallback callback, object state )
		{
			return this.internalStream.BeginRead( buffer, offset, count, callback, state );
		}

		/// <summary>
		/// Begins an asynchronous write operation.
		/// </summary>
		/// <param name="buffer">
		/// The buffer to write data from.
		/// </param>
		/// <param name="offset">
		/// The byte offset in buffer from which to begin writing.
		/// </param>
		/// <param name="count">
		/// The maximum number of bytes to write.
		/// </param>
		/// <param name="callback">
		/// An optional asynchronous callback, to be called when the write is complete.
		/// </param>
		/// <param name="state">
		/// A user-provided object that distinguishes this particular asynchronous write request from other requests.
		/// </param>
		/// <returns>
		/// An <see cref="T:System.IAsyncResult" /> instance that represents the asynchronous write, which could still be pending.
		/// </returns>
		public override IAsyncResult BeginWrite( byte[] buffer, int offset, int count, AsyncCallback callback, object state )
		{
			return this.internalStream.BeginWrite( buffer, offset, count, callback, state );
		}

		/// <summary>
		/// Gets a value that determines whether the current stream can time out.
		/// </summary>
		/// <returns>
		/// A value that determines whether the current stream can time out.
		/// </returns>
		public override bool CanTimeout
		{
			get
			{
				return this.internalStream.CanTimeout;
			}
		}

		/// <summary>
		/// Waits for the pending asynchronous read to complete.
		/// </summary>
		/// <returns>
		/// The number of bytes read from the stream, between zero (0) and the number of bytes you requested. Streams return zero (0) only at the end of the stream, otherwise, they should block until at least one byte is available.
		/// </returns>
		/// <param name="asyncResult">The reference to the pending asynchronous request to finish. </param>
		public override Int32 EndRead( IAsyncResult asyncResult )
		{
			return this.internalStream.EndRead( asyncResult );
		}

		/// <summary>
		/// Ends an asynchronous write operation.
		/// </summary>
		/// <param name="asyncResult">
		/// A reference to the outstanding asynchronous I/O request.
		/// </param>
		public override void EndWrite( IAsyncResult asyncResult )
		{
			this.internalStream.EndWrite( asyncResult );
		}

		/// <summary>
		/// Asynchronously clears all buffers for this stream, causes any buffered data to be written to the underlying device, and monitors cancellation requests.
		/// </summary>
		/// <returns>
		/// A task that represents the asynchronous flush operation.
		/// </returns>
		/// <param name="cancellationToken">The token to monitor for cancellation requests. </param>
		public override Task FlushAsync( CancellationToken cancellationToken )
		{
			return this.internalStream.FlushAsync( cancellationToken );
		}

		/// <summary>
		/// Asynchronously reads a sequence of bytes from the current stream, advances the position within the stream by the number of bytes read, and monitors cancellation requests.
		/// </summary>
		/// <returns>
		/// A task that represents the asynchronous read operation. The value of the TResult parameter contains the total number of bytes read into the buffer. The result value can be less than the number of bytes requested if the number of bytes currently available is less than the requested number, or it can be 0 (zero) if the end of the stream has been reached.
		/// </returns>
		/// <param name="buffer">The buffer to write the data into. </param>
		/// <param name="offset">The byte offset in buffer at which to begin writing data from the stream. </param>
		/// <param name="count">The maximum number of bytes to read. </param>
		/// <param name="cancellationToken">The token to monitor for cancellation requests.</param>
		public override Task<Int32> ReadAsync( Byte[] buffer, Int32 offset, Int32 count, CancellationToken cancellationToken )
		{
			return this.internalStream.ReadAsync( buffer, offset, count, cancellationToken );
		}

		/// <summary>
		/// Reads a byte from the stream and advances the position within the stream by one byte, or returns -1 if at the end of the stream.
		/// </summary>
		/// <returns>
		/// The signed byte cast to an Int32, or -1 if at the end of the stream.
		/// </returns>
		public override Int32 ReadByte()
		{
			return this.internalStream.ReadByte();
		}

		/// <summary>
		/// Gets or sets a value, in miliseconds, that determines how long the stream will attempt to read before timing out.
		/// </summary>
		/// <returns>
		/// A value, in miliseconds, that determines how long the stream will attempt to read before timing out.
		/// </returns>
		public override Int32 ReadTimeout
		{
			get
			{
				return this.internalStream.ReadTimeout;
			}
			set
			{
				this.internalStream.ReadTimeout = value;
			}
		}

		/// <summary>
		/// Asynchronously writes a sequence of bytes to the current stream, advances the current position within this stream by the number of bytes written, and monitors cancellation requests.
		/// </summary>
		/// <returns>
		/// A task that represents the asynchronous write operation.
		/// </returns>
		/// <param name="buffer">The buffer to write data from. </param>
		/// <param name="offset">The zero-based byte offset in buffer from which to begin copying bytes to the stream. </param>
		/// <param name="count">The maximum number of bytes to write. </param>
		/// <param name="cancellationToken">The token to monitor for cancellation requests.</param>
		public override Task WriteAsync( Byte[] buffer, Int32 offset, Int32 count, CancellationToken cancellationToken )
		{
			return this.internalStream.WriteAsync( buffer, offset, count, cancellationToken );
		}

		/// <summary>
		/// Writes a byte to the current position in the stream and advances the position within the stream by one byte.
		/// </summary>
		/// <param name="value">The byte to write to the stream.</param>
		public override void WriteByte( Byte value )
		{
			this.internalStream.WriteByte( value );
		}

		/// <summary>
		/// Gets or sets a value, in miliseconds, that determines how long the stream will attempt to write before timing out.
		/// </summary>
		/// <returns>
		/// A value, in miliseconds, that determines how long the stream will attempt to write before timing out.
		/// </returns>
		public override Int32 WriteTimeout
		{
			get
			{
				return this.internalStream.WriteTimeout;
			}
			set
			{
				this.internalStream.WriteTimeout = value;
			}
		}

		/// <summary>
		/// Clears all buffers for this stream and causes any buffered data to be written to the underlying device.
		/// </summary>
		public override void Flush()
		{
			// Passing true also flushes operating system buffers to disk, which is slower than a
			// plain Flush.
			this.internalStream.Flush( true );
		}

		/// <summary>
		/// Sets the position within the current stream.
		/// </summary>
		/// <returns>
		/// The new position within the current stream.
		/// </returns>
		/// <param name="offset">A byte offset relative to the origin parameter. </param>
		/// <param name="origin">A value of type <see cref="SeekOrigin" /> indicating the reference point used to obtain the new position. </param>
		public override Int64 Seek( Int64 offset, SeekOrigin origin )
		{
			return this.internalStream.Seek( offset, origin );
		}

		/// <summary>
		/// Sets the length of the current stream.
		/// </summary>
		/// <param name="value">The desired length of the current stream in bytes.</param>
		public override void SetLength( Int64 value )
		{
			this.internalStream.SetLength( value );
		}

		/// <summary>
		/// Reads a sequence of bytes from the current stream and advances the position within the stream by the number of bytes read.
		/// </summary>
		/// <returns>
		/// The total number of bytes read into the buffer. This can be less than the number of bytes requested if that many bytes are not currently available,
		/// or zero (0) if the end of the file has been reached.
		/// </returns>
		/// <param name="buffer">
		/// An array of bytes. When this method returns, the buffer contains the specified byte array with the values between offset and (offset + count - 1) replaced by the bytes read from the current source.
		/// </param>
		/// <param name="offset">The zero-based byte offset in buffer at which to begin storing the data read from the current stream. </param>
		/// <param name="count">The maximum number of bytes to be read from the current stream. </param>
		public override Int32 Read( Byte[] buffer, Int32 offset, Int32 count )
		{
			return this.internalStream.Read( buffer, offset, count );
		}

		/// <summary>
		/// Writes a block of bytes to the current stream.
		/// </summary>
		/// <param name="buffer">Byte array provided to hold current read bytes.</param>
		/// <param name="offset">The zero-based byte offset in buffer at which to begin storing the data read from the current stream. </param>
		/// <param name="count">The maximum number of bytes to be written to the stream. </param>
		public override void Write( Byte[] buffer, Int32 offset, Int32 count )
		{
			internalStream.Write( buffer, offset, count );
		}

		/// <summary>
		/// Gets a value that determines whether the current stream can be read.
		/// </summary>
		/// <returns>
		/// A value that determines whether the current stream can be read. Override <see cref="Stream.CanRead"/> method to change outcome;
		/// </returns>
		public override Boolean CanRead => this.internalStream.CanRead;

		/// <summary>
		/// Gets a value that determines whether the current stream can be sought.
		/// </summary>
		/// <returns>
		/// A value that determines whether the current stream can be sought. Override <see cref="Stream.CanSeek"/> method to change outcome;
		/// </returns>
		public override Boolean CanSeek => this.internalStream.CanSeek;

		/// <summary>
		/// Gets a value that determines whether the current stream can be written to.
		/// </summary>
		/// <returns>
		/// A value that determines whether the current stream can be written to. Override <see cref="Stream.CanWrite"/> method to change outcome;
		/// </returns>
		public override Boolean CanWrite => this.internalStream.CanWrite;

		/// <summary>
		/// Gets the length in bytes of the stream.
		/// </summary>
		/// <returns>
		/// A long value representing the length of the stream in bytes.
		/// </returns>
		public override Int64 Length => this.internalStream.Length;

		/// <summary>
		/// Gets or sets the position within the current stream.
		/// </summary>
		/// <returns>
		/// The current position within the stream.
		/// </returns>
		public override Int64 Position
		{
			get
			{
				return this.internalStream.Position;
			}
			set
			{
				this.internalStream.Position = value;
			}
		}
		#endregion
	}
}
