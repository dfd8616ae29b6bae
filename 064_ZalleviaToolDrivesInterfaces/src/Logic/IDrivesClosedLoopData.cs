/*
 * Read-only output of a closed-loop calculation, as returned by the Simulate methods of
 * IElectricDriveLogic. It holds controller gains for current, velocity and position, a dead time,
 * inertia figures, frequency-response arrays and a Valid flag; only SimulationResult can be set.
 */
namespace Zallevia.Tool.Drives.Interfaces.Logic
{
    using Zallevia.Tool.Drives.Interfaces.Configuration;

    public interface IDrivesClosedLoopData
    {
        #region Properties

        float CurrentKPD { get; }

        float CurrentKPQ { get; }

        float CurrentKID { get; }

        float CurrentKIQ { get; }

        float CurrentTime { get; }

        float VelocityKP { get; }

        float VelocityKI { get; }

        float VelocityActualFilterTime { get; }

        float PositionGain { get; }

        long DeadTime { get; }

        SimulationResult SimulationResult { get; set; }

        /// <summary>
        /// The four frequency arrays are plain double arrays; this interface states no length for
        /// them.
        /// </summary>
        double[] BetragFreq { get; }

        double[] BetragNomFreq { get; }

        double[] OmegaFreq { get; }

        double[] PhaseFreq { get; }

        bool Valid { get; }

        double TotalSystemInertia { get; }

        double InertiaRatio { get; }

        #endregion Properties
    }
}
