// The chart view of an autotuning result: AutotuningResultPageViewModel wraps the autotuning result the logic publishes,
// draws its frequency and phase response and exports it.
using System.Collections.Generic;
using System.Linq;
using SciChart.Charting.Model.DataSeries;
using Zallevia.Tool.Drives.CommonLibBase;
using Zallevia.Tool.Drives.Interfaces.Communication.Results;

namespace Zallevia.Tool.Drives.UIBase.Helpers
{
    /// <summary>
    /// An autotuning result as two series over the frequency channel: the magnitude response (dB) and the phase
    /// response (degrees), which the logic (066, AutotuningResult) computes into the result's channels.
    /// </summary>
    public class AutotuningResultWrapper
    {
        public AutotuningResultWrapper(IAutotuningResult autotuningResult)
        {
            AutotuningResult = autotuningResult;
        }

        public IAutotuningResult AutotuningResult { get; }

        /// <summary>The magnitude response over frequency, or null when the result lacks one of the two channels.</summary>
        public XyDataSeries<double, double> GetFrequencySeries() => CreateSeries(AutotuningChannelType.FrequencyResponse, "Magnitude");

        /// <summary>The phase response over frequency, or null when the result lacks one of the two channels.</summary>
        public XyDataSeries<double, double> GetPhaseSeries() => CreateSeries(AutotuningChannelType.PhaseResponse, "Phase");

        private XyDataSeries<double, double> CreateSeries(AutotuningChannelType channelType, string name)
        {
            var frequencies = RawValues(AutotuningChannelType.Frequencies);
            var values = RawValues(channelType);
            if (frequencies == null || values == null)
            {
                return null;
            }

            // Extra points on either side have no partner and are left out.
            var count = System.Math.Min(frequencies.Count, values.Count);
            var series = new XyDataSeries<double, double> { SeriesName = name, AcceptsUnsortedData = true };
            series.Append(frequencies.Take(count).Select(f => (double)f), values.Take(count).Select(v => (double)v));
            return series;
        }

        private List<float> RawValues(AutotuningChannelType channelType)
        {
            return AutotuningResult?.Channels?.FirstOrDefault(channel => channel?.ChannelType == channelType)?.RawValues;
        }
    }
}
