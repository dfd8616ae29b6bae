using System;

namespace Zallevia.Plugin.IOLink.Common.Timing
{
    /// <summary>
    /// Abstraction over a tick based elapsed time measurement used by trace display.
    /// Implementations must invoke the tick callback with the elapsed milliseconds.
    /// </summary>
    public interface ITraceElapsedTimer : IDisposable
    {
        /// <summary>
        /// Starts the periodic elapsed time measurement.
        /// </summary>
        void Start();

        /// <summary>
        /// Stops the periodic elapsed time measurement.
        /// </summary>
        void Stop();
    }
}
