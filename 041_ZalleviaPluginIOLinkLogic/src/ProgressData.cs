using System;
using Zallevia.Common.Contract;

namespace Zallevia.Plugin.IOLink.Logic
{
    // One progress report of Logic and OnlineLogic going online: a percentage (none when a step only changes the message)
    // and a message that the connection dialog shows. The CPX-AP logic has its own, beside its IProgressData, which no
    // IO-Link part can reach.
    internal class ProgressData
    {
        public ProgressData(int? percentageCompleted)
            : this(percentageCompleted, LocalizedString.Empty)
        {
        }

        public ProgressData(int? percentageCompleted, LocalizedString currentlyRunningTask)
        {
            Percentage = percentageCompleted;
            Message = currentlyRunningTask;
        }

        public int? Percentage { get; }

        public LocalizedString Message { get; }
    }

    // Links the progress of a sub-step into a part of the range of an outer progress.
    internal static class ProgressHelper
    {
        /// <summary>
        /// Reports a sub-step's 0..100 percent as percentageStart..percentageTotal of the outer progress; the message
        /// goes through unchanged.
        /// </summary>
        public static IProgress<ProgressData> CreateLinkedSubProgress(this IProgress<ProgressData> progress, int percentageStart, int percentageTotal)
        {
            if (progress == null)
            {
                return null;
            }

            return new LinkedProgress(progress, percentageStart, percentageTotal);
        }

        // Reports synchronously into the outer progress (which marshals to its own context itself).
        private sealed class LinkedProgress : IProgress<ProgressData>
        {
            private readonly IProgress<ProgressData> _outer;
            private readonly int _start;
            private readonly int _total;

            public LinkedProgress(IProgress<ProgressData> outer, int start, int total)
            {
                _outer = outer;
                _start = start;
                _total = total;
            }

            public void Report(ProgressData value)
            {
                int? percentage = value.Percentage.HasValue
                    ? _start + (int)Math.Round((_total - _start) * value.Percentage.Value / 100.0)
                    : (int?)null;
                _outer.Report(new ProgressData(percentage, value.Message));
            }
        }
    }
}
