namespace Zallevia.Drives.Configuration.Contract
{
    /// <summary>
    /// Defines the interface for calculating and simulating the settings for closed loop.
    /// </summary>
    public interface IClosedLoopCalculation
    {
        /// <summary>
        /// Simulates settings with open shaft.
        /// </summary>
        /// <param name="weight">Weight in [kg].</param>
        /// <param name="filterTime">The filter time in [sec].</param>
        /// <param name="percent">The load percentage. The percentage should be between 1 and 100.</param>
        /// <returns>Calculated closed loop settings.</returns>
        IClosedLoopSettings Simulate(double weight, double filterTime, int percent);

        /// <summary>
        /// Simulates settings with open shaft.
        /// </summary>
        /// <param name="weight">Weight in [kg].</param>
        /// <param name="filterTime">The filter time in [sec].</param>
        /// <returns>Calculated closed loop settings.</returns>
        IClosedLoopSettings SimulateWithOpenShaft(double weight, double filterTime);
    }
}
