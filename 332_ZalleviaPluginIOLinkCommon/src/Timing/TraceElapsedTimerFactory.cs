using System;

namespace Zallevia.Plugin.IOLink.Common.Timing
{
    /// <summary>
    /// Default factory that creates <see cref="TraceElapsedTimer"/> instances.
    /// </summary>
    public sealed class TraceElapsedTimerFactory : ITraceElapsedTimerFactory
    {
        /// <inheritdoc />
        public ITraceElapsedTimer Create(Action<int> onTick)
        {
            // This always uses the default 100 ms interval.
            return new TraceElapsedTimer(onTick);
        }
    }
}
