/*
 * Wraps a domain Controller in a ClosedLoopController that implements the simulation IController
 * contract. Convert creates the wrapper, and its constructor copies each controller value once
 * into a get-only property. The result is a fixed snapshot that ignores later changes to the
 * source. The source controller must not be null, because its members are read without a check.
 */
using Zallevia.ClosedLoopSimulation.Contracts;
using Zallevia.TORNETOR.PlugInBase.Drives.DatabaseAccess.Domain;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase.ExtensionMethods
{
    internal static class ControllerExtensionMethods
    {
        /// <summary>
        /// Returns a new wrapper on each call; nothing is cached, so each repeated call makes
        /// another copy.
        /// </summary>
        public static IController Convert(this Controller controller)
        {
            return new ClosedLoopController(controller);
        }

        /// <summary>
        /// Exposes 19 nullable doubles and 4 nullable integers. Values pass through unchanged, with
        /// no unit conversion or range checks, so nulls in the source reach the simulation as
        /// nulls.
        /// </summary>
        internal class ClosedLoopController : IController
        {
            /// <summary>
            /// Assignment order here does not match the property declaration order. A new value
            /// needs both the property and its assignment, because a get-only property left
            /// unassigned keeps its default of null.
            /// </summary>
            public ClosedLoopController(Controller controller)
            {
                AmplificationIncrement = controller.AmplificationIncrement;
                AmplificationMaximum = controller.AmplificationMaximum;
                AmplificationMinimum = controller.AmplificationMinimum;
                DeadTimeControlLoop = controller.DeadTimeControlLoop;
                InternalResistance = controller.InternalResistance;
                LoadVoltage = controller.LoadVoltage;
                SamplingTimeCurrent = controller.SamplingTimeCurrent;
                SamplingTimePosition = controller.SamplingTimePosition;
                SamplingTimeVelocity = controller.SamplingTimeVelocity;
                ScalingFactorCurrent = controller.ScalingFactorCurrent;
                ScalingFactorPosition = controller.ScalingFactorPosition;
                ScalingFactorPositionController = controller.ScalingFactorPositionController;
                TimeConstantIncrement = controller.TimeConstantIncrement;
                TimeConstantMaximum = controller.TimeConstantMaximum;
                TimeConstantMinimum = controller.TimeConstantMinimum;
                ConversionFactorPositionController = controller.ConversionFactorPositionController;
                ConversionFactorSpeedController = controller.ConversionFactorSpeedController;
                ScalingFactorRotation = controller.ScalingFactorRotation;
                ScalingFactorSpeedController = controller.ScalingFactorSpeedController;
                // The four integer codes below are copied as raw numbers and are not mapped to any
                // enum.
                Commutation = controller.Commutation;
                CurrentControlStructure = controller.CurrentControlStructure;
                SpeedControlStructure = controller.SpeedControlStructure;
                OutputSpeedControl = controller.OutputSpeedControl;
            }

            public double? AmplificationIncrement { get; }

            public double? AmplificationMaximum { get; }

            public double? AmplificationMinimum { get; }

            public double? DeadTimeControlLoop { get; }

            public double? InternalResistance { get; }

            public double? LoadVoltage { get; }

            public double? SamplingTimeCurrent { get; }

            public double? SamplingTimePosition { get; }

            public double? SamplingTimeVelocity { get; }

            public double? ScalingFactorCurrent { get; }

            public double? ScalingFactorPosition { get; }

            public double? ScalingFactorRotation { get; }

            public double? TimeConstantIncrement { get; }

            public double? TimeConstantMaximum { get; }

            public double? TimeConstantMinimum { get; }

            public double? ConversionFactorPositionController { get; }

            public double? ConversionFactorSpeedController { get; }

            public double? ScalingFactorPositionController { get; }

            public double? ScalingFactorSpeedController { get; }

            public int? Commutation { get; }

            public int? CurrentControlStructure { get; }

            public int? SpeedControlStructure { get; }

            public int? OutputSpeedControl { get; }
        }
    }
}
