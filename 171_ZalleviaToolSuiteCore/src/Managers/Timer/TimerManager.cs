/*
 * Keeps one stopwatch per TimerEnum key, together with the elapsed time captured at its last stop.
 * Start creates a missing timer on demand and ignores one that is already running. Stop returns
 * null for a missing or idle timer; otherwise it records Elapsed before an optional reset, so
 * GetLastRunTime still reports that run. Add never replaces an existing entry. Two helpers turn a
 * TimeSpan into a double whose fraction digits are whole milliseconds or whole seconds, not a true
 * fraction.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;

namespace Zallevia.ToolSuite.Core.Managers.Timer
{
    /// <summary>
    ///     Implementation of <see cref="ITimerManager"/>.
    /// </summary>
    public class TimerManager : ITimerManager
    {
        private static CultureInfo ParsingCultureInfo = CultureInfo.InvariantCulture;

        private const char Dot = '.';

        /// <inheritdoc />
        public DateTimeOffset ApplicationStartTimeStamp { get; }

        /// <summary>
        /// The runningTime part stays null until the first Stop, and then holds the Elapsed value
        /// taken at that stop.
        /// </summary>
        private Dictionary<TimerEnum, (Stopwatch stopwatch, TimeSpan? runningTime)> Timers;

        public TimerManager(DateTimeOffset applicationStartTimeStamp)
        {
            Timers = new Dictionary<TimerEnum, (Stopwatch, TimeSpan?)>();
            ApplicationStartTimeStamp = applicationStartTimeStamp;
        }

        /// <inheritdoc />
        public void Add(TimerEnum timer, Stopwatch stopwatch)
        {
            if (Exists(timer))
            {
                return;
            }

            Timers.Add(timer, (stopwatch, null));
        }

        /// <inheritdoc />
        public void Start(TimerEnum timer)
        {
            if(!Exists(timer))
            {
                Timers.Add(timer, (new Stopwatch(), null));
            }
            else
            {
                if(IsRunning(timer)==true)
                {
                    return;
                }
            }

            Timers[timer].stopwatch.Start();
        }

        /// <inheritdoc />
        public TimeSpan? Stop(TimerEnum timer, bool reset = false)
        {
            if (!Exists(timer) || IsRunning(timer) == false)
            {
                return null;
            }

            Timers[timer].stopwatch.Stop();

            // Tuples are values, so the whole entry is reassigned. The snapshot is taken before
            // the reset, because the reset would zero Elapsed.
            Timers[timer] = (Timers[timer].stopwatch, Timers[timer].stopwatch.Elapsed);

            if (reset)
            {
                Timers[timer].stopwatch.Reset();
            }

            return GetLastRunTime(timer);
        }

        /// <inheritdoc />
        public TimeSpan? Elapsed(TimerEnum timerId)
        {
            if(!Timers.TryGetValue(timerId, out var timer))
            {
                return null;
            }

            // This is the live value, so for a running timer it keeps growing, unlike
            // GetLastRunTime.
            return timer.stopwatch.Elapsed;
        }

        /// <inheritdoc />
        public bool? IsRunning(TimerEnum timer)
        {
            if(!Exists(timer))
            {
                return null;
            }

            return Timers[timer].stopwatch.IsRunning;
        }

        /// <inheritdoc />
        public TimeSpan? GetLastRunTime(TimerEnum timer)
        {
            if(!Exists(timer))
            {
                return null;
            }

            return Timers[timer].runningTime;
        }

        /// <inheritdoc />
        public bool Exists(TimerEnum timer)
        {
            return Timers.ContainsKey(timer);
        }

        public double GetTotalSecondsWithMilliseconds(TimeSpan timeSpan)
        {
            // Whole seconds come from the invariant text of TotalSeconds cut at the dot. For
            // example, 83.456 s gives "83" and milliseconds "456", which parse back as 83.456.
            var numberString = timeSpan.TotalSeconds.ToString(ParsingCultureInfo).Split('.')[0];
            // D3 pads to three digits, so 5 ms becomes .005 rather than .5.
            var decimalString = timeSpan.Milliseconds.ToString("D3", ParsingCultureInfo);

            if (!double.TryParse($"{ numberString }{ Dot }{ decimalString }", NumberStyles.Number, ParsingCultureInfo, out var result))
            {
                result = default;
            }

            return result;
        }

        public double GetTotalMinutesWithSeconds(TimeSpan timeSpan)
        {
            var numberString = timeSpan.TotalMinutes.ToString(ParsingCultureInfo).Split('.')[0];
            // The fraction holds whole seconds padded to two digits, not a decimal part of a
            // minute. For example, 90 s gives TotalMinutes 1.5, then "1" and Seconds "30", so the
            // result is 1.30.
            var decimalString = timeSpan.Seconds.ToString("D2", ParsingCultureInfo);

            if (!double.TryParse($"{numberString}{Dot}{decimalString}", NumberStyles.Number, ParsingCultureInfo, out var result))
            {
                result = default;
            }

            return result;
        }
    }
}
