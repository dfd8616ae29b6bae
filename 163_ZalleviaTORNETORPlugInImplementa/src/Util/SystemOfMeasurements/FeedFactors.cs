/*
 * Returns fixed feed scaling factors for each measurement system: 0.001 for metric, 0.0254 for
 * inch, 1 for revolutions and 1/360 for degree. Unlike acceleration, revolutions are not divided
 * by 60.
 */
using System;
namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Util.SystemOfMeasurements
{
    public class FeedFactors : ISystemOfMeasurementsFactors
    {
        public Double MetricFactor
        {
            get { return 0.001; }
        }

        public Double InchFactor
        {
            get { return 0.0254; }
        }

        public Double RevolutionsFactor
        {
            get { return 1.0; }
        }

        public Double DegreeFactor
        {
            get { return 1.0 / 360.0; }
        }
    }
}
