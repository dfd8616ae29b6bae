/*
 * Supplies constant conversion factors for each system of measurement through
 * ISystemOfMeasurementsFactors, and every getter returns a fixed value.
 */
namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Util.SystemOfMeasurements
{
    public class SmoothingFactors : ISystemOfMeasurementsFactors
    {
        public double MetricFactor { get { return 1.0; } }
        public double InchFactor { get { return 0.0254; } }
        /// <summary>
        /// Evaluates to 1/60, about 0.016667.
        /// </summary>
        public double RevolutionsFactor { get { return 1.0 * (1.0 / 60.0); } }
        public double DegreeFactor { get { return 1.0 * (1.0 / 360.0); ; } }
    }
}
