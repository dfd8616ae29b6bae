/*
 * Describes a motor by a type code, an optional type category and optional electrical and
 * mechanical constants.
 */
namespace Zallevia.ClosedLoopSimulation.Domain
{
    public interface IMotor
    {
        string TypeCode { get; }

        MotorType? MotorType { get; }

        double? RotorMomentOfInertia { get; }

        double? MotorInductor { get; }

        double? MotorResistor { get; }

        double? ComputingTimeMeasuringSystem { get; }

        double? EMKConstant { get; }

        double? TorqueConstant { get; }

        double? MaximumTorque { get; }
    }

    public enum MotorType
    {
        /// <summary>
        /// Unkown, the first member, is the enum's default value zero.
        /// </summary>
        Unkown,
        Stepper,
        Servo,
        BrushedDC,
        Linear,
        CommutedDC,
        CommutedMaxonDC
    }
}
