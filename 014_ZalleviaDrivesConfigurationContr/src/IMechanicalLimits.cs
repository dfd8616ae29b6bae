/*
 * Returns mechanical limits as doubles; every method but GetMaximumAxialForce takes a measured
 * feed constant, and both current methods also take a load and a minimum current.
 */
namespace Zallevia.Drives.Configuration.Contract
{
    // Interface needed to calculate the mechanical system limits.
    public interface IMechanicalLimits
    {
        double GetMaximumAxialForce();

        double GetMaximumCurrent(double feedConstantMeasured, double load, double minimumCurrent);

        double GetRatedCurrent(double feedConstantMeasured, double load, double minimumCurrent);

        double GetMaximumVelocity(double feedConstantMeasured);

        double GetMaximumAcceleration(double feedConstantMeasured, double load);
    }
}
