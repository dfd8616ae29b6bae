/*
 * Returns fixed jerk scaling factors for each measurement system, equal to the acceleration
 * factors: 1 for metric, 0.0254 for inch, 1/60 for revolutions and 1/360 for degree.
 */
using System;
namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Util.SystemOfMeasurements
{
    public class JerkFactors : ISystemOfMeasurementsFactors
    {
        public Double MetricFactor
        {
            get { return 1.00; }
        }

        public Double InchFactor
        {
            get { return 0.0254; }
        }

        public Double RevolutionsFactor
        {
            get { return 1.00 / 60.00; }
        }

        public Double DegreeFactor
        {
            get { return 1.00 / 360.00; }
        }
    }
}
