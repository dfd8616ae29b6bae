/*
 * Exposes a database controller record to the closed-loop simulation as IController. Convert
 * passes the record to ClosedLoopController, whose constructor copies every value into a get-only
 * property, so the result is a detached snapshot holding no reference to the record. The static
 * class is public while the snapshot class is internal, so outside code sees the result only
 * through IController.
 */
using Controller = Zallevia.TORNETOR.PlugInBase.Drives.DatabaseAccess.Domain.Controller;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.ExtensionMethods
{
    using Zallevia.ClosedLoopSimulation.Contracts;
    using Zallevia.TORNETOR.PlugInBase.Drives.DatabaseAccess.Domain;

    public static class ControllerExtensionMethods
    {
        /// <summary>
        /// A null controller throws NullReferenceException as soon as the constructor reads its
        /// first member.
        /// </summary>
        public static IController Convert(this Controller controller)
        {
            return new ClosedLoopController(controller);
        }

        internal class ClosedLoopController : IController
        {
            /// <summary>
            /// Straight one-to-one copy with no defaults and no checks that a minimum is below its
            /// maximum or that increments are positive, so nulls and odd values reach the
            /// simulation as stored.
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

            /// <summary>
            /// Amplification and time constant each come as a minimum, maximum and increment
            /// triple; nothing here combines or checks them.
            /// </summary>
            public double? AmplificationIncrement { get; }
            public double? AmplificationMaximum { get; }
            public double? AmplificationMinimum { get; }
            public double? DeadTimeControlLoop { get; }
            public double? InternalResistance { get; }
            public double? LoadVoltage { get; }
            /// <summary>
            /// Separate sampling times for the current, position and velocity loops are copied
            /// independently.
            /// </summary>
            public double? SamplingTimeCurrent { get; }
            public double? SamplingTimePosition { get; }
            public double? SamplingTimeVelocity { get; }
            public double? ScalingFactorCurrent { get; }
            public double? ScalingFactorPosition { get; }
            public double? ScalingFactorRotation { get; }
            public double? TimeConstantIncrement { get; }
            public double? TimeConstantMaximum { get; }
            public double? TimeConstantMinimum { get; }
            /// <summary>
            /// Property order differs from the constructor's assignment order; that does not
            /// matter, since every property is set exactly once.
            /// </summary>
            public double? ConversionFactorPositionController { get; }
            public double? ConversionFactorSpeedController { get; }
            public double? ScalingFactorPositionController { get; }
            public double? ScalingFactorSpeedController { get; }
            /// <summary>
            /// Commutation and the three structure or output selectors are nullable integer codes
            /// carried through without interpretation.
            /// </summary>
            public int? Commutation { get; }
            public int? CurrentControlStructure { get; }
            public int? SpeedControlStructure { get; }
            public int? OutputSpeedControl { get; }
        }
    }
}
