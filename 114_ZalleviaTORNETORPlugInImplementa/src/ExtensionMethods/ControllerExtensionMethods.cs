/*
 * Adapts a database Controller record to the closed-loop IController contract. Convert wraps the
 * record in a ClosedLoopController that copies each of the 23 values at construction, so later
 * changes to the record are not seen, and null values stay null. Unlike the other adapter classes
 * in these extension files, this static class is public, while the adapter type stays internal.
 */
using Zallevia.ClosedLoopSimulation.Contracts;
using Zallevia.TORNETOR.PlugInBase.Drives.DatabaseAccess.Domain;

namespace Zallevia.TORNETOR.PlugInImplementation.Emca.ExtensionMethods
{
    public static class ControllerExtensionMethods
    {
        /// <summary>
        /// A null controller reaches the constructor and throws NullReferenceException at its first
        /// read.
        /// </summary>
        public static IController Convert(this Controller controller)
        {
            return new ClosedLoopController(controller);
        }

        /// <summary>
        /// Every property is get-only, so a converted controller cannot be changed afterwards.
        /// </summary>
        internal class ClosedLoopController : IController
        {
            /// <summary>
            /// Values are copied without scaling or validation, so units and ranges are whatever
            /// the database record holds. A property added to IController must also be assigned
            /// here, or it stays null.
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
            /// <summary>
            /// The commutation and the three structure and output settings are nullable ints, and
            /// every other value is a nullable double.
            /// </summary>
            public int? Commutation { get; }
            public int? CurrentControlStructure { get; }
            public int? SpeedControlStructure { get; }
            public int? OutputSpeedControl { get; }
        }
    }
}
