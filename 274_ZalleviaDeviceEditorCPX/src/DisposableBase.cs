using System;

namespace Zallevia.DeviceEditorCPX
{
  /// <summary>
  /// Base class for disposable types.
  /// </summary>
  public abstract class DisposableBase : IDisposable
  {
    /// <summary>
    /// See <see cref="IDisposable.Dispose"/>.
    /// </summary>
    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
    }

    /// <summary>
    /// Whether the object has been disposed.
    /// </summary>
    public bool IsDisposed
    {
      get;
      private set;
    }

    /// <summary>
    /// Releases resources.
    /// </summary>
    /// <param name="disposing">
    /// false, if the method is called by the finalizer; true, if the method is not called by the finalizer.
    /// </param>
    protected virtual void Dispose(bool disposing)
    {
      if (IsDisposed)
        return;

      if (disposing)
        DisposeManaged();

      DisposeUnmanaged();

      IsDisposed = true;
    }

    /// <summary>
    /// Releases the resources managed by this instance.
    /// </summary>
    protected virtual void DisposeManaged()
    {
    }

    /// <summary>
    /// Releases the resources managed unmanaged by this instance.
    /// </summary>
    protected virtual void DisposeUnmanaged()
    {
    }

    /// <summary>
    /// Throws an <see cref="ObjectDisposedException"/> if the <see cref="IsDisposed"/>
    /// flag is true.
    /// </summary>
    /// <exception cref="ObjectDisposedException">Exception if the object has been disposed.</exception>
    protected void ThrowIfDisposed()
    {
      if (IsDisposed)
        throw new ObjectDisposedException(GetType().Name);
    }
  }
}
