using System;

namespace Zallevia.Commissioning.Common
{
    [Serializable]
    public abstract class DisposableBase : IDisposable
    {
        /// <summary>
        /// This flag indicates if this object has been disposed
        /// </summary>
        public bool IsDisposed { get; private set; }

        /// <summary>
        /// This method is called when the object is not needed anymore by using statement or explicit by calling dispose.
        /// </summary>
        public void Dispose()
        {
            if (IsDisposed)
            {
                return;
            }

            Dispose(true);

            GC.SuppressFinalize(this);
        }

        protected virtual void DisposeManaged()
        {
        }

        protected virtual void DisposeUnmanaged()
        {
        }

        /// <summary>
        /// Dispose objects. Set <paramref name="disposing"/> to true to dispose managed resources too, not only unmanaged.
        /// </summary>
        /// <param name="disposing">Indicate if also managed resources should be disposed</param>
        [Obsolete(@"Do not override this method. Override DisposeManaged or DisposeUnmanaged instead.", false)]
        protected virtual void Dispose(bool disposing)
        {
            if (IsDisposed)
            {
                return;
            }

            if (disposing)
            {
                DisposeManaged();
            }

            DisposeUnmanaged();

            IsDisposed = true;
        }

        protected void ThrowIfDisposed()
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(GetType().Name);
            }
        }
    }
}
