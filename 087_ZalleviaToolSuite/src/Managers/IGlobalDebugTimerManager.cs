/*
 * Contract for a timer that can be started and stopped and sets up its own shortcuts. It exposes
 * nullable IsRunning and LastRunTime, with change notification.
 */
namespace Zallevia.ToolSuite.Managers
{
    using System;
    using System.ComponentModel;

    public interface IGlobalDebugTimerManager : INotifyPropertyChanged
    {
        void InitShortCuts();

        bool? IsRunning { get; }

        TimeSpan? LastRunTime { get; }

        void Start();

        void Stop();
    }
}
