/*
 * Receives error reports, possibly from another app domain since its lease never expires, and
 * rebroadcasts each one through the OnUnhandeledException event.
 */
namespace Zallevia.Plugin.Hosting
{
    using System;
    using Zallevia.Plugin.Hosting.Portable;
    using Zallevia.Plugin.Hosting.Portable.Native;

    internal class ErrorReporter : MarshalByRefObject, IErrorReporter, INotifyingErrorReporter
    {
        #region Events

        /// <summary>
        /// Event to be rasied when the M/V threw an general exception.
        /// </summary>
        public event EventHandler<IErrorReport> OnUnhandeledException;

        #endregion Events

        #region Members

        /// <summary>
        /// Handlers run synchronously on the caller's thread; with no subscribers the report goes
        /// nowhere.
        /// </summary>
        public void ReportUnhandledException(IErrorReport errorReport)
        {
            OnOnUnhandeledException(errorReport);
        }

        #endregion Members

        #region Overrides of MarshalByRefObject

        /// <summary>
        /// Null gives an unlimited lease, so remoting does not disconnect the object while remote
        /// callers hold a proxy.
        /// </summary>
        public override object InitializeLifetimeService()
        {
            return null;
        }

        #endregion Overrides of MarshalByRefObject

        #region Methods

        protected virtual void OnOnUnhandeledException(IErrorReport e)
        {
            OnUnhandeledException?.Invoke(this, e);
        }
    
        #endregion Methods
    }
}
