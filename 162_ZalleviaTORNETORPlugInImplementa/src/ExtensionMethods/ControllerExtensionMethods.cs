/*
 * Converts a database Controller into the simulation's IController and adds a dead time that the
 * Controller itself does not supply. Convert first stores that dead time in a thread-static field
 * and then builds the ClosedLoopController, whose constructor reads the field. Every other value
 * is copied from the controller into a read-only snapshot.
 */
using Zallevia.ClosedLoopSimulation.Contracts;
using Zallevia.TORNETOR.PlugInBase.Drives.DatabaseAccess.Domain;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoSt.ExtensionMethods
{
    /// <summary>
    /// Public, unlike the other converters in this namespace, while the wrapper it returns stays
    /// internal.
    /// </summary>
    public static class ControllerExtensionMethods
    {
        /// <summary>
        /// One slot per thread, so concurrent Convert calls on different threads do not mix their
        /// dead times. On a thread that never called Convert it reads 0.
        /// </summary>
        [System.ThreadStatic]
        private static double _deadTimeControlLoop;

        public static IController Convert(this Controller controller, double deadTimeControlLoop)
        {
            // Must come before the constructor call below, because the constructor takes the dead
            // time from this field, not from a parameter.
            _deadTimeControlLoop = deadTimeControlLoop;
            return new ClosedLoopController(controller);
        }

        internal class ClosedLoopController : IController
        {
            /// <summary>
            /// Can also be called directly inside the assembly; it then picks up whatever dead time
            /// this thread last passed to Convert, or 0.
            /// </summary>
            public ClosedLoopController(Controller controller)
            {
                AmplificationIncrement = controller.AmplificationIncrement;
                AmplificationMaximum = controller.AmplificationMaximum;
                AmplificationMinimum = controller.AmplificationMinimum;
                DeadTimeControlLoop = _deadTimeControlLoop;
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
            /// <summary>
            /// Never null from this constructor, since the field is a plain double; for example,
            /// Convert(c, 0.002) yields 0.002.
            /// </summary>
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
            /// Integer codes are copied as raw numbers, not mapped.
            /// </summary>
            public int? Commutation { get; }
            public int? CurrentControlStructure { get; }
            public int? SpeedControlStructure { get; }
            public int? OutputSpeedControl { get; }
        }
    }
}
