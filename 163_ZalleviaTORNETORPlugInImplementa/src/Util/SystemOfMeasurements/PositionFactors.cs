/*
 * Supplies the per-index position scale factors that SystemOfMeasurementsTransformer divides to
 * convert values between systems of measurement.
 */
namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Util.SystemOfMeasurements
{
  public class PositionFactors : ISystemOfMeasurementsFactors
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
      get { return 1; }
    }

    public double DegreeFactor
    {
      get { return (1.0/360.0);}
    }
  }
}
