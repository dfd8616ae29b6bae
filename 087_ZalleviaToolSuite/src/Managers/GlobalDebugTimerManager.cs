/*
 * Times the interval between two keyboard shortcuts with a Stopwatch and publishes the result as
 * bindable properties. InitShortCuts registers a start and a stop action whose handlers only
 * forward to Start and Stop. Each of those ignores a call that would not change the running state.
 * LastRunTime holds the last measured span, and is null before the first measurement or while one
 * is running.
 */
using System;
using System.Diagnostics;
using Zallevia.ToolSuite.Commands;
using Zallevia.ToolSuite.SDK;
using Zallevia.Shortcuts.Contract;

namespace Zallevia.ToolSuite.Managers
{
    /// <summary>
    /// Measures the time between <see cref="Commands.SystemCommands.StartDebugTimer"/>
    /// and <see cref="Commands.SystemCommands.StopDebugTimer"/> shortcuts
    /// </summary>
    public class GlobalDebugTimerManager : BindableBase, IGlobalDebugTimerManager
    {
        private readonly SystemInstances _systemInstances;
        private readonly Stopwatch _timer = new Stopwatch();
        private TimeSpan? _lastRunTime;
        private bool _isInit;
        
        public GlobalDebugTimerManager(SystemInstances systemInstances)
        {
            _systemInstances = systemInstances;
        }

        public bool? IsRunning => _timer?.IsRunning;

        /// <summary>
        /// Registers the start and stop shortcuts with the suite's actions, once.
        /// </summary>
        public void InitShortCuts()
        {
            if (_isInit)
            {
                return;
            }

            var actions = _systemInstances.SuiteKeyDataActions;
            actions.AddAction(actions.CreateSimpleAction(SystemCommands.StartDebugTimer, "Start debug timer", OnStartDebugTimer));
            actions.AddAction(actions.CreateSimpleAction(SystemCommands.StopDebugTimer, "Stop debug timer", OnStopDebugTimer));
            _isInit = true;
        }

        public TimeSpan? LastRunTime
        {
            get => _lastRunTime;
            private set => SetProperty(ref _lastRunTime, value);
        }

        public void Start()
        {
            // A second start while running is ignored, so the measurement keeps its first start
            // point.
            if (_timer.IsRunning) return;
            // Cleared before the restart so listeners never see a stale span while timing.
            LastRunTime = null;
            _timer.Restart();
            OnPropertyChanged(nameof(IsRunning));
        }

        public void Stop()
        {
            if (!_timer.IsRunning) return;
            _timer.Stop();
            OnPropertyChanged(nameof(IsRunning));
            // Elapsed is read after Stop, so the span is final. It is assigned after the IsRunning
            // notification, so listeners see the stop before the new LastRunTime.
            LastRunTime = _timer.Elapsed;
        }

        private void OnStartDebugTimer(KeyData data)
        {
            Start();
        }

        private void OnStopDebugTimer(KeyData data)
        {
            Stop();
        }
    }
}
