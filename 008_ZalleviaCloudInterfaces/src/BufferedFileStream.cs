/*
 * Buffers data in a temporary file on disk so it can be written once and later read back or copied
 * out. Writes go to a write-only append FileStream, and the Stream overrides forward to it.
 * Reading needs that writer closed first: CopyTo, CopyToAsync and ToReadableStream each close it,
 * then reopen the temporary file by path and read from the start. Disposal, reached directly or
 * through Close, closes the writer and starts a background task that keeps trying to delete the
 * file.
 */
using System;
using System.IO;
using System.Threading;
using System.Threading.Tasks;

namespace Zallevia.Cloud.Interfaces
{
	public sealed class BufferedFileStream : Stream
	{
		private readonly FileStream _internalStream;

		/// <summary>
		/// The deletion task sets this to null once the file is gone, which ends its retry loop and
		/// makes later Dispose calls return early.
		/// </summary>
		private FileInfo _tempFile;

		/// <summary>
		/// Buffer size for CopyFromAsync; the public constructors also pass it to the FileStream.
		/// </summary>
		private readonly int _bufferSize;

		public string OriginalName { get; set; }

		/// <summary>
		/// Full path of the temporary file, not OriginalName.
		/// </summary>
		public string Name => _internalStream.Name;

		private BufferedFileStream()
		{
			// Path.GetTempFileName creates an empty file, so the file exists before any writer
			// opens it.
			_tempFile = new FileInfo(Path.GetTempFileName());
		}

		public BufferedFileStream(int bufferSize = 4096) : this()
		{
			_bufferSize = bufferSize;
			// Append mode allows only writing, so CanRead on this object is false.
			_internalStream = new FileStream(_tempFile.ToString(), FileMode.Append, FileAccess.Write, FileShare.ReadWrite, bufferSize);
		}

		public BufferedFileStream(Stream streamToBuffer, int bufferSize = 1024) : this(bufferSize)
		{
			// Blocks until the whole source has been written to disk; the source stays owned by
			// the caller. A source that can't be read leaves no temporary file behind.
			try
			{
				CopyFromAsync(streamToBuffer).Wait();
			}
			catch (ArgumentException)
			{
				// Wait wraps copy failures in AggregateException, so only the readability check
				// reaches this cleanup.
				_internalStream.Dispose();
				_tempFile.Delete();
				throw;
			}
		}

		public Task CopyFromAsync(Stream streamToBuffer, CancellationToken cancellationToken = default(CancellationToken))
		{
			// The check runs before any task exists, so an unreadable source throws synchronously;
			// failures during the copy come through the returned task instead.
			if (!streamToBuffer.CanRead) throw new ArgumentException("Not a readable stream!", nameof(streamToBuffer));

			Task result = streamToBuffer.CopyToAsync(_internalStream, _bufferSize, cancellationToken);

			return result;
		}

		/// <summary>
		/// Hides Stream.Dispose rather than overriding it; a using block or a call through Stream
		/// reaches this body through Close and Dispose(bool).
		/// </summary>
		public new void Dispose()
		{
			_internalStream.Dispose();

			// Null means an earlier deletion already succeeded.
			if (_tempFile == null) return;

			// delete the file 

			DateTime startTime = DateTime.UtcNow;
			DateTime currentTime = startTime;
			int count = 0;

			// Try to remove the file, but Windows will still have the in memory changed! 
			// So, we dispose the file and try to delete it. 
			Task.Run(() =>
			{
				// Deletion can fail while another handle, such as one from ToReadableStream, still
				// has the file open, so it retries until it succeeds or 60 seconds pass; the
				// elapsed time comes from the previous pass, so one attempt may start just after
				// the limit.
				while (_tempFile != null && _tempFile.Exists && currentTime - startTime < TimeSpan.FromSeconds(60))
				{
					currentTime = DateTime.UtcNow;

					count++;

					try
					{
						_tempFile.Delete();
						_tempFile = null;
					}
					catch
					{
						// just log

						if (_tempFile != null)
						{
							Console.WriteLine($"Trying to remove {_tempFile.Name}. Count: {count}.");
						}
					}
				}
			});

			// Does not wait for the deletion task, so the file may still exist when Dispose
			// returns.
			base.Dispose(true);
		}

