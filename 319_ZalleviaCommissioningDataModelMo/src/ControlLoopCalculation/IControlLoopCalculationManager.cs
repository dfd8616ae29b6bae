using Zallevia.Commissioning.Common.Interfaces;
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.Commissioning.Common.Interfaces.Modules;
using Zallevia.Commissioning.DataModel.Interfaces.DataModel;

namespace Zallevia.Commissioning.DataModel.Modules.Drives.Interfaces.ControlLoopCalculation
{
    /// <summary>
    /// Computes controller gains and inertia figures for a drive; CanExecute reports whether a
    /// simulation may run at all.
    /// </summary>
    public interface IControlLoopCalculationManager : IManager, INeedMessenger, INeedInitialization, INeedDataModels
    {
        /// <summary>
        ///  Calculates the control loop.
        /// </summary>
        /// <param name="simulationArgs">Args with additional parameters</param>
        /// <param name="currentKPQ">The current kp q.</param>
        /// <param name="currentKIQ">The current ki q.</param>
        /// <param name="currentKPD">The current kp d.</param>
        /// <param name="currentKID">The current ki d.</param>
        /// <param name="velocityKP">The velocity kp.</param>
        /// <param name="velocityKI">The velocity ki.</param>
        /// <param name="positionGain">The position gain.</param>
        /// <param name="weight">Additional mass.</param>
        /// <param name="velocityActualValueFilter">The velocity actual filter time in ms.</param>
        /// <param name="totalInertia">The total inertia.</param>
        /// <param name="inertiaRatio">The inertia ratio.</param>
        /// <param name="motorCableSpecificResistance"></param>
        void CalculateControlLoop(
            ISimulationArgs simulationArgs,
            out float currentKPQ,
            out float currentKIQ,
            out float currentKPD,
            out float currentKID,
            out float velocityKP,
            out float velocityKI,
            out float positionGain,
            double weight,
            float velocityActualValueFilter,
            out double totalInertia,
            out double inertiaRatio,
            double motorCableSpecificResistance = ControlLoopConstants.MotorCableSpecificResistanceAnnealedCopper
            );

        /// <summary>
        /// Calculation of the drive inertia  
        /// </summary>
        /// <param name="weight">additional mass</param>
        /// <returns>total inertia</returns>
        double GetTotalInertia(double weight);

        /// <summary>
        /// Calculation of the drive inertia ratio   
        /// </summary>
        /// <param name="weight">additional mass</param>
        /// <returns>inertia ratio</returns>
        double GetInertiaRatio(double weight);

        /// <summary>
        /// Gets or sets a value indicating whether controller can be simulated.
        /// </summary>
        bool CanExecute { get; set; }

        /// <summary>
        /// Calculates position control
        /// </summary>
        /// <returns>Position Gain in Hz</returns>
        double? CalculatePositionControl(ISimulationArgs simulationArgs, double busCycleTime);
    }
}
