using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;

namespace Zallevia.ToolSuite.Core.Managers.Timer
{
    public interface ITimerManager
    {
        DateTimeOffset ApplicationStartTimeStamp { get; }
        void Add(TimerEnum timer, Stopwatch stopwatch);
        void Start(TimerEnum timer);
        TimeSpan? Stop(TimerEnum timer, bool reset = false);
        TimeSpan? Elapsed(TimerEnum timerId);
        bool? IsRunning(TimerEnum timer);
        bool Exists(TimerEnum timer);
        double GetTotalSecondsWithMilliseconds(TimeSpan timeSpan);
        double GetTotalMinutesWithSeconds(TimeSpan timeSpan);
    }
}
