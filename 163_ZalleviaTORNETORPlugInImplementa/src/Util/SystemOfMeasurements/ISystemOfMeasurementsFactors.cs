/*
 * Read-only access to four double factors, named for the metric, inch, revolution and degree
 * measuring systems.
 */
namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Util.SystemOfMeasurements
{
    public interface ISystemOfMeasurementsFactors
    {
        double MetricFactor
        {
            get;
        }
        double InchFactor
        {
            get;
        }
        double RevolutionsFactor
        {
            get;
        }
        double DegreeFactor
        {
            get;
        }

    } 
}
