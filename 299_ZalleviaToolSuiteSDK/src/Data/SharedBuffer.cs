using System;
using System.IO;

namespace Zallevia.ToolSuite.SDK.Data
{
    /// <summary>
    /// Shares one buffer between its owner and the streams opened on it: the inner buffer is disposed when the shared
    /// buffer and every stream opened from it are disposed, whichever comes last.
    /// </summary>
    public sealed class SharedBuffer : IBuffer
    {
        private readonly object _syncRoot = new object();
        private readonly IBuffer _inner;
        private int _users = 1;
        private bool _disposed;

        public SharedBuffer(IBuffer inner)
        {
            _inner = inner ?? throw new ArgumentNullException(nameof(inner));
        }

        public string Name
        {
            get => _inner.Name;
            set => _inner.Name = value;
        }

        public bool IsDisposed => _inner.IsDisposed;

        public long Length => _inner.Length;

        public Stream Open()
        {
            lock (_syncRoot)
            {
                if (_users == 0)
                    throw new ObjectDisposedException(nameof(SharedBuffer));
                _users++;
            }
            return new CallbackStream(_inner.Open(), s => Release());
        }

        public void Dispose()
        {
            lock (_syncRoot)
            {
                if (_disposed)
                    return;
                _disposed = true;
            }
            Release();
        }

        private void Release()
        {
            bool last;
            lock (_syncRoot)
            {
                last = --_users == 0;
            }
            if (last)
                _inner.Dispose();
        }
    }
}
