using System;
using System.Diagnostics;
using System.Timers;

namespace Zallevia.Plugin.IOLink.Common.Timing
{
    /// <summary>
    /// Default implementation of <see cref="ITraceElapsedTimer"/> based on
    /// <see cref="System.Timers.Timer"/> and <see cref="Stopwatch"/>.
    /// </summary>
    public sealed class TraceElapsedTimer : ITraceElapsedTimer
    {
        private readonly Action<int> _onTick;
        private readonly Timer _timer;
        private readonly Stopwatch _stopwatch;

        /// <summary>
        /// Creates a new trace elapsed timer.
        /// </summary>
        /// <param name="onTick">Callback that receives elapsed milliseconds on each tick.</param>
        /// <param name="intervalMs">Tick interval in milliseconds.</param>
        public TraceElapsedTimer(Action<int> onTick, int intervalMs = 100)
        {
            _onTick = onTick ?? throw new ArgumentNullException(nameof(onTick));
            _stopwatch = new Stopwatch();
            // System.Timers.Timer throws if intervalMs is zero or negative. With AutoReset, ticks
            // repeat until Stop.
            _timer = new Timer(intervalMs)
            {
                AutoReset = true
            };
            _timer.Elapsed += OnTimerElapsed;
        }

        /// <inheritdoc />
        public void Start()
        {
            // Restart zeroes the stopwatch, so each Start reports time from zero rather than
            // adding to an earlier run. It runs before the timer so the first tick never sees a
            // stale value.
            _stopwatch.Restart();
            _timer.Start();
        }

        /// <inheritdoc />
        public void Stop()
        {
            // A tick already queued may still arrive after Stop. It then reports the frozen
            // elapsed value.
            _timer.Stop();
            _stopwatch.Stop();
        }

        /// <inheritdoc />
        public void Dispose()
        {
            _timer.Stop();
            // The handler is detached before disposal so no further callbacks reach _onTick.
            _timer.Elapsed -= OnTimerElapsed;
            _timer.Dispose();
            _stopwatch.Stop();
        }

        private void OnTimerElapsed(object sender, ElapsedEventArgs e)
        {
            // This runs on a thread-pool thread, not the caller's thread. The cast truncates, e.g.
            // 250.9 ms is reported as 250.
            _onTick.Invoke((int)_stopwatch.Elapsed.TotalMilliseconds);
        }
    }
}
