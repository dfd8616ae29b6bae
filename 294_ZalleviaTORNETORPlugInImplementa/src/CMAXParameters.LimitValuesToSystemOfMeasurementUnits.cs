/*
 * Holds compile-time Default, Minimum and Maximum constants for a set of CMAXParameters entries.
 * Each entry is an outer nested class that wraps up to four inner classes, named LinearMetric,
 * LinearImperial, RotativeMetric and RotativeImperial, and each of those declares the three
 * constants. Nothing here computes, checks or clamps a value. A caller picks the outer class for a
 * parameter and the inner class for the axis kind and unit system, then reads the constants by
 * type name. No instance is needed, and there is no shared mutable state and no required call
 * order. Because these are C# const fields, their values are copied into the assemblies that use
 * them, so changing a number here takes effect there only after those assemblies are recompiled.
 */
using System;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX
{
    public partial class CMAXParameters
    {
        #region InnerClasses

        #region Device
        #region LimitValues
        public partial class LimitValuesNominalDeceleration
        {
            /// <summary>
            /// The constants in this outer class are double, unlike the Int32 and UInt32 groups
            /// further down. Any comparison against them is therefore done in floating point, and a
            /// caller passing an integer gets it widened to double. Default equals Minimum at 0.0,
            /// so the default value always sits at the lower bound of the range.
            /// </summary>
            public class LinearImperial
            {
                public const double Default = 0.0;
                public const double Minimum = 0.0;
                /// <summary>
                /// Maximum is the fractional value 328.08. An inclusive test such as value &lt;=
                /// Maximum accepts 328.08 itself and rejects 328.081. Changing this literal also
                /// changes the result of any such test already compiled into other assemblies, but
                /// only once they are rebuilt.
                /// </summary>
                public const double Maximum = 328.08;
            }

            /// <summary>
            /// RotativeMetric and RotativeImperial carry identical bounds, 0.0 to 100000.0. For a
            /// rotative axis, switching the measurement system therefore leaves the permitted range
            /// unchanged. For the linear classes the upper bound does change with the measurement
            /// system.
            /// </summary>
            public class RotativeMetric
            {
                public const double Default = 0.0;
                public const double Minimum = 0.0;
                public const double Maximum = 100000.0;
            }

            public class RotativeImperial
            {
                public const double Default = 0.0;
                public const double Minimum = 0.0;
                public const double Maximum = 100000.0;
            }
        }
        /// <summary>
        /// All four inner classes are declared here, and they share the pattern of the group above:
        /// double constants, a Default of 0.0 equal to Minimum, and an upper bound that depends on
        /// the linear or rotative kind and on the measurement system.
        /// </summary>
        public class LimitValuesLimitValueDeceleration
        {
            /// <summary>
            /// This public parameterless constructor has an empty body, and the class declares no
            /// instance fields. An instance therefore carries no data. Every useful value is
            /// reached through the inner classes by type name.
            /// </summary>
            public LimitValuesLimitValueDeceleration()
            {
            }

            /// <summary>
            /// LinearMetric allows 0.0 to 100.0, while LinearImperial allows 0.0 to 328.08. For
            /// example, a value of 150.0 fits inside the imperial bounds but exceeds the metric
            /// Maximum. A caller that reads the wrong inner class therefore accepts or rejects
            /// different values.
            /// </summary>
            public class LinearMetric
            {
                public const double Default = 0.0;
                public const double Minimum = 0.0;
                public const double Maximum = 100.0;
            }

            public class LinearImperial
            {
                public const double Default = 0.0;
                public const double Minimum = 0.0;
                public const double Maximum = 328.08;
            }

            /// <summary>
            /// The rotative bounds here, 0.0 to 100000.0, are much wider than the linear ones. A
            /// rotative value of 5000.0 lies within range, while the same number lies outside both
            /// linear ranges.
            /// </summary>
            public class RotativeMetric
            {
                public const double Default = 0.0;
                public const double Minimum = 0.0;
                public const double Maximum = 100000.0;
            }

            public class RotativeImperial
            {
                public const double Default = 0.0;
                public const double Minimum = 0.0;
                public const double Maximum = 100000.0;
            }
        }
        /// <summary>
        /// Same double layout and the same bounds as LimitValuesLimitValueDeceleration: linear
        /// metric up to 100.0, linear imperial up to 328.08, and both rotative classes up to
        /// 100000.0. Keeping the numbers consistent across these outer classes is left to whoever
        /// edits them, since no code ties them together.
        /// </summary>
        public class LimitValuesNominalVelocity
        {
            /// <summary>
            /// Has an empty body, so constructing this class sets nothing up. The constants remain
            /// reachable without an instance as LimitValuesNominalVelocity.LinearMetric.Maximum and
            /// so on.
            /// </summary>
            public LimitValuesNominalVelocity()
            {
            }

            /// <summary>
            /// Minimum and Default are both 0.0, so the range admits no negative values. An
            /// inclusive test against these bounds accepts 0.0 and 100.0 and rejects -0.1.
            /// </summary>
            public class LinearMetric
            {
                public const double Default = 0.0;
                public const double Minimum = 0.0;
                public const double Maximum = 100.0;
            }

            public class LinearImperial
            {
                public const double Default = 0.0;
                public const double Minimum = 0.0;
                public const double Maximum = 328.08;
            }

            public class RotativeMetric
            {
                public const double Default = 0.0;
                public const double Minimum = 0.0;
                public const double Maximum = 100000.0;
            }

            public class RotativeImperial
            {
                public const double Default = 0.0;
                public const double Minimum = 0.0;
                public const double Maximum = 100000.0;
            }
        }
        /// <summary>
        /// Repeats the bounds of LimitValuesNominalVelocity for each of the four inner classes. The
        /// two outer classes are independent types, so editing one leaves the other unchanged.
        /// </summary>
        public class LimitValuesLimitValueVelocity
        {
            public LimitValuesLimitValueVelocity()
            {
            }

            /// <summary>
            /// Range 0.0 to 100.0 inclusive. A value of 100.0 meets Maximum exactly, so whether it
            /// is accepted depends on the caller using &lt;= rather than &lt;.
            /// </summary>
            public class LinearMetric
            {
                public const double Default = 0.0;
                public const double Minimum = 0.0;
                public const double Maximum = 100.0;
            }

            /// <summary>
            /// The imperial linear upper bound 328.08 matches the one used by the other double
            /// groups in this file. Only the linear imperial classes among those groups carry a
            /// fractional bound.
            /// </summary>
            public class LinearImperial
            {
                public const double Default = 0.0;
                public const double Minimum = 0.0;
                public const double Maximum = 328.08;
            }

            public class RotativeMetric
            {
                public const double Default = 0.0;
                public const double Minimum = 0.0;
                public const double Maximum = 100000.0;
            }

            public class RotativeImperial
            {
                public const double Default = 0.0;
                public const double Minimum = 0.0;
                public const double Maximum = 100000.0;
            }
        }
        /// <summary>
        /// From here on, the force-related outer classes switch to Int32 constants with ranges that
        /// are symmetric around zero. Minimum is the negation of Maximum, and Default 0 sits at the
        /// midpoint rather than at the lower bound.
        /// </summary>
        public class LimitValuesNominalForce
        {
            public LimitValuesNominalForce()
            {
            }

            /// <summary>
            /// LinearMetric spans -100000 to 100000. Both -100000 and 100000 lie inside an
            /// inclusive range, while 100001 or -100001 fall outside. Since the type is Int32, any
            /// caller value must fit Int32 before any such comparison takes place.
            /// </summary>
            public class LinearMetric
            {
                public const Int32 Default = 0;
                public const Int32 Minimum = -100000;
                public const Int32 Maximum = 100000;
            }

            /// <summary>
            /// LinearImperial spans -22481 to 22481, a narrower window than LinearMetric. For
            /// example, 30000 fits the metric bounds but exceeds the imperial Maximum.
            /// </summary>
            public class LinearImperial
            {
                public const Int32 Default = 0;
                public const Int32 Minimum = -22481;
                public const Int32 Maximum = 22481;
            }

            public class RotativeMetric
            {
                public const Int32 Default = 0;
                public const Int32 Minimum = -100000;
                public const Int32 Maximum = 100000;
            }

            /// <summary>
            /// RotativeImperial spans -73756 to 73756. This differs from both the linear imperial
            /// bound and the rotative metric bound of 100000, so each of the four inner classes
            /// needs its own lookup.
            /// </summary>
            public class RotativeImperial
            {
                public const Int32 Default = 0;
                public const Int32 Minimum = -73756;
                public const Int32 Maximum = 73756;
            }
        }
        /// <summary>
        /// Carries exactly the same four ranges as LimitValuesNominalForce: ±100000 for metric,
        /// ±22481 for linear imperial and ±73756 for rotative imperial, all with Default 0.
        /// </summary>
        public class LimitValuesLimitValueForce
        {
            public LimitValuesLimitValueForce()
            {
            }

            /// <summary>
            /// Symmetric range -100000 to 100000 with Default 0. The negation of Minimum equals
            /// Maximum, so checking Math.Abs(value) &lt;= Maximum gives the same result as checking
            /// both bounds for any value in Int32 range except Int32.MinValue.
            /// </summary>
            public class LinearMetric
            {
                public const Int32 Default = 0;
                public const Int32 Minimum = -100000;
                public const Int32 Maximum = 100000;
            }

            public class LinearImperial
            {
                public const Int32 Default = 0;
                public const Int32 Minimum = -22481;
                public const Int32 Maximum = 22481;
            }

            public class RotativeMetric
            {
                public const Int32 Default = 0;
                public const Int32 Minimum = -100000;
                public const Int32 Maximum = 100000;
            }

            public class RotativeImperial
            {
                public const Int32 Default = 0;
                public const Int32 Minimum = -73756;
                public const Int32 Maximum = 73756;
            }
        }
        /// <summary>
        /// Uses the same Int32 symmetric bounds as the force groups above. The ramp and the force
        /// value therefore share one permitted window per inner class.
        /// </summary>
        public class LimitValuesNominalForceRamp
        {
            public LimitValuesNominalForceRamp()
            {
            }

            public class LinearMetric
            {
                public const Int32 Default = 0;
                public const Int32 Minimum = -100000;
                public const Int32 Maximum = 100000;
            }

            /// <summary>
            /// Range -22481 to 22481. A caller value of -22482 lies one below Minimum, while -22481
            /// is still within the inclusive bounds.
            /// </summary>
            public class LinearImperial
            {
                public const Int32 Default = 0;
                public const Int32 Minimum = -22481;
                public const Int32 Maximum = 22481;
            }

            public class RotativeMetric
            {
                public const Int32 Default = 0;
                public const Int32 Minimum = -100000;
                public const Int32 Maximum = 100000;
            }

            public class RotativeImperial
            {
                public const Int32 Default = 0;
                public const Int32 Minimum = -73756;
                public const Int32 Maximum = 73756;
            }
        }
        /// <summary>
        /// Same bounds as LimitValuesNominalForceRamp, class for class. The two are separate types,
        /// so each must be edited on its own to keep them aligned.
        /// </summary>
        public class LimitValuesLimitValueForceRamp
        {
            public LimitValuesLimitValueForceRamp()
            {
            }

            public class LinearMetric
            {
                public const Int32 Default = 0;
                public const Int32 Minimum = -100000;
                public const Int32 Maximum = 100000;
            }

            public class LinearImperial
            {
                public const Int32 Default = 0;
                public const Int32 Minimum = -22481;
                public const Int32 Maximum = 22481;
            }

            public class RotativeMetric
            {
                public const Int32 Default = 0;
                public const Int32 Minimum = -100000;
                public const Int32 Maximum = 100000;
            }

            public class RotativeImperial
            {
                public const Int32 Default = 0;
                public const Int32 Minimum = -73756;
                public const Int32 Maximum = 73756;
            }
        }
        /// <summary>
        /// Follows the symmetric Int32 force pattern: metric bounds of ±100000 for both axis kinds,
        /// and imperial bounds of ±22481 for linear and ±73756 for rotative, with Default 0
        /// everywhere.
        /// </summary>
        public class LimitValuesForceStartValue
        {
            public LimitValuesForceStartValue()
            {
            }

            public class LinearMetric
            {
                public const Int32 Default = 0;
                public const Int32 Minimum = -100000;
                public const Int32 Maximum = 100000;
            }

            public class LinearImperial
            {
                public const Int32 Default = 0;
                public const Int32 Minimum = -22481;
                public const Int32 Maximum = 22481;
            }

            public class RotativeMetric
            {
                public const Int32 Default = 0;
                public const Int32 Minimum = -100000;
                public const Int32 Maximum = 100000;
            }

            public class RotativeImperial
            {
                public const Int32 Default = 0;
                public const Int32 Minimum = -73756;
                public const Int32 Maximum = 73756;
            }
        }
        /// <summary>
        /// Uses UInt32 constants rather than Int32. Negative numbers cannot be expressed in these
        /// fields, and comparisons against them use unsigned arithmetic.
        /// </summary>
        public class StatusMovementTest
        {
            public StatusMovementTest()
            {
            }

            public class LinearMetric
            {
                public const UInt32 Default = 0;
                public const UInt32 Minimum = 0;
                public const UInt32 Maximum = 0;
            }

            public class LinearImperial
            {
                public const UInt32 Default = 0;
                public const UInt32 Minimum = 0;
                public const UInt32 Maximum = 0;
            }

            public class RotativeMetric
            {
                public const UInt32 Default = 0;
                public const UInt32 Minimum = 0;
                public const UInt32 Maximum = 0;
            }

            public class RotativeImperial
            {
                public const UInt32 Default = 0;
                public const UInt32 Minimum = 0;
                public const UInt32 Maximum = 0;
            }
        }
        #endregion

        #region Configuration
        /// <summary>
        /// In this Configuration region, most outer classes use the same numbers in all four inner
        /// classes, so the choice of linear or rotative and of metric or imperial does not change
        /// the result. DisableAdaptation allows only 0 and 1 with Default 0.
        /// </summary>
        public class DisableAdaptation
        {
            public DisableAdaptation()
            {
            }

            /// <summary>
            /// Range 0 to 1 inclusive, so exactly two integer values pass an inclusive check. A
            /// value of 2 exceeds Maximum.
            /// </summary>
            public class LinearMetric
            {
                public const Int32 Default = 0;
                public const Int32 Minimum = 0;
                public const Int32 Maximum = 1;
            }

            public class LinearImperial
            {
                public const Int32 Default = 0;
                public const Int32 Minimum = 0;
                public const Int32 Maximum = 1;
            }

            public class RotativeMetric
            {
                public const Int32 Default = 0;
                public const Int32 Minimum = 0;
                public const Int32 Maximum = 1;
            }

            public class RotativeImperial
            {
                public const Int32 Default = 0;
                public const Int32 Minimum = 0;
                public const Int32 Maximum = 1;
            }
        }
        /// <summary>
        /// Symmetric Int32 range of ±100000, identical across all four inner classes. This differs
        /// from the force groups, whose imperial bounds are narrower than the metric ones.
        /// </summary>
        public class StaticIdentificationData
        {
            public StaticIdentificationData()
            {
            }

            /// <summary>
            /// A value of -100000 is accepted at the lower bound and 100000 at the upper. Default 0
            /// lies at the midpoint.
            /// </summary>
            public class LinearMetric
            {
                public const Int32 Default = 0;
                public const Int32 Minimum = -100000;
                public const Int32 Maximum = 100000;
            }

            public class LinearImperial
            {
                public const Int32 Default = 0;
                public const Int32 Minimum = -100000;
                public const Int32 Maximum = 100000;
            }

            public class RotativeMetric
            {
                public const Int32 Default = 0;
                public const Int32 Minimum = -100000;
                public const Int32 Maximum = 100000;
            }

            public class RotativeImperial
            {
                public const Int32 Default = 0;
                public const Int32 Minimum = -100000;
                public const Int32 Maximum = 100000;
            }
        }
        /// <summary>
        /// Range 0 to 7, which permits eight distinct integer values. It is the same for every
        /// inner class.
        /// </summary>
        public class ActualHardwareConfigurationCylinder
        {
            public ActualHardwareConfigurationCylinder()
            {
            }

            /// <summary>
            /// Default equals Minimum at 0, so a freshly defaulted value is the lowest one allowed.
            /// A value of 8 would be one past Maximum.
            /// </summary>
            public class LinearMetric
            {
                public const Int32 Default = 0;
                public const Int32 Minimum = 0;
                public const Int32 Maximum = 7;
            }

            public class LinearImperial
            {
                public const Int32 Default = 0;
                public const Int32 Minimum = 0;
                public const Int32 Maximum = 7;
            }

            public class RotativeMetric
            {
                public const Int32 Default = 0;
                public const Int32 Minimum = 0;
                public const Int32 Maximum = 7;
            }

            public class RotativeImperial
            {
                public const Int32 Default = 0;
                public const Int32 Minimum = 0;
                public const Int32 Maximum = 7;
            }
        }
        /// <summary>
        /// Range 0 to 10000 in every inner class. The linear and rotative classes, and the metric
        /// and imperial ones, carry the same bounds, so the measurement system never changes this
        /// limit.
        /// </summary>
        public class ActualHardwareConfigurationCylinderBarrelLength
        {
            public ActualHardwareConfigurationCylinderBarrelLength()
            {
            }

            /// <summary>
            /// Inclusive bounds 0 and 10000. For example, 10000 passes and 10001 fails. This upper
            /// bound is shared by the cylinder length, encoder length and sample time groups.
            /// </summary>
            public class LinearMetric
            {
                public const Int32 Default = 0;
                public const Int32 Minimum = 0;
                public const Int32 Maximum = 10000;
            }

            public class LinearImperial
            {
                public const Int32 Default = 0;
                public const Int32 Minimum = 0;
                public const Int32 Maximum = 10000;
            }

            public class RotativeMetric
            {
                public const Int32 Default = 0;
                public const Int32 Minimum = 0;
                public const Int32 Maximum = 10000;
            }

            public class RotativeImperial
            {
                public const Int32 Default = 0;
                public const Int32 Minimum = 0;
                public const Int32 Maximum = 10000;
            }
        }
        /// <summary>
        /// Range 0 to 320 in all four inner classes. The bounds are identical to those of
        /// ActualHardwareConfigurationPistonRodDiameter, although the two classes are independent.
        /// </summary>
        public class ActualHardwareConfigurationCylinderDiameter
        {
            public ActualHardwareConfigurationCylinderDiameter()
            {
            }

            /// <summary>
            /// A value of 320 sits exactly on Maximum, and 321 lies outside. Minimum 0 excludes
            /// negative diameters from an inclusive check.
            /// </summary>
            public class LinearMetric
            {
                public const Int32 Default = 0;
                public const Int32 Minimum = 0;
                public const Int32 Maximum = 320;
            }

            public class LinearImperial
            {
                public const Int32 Default = 0;
                public const Int32 Minimum = 0;
                public const Int32 Maximum = 320;
            }

            public class RotativeMetric
            {
                public const Int32 Default = 0;
                public const Int32 Minimum = 0;
                public const Int32 Maximum = 320;
            }

            public class RotativeImperial
            {
                public const Int32 Default = 0;
                public const Int32 Minimum = 0;
                public const Int32 Maximum = 320;
            }
        }
        /// <summary>
        /// Same 0 to 320 range as ActualHardwareConfigurationCylinderDiameter for every inner
        /// class. Changing one group does not change the other.
        /// </summary>
        public class ActualHardwareConfigurationPistonRodDiameter
        {
            public ActualHardwareConfigurationPistonRodDiameter()
            {
            }

            public class LinearMetric
            {
                public const Int32 Default = 0;
                public const Int32 Minimum = 0;
                public const Int32 Maximum = 320;
            }

            public class LinearImperial
            {
                public const Int32 Default = 0;
                public const Int32 Minimum = 0;
                public const Int32 Maximum = 320;
            }

            public class RotativeMetric
            {
                public const Int32 Default = 0;
                public const Int32 Minimum = 0;
                public const Int32 Maximum = 320;
            }

            public class RotativeImperial
            {
                public const Int32 Default = 0;
                public const Int32 Minimum = 0;
                public const Int32 Maximum = 320;
            }
        }
        /// <summary>
        /// Range 0 to 10000 in each inner class, matching
        /// ActualHardwareConfigurationCylinderBarrelLength.
        /// </summary>
        public class ActualHardwareConfigurationCylinderLength
        {
            public ActualHardwareConfigurationCylinderLength()
            {
            }

            public class LinearMetric
            {
                public const Int32 Default = 0;
                public const Int32 Minimum = 0;
                public const Int32 Maximum = 10000;
            }

            public class LinearImperial
            {
                public const Int32 Default = 0;
                public const Int32 Minimum = 0;
                public const Int32 Maximum = 10000;
            }

            public class RotativeMetric
            {
                public const Int32 Default = 0;
                public const Int32 Minimum = 0;
                public const Int32 Maximum = 10000;
            }

            public class RotativeImperial
            {
                public const Int32 Default = 0;
                public const Int32 Minimum = 0;
                public const Int32 Maximum = 10000;
            }
        }
        /// <summary>
        /// Range 0 to 4, which permits five distinct integer values. It is the same across all four
        /// inner classes.
        /// </summary>
        public class ActualHardwareConfigurationDisplacementEncoder
        {
            public ActualHardwareConfigurationDisplacementEncoder()
            {
            }

            /// <summary>
            /// Default 0 is also the lowest value. A value of 5 is one past Maximum.
            /// </summary>
            public class LinearMetric
            {
                public const Int32 Default = 0;
                public const Int32 Minimum = 0;
                public const Int32 Maximum = 4;
            }

            public class LinearImperial
            {
                public const Int32 Default = 0;
                public const Int32 Minimum = 0;
                public const Int32 Maximum = 4;
            }

            public class RotativeMetric
            {
                public const Int32 Default = 0;
                public const Int32 Minimum = 0;
                public const Int32 Maximum = 4;
            }

            public class RotativeImperial
            {
                public const Int32 Default = 0;
                public const Int32 Minimum = 0;
                public const Int32 Maximum = 4;
            }
        }
        /// <summary>
        /// Range 0 to 10000 in each inner class, matching the other length-named groups in this
        /// region.
        /// </summary>
        public class ActualHardwareConfigurationDisplacementEncoderLength
        {
            public ActualHardwareConfigurationDisplacementEncoderLength()
            {
            }

            public class LinearMetric
            {
                public const Int32 Default = 0;
                public const Int32 Minimum = 0;
                public const Int32 Maximum = 10000;
            }

            public class LinearImperial
            {
                public const Int32 Default = 0;
                public const Int32 Minimum = 0;
                public const Int32 Maximum = 10000;
            }

            public class RotativeMetric
            {
                public const Int32 Default = 0;
                public const Int32 Minimum = 0;
                public const Int32 Maximum = 10000;
            }

            public class RotativeImperial
            {
                public const Int32 Default = 0;
                public const Int32 Minimum = 0;
                public const Int32 Maximum = 10000;
            }
        }
        /// <summary>
        /// UInt32 with Minimum 0 and Maximum 4294967295, which equals UInt32.MaxValue. Every UInt32
        /// value lies within these bounds, so an inclusive range check against them never rejects a
        /// UInt32.
        /// </summary>
        public class ActualHardwareConfigurationDisplacementEncoderSerialNumber
        {
            public ActualHardwareConfigurationDisplacementEncoderSerialNumber()
            {
            }

            /// <summary>
            /// Since Maximum equals UInt32.MaxValue, a check written as value &lt;= Maximum is
            /// always true for a UInt32 operand. The bound only matters when a wider type is
            /// compared against it.
            /// </summary>
            public class LinearMetric
            {
                public const UInt32 Default = 0;
                public const UInt32 Minimum = 0;
                public const UInt32 Maximum = 4294967295;
            }

            public class LinearImperial
            {
                public const UInt32 Default = 0;
                public const UInt32 Minimum = 0;
                public const UInt32 Maximum = 4294967295;
            }

            public class RotativeMetric
            {
                public const UInt32 Default = 0;
                public const UInt32 Minimum = 0;
                public const UInt32 Maximum = 4294967295;
            }

            public class RotativeImperial
            {
                public const UInt32 Default = 0;
                public const UInt32 Minimum = 0;
                public const UInt32 Maximum = 4294967295;
            }
        }
        /// <summary>
        /// Int32 constants with Maximum 65535, the largest value a 16-bit unsigned integer can
        /// hold. Because the fields are Int32, a value such as 65536 is still representable and
        /// would exceed Maximum.
        /// </summary>
        public class ActualHardwareConfigurationDisplacementEncoderResolution
        {
            public ActualHardwareConfigurationDisplacementEncoderResolution()
            {
            }

            /// <summary>
            /// Range 0 to 65535 inclusive, the same in all four inner classes. Negative values fall
            /// below Minimum.
            /// </summary>
            public class LinearMetric
            {
                public const Int32 Default = 0;
                public const Int32 Minimum = 0;
                public const Int32 Maximum = 65535;
            }

            public class LinearImperial
            {
                public const Int32 Default = 0;
                public const Int32 Minimum = 0;
                public const Int32 Maximum = 65535;
            }

            public class RotativeMetric
            {
                public const Int32 Default = 0;
                public const Int32 Minimum = 0;
                public const Int32 Maximum = 65535;
            }

            public class RotativeImperial
            {
                public const Int32 Default = 0;
                public const Int32 Minimum = 0;
                public const Int32 Maximum = 65535;
            }
        }
        /// <summary>
        /// Range 0 to 10000 in every inner class, the same bounds as the length groups, though the
        /// classes are unrelated types.
        /// </summary>
        public class ActualHardwareConfigurationDisplacementEncoderSampleTime
        {
            public ActualHardwareConfigurationDisplacementEncoderSampleTime()
            {
            }

            public class LinearMetric
            {
                public const Int32 Default = 0;
                public const Int32 Minimum = 0;
                public const Int32 Maximum = 10000;
            }

            public class LinearImperial
            {
                public const Int32 Default = 0;
                public const Int32 Minimum = 0;
                public const Int32 Maximum = 10000;
            }

            public class RotativeMetric
            {
                public const Int32 Default = 0;
                public const Int32 Minimum = 0;
                public const Int32 Maximum = 10000;
            }

            public class RotativeImperial
            {
                public const Int32 Default = 0;
                public const Int32 Minimum = 0;
                public const Int32 Maximum = 10000;
            }
        }
        /// <summary>
        /// UInt32 constants with Maximum 255, the largest value of a byte. A value of 256 fits the
        /// UInt32 type but exceeds Maximum.
        /// </summary>
        public class ActualHardwareConfigurationDisplacementEncoderAdditionalInfo
        {
            public ActualHardwareConfigurationDisplacementEncoderAdditionalInfo()
            {
            }

            /// <summary>
            /// Range 0 to 255 inclusive, so 256 distinct values pass. The bounds do not depend on
            /// axis kind or measurement system.
            /// </summary>
            public class LinearMetric
            {
                public const UInt32 Default = 0;
                public const UInt32 Minimum = 0;
                public const UInt32 Maximum = 255;
            }

            public class LinearImperial
            {
                public const UInt32 Default = 0;
                public const UInt32 Minimum = 0;
                public const UInt32 Maximum = 255;
            }

            public class RotativeMetric
            {
                public const UInt32 Default = 0;
                public const UInt32 Minimum = 0;
                public const UInt32 Maximum = 255;
            }

            public class RotativeImperial
            {
                public const UInt32 Default = 0;
                public const UInt32 Minimum = 0;
                public const UInt32 Maximum = 255;
            }
        }
        public class ActualHardwareConfigurationDisplacementEncoderFirmwareVersion
        {
            public ActualHardwareConfigurationDisplacementEncoderFirmwareVersion()
            {
            }

            public class LinearMetric
            {
                public const Int32 Default = 0;
                public const Int32 Minimum = 0;
                public const Int32 Maximum = -1;
            }

            public class LinearImperial
            {
                public const Int32 Default = 0;
                public const Int32 Minimum = 0;
                public const Int32 Maximum = -1;
            }

            public class RotativeMetric
            {
                public const Int32 Default = 0;
                public const Int32 Minimum = 0;
                public const Int32 Maximum = -1;
            }

            public class RotativeImperial
            {
                public const Int32 Default = 0;
                public const Int32 Minimum = 0;
                public const Int32 Maximum = -1;
            }
        }
        /// <summary>
        /// Range 0 to 5, which permits six integer values, and is the same for every inner class.
        /// ActualHardwareConfigurationValve2 repeats these bounds.
        /// </summary>
        public class ActualHardwareConfigurationValve
        {
            public ActualHardwareConfigurationValve()
            {
            }

            /// <summary>
            /// Default equals Minimum at 0. A value of 6 exceeds Maximum.
            /// </summary>
            public class LinearMetric
            {
                public const Int32 Default = 0;
                public const Int32 Minimum = 0;
                public const Int32 Maximum = 5;
            }

            public class LinearImperial
            {
                public const Int32 Default = 0;
                public const Int32 Minimum = 0;
                public const Int32 Maximum = 5;
            }

            public class RotativeMetric
            {
                public const Int32 Default = 0;
                public const Int32 Minimum = 0;
                public const Int32 Maximum = 5;
            }

            public class RotativeImperial
            {
                public const Int32 Default = 0;
                public const Int32 Minimum = 0;
                public const Int32 Maximum = 5;
            }
        }
        /// <summary>
        /// UInt32 range from 0 to UInt32.MaxValue, as for the encoder serial number. Any UInt32
        /// value lies within these bounds.
        /// </summary>
        public class ActualHardwareConfigurationValveSerialNumber
        {
            public ActualHardwareConfigurationValveSerialNumber()
            {
            }

            public class LinearMetric
            {
                public const UInt32 Default = 0;
                public const UInt32 Minimum = 0;
                public const UInt32 Maximum = 4294967295;
            }

            public class LinearImperial
            {
                public const UInt32 Default = 0;
                public const UInt32 Minimum = 0;
                public const UInt32 Maximum = 4294967295;
            }

            public class RotativeMetric
            {
                public const UInt32 Default = 0;
                public const UInt32 Minimum = 0;
                public const UInt32 Maximum = 4294967295;
            }

            public class RotativeImperial
            {
                public const UInt32 Default = 0;
                public const UInt32 Minimum = 0;
                public const UInt32 Maximum = 4294967295;
            }
        }
        public class ActualHardwareConfigurationValveFirmwareVersion
        {
            public ActualHardwareConfigurationValveFirmwareVersion()
            {
            }

            public class LinearMetric
            {
                public const Int32 Default = 0;
                public const Int32 Minimum = 0;
                public const Int32 Maximum = -1;
            }

            public class LinearImperial
            {
                public const Int32 Default = 0;
                public const Int32 Minimum = 0;
                public const Int32 Maximum = -1;
            }

            public class RotativeMetric
            {
                public const Int32 Default = 0;
                public const Int32 Minimum = 0;
                public const Int32 Maximum = -1;
            }

            public class RotativeImperial
            {
                public const Int32 Default = 0;
                public const Int32 Minimum = 0;
                public const Int32 Maximum = -1;
            }
        }
        public class ActualHardwareConfigurationValveSoftwareVersion
        {
            public ActualHardwareConfigurationValveSoftwareVersion()
            {
            }

            public class LinearMetric
            {
                public const Int32 Default = 0;
                public const Int32 Minimum = 0;
                public const Int32 Maximum = -1;
            }

            public class LinearImperial
            {
                public const Int32 Default = 0;
                public const Int32 Minimum = 0;
                public const Int32 Maximum = -1;
            }

            public class RotativeMetric
            {
                public const Int32 Default = 0;
                public const Int32 Minimum = 0;
                public const Int32 Maximum = -1;
            }

            public class RotativeImperial
            {
                public const Int32 Default = 0;
                public const Int32 Minimum = 0;
                public const Int32 Maximum = -1;
            }
        }
        /// <summary>
        /// Same 0 to 5 range as ActualHardwareConfigurationValve, declared separately, so the two
        /// can diverge if only one of them is edited.
        /// </summary>
        public class ActualHardwareConfigurationValve2
        {
            public ActualHardwareConfigurationValve2()
            {
            }

            public class LinearMetric
            {
                public const Int32 Default = 0;
                public const Int32 Minimum = 0;
                public const Int32 Maximum = 5;
            }

            public class LinearImperial
            {
                public const Int32 Default = 0;
                public const Int32 Minimum = 0;
                public const Int32 Maximum = 5;
            }

            public class RotativeMetric
            {
                public const Int32 Default = 0;
                public const Int32 Minimum = 0;
                public const Int32 Maximum = 5;
            }

            public class RotativeImperial
            {
                public const Int32 Default = 0;
                public const Int32 Minimum = 0;
                public const Int32 Maximum = 5;
            }
        }
        /// <summary>
        /// UInt32 bounds spanning the full UInt32 range, identical to
        /// ActualHardwareConfigurationValveSerialNumber.
        /// </summary>
        public class ActualHardwareConfigurationValve2SerialNumber
        {
            public ActualHardwareConfigurationValve2SerialNumber()
            {
            }

            public class LinearMetric
            {
                public const UInt32 Default = 0;
                public const UInt32 Minimum = 0;
                public const UInt32 Maximum = 4294967295;
            }

            public class LinearImperial
            {
                public const UInt32 Default = 0;
                public const UInt32 Minimum = 0;
                public const UInt32 Maximum = 4294967295;
            }

            public class RotativeMetric
            {
                public const UInt32 Default = 0;
                public const UInt32 Minimum = 0;
                public const UInt32 Maximum = 4294967295;
            }

            public class RotativeImperial
            {
                public const UInt32 Default = 0;
                public const UInt32 Minimum = 0;
                public const UInt32 Maximum = 4294967295;
            }
        }
        public class ActualHardwareConfigurationValve2FirmwareVersion
        {
            public ActualHardwareConfigurationValve2FirmwareVersion()
            {
            }

            public class LinearMetric
            {
                public const Int32 Default = 0;
                public const Int32 Minimum = 0;
                public const Int32 Maximum = -1;
            }

            public class LinearImperial
            {
                public const Int32 Default = 0;
                public const Int32 Minimum = 0;
                public const Int32 Maximum = -1;
            }

            public class RotativeMetric
            {
                public const Int32 Default = 0;
                public const Int32 Minimum = 0;
                public const Int32 Maximum = -1;
            }

            public class RotativeImperial
            {
                public const Int32 Default = 0;
                public const Int32 Minimum = 0;
                public const Int32 Maximum = -1;
            }
        }
        public class ActualHardwareConfigurationValve2SoftwareVersion
        {
            public ActualHardwareConfigurationValve2SoftwareVersion()
            {
            }

            public class LinearMetric
            {
                public const Int32 Default = 0;
                public const Int32 Minimum = 0;
                public const Int32 Maximum = -1;
            }

            public class LinearImperial
            {
                public const Int32 Default = 0;
                public const Int32 Minimum = 0;
                public const Int32 Maximum = -1;
            }

            public class RotativeMetric
            {
                public const Int32 Default = 0;
                public const Int32 Minimum = 0;
                public const Int32 Maximum = -1;
            }

            public class RotativeImperial
            {
                public const Int32 Default = 0;
                public const Int32 Minimum = 0;
                public const Int32 Maximum = -1;
            }
        }
        /// <summary>
        /// Range 0 to 10000000, the same in all four inner classes. This Maximum is well below
        /// Int32.MaxValue, 2147483647, so the bound itself cannot overflow Int32.
        /// </summary>
        public class AnalysisData
        {
            public AnalysisData()
            {
            }

            /// <summary>
            /// A value of 10000000 passes an inclusive check, and 10000001 fails. Default 0 is the
            /// lower bound.
            /// </summary>
            public class LinearMetric
            {
                public const Int32 Default = 0;
                public const Int32 Minimum = 0;
                public const Int32 Maximum = 10000000;
            }

            public class LinearImperial
            {
                public const Int32 Default = 0;
                public const Int32 Minimum = 0;
                public const Int32 Maximum = 10000000;
            }

            public class RotativeMetric
            {
                public const Int32 Default = 0;
                public const Int32 Minimum = 0;
                public const Int32 Maximum = 10000000;
            }

            public class RotativeImperial
            {
                public const Int32 Default = 0;
                public const Int32 Minimum = 0;
                public const Int32 Maximum = 10000000;
            }
        }
        #endregion

        #region CommissioningFunctions
        /// <summary>
        /// In this CommissioningFunctions region, every outer class starts at 0 with Default 0, and
        /// its Maximum is the same in all four inner classes. The permitted values are therefore
        /// small consecutive integer sets. BlockDownload allows 0 and 1.
        /// </summary>
        public class CommissioningFunctionsBlockDownload
        {
            public CommissioningFunctionsBlockDownload()
            {
            }

            public class LinearMetric
            {
                public const Int32 Default = 0;
                public const Int32 Minimum = 0;
                public const Int32 Maximum = 1;
            }

            public class LinearImperial
            {
                public const Int32 Default = 0;
                public const Int32 Minimum = 0;
                public const Int32 Maximum = 1;
            }

            public class RotativeMetric
            {
                public const Int32 Default = 0;
                public const Int32 Minimum = 0;
                public const Int32 Maximum = 1;
            }

            public class RotativeImperial
            {
                public const Int32 Default = 0;
                public const Int32 Minimum = 0;
                public const Int32 Maximum = 1;
            }
        }
        /// <summary>
        /// Range 0 to 4, which permits five values, regardless of axis kind or measurement system.
        /// </summary>
        public class CommissioningFunctionsConfigurationStatus
        {
            public CommissioningFunctionsConfigurationStatus()
            {
            }

            public class LinearMetric
            {
                public const Int32 Default = 0;
                public const Int32 Minimum = 0;
                public const Int32 Maximum = 4;
            }

            public class LinearImperial
            {
                public const Int32 Default = 0;
                public const Int32 Minimum = 0;
                public const Int32 Maximum = 4;
            }

            public class RotativeMetric
            {
                public const Int32 Default = 0;
                public const Int32 Minimum = 0;
                public const Int32 Maximum = 4;
            }

            public class RotativeImperial
            {
                public const Int32 Default = 0;
                public const Int32 Minimum = 0;
                public const Int32 Maximum = 4;
            }
        }
        /// <summary>
        /// Range 0 to 3, which permits four values. A value of 4 exceeds Maximum.
        /// </summary>
        public class CommissioningFunctionsDataReset
        {
            public CommissioningFunctionsDataReset()
            {
            }

            public class LinearMetric
            {
                public const Int32 Default = 0;
                public const Int32 Minimum = 0;
                public const Int32 Maximum = 3;
            }

            public class LinearImperial
            {
                public const Int32 Default = 0;
                public const Int32 Minimum = 0;
                public const Int32 Maximum = 3;
            }

            public class RotativeMetric
            {
                public const Int32 Default = 0;
                public const Int32 Minimum = 0;
                public const Int32 Maximum = 3;
            }

            public class RotativeImperial
            {
                public const Int32 Default = 0;
                public const Int32 Minimum = 0;
                public const Int32 Maximum = 3;
            }
        }
        /// <summary>
        /// Range 0 to 2, which permits three values, with the same bounds in each inner class.
        /// </summary>
        public class CommissioningFunctionsPasswordStatus
        {
            public CommissioningFunctionsPasswordStatus()
            {
            }

            public class LinearMetric
            {
                public const Int32 Default = 0;
                public const Int32 Minimum = 0;
                public const Int32 Maximum = 2;
            }

            public class LinearImperial
            {
                public const Int32 Default = 0;
                public const Int32 Minimum = 0;
                public const Int32 Maximum = 2;
            }

            public class RotativeMetric
            {
                public const Int32 Default = 0;
                public const Int32 Minimum = 0;
                public const Int32 Maximum = 2;
            }

            public class RotativeImperial
            {
                public const Int32 Default = 0;
                public const Int32 Minimum = 0;
                public const Int32 Maximum = 2;
            }
        }
        /// <summary>
        /// Range 0 to 2 in all four inner classes. The bound is the same whether the caller reads
        /// the metric or the imperial class.
        /// </summary>
        public class CommissioningFunctionsSystemOfMeasurement
        {
            public CommissioningFunctionsSystemOfMeasurement()
            {
            }

            public class LinearMetric
            {
                public const Int32 Default = 0;
                public const Int32 Minimum = 0;
                public const Int32 Maximum = 2;
            }

            public class LinearImperial
            {
                public const Int32 Default = 0;
                public const Int32 Minimum = 0;
                public const Int32 Maximum = 2;
            }

            public class RotativeMetric
            {
                public const Int32 Default = 0;
                public const Int32 Minimum = 0;
                public const Int32 Maximum = 2;
            }

            public class RotativeImperial
            {
                public const Int32 Default = 0;
                public const Int32 Minimum = 0;
                public const Int32 Maximum = 2;
            }
        }
        /// <summary>
        /// Range 0 to 4, which permits five values, the same for every inner class.
        /// </summary>
        public class CommissioningFunctionsSystemOfMeasurementTable
        {
            public CommissioningFunctionsSystemOfMeasurementTable()
            {
            }

            public class LinearMetric
            {
                public const Int32 Default = 0;
                public const Int32 Minimum = 0;
                public const Int32 Maximum = 4;
            }

            public class LinearImperial
            {
                public const Int32 Default = 0;
                public const Int32 Minimum = 0;
                public const Int32 Maximum = 4;
            }

            public class RotativeMetric
            {
                public const Int32 Default = 0;
                public const Int32 Minimum = 0;
                public const Int32 Maximum = 4;
            }

            public class RotativeImperial
            {
                public const Int32 Default = 0;
                public const Int32 Minimum = 0;
                public const Int32 Maximum = 4;
            }
        }
        /// <summary>
        /// Range 0 to 2, which permits three values. These are Int32 constants, unlike
        /// StatusMovementTest, which uses UInt32.
        /// </summary>
        public class CommissioningFunctionsMovementTestStatus
        {
            public CommissioningFunctionsMovementTestStatus()
            {
            }

            public class LinearMetric
            {
                public const Int32 Default = 0;
                public const Int32 Minimum = 0;
                public const Int32 Maximum = 2;
            }

            public class LinearImperial
            {
                public const Int32 Default = 0;
                public const Int32 Minimum = 0;
                public const Int32 Maximum = 2;
            }

            public class RotativeMetric
            {
                public const Int32 Default = 0;
                public const Int32 Minimum = 0;
                public const Int32 Maximum = 2;
            }

            public class RotativeImperial
            {
                public const Int32 Default = 0;
                public const Int32 Minimum = 0;
                public const Int32 Maximum = 2;
            }
        }
        #endregion

        #region System Of Measurement
        /// <summary>
        /// Range 0 to 255 in every inner class, held as Int32. A value of 256 is representable in
        /// the field type but lies above Maximum.
        /// </summary>
        public class SystemOfMeasurementUnitsPosition
        {
            public SystemOfMeasurementUnitsPosition()
            {
            }

            /// <summary>
            /// Default 0 equals Minimum. Both inclusive bounds, 0 and 255, are accepted.
            /// </summary>
            public class LinearMetric
            {
                public const Int32 Default = 0;
                public const Int32 Minimum = 0;
                public const Int32 Maximum = 255;
            }

            public class LinearImperial
            {
                public const Int32 Default = 0;
                public const Int32 Minimum = 0;
                public const Int32 Maximum = 255;
            }

            public class RotativeMetric
            {
                public const Int32 Default = 0;
                public const Int32 Minimum = 0;
                public const Int32 Maximum = 255;
            }

            public class RotativeImperial
            {
                public const Int32 Default = 0;
                public const Int32 Minimum = 0;
                public const Int32 Maximum = 255;
            }
        }
        public partial class SystemOfMeasurementUnitsLength
        {
            /// <summary>
            /// Declares only an empty public parameterless constructor, and no constants appear in
            /// this class body. Constructing it sets no state.
            /// </summary>
            public SystemOfMeasurementUnitsLength()
            {
            }
        }
        #endregion
        #endregion
        #endregion
    }
}
