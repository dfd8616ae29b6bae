using System;

namespace Zallevia.Engt.LibEngtWrapper
{
    /// <summary>
    /// Base class for disposable types of the ENGT wrapper and its users: Dispose runs
    /// <see cref="DisposeManaged"/> once.
    /// </summary>
    public abstract class DisposableBase : IDisposable
    {
        public bool IsDisposed { get; private set; }

        public void Dispose()
        {
            if (IsDisposed)
                return;

            IsDisposed = true;
            DisposeManaged();
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Dispose all managed objects herein.
        /// </summary>
        protected virtual void DisposeManaged()
        {
        }
    }
}
