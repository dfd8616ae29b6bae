/*
 * Exposes a sequence whose enumeration holds a read lock on the shared IReaderWriterLock from the
 * GetEnumerator call until the returned enumerator is disposed.
 */
using System.Collections;
using System.Collections.Generic;
using Zallevia.ToolSuite.SDK.Threading;

namespace Zallevia.ToolSuite.SDK.Collections
{
  public class SynchronizedEnumerable<T> : IEnumerable<T>
  {
    private readonly IEnumerable<T> _innerCollection;
    private readonly IReaderWriterLock _sync;

    public SynchronizedEnumerable(IEnumerable<T> innerCollection, IReaderWriterLock sync)
    {
      _innerCollection = innerCollection;
      _sync = sync;
    }

    public IEnumerator<T> GetEnumerator()
    {
      _sync.EnterReadLock();

      try
      {
        // The enumerator takes its own read lock here, before finally releases this one, so the
        // lock stays held throughout.
        return new SynchronizedEnumerator<T>(_innerCollection.GetEnumerator(), _sync);
      }
      finally
      {
        _sync.ExitReadLock();
      }
    }

    IEnumerator IEnumerable.GetEnumerator()
    {
      return GetEnumerator();
    }
  }
}
