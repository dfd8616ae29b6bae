/*
 * Keeps its data in one SegmentedMemoryStream and hands out SharedStream wrappers over it, each
 * registered in a set guarded by a lock on that set. Dispose disposes every registered wrapper,
 * then marks the buffer disposed, after which Open throws ObjectDisposedException.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Zallevia.Cloud.Interfaces;
using Zallevia.ToolSuite.SDK;
using Zallevia.ToolSuite.SDK.Data;

namespace Zallevia.MyProjects.Datastore.Entities
{
    public class SegmentedMemoryBuffer : IBuffer
    {
        private readonly SegmentedMemoryStream _stream = new SegmentedMemoryStream(64 * 1024);
        private readonly HashSet<SharedStream> _sharedStreams = new HashSet<SharedStream>();

        public string Name { get; set; } = String.Empty;

        public void Dispose()
        {
            lock (_sharedStreams)
            {
                // Iterates a copy because the set may change while wrappers dispose; the lock is
                // reentrant, so the removal callback can take it again on this thread.
                foreach (var s in _sharedStreams.ToArray())
                    s.Dispose();
            }

            IsDisposed = true;
        }

        public bool IsDisposed { get; private set; }

        public long Length => _stream.Length;

        public System.IO.Stream Open()
        {
            EnsureNotDisposed();

            var result = new SharedStream(_stream, sharedStream =>
            {
                lock (_sharedStreams)
                    _sharedStreams.Remove(sharedStream);
            });

            lock (_sharedStreams)
                _sharedStreams.Add(result);

            return result;
        }

        private void EnsureNotDisposed()
        {
            if (IsDisposed)
                throw new ObjectDisposedException(Name);
        }
    }
}
