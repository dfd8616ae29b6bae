/*
 * Supplies the per-index velocity scale factors. Only the revolutions entry differs from
 * PositionFactors, and CalculateFactor divides two of these entries to convert between systems.
 */
namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Util.SystemOfMeasurements
{
  public class VelocityFactors : ISystemOfMeasurementsFactors
  {
    public double MetricFactor
    {
      get { return (0.001); }
    }

    public double InchFactor
    {
      get { return (0.0254); }
    }

    public double RevolutionsFactor
    {
      get { return (1.0/60.0); }
    }

    public double DegreeFactor
    {
      get { return (1/360.0); }
    }
  }
}
