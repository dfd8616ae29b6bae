/*
 * Gives conversion factors for position, feed, velocity and acceleration based on the current
 * value of a system-of-measurements integer variable. Each property reads that variable anew, so
 * results follow any later change to it. Indices outside 0 to 3 throw NotSupportedException. The
 * International factors come straight from PositionFactors through GetUnitFactor. The Cacos
 * factors scale the per-index factors by fixed multipliers.
 */
using System;
using System.Globalization;
using Zallevia.EditorSDK.Data;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Util.SystemOfMeasurements
{
  public class SystemOfUnitsConverter
  {

    private IntVar _systemOfMeasurementsIndex;

    public SystemOfUnitsConverter(IntVar systemOfMeasurementsIndex)
    {
      _systemOfMeasurementsIndex = systemOfMeasurementsIndex;
    }

    private int SystemOfMeasurementsIndex
    {
      get { return _systemOfMeasurementsIndex.Value; }
    }

    /// <summary>
    /// Metric and inch multiply the feed factor by 1000, while revolutions and degree return fixed
    /// values without consulting FeedFactors.
    /// </summary>
    public double CacosFeedFactor
    {
      get
      {
        var fFactors = new FeedFactors();

        switch (SystemOfMeasurementsIndex)
        {
          case 0:
            return fFactors.MetricFactor*1000;

          case 1:
            return fFactors.InchFactor*1000;

          case 2:
            return 1;

          case 3:
            return (1/360.0);

          default:
            throw new NotSupportedException(string.Format(CultureInfo.CurrentCulture, "Unsupported system of measurements index {0}", SystemOfMeasurementsIndex));
        }
      }
    }

    /// <summary>
    /// Returns the position factor, so feed and position share one international factor.
    /// </summary>
    public double InternationalFeedFactor
    {
      get { return InternationalPositionFactor; }
    }

    public double InternationalPositionFactor
    {
      get { return SystemOfMeasurementsTransformer.GetUnitFactor(new PositionFactors(), SystemOfMeasurementsIndex); }
    }

    /// <summary>
    /// Metric and inch are multiplied by 1000: metric gives 0.001*1000 = 1 and inch gives
    /// 0.0254*1000 = 25.4. Revolutions and degree are returned unchanged.
    /// </summary>
    public double CacosPositionFactor
    {
      get
      {
        var pFactors = new PositionFactors();

        switch (SystemOfMeasurementsIndex)
        {
          case 0:
            return pFactors.MetricFactor*1000;

          case 1:
            return pFactors.InchFactor*1000;

          case 2:
            return pFactors.RevolutionsFactor;

          case 3:
            return pFactors.DegreeFactor;

          default:
            throw new NotSupportedException(string.Format(CultureInfo.CurrentCulture, "Unsupported system of measurements index {0}", SystemOfMeasurementsIndex));
        }
      }
    }

    /// <summary>
    /// Metric and inch are multiplied by 1000*60, while revolutions and degree are multiplied by 60
    /// only. For example, metric gives 0.001*1000*60 = 60.
    /// </summary>
    public double CacosVelocityFactor
    {
      get
      {
        var vFactors = new VelocityFactors();

        switch (SystemOfMeasurementsIndex)
        {
          case 0:
            return vFactors.MetricFactor*1000*60;

          case 1:
            return vFactors.InchFactor*1000*60;

          case 2:
            return vFactors.RevolutionsFactor*60;

          case 3:
            return vFactors.DegreeFactor*60;

          default:
            throw new NotSupportedException(string.Format(CultureInfo.CurrentCulture, "Unsupported system of measurements index {0}", SystemOfMeasurementsIndex));
        }
      }
    }

    /// <summary>
    /// Uses the same multipliers as CacosVelocityFactor, applied to the acceleration factors
    /// instead.
    /// </summary>
    public double CacosAccelerationFactor
    {
      get
      {
        var aFactors = new AccelerationFactors();

        switch (SystemOfMeasurementsIndex)
        {
          case 0:
            return aFactors.MetricFactor*1000*60;

          case 1:
            return aFactors.InchFactor*1000*60;

          case 2:
            return aFactors.RevolutionsFactor*60;

          case 3:
            return aFactors.DegreeFactor*60;

          default:
            throw new NotSupportedException(string.Format(CultureInfo.CurrentCulture, "Unsupported system of measurements index {0}", SystemOfMeasurementsIndex));
        }
      }
    }
  }
}