		public void CopyTo(Stream targetStream)
		{
			// A null target is ignored rather than rejected.
			if (targetStream == null) return;

			// Closing writes buffered data to the file before it is reopened; after this, writes
			// through this object fail.
			_internalStream.Close();

			using (FileStream tempStream = new FileStream(_tempFile.ToString(), FileMode.Open))
			{
				tempStream.Position = 0;
				tempStream.CopyTo(targetStream);
			}
		}

		public FileStream ToReadableStream()
		{
			_internalStream.Close();

			// The caller owns the returned stream, which starts at position 0; while it stays
			// open, the deletion started by Dispose keeps retrying.
			return new FileStream(_tempFile.ToString(), FileMode.Open, FileAccess.ReadWrite);
		}

		public void Append(byte[] buffer, int offset, int count)
		{
			_internalStream.Write(buffer, offset, count);
		}

		public void Reset()
		{
			_internalStream.Position = 0;
		}

		public override void Close()
		{
			try
			{
				// Flush(true) pushes data through to the disk, not only out of the FileStream
				// buffer.
				Flush();
				_internalStream.Close();
			}
			catch (Exception)
			{
				// in event that the stream is closed
			}

			// Stream.Close calls Dispose(bool), which leads to Dispose and starts the deletion.
			base.Close();
		}

		protected override void Dispose(bool disposing)
		{
			// Routes using blocks and Close into the hiding Dispose above.
			if (disposing) Dispose();
		}

		public override async Task CopyToAsync(Stream destination, int bufferSize, CancellationToken cancellationToken)
		{
			// As in CopyTo, closing first puts every written byte in the file before it is read
			// back.
			_internalStream.Close();

			using (FileStream tempStream = new FileStream(_tempFile.ToString(), FileMode.Open, FileAccess.Read))
			{
				await tempStream.CopyToAsync(destination, bufferSize, cancellationToken);
			}
		}

		public override IAsyncResult BeginRead(byte[] buffer, int offset, int count, AsyncCallback callback, object state)
		{
			return _internalStream.BeginRead(buffer, offset, count, callback, state);
		}

		public override IAsyncResult BeginWrite(byte[] buffer, int offset, int count, AsyncCallback callback, object state)
		{
			return _internalStream.BeginWrite(buffer, offset, count, callback, state);
		}

		public override bool CanTimeout => _internalStream.CanTimeout;

		public override int EndRead(IAsyncResult asyncResult)
		{
			return _internalStream.EndRead(asyncResult);
		}

		public override void EndWrite(IAsyncResult asyncResult)
		{
			_internalStream.EndWrite(asyncResult);
		}

		public override Task FlushAsync(CancellationToken cancellationToken)
		{
			return _internalStream.FlushAsync(cancellationToken);
		}

		public override Task<int> ReadAsync(byte[] buffer, int offset, int count, CancellationToken cancellationToken)
		{
			return _internalStream.ReadAsync(buffer, offset, count, cancellationToken);
		}

		public override int ReadByte()
		{
			return _internalStream.ReadByte();
		}

		public override int ReadTimeout { get => _internalStream.ReadTimeout; set => _internalStream.ReadTimeout = value; }

		public override Task WriteAsync(byte[] buffer, int offset, int count, CancellationToken cancellationToken)
		{
			return _internalStream.WriteAsync(buffer, offset, count, cancellationToken);
		}

		public override void WriteByte(byte value)
		{
			_internalStream.WriteByte(value);
		}

		public override int WriteTimeout { get => _internalStream.WriteTimeout; set => _internalStream.WriteTimeout = value; }

		public override void Flush()
		{
			_internalStream.Flush(true);
		}

		public override long Seek(long offset, SeekOrigin origin)
		{
			return _internalStream.Seek(offset, origin);
		}

		public override void SetLength(long value)
		{
			_internalStream.SetLength(value);
		}

		public override int Read(byte[] buffer, int offset, int count)
		{
			return _internalStream.Read(buffer, offset, count);
		}

		public override void Write(byte[] buffer, int offset, int count)
		{
			_internalStream.Write(buffer, offset, count);
		}

		public override bool CanRead => _internalStream.CanRead;

		public override bool CanSeek => _internalStream.CanSeek;

		public override bool CanWrite => _internalStream.CanWrite;

		public override long Length => _internalStream.Length;

		public override long Position { get => _internalStream.Position; set => _internalStream.Position = value; }
	}
}
