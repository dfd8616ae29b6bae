/*
 * Wraps an enumerator and holds a read lock on the shared IReaderWriterLock for its lifetime: the
 * constructor enters it, and Dispose, or else the finalizer, exits it once. After Dispose,
 * MoveNext, Reset and Current throw ObjectDisposedException.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Zallevia.ToolSuite.SDK.Threading;

namespace Zallevia.ToolSuite.SDK.Collections
{
  public class SynchronizedEnumerator<T> : IEnumerator<T>
  {
    private readonly IEnumerator<T> _innerEnumerator;
    private readonly IReaderWriterLock _sync;
    /// <summary>
    /// Stops a second Dispose call from releasing the lock twice.
    /// </summary>
    private bool _disposed;

    public SynchronizedEnumerator(IEnumerator<T> innerEnumerator, IReaderWriterLock sync)
    {
      _innerEnumerator = innerEnumerator;
      _sync = sync;
      _sync.EnterReadLock();
    }

    ~SynchronizedEnumerator()
    {
      // Runs only when Dispose was never called, because Dispose suppresses finalization.
      _sync.ExitReadLock();
    }

    public void Dispose()
    {
      if (_disposed)
      {
        return;
      }
      _innerEnumerator.Dispose();
      _disposed = true;
      // Suppressing finalization keeps the finalizer from exiting the read lock a second time.
      GC.SuppressFinalize(this);
      _sync.ExitReadLock();
    }

    private void ValidateNotDisposed()
    {
      if (_disposed)
      {
        throw new ObjectDisposedException("Enumerator already disposed!");
      }
    }

    public bool MoveNext()
    {
      ValidateNotDisposed();

      return _innerEnumerator.MoveNext();
    }

    public void Reset()
    {
      ValidateNotDisposed();

      _innerEnumerator.Reset();
    }

    public T Current
    {
      get
      {
        ValidateNotDisposed();

        return _innerEnumerator.Current;
      }
    }

    object IEnumerator.Current
    {
      get
      {
        ValidateNotDisposed();

        return Current;
      }
    }
  }
}
