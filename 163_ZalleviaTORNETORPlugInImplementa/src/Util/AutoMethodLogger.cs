/*
 * Writes an Info log entry "ENTERING name" when constructed and "EXITING name" when Dispose is
 * called, so a using block around a method body brackets it in the log. The exit entry is written
 * only on an explicit Dispose, because the finalizer passes false and logs nothing.
 */
using System;
using System.Globalization;
using Zallevia.Common.Logging;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Util
{
    /// <summary>
    /// This class automatically logs the specified method upon construction... and logs when it exits (on dispose).
    /// </summary>
    public class AutoMethodLogger : IDisposable
    {
        private readonly string _methodName;
        private readonly ILogger _log;

        public AutoMethodLogger(ILogger log, string methodName)
        {
            _log = log;
            _methodName = methodName;
            // The culture is fixed to invariant so the entry text does not change with the
            // machine's regional settings.
            _log.Log(LogLevel.Info, String.Format(CultureInfo.InvariantCulture, "ENTERING {0}", _methodName));
        }

        ~AutoMethodLogger()
        {
            Dispose(false);
        }

        public void Dispose()
        {
            Dispose(true);
            // Suppressing finalization after the exit entry keeps the finalizer from calling
            // Dispose(false) later, which would do nothing useful anyway.
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                _log.Log(LogLevel.Info, String.Format(CultureInfo.InvariantCulture, "EXITING {0}", _methodName));
            }
        }
    }
}
