using System;

namespace Zallevia.Engt.LibEngtWrapper
{
    /// <summary>
    /// Base class for disposable types of the ENGT wrapper and its users: Dispose runs
    /// <see cref="DisposeManaged"/> once.
    /// </summary>
    public abstract class DisposableBase : IDisposable
    {
        private bool _disposed;

        public void Dispose()
        {
            if (_disposed)
                return;

            _disposed = true;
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
