// The progress mapping the online mode manager and the device connection services call (a sub-step's 0-100 % mapped
// into its band of the whole operation).
using System;
using Zallevia.Plugin.CPX_AP.Interfaces;

namespace Zallevia.Plugin.CPX_AP.Logic.Communication
{
    public static class ProgressHelper
    {
        /// <summary>
        /// Maps a sub-step's percentage (0-100) into the band from previousProgressGoal to progressGoal.
        /// </summary>
        public static int CalculateProgress(int progressGoal, int subProgressPercentage, int previousProgressGoal)
        {
            return previousProgressGoal + (int)((progressGoal - previousProgressGoal) * (subProgressPercentage / 100.0));
        }

        /// <summary>
        /// A progress whose reports are passed on to <paramref name="progress"/> with the percentage mapped into the
        /// band (or left out when <paramref name="suppressPercentage"/>) and the message kept (or left out when
        /// <paramref name="suppressMessage"/>). <paramref name="size"/>, when given, sets the band's width from
        /// previousProgressGoal.
        /// </summary>
        public static IProgress<IProgressData> CreateLinkedSubProgress(this IProgress<ProgressData> progress,
            bool suppressMessage = false, bool suppressPercentage = false, int progressGoal = 100, int previousProgressGoal = 0,
            int? size = null)
        {
            var goal = size.HasValue ? previousProgressGoal + size.Value : progressGoal;
            return new LinkedSubProgress(data =>
            {
                var percentage = suppressPercentage || data?.Percentage == null
                    ? null
                    : (int?)CalculateProgress(goal, data.Percentage.Value, previousProgressGoal);
                progress?.Report(suppressMessage || data == null ? new ProgressData(percentage) : new ProgressData(percentage, data.Message));
            });
        }

        private sealed class LinkedSubProgress : IProgress<IProgressData>
        {
            private readonly Action<IProgressData> _report;

            public LinkedSubProgress(Action<IProgressData> report)
            {
                _report = report;
            }

            public void Report(IProgressData value) => _report(value);
        }
    }
}
