using System;
using System.Diagnostics.CodeAnalysis;

namespace Zallevia.Tool.Common
{
    [Serializable]
    public abstract class DisposableBase : IDisposable
    {
        public void Dispose()
        {
            if (IsDisposed)
                return;

            Dispose(true);
            GC.SuppressFinalize(this);
        }

        [SuppressMessage("Design", "CA1032:Implement standard exception constructors", Justification = "Don't need to construct it in another way.")]
        public bool IsDisposed
        {
            get;
            private set;
        }

        /// <summary>
        /// Dispose all <b>managed</b> objects herein.
        /// </summary>
        protected virtual void DisposeManaged()
        {
        }
        /// <summary>
        /// Dispose all <b>unmanaged</b> objects herein.
        /// </summary>
        protected virtual void DisposeUnmanaged()
        {
        }

        protected virtual void Dispose(bool disposing)
        {
            if (IsDisposed)
                return;

            if (disposing)
                DisposeManaged();

            // Call the appropriate methods to clean up   
            // unmanaged resources here.   
            // If disposing is false,   
            // only the following code is executed.

            DisposeUnmanaged();

            // Note disposing has been done.
            IsDisposed = true;
        }

        /// <summary>
        /// This method throws an <see cref="ObjectDisposedException"/> if this <see cref="DisposableBase"/> was already disposed.
        /// </summary>
        protected void ThrowIfDisposed()
        {
            if (IsDisposed)
                throw new ObjectDisposedException(GetType().Name);
        }
    }
}
