// The marking attribute and the names of its targets: the drive-component tool parameters of ElectricDriveComponents mark
// the parameters a plot generator binds to.
using System;

namespace Zallevia.Tool.Drives.Common.Lib.MarkFunctionPool
{
    /// <summary>The drive-component value a plot generator binds to.</summary>
    public enum PlotGeneratorBindingTarget
    {
        AxisHandlingType,
        AxisId,
        AxisIdentCode,
        AxisMaximumTorque,
        AxisUnlimited,
        FeedConstant,
        Gear1Denominator,
        Gear1Id,
        Gear1IvdentCode,
        Gear1Numerator,
        Gear2Denominator,
        Gear2Id,
        Gear2IdentCode,
        Gear2Numerator,
        IsMotorBrakeAvailable,
        MotorEncoderMultiturnSupport,
        MotorEncoderType,
        MotorMaxTorque,
        MotorNumberOfPlotPairs,
        MotorRatedTorque,
        MotorRotorInertia,
        MotorStatorInductance,
        MotorStatorResistance,
        MotorTemperatureSensorType,
        MotorTorqueConstant,
        MotorType,
        WorkingStroke,
    }

    /// <summary>Marks the tool parameter that holds the given plot generator target.</summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = false)]
    public sealed class PlotGeneratorBindingParameterAttribute : Attribute
    {
        public PlotGeneratorBindingParameterAttribute(PlotGeneratorBindingTarget target)
        {
            Target = target;
        }

        public PlotGeneratorBindingTarget Target { get; }
    }
}
