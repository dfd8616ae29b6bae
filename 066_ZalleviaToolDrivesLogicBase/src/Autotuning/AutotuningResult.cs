/*
 * Holds the channels of one autotuning measurement and derives extra channels from them: a
 * frequency axis, a magnitude in decibels and an unwrapped phase in degrees. The Compute and
 * Create methods read existing entries of Channels and append one new
 * ComputedAutotuningChannelResult to that same list. Derived channels can therefore only be
 * computed once the measured channels they read are present. Dispose releases every channel and
 * drops the reference to the CSV handler.
 */
using Zallevia.Tool.Drives.CommonLibBase;
using Zallevia.Tool.Drives.CommonLibBase.Interfaces;
using Zallevia.Tool.Drives.Interfaces.Communication.Results;
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Zallevia.Tool.Drives.LogicBase.Autotuning
{
    public class AutotuningResult : IAutotuningResult
    {
        public IList<IAutotuningChannelResult> Channels { get; set; }

        public IAutotuningDataCsvFileHandler AutotuningDataCsvFileHandler { get; set; }

        /// <summary>
        /// True only when no channel holds a NaN sample; a single NaN in any channel makes the
        /// whole result invalid.
        /// </summary>
        public bool ContainsValidData => Channels.Count(x => x.RawValues.Any(float.IsNaN)) == 0;


        public string GetSafeTraceExportFileName()
        {
            string fileName = @"Autotuning_result";
            // Splitting on invalid file name characters and joining with underscores turns each
            // such character into an underscore; the fixed base name contains none, so it comes
            // back unchanged.
            return string.Join("_", fileName.Split(System.IO.Path.GetInvalidFileNameChars()));
        }

        public void ComputePhaseResponse(EnumEntry realId, EnumEntry imagId)
        {
            var realChannel = Channels?.FirstOrDefault(x => Equals(x.ChannelId, realId))?.RawValues;
            var imagChannel = Channels?.FirstOrDefault(x => Equals(x.ChannelId, imagId))?.RawValues;

            ComputedAutotuningChannelResult result = new ComputedAutotuningChannelResult(
                AutotuningChannelType.PhaseResponse
            );

            // Both channels must be found, be of equal length and have at least two samples;
            // otherwise nothing is appended and the result built above is discarded.
            if (realChannel == null || imagChannel == null || realChannel?.Count != imagChannel?.Count || imagChannel?.Count < 2)
            {
                return;
            }
            List<float> angleValues = new List<float>();

            // Writes the second imaginary sample over the first in the source channel's own list,
            // so the stored imaginary channel changes as well.
            imagChannel[0] = imagChannel[1];

            for (int i = 0; i < realChannel.Count; i++)
            {
                angleValues.Add(ComputeAngleValue(realChannel[i], imagChannel[i]));
            }

            // The Atan2 angles are in radians within [-pi, pi]; they are unwrapped and converted
            // to degrees before being stored.
            result.RawValues = CorrectPhaseAngles(angleValues).ToList();

            Channels.Add(result);
        }

        public void ComputeFrequencyResponse(EnumEntry absValId)
        {
            var absChannel = Channels?.FirstOrDefault(x => Equals(x.ChannelId, absValId))?.RawValues;

            ComputedAutotuningChannelResult result = new ComputedAutotuningChannelResult(
               AutotuningChannelType.FrequencyResponse
            );

            if (absChannel == null)
            {
                return;
            }

            List<float> rawValues = new List<float>();
            for (int i = 0; i < absChannel.Count; i++)
            {

                // Converts magnitude to decibels: 10 gives 20 dB and 0.1 gives -20 dB, while a
                // zero sample gives negative infinity.
                float fLinlaeMagnitude = 20.0f * (float)Math.Log10(absChannel[i]);
                rawValues.Add(fLinlaeMagnitude);
            }

            result.RawValues = rawValues;

            Channels.Add(result);
        }

        public void CreateFrequencies(int count, float factor)
        {
            ComputedAutotuningChannelResult result = new ComputedAutotuningChannelResult(
               AutotuningChannelType.Frequencies
            );

            var frequencies = new List<float>();
            for (int i = 1; i <= count; i++)
            {
                // Evenly spaced values that start at factor/count rather than zero and end at
                // factor; count 4 with factor 100 gives 25, 50, 75 and 100.
                frequencies.Add(i * factor / count);
            }

            result.RawValues = frequencies;

            Channels.Add(result);
        }

        private float ComputeAngleValue(float realValue, float imagValue)
        {
            float value = (float)Math.Atan2(imagValue, realValue);
            return value;
        }

        /// <summary>
        /// Unwraps a phase sequence. Each step between neighbours is wrapped into [-pi, pi]. Steps
        /// smaller than pi in size are left alone, while larger ones get a multiple of 2pi added.
        /// The corrections accumulate onto all later samples. For [3.0, -3.0] the step of -6.0
        /// wraps to about 0.283, so the correction is about 6.283 and the second angle becomes
        /// about 3.283 radians. The result is returned in degrees.
        /// </summary>
        private IEnumerable<float> CorrectPhaseAngles(IEnumerable<float> values)
        {
            var tmp = values.ToList();
            int len = tmp.Count;

            var phiDiff = new float[len];
            var tmpDiff = new float[len];
            var phiCorr = new float[len];

            float pi = (float)Math.PI;
            float pi2 = 2.0f * (float)Math.PI;

            // Compute the phase difference.
            for (int n = 0; n < len - 1; n++)
                phiDiff[n] = tmp[n + 1] - tmp[n];

            // Wrap the phase difference between [-PI, PI).
            for (int n = 0; n < len - 1; n++)
                tmpDiff[n] = phiDiff[n] + pi - (float)Math.Floor((phiDiff[n] + Math.PI) / (2 * Math.PI)) * pi2 - pi;

            // ...as well as PI.
            for (int n = 0; n < len - 1; n++)
                if (Math.Abs(tmpDiff[n] - (-pi)) < 1e-10 && phiDiff[n] > 0)
                    tmpDiff[n] = pi;

            // Find the phase difference that needs to be corrected.
            for (int n = 0; n < len - 1; n++)
                phiCorr[n] = tmpDiff[n] - phiDiff[n];

            // Prevent anti-alias oscillation in the correction.
            for (int n = 0; n < len - 1; n++)
                if (Math.Abs(phiDiff[n]) < pi)
                    phiCorr[n] = 0;

            // Do a cumulative sum over the corrected phase difference.
            float[] fCorrSum = new float[len];
            // Running sum of corrections in which entry n applies to sample n+1; the last entry is
            // never read, so the loop stops at len-2.
            fCorrSum[0] = phiCorr[0];
            for (int n = 1; n < len - 1; n++)
                fCorrSum[n] = fCorrSum[n - 1] + phiCorr[n];

            // Add the compensated phase shift.
            for (int n = 1; n < len; n++)
                tmp[n] += fCorrSum[n - 1];

            List<float> dRes = new List<float>();
            foreach (var item in tmp)
            {
                dRes.Add(item * (180 / pi));
            }
            return dRes;
        }


        /// <summary>
        /// Disposes each channel but leaves it in Channels.
        /// </summary>
        public void Dispose()
        {
            foreach (IAutotuningChannelResult channel in Channels)
            {
                channel.Dispose();
            }
            AutotuningDataCsvFileHandler = null;
        }
    }
}
