using System;
using System.Collections.Generic;
using System.IO;

namespace Zallevia.ToolSuite.SDK
{
    /// <summary>
    /// A memory stream that keeps its data in segments of a fixed size instead of one large array,
    /// so large contents do not need one block of the large object heap.
    /// </summary>
    public class SegmentedMemoryStream : Stream
    {
        private const int DefaultSegmentSize = 64 * 1024;

        private readonly List<byte[]> _segments = new List<byte[]>();
        private readonly int _segmentSize;
        private long _length;
        private long _position;
        private bool _disposed;
        private readonly bool _sharedSegments;

        public SegmentedMemoryStream()
            : this(DefaultSegmentSize)
        {
        }

        public SegmentedMemoryStream(int segmentSize)
        {
            if (segmentSize <= 0) throw new ArgumentOutOfRangeException(nameof(segmentSize));
            _segmentSize = segmentSize;
        }

        /// <summary>
        /// Reserves the segments for <paramref name="capacity"/> bytes at once.
        /// </summary>
        public SegmentedMemoryStream(long capacity, int segmentSize)
            : this(segmentSize)
        {
            EnsureCapacity(capacity);
        }

        /// <summary>
        /// A stream over segments another stream filled (171's MemoryCacheDataSet hands out one per reader); the segments
        /// are shared, not copied, and all but the last are full.
        /// </summary>
        public SegmentedMemoryStream(List<byte[]> segments, long length)
        {
            _segments = segments;
            _segmentSize = segments.Count > 0 ? segments[0].Length : DefaultSegmentSize;
            _length = length;
            _sharedSegments = true;
        }

        /// <summary>The segments and the length of the content, without copying (171's MemoryCacheDataSet keeps them).</summary>
        public (List<byte[]> chunks, long length) GetBuffer() => (_segments, _length);

        /// <summary>The whole content as one array, whatever the position.</summary>
        public byte[] ToArray()
        {
            var result = new byte[_length];
            long copied = 0;
            foreach (var segment in _segments)
            {
                if (copied >= _length) break;
                var count = (int)Math.Min(segment.Length, _length - copied);
                Array.Copy(segment, 0, result, copied, count);
                copied += count;
            }
            return result;
        }

        public override bool CanRead => !_disposed;

        public override bool CanSeek => !_disposed;

        public override bool CanWrite => !_disposed;

        public override long Length
        {
            get
            {
                EnsureNotDisposed();
                return _length;
            }
        }

        public override long Position
        {
            get
            {
                EnsureNotDisposed();
                return _position;
            }
            set
            {
                EnsureNotDisposed();
                if (value < 0) throw new ArgumentOutOfRangeException(nameof(value));
                _position = value;
            }
        }

        public override void Flush()
        {
        }

        public override int Read(byte[] buffer, int offset, int count)
        {
            EnsureNotDisposed();
            CheckArguments(buffer, offset, count);
            var available = _length - _position;
            if (available <= 0)
                return 0;
            var toRead = (int)Math.Min(count, available);
            var done = 0;
            while (done < toRead)
            {
                var segment = (int)(_position / _segmentSize);
                var inSegment = (int)(_position % _segmentSize);
                var chunk = Math.Min(toRead - done, _segmentSize - inSegment);
                Buffer.BlockCopy(_segments[segment], inSegment, buffer, offset + done, chunk);
                done += chunk;
                _position += chunk;
            }

            return done;
        }

        public override void Write(byte[] buffer, int offset, int count)
        {
            EnsureNotDisposed();
            CheckArguments(buffer, offset, count);
            var end = _position + count;
            EnsureCapacity(end);
            // Writing behind the end leaves zeros in the gap; the segments are new and zeroed.
            var done = 0;
            while (done < count)
            {
                var segment = (int)(_position / _segmentSize);
                var inSegment = (int)(_position % _segmentSize);
                var chunk = Math.Min(count - done, _segmentSize - inSegment);
                Buffer.BlockCopy(buffer, offset + done, _segments[segment], inSegment, chunk);
                done += chunk;
                _position += chunk;
            }

            if (end > _length)
                _length = end;
        }

        public override long Seek(long offset, SeekOrigin origin)
        {
            EnsureNotDisposed();
            long target;
            switch (origin)
            {
                case SeekOrigin.Begin: target = offset; break;
                case SeekOrigin.Current: target = _position + offset; break;
                default: target = _length + offset; break;
            }

            if (target < 0) throw new IOException("An attempt was made to move the position before the beginning of the stream.");
            _position = target;
            return _position;
        }

        public override void SetLength(long value)
        {
            EnsureNotDisposed();
            if (value < 0) throw new ArgumentOutOfRangeException(nameof(value));
            EnsureCapacity(value);
            if (value < _length)
            {
                // Cleared, so that growing again shows zeros rather than the old bytes.
                ClearRange(value, _length);
            }

            _length = value;
        }

        protected override void Dispose(bool disposing)
        {
            _disposed = true;
            // Shared segments stay for the other streams over them.
            if (!_sharedSegments)
                _segments.Clear();
            base.Dispose(disposing);
        }

        private void EnsureCapacity(long capacity)
        {
            while ((long)_segments.Count * _segmentSize < capacity)
                _segments.Add(new byte[_segmentSize]);
        }

        private void ClearRange(long from, long to)
        {
            for (var position = from; position < to;)
            {
                var segment = (int)(position / _segmentSize);
                var inSegment = (int)(position % _segmentSize);
                var chunk = (int)Math.Min(to - position, _segmentSize - inSegment);
                Array.Clear(_segments[segment], inSegment, chunk);
                position += chunk;
            }
        }

        private static void CheckArguments(byte[] buffer, int offset, int count)
        {
            if (buffer == null) throw new ArgumentNullException(nameof(buffer));
            if (offset < 0 || count < 0 || offset + count > buffer.Length) throw new ArgumentOutOfRangeException(nameof(count));
        }

        private void EnsureNotDisposed()
        {
            if (_disposed) throw new ObjectDisposedException(nameof(SegmentedMemoryStream));
        }
    }
}
