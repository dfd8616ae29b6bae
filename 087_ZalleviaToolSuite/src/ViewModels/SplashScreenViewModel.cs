using System;
using System.Diagnostics;
using System.Windows.Threading;
using Zallevia.DialogService;
using Zallevia.ToolSuite.SDK;

namespace Zallevia.ToolSuite.ViewModels
{
    /// <summary>
    /// View model of the splash screen: measures the start-up from its creation and estimates the progress from the
    /// duration of the last start-up.
    /// </summary>
    public class SplashScreenViewModel : BindableBase
    {
        private readonly Stopwatch _stopwatch = Stopwatch.StartNew();
        private readonly long _lastStartupDuration;
        private readonly DispatcherTimer _timer;

        public SplashScreenViewModel(long lastStartupDuration)
        {
            _lastStartupDuration = lastStartupDuration;
            // Created on the splash thread, so the timer ticks on its dispatcher.
            _timer = new DispatcherTimer(TimeSpan.FromMilliseconds(100), DispatcherPriority.Background, (s, e) => OnPropertyChanged(nameof(Progress)), Dispatcher.CurrentDispatcher);
            _timer.Start();
        }

        /// <summary>
        /// Milliseconds since the splash screen was created.
        /// </summary>
        public long ElapsedMilliseconds => _stopwatch.ElapsedMilliseconds;

        /// <summary>
        /// Estimated start-up progress in percent: the elapsed time against the last start-up's duration, held below 100
        /// until the start-up is done. Without a last duration there is no estimate (0).
        /// </summary>
        public double Progress => _lastStartupDuration <= 0 ? 0 : Math.Min(99d, 100d * ElapsedMilliseconds / _lastStartupDuration);

        /// <summary>
        /// The suite's dialog service, handed over by the bootstrapper once it exists.
        /// </summary>
        public IDialogService DialogService { get; set; }
    }
}
