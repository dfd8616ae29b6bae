namespace Zallevia.Commissioning.Modules.Drives.Configuration.Interfaces
{
    public interface IMechanicalLimits
    {
        /// <summary>
        /// Gets the maximum axial force.
        /// </summary>
        /// <returns>Maximum axial force.</returns>
        double GetMaximumAxialForce();

        /// <summary>
        /// Gets the maximum current.
        /// </summary>
        /// <param name="feedConstantMeasured">The feed constant measured.</param>
        /// <param name="load">The load.</param>
        /// <param name="minimumCurrent">The minimum current.</param>
        double GetMaximumCurrent(double feedConstantMeasured, double load, double minimumCurrent);

        /// <summary>
        /// Gets the rated current.
        /// </summary>
        /// <param name="feedConstantMeasured">The feed constant measured.</param>
        /// <param name="load">The load.</param>
        /// <param name="minimumCurrent">The minimum current.</param>
        double GetRatedCurrent(double feedConstantMeasured, double load, double minimumCurrent);

        /// <summary>
        /// Gets the maximum velocity defined by a given feed constant.
        /// </summary>
        /// <param name="feedConstantMeasured">The feed constant measured.</param>
        /// <returns>Maximal velocity.</returns>
        double GetMaximumVelocity(double feedConstantMeasured);

        /// <summary>
        /// Gets the maximum acceleration by giving a load and feed constant measured.
        /// </summary>
        /// <param name="feedConstantMeasured">
        /// The feed constant measured. The feed constant by that the axis is adjusted.
        /// </param>
        /// <param name="load">
        /// The load.
        /// </param>
        /// <returns>The maximal acceleration.</returns>
        double GetMaximumAcceleration(double feedConstantMeasured, double load);
    }
}
