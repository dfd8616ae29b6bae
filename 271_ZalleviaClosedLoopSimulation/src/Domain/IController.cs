/*
 * Holds controller parameters for the simulation, each nullable so that a missing value can be
 * told apart from zero.
 */
namespace Zallevia.ClosedLoopSimulation.Domain
{
    public interface IController
    {
        /// <summary>
        /// Amplification and time constant each come as a minimum, maximum and increment triple.
        /// </summary>
        double? AmplificationIncrement { get; }

        double? AmplificationMaximum { get; }

        double? AmplificationMinimum { get; }

        double? DeadTimeControlLoop { get; }

        double? InternalResistance { get; }

        double? LoadVoltage { get; }

        /// <summary>
        /// Separate sampling times are kept for the current, velocity and position loops.
        /// </summary>
        double? SamplingTimeCurrent { get; }

        double? SamplingTimePosition { get; }

        double? SamplingTimeVelocity { get; }

        double? ScalingFactorCurrent { get; }

        double? ScalingFactorPosition { get; }

        double? ScalingFactorRotation { get; }

        double? TimeConstantIncrement { get; }

        double? TimeConstantMaximum { get; }

        double? TimeConstantMinimum { get; }

        double? ConversionFactorPositionController { get; }

        double? ConversionFactorSpeedController { get; }

        double? ScalingFactorPositionController { get; }

        double? ScalingFactorSpeedController { get; }

        /// <summary>
        /// This and the three members below it are nullable integers, unlike the double-valued
        /// parameters above.
        /// </summary>
        int? Commutation { get; }

        int? CurrentControlStructure { get; }

        int? SpeedControlStructure { get; }

        int? OutputSpeedControl { get; }
    }
}
