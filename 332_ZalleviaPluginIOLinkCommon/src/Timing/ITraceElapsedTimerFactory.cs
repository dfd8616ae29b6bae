using System;

namespace Zallevia.Plugin.IOLink.Common.Timing
{
    /// <summary>
    /// Factory abstraction for creating trace elapsed time timers.
    /// </summary>
    public interface ITraceElapsedTimerFactory
    {
        /// <summary>
        /// Creates a new trace elapsed timer.
        /// </summary>
        /// <param name="onTick">Callback that receives elapsed milliseconds on each tick.</param>
        /// <returns>A new <see cref="ITraceElapsedTimer"/> instance.</returns>
        ITraceElapsedTimer Create(Action<int> onTick);
    }
}
