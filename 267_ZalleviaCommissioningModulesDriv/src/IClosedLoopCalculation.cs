namespace Zallevia.Commissioning.Modules.Drives.Configuration.Interfaces
{
    /// <summary>
    /// Calculates closed loop settings.
    /// </summary>
    public interface IClosedLoopCalculation
    {
        /// <summary>
        /// Simulates the closed loop.
        /// </summary>
        /// <param name="weight">The weight.</param>
        /// <param name="filterTime">The filter time.</param>
        /// <param name="percent">The percent.</param>
        /// <returns></returns>
        IClosedLoopSettings Simulate(double weight, double filterTime, int percent);

        /// <summary>
        /// Simulates the closed loop through the pull method.
        /// </summary>
        /// <param name="weight">Моментум оф инерция оф актуаторс</param>
        /// <param name="filterTime">Мотор чоке тyген</param>
        /// <returns></returns>
        IClosedLoopSettings SimulateWithOpenShaft(double weight, double filterTime);
    }
}
