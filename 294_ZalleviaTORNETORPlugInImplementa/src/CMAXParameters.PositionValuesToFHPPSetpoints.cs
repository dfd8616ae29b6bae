/*
 * Provides compile-time bounds for CMAX parameters as nested constant tables, with no methods and
 * no runtime state. Each quantity is a nested class holding unit-system variants, most with four
 * (LinearMetric, LinearImperial, RotativeMetric, RotativeImperial). Each variant carries Default,
 * Minimum and Maximum constants, read by full path such as
 * CMAXParameters.ForceValues.LinearMetric.Maximum. C# copies const values into each assembly that
 * references them when that assembly is compiled, so after editing a number here every dependent
 * assembly must be rebuilt to see it.
 */
using System;
using System.IO;

using Zallevia.TORNETOR.PlugInBase;
using Zallevia.Common;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX
{
    #region CMAX Input File

    #region CMAXParameters

    public partial class CMAXParameters
    {
        #region PositionValues
        public partial class PositionValues
        {
            /// <summary>
            /// Linear imperial position bounds are symmetric, −393.701 to 393.701, with Default 0.0
            /// in the middle. The same 393.701 appears again as a bound for OffsetProjectZeroPoint
            /// and both limit-setpoint-position groups, so edit these values together to keep them
            /// matching.
            /// </summary>
            public class LinearImperial
            {
                /// <summary>
                /// Default sits inside [Minimum, Maximum], so a freshly defaulted position passes
                /// an inclusive range check without adjustment.
                /// </summary>
                public const Double Default = 0.0;
                public const Double Minimum = -393.701;
                public const Double Maximum = 393.701;
            }

            /// <summary>
            /// Rotative position bounds are ±10000.0, and the metric and imperial variants are
            /// identical. Changing the unit system therefore does not rescale a rotative position,
            /// while a linear one does move from a metric range to the 393.701 range above.
            /// </summary>
            public class RotativeMetric
            {
                public const Double Default = 0.0;
                public const Double Minimum = -10000.0;
                public const Double Maximum = 10000.0;
            }

            /// <summary>
            /// Kept numerically equal to RotativeMetric; a lookup that picks the variant by unit
            /// system gets the same ±10000.0 either way.
            /// </summary>
            public class RotativeImperial
            {
                public const Double Default = 0.0;
                public const Double Minimum = -10000.0;
                public const Double Maximum = 10000.0;
            }
        }
        #endregion

        #region ForceValues
        /// <summary>
        /// Force bounds use Int32, so force values are whole numbers and a fractional input must be
        /// rounded or truncated before it is compared. All four variants are symmetric around 0, so
        /// if v passes an inclusive check then −v passes too.
        /// </summary>
        public class ForceValues
        {
            /// <summary>
            /// Metric linear and metric rotative force both span ±1000000. The two imperial
            /// variants below use different limits from each other.
            /// </summary>
            public class LinearMetric
            {
                public const Int32 Default = 0;
                public const Int32 Minimum = -1000000;
                public const Int32 Maximum = 1000000;
            }

            /// <summary>
            /// Linear imperial force spans ±224809, narrower than the metric ±1000000. A metric
            /// value converted to this unit system must be checked again against these limits
            /// rather than the metric ones.
            /// </summary>
            public class LinearImperial
            {
                public const Int32 Default = 0;
                public const Int32 Minimum = -224809;
                public const Int32 Maximum = 224809;
            }

            public class RotativeMetric
            {
                public const Int32 Default = 0;
                public const Int32 Minimum = -1000000;
                public const Int32 Maximum = 1000000;
            }

            /// <summary>
            /// Rotative imperial force spans ±737561. This differs from both the linear imperial
            /// ±224809 and the metric ±1000000, so the variant must match both axis kind and unit
            /// system.
            /// </summary>
            public class RotativeImperial
            {
                public const Int32 Default = 0;
                public const Int32 Minimum = -737561;
                public const Int32 Maximum = 737561;
            }
        }
        #endregion

        #region PressureValues
        /// <summary>
        /// Pressure bounds are Double and symmetric: ±12.0 for metric and ±174.0 for imperial.
        /// Linear and rotative share the same numbers, so only the unit system changes the range.
        /// </summary>
        public class PressureValues
        {
            public class LinearMetric
            {
                public const Double Default = 0.0;
                public const Double Minimum = -12.0;
                public const Double Maximum = 12.0;
            }

            public class LinearImperial
            {
                public const Double Default = 0.0;
                public const Double Minimum = -174.0;
                public const Double Maximum = 174.0;
            }

            public class RotativeMetric
            {
                public const Double Default = 0.0;
                public const Double Minimum = -12.0;
                public const Double Maximum = 12.0;
            }

            public class RotativeImperial
            {
                public const Double Default = 0.0;
                public const Double Minimum = -174.0;
                public const Double Maximum = 174.0;
            }
        }
        #endregion

        #region CountOfPositioningCommands
        /// <summary>
        /// Command counters run from 0 up to 2147483647, which equals Int32.MaxValue, in every
        /// variant. An Int32 counter incremented once past that wraps to −2147483648 in an
        /// unchecked context, which then falls below Minimum 0.
        /// </summary>
        public class CountOfPositioningCommands
        {
            public class LinearMetric
            {
                public const Int32 Default = 0;
                public const Int32 Minimum = 0;
                /// <summary>
                /// Written as a literal rather than Int32.MaxValue; the two are the same value, so
                /// replacing one with the other changes nothing.
                /// </summary>
                public const Int32 Maximum = 2147483647;
            }

            public class LinearImperial
            {
                public const Int32 Default = 0;
                public const Int32 Minimum = 0;
                public const Int32 Maximum = 2147483647;
            }

            public class RotativeMetric
            {
                public const Int32 Default = 0;
                public const Int32 Minimum = 0;
                public const Int32 Maximum = 2147483647;
            }

            public class RotativeImperial
            {
                public const Int32 Default = 0;
                public const Int32 Minimum = 0;
                public const Int32 Maximum = 2147483647;
            }
        }
        #endregion

        #region CountOfForceCommands
        /// <summary>
        /// Same 0 to Int32.MaxValue range and zero default as CountOfPositioningCommands, in all
        /// four variants. The counter's type and range do not depend on the unit system.
        /// </summary>
        public class CountOfForceCommands
        {
            public class LinearMetric
            {
                public const Int32 Default = 0;
                public const Int32 Minimum = 0;
                public const Int32 Maximum = 2147483647;
            }

            public class LinearImperial
            {
                public const Int32 Default = 0;
                public const Int32 Minimum = 0;
                public const Int32 Maximum = 2147483647;
            }

            public class RotativeMetric
            {
                public const Int32 Default = 0;
                public const Int32 Minimum = 0;
                public const Int32 Maximum = 2147483647;
            }

            public class RotativeImperial
            {
                public const Int32 Default = 0;
                public const Int32 Minimum = 0;
                public const Int32 Maximum = 2147483647;
            }
        }
        #endregion

        #region CumulatedStrokeLength
        /// <summary>
        /// Whole-number stroke total with the same 0 to Int32.MaxValue bounds as the command
        /// counters. Negative totals fall outside Minimum and are rejected by an inclusive check.
        /// </summary>
        public class CumulatedStrokeLength
        {
            public class LinearMetric
            {
                public const Int32 Default = 0;
                public const Int32 Minimum = 0;
                public const Int32 Maximum = 2147483647;
            }

            public class LinearImperial
            {
                public const Int32 Default = 0;
                public const Int32 Minimum = 0;
                public const Int32 Maximum = 2147483647;
            }

            public class RotativeMetric
            {
                public const Int32 Default = 0;
                public const Int32 Minimum = 0;
                public const Int32 Maximum = 2147483647;
            }

            public class RotativeImperial
            {
                public const Int32 Default = 0;
                public const Int32 Minimum = 0;
                public const Int32 Maximum = 2147483647;
            }
        }
        #endregion

        #region CumulatedStrokeLengthFraction
        /// <summary>
        /// Fractional part paired with CumulatedStrokeLength, bounded 0 to 1000000 inclusive in
        /// every variant. For example, a fraction value of 500000 lies in range, while 1000001 does
        /// not.
        /// </summary>
        public class CumulatedStrokeLengthFraction
        {
            public class LinearMetric
            {
                public const Int32 Default = 0;
                public const Int32 Minimum = 0;
                public const Int32 Maximum = 1000000;
            }

            public class LinearImperial
            {
                public const Int32 Default = 0;
                public const Int32 Minimum = 0;
                public const Int32 Maximum = 1000000;
            }

            public class RotativeMetric
            {
                public const Int32 Default = 0;
                public const Int32 Minimum = 0;
                public const Int32 Maximum = 1000000;
            }

            public class RotativeImperial
            {
                public const Int32 Default = 0;
                public const Int32 Minimum = 0;
                public const Int32 Maximum = 1000000;
            }
        }
        #endregion

        #region CurrentVelocity
        /// <summary>
        /// Current velocity is signed Double, so motion in either direction fits. Linear metric
        /// spans ±10000.0, linear imperial ±32808.4, and both rotative variants ±10000000.0, much
        /// wider than either linear range.
        /// </summary>
        public class CurrentVelocity
        {
            public class LinearMetric
            {
                public const Double Default = 0.0;
                public const Double Minimum = -10000.0;
                public const Double Maximum = 10000.0;
            }

            public class LinearImperial
            {
                public const Double Default = 0.0;
                /// <summary>
                /// Imperial linear velocity bound, wider in magnitude than the metric ±10000.0
                /// beside it; the two variants are not interchangeable.
                /// </summary>
                public const Double Minimum = -32808.4;
                public const Double Maximum = 32808.4;
            }

            public class RotativeMetric
            {
                public const Double Default = 0.0;
                public const Double Minimum = -10000000.0;
                public const Double Maximum = 10000000.0;
            }

            public class RotativeImperial
            {
                public const Double Default = 0.0;
                public const Double Minimum = -10000000.0;
                public const Double Maximum = 10000000.0;
            }
        }
        #endregion

        #region AdditionalAxisStatus
        /// <summary>
        /// UInt32 group whose Default, Minimum and Maximum are all 0 in each of the four variants.
        /// </summary>
        public class AdditionalAxisStatus
        {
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

        #region ValveOutputValue12BitDACValue
        /// <summary>
        /// Int32 range 2047 to 4095 inclusive, identical across the four variants, so the valve
        /// output bounds do not depend on axis kind or unit system.
        /// </summary>
        public class ValveOutputValue12BitDACValue
        {
            public class LinearMetric
            {
                public const Int32 Default = 0;
                public const Int32 Minimum = 2047;
                public const Int32 Maximum = 4095;
            }

            public class LinearImperial
            {
                public const Int32 Default = 0;
                public const Int32 Minimum = 2047;
                public const Int32 Maximum = 4095;
            }

            public class RotativeMetric
            {
                public const Int32 Default = 0;
                public const Int32 Minimum = 2047;
                public const Int32 Maximum = 4095;
            }

            public class RotativeImperial
            {
                public const Int32 Default = 0;
                public const Int32 Minimum = 2047;
                public const Int32 Maximum = 4095;
            }
        }
        #endregion

        #region RequestedRecordNo
        /// <summary>
        /// Record numbers are bounded 0 to 64 inclusive, which admits 65 distinct values,
        /// identically for all four variants.
        /// </summary>
        public class RequestedRecordNo
        {
            public class LinearMetric
            {
                public const Int32 Default = 0;
                public const Int32 Minimum = 0;
                public const Int32 Maximum = 64;
            }

            public class LinearImperial
            {
                public const Int32 Default = 0;
                public const Int32 Minimum = 0;
                public const Int32 Maximum = 64;
            }

            public class RotativeMetric
            {
                public const Int32 Default = 0;
                public const Int32 Minimum = 0;
                public const Int32 Maximum = 64;
            }

            public class RotativeImperial
            {
                public const Int32 Default = 0;
                public const Int32 Minimum = 0;
                public const Int32 Maximum = 64;
            }
        }
        #endregion

        #region ActualRecordNo
        /// <summary>
        /// Same 0 to 64 range as RequestedRecordNo, so any requested number that passes its check
        /// also fits the actual-record bounds.
        /// </summary>
        public class ActualRecordNo
        {
            public class LinearMetric
            {
                public const Int32 Default = 0;
                public const Int32 Minimum = 0;
                public const Int32 Maximum = 64;
            }

            public class LinearImperial
            {
                public const Int32 Default = 0;
                public const Int32 Minimum = 0;
                public const Int32 Maximum = 64;
            }

            public class RotativeMetric
            {
                public const Int32 Default = 0;
                public const Int32 Minimum = 0;
                public const Int32 Maximum = 64;
            }

            public class RotativeImperial
            {
                public const Int32 Default = 0;
                public const Int32 Minimum = 0;
                public const Int32 Maximum = 64;
            }
        }
        #endregion

        #region RecordStatusByte
        /// <summary>
        /// UInt32 group with Default, Minimum and Maximum all 0 in each variant, the same layout as
        /// AdditionalAxisStatus.
        /// </summary>
        public class RecordStatusByte
        {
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

        #region RecordControlByte1
        public class RecordControlByte1
        {
            public class LinearMetric
            {
                public const UInt32 Default = 0;
                public const UInt32 Minimum = 4294967168;
                public const UInt32 Maximum = 0;
            }

            public class LinearImperial
            {
                public const UInt32 Default = 0;
                public const UInt32 Minimum = 4294967168;
                public const UInt32 Maximum = 0;
            }

            public class RotativeMetric
            {
                public const UInt32 Default = 0;
                public const UInt32 Minimum = 4294967168;
                public const UInt32 Maximum = 0;
            }

            public class RotativeImperial
            {
                public const UInt32 Default = 0;
                public const UInt32 Minimum = 4294967168;
                public const UInt32 Maximum = 0;
            }
        }
        #endregion

        #region RecordControlByte2
        public class RecordControlByte2
        {
            public class LinearMetric
            {
                public const UInt32 Default = 0;
                public const UInt32 Minimum = 4294967040;
                public const UInt32 Maximum = 0;
            }

            public class LinearImperial
            {
                public const UInt32 Default = 0;
                public const UInt32 Minimum = 4294967040;
                public const UInt32 Maximum = 0;
            }

            public class RotativeMetric
            {
                public const UInt32 Default = 0;
                public const UInt32 Minimum = 4294967040;
                public const UInt32 Maximum = 0;
            }

            public class RotativeImperial
            {
                public const UInt32 Default = 0;
                public const UInt32 Minimum = 4294967040;
                public const UInt32 Maximum = 0;
            }
        }
        #endregion

        #region RecordDefaults
        public class RecordDefaults
        {
            public class LinearMetric
            {
                public const UInt32 Default = 0;
                public const UInt32 Minimum = 1073733632;
                public const UInt32 Maximum = 0;
            }

            public class LinearImperial
            {
                public const UInt32 Default = 0;
                public const UInt32 Minimum = 1073733632;
                public const UInt32 Maximum = 0;
            }

            public class RotativeMetric
            {
                public const UInt32 Default = 0;
                public const UInt32 Minimum = 1073733632;
                public const UInt32 Maximum = 0;
            }

            public class RotativeImperial
            {
                public const UInt32 Default = 0;
                public const UInt32 Minimum = 1073733632;
                public const UInt32 Maximum = 0;
            }
        }
        #endregion

        #region RecordSetpointValue
        /// <summary>
        /// Record setpoints are Int32 and span ±1000000 in every variant. Unlike ForceValues, the
        /// imperial variants keep the metric bounds here, so a unit-system switch does not narrow
        /// this range.
        /// </summary>
        public class RecordSetpointValue
        {
            public class LinearMetric
            {
                public const Int32 Default = 0;
                public const Int32 Minimum = -1000000;
                public const Int32 Maximum = 1000000;
            }

            public class LinearImperial
            {
                public const Int32 Default = 0;
                public const Int32 Minimum = -1000000;
                public const Int32 Maximum = 1000000;
            }

            public class RotativeMetric
            {
                public const Int32 Default = 0;
                public const Int32 Minimum = -1000000;
                public const Int32 Maximum = 1000000;
            }

            public class RotativeImperial
            {
                public const Int32 Default = 0;
                public const Int32 Minimum = -1000000;
                public const Int32 Maximum = 1000000;
            }
        }
        #endregion

        #region RecordPreselectionValue
        /// <summary>
        /// Bounds match RecordSetpointValue exactly (Int32, ±1000000, Default 0) in all four
        /// variants.
        /// </summary>
        public class RecordPreselectionValue
        {
            public class LinearMetric
            {
                public const Int32 Default = 0;
                public const Int32 Minimum = -1000000;
                public const Int32 Maximum = 1000000;
            }

            public class LinearImperial
            {
                public const Int32 Default = 0;
                public const Int32 Minimum = -1000000;
                public const Int32 Maximum = 1000000;
            }

            public class RotativeMetric
            {
                public const Int32 Default = 0;
                public const Int32 Minimum = -1000000;
                public const Int32 Maximum = 1000000;
            }

            public class RotativeImperial
            {
                public const Int32 Default = 0;
                public const Int32 Minimum = -1000000;
                public const Int32 Maximum = 1000000;
            }
        }
        #endregion

        #region RecordVelocity
        /// <summary>
        /// Record velocity starts at 0.0, so only magnitudes fit, unlike the signed
        /// CurrentVelocity. Maxima are 10.0 for linear metric, 32.81 for linear imperial, and
        /// 10000.0 for both rotative variants.
        /// </summary>
        public class RecordVelocity
        {
            public class LinearMetric
            {
                public const Double Default = 0.0;
                public const Double Minimum = 0.0;
                public const Double Maximum = 10.0;
            }

            public class LinearImperial
            {
                public const Double Default = 0.0;
                public const Double Minimum = 0.0;
                /// <summary>
                /// Linear imperial ceiling 32.81 sits beside a metric ceiling of 10.0, so the two
                /// linear variants must not share a bound.
                /// </summary>
                public const Double Maximum = 32.81;
            }

            public class RotativeMetric
            {
                public const Double Default = 0.0;
                public const Double Minimum = 0.0;
                public const Double Maximum = 10000.0;
            }

            public class RotativeImperial
            {
                public const Double Default = 0.0;
                public const Double Minimum = 0.0;
                public const Double Maximum = 10000.0;
            }
        }
        #endregion

        #region RecordAcceleration
        /// <summary>
        /// Acceleration is non-negative with maxima 100.0 for linear metric, 328.08 for linear
        /// imperial, and 100000.0 for both rotative variants. Default 0.0 equals Minimum, so the
        /// default lies on the lower edge of the range.
        /// </summary>
        public class RecordAcceleration
        {
            public class LinearMetric
            {
                public const Double Default = 0.0;
                public const Double Minimum = 0.0;
                public const Double Maximum = 100.0;
            }

            public class LinearImperial
            {
                public const Double Default = 0.0;
                public const Double Minimum = 0.0;
                public const Double Maximum = 328.08;
            }

            public class RotativeMetric
            {
                public const Double Default = 0.0;
                public const Double Minimum = 0.0;
                public const Double Maximum = 100000.0;
            }

            public class RotativeImperial
            {
                public const Double Default = 0.0;
                public const Double Minimum = 0.0;
                public const Double Maximum = 100000.0;
            }
        }
        #endregion

        #region RecordDecelaration
        /// <summary>
        /// RecordDecelaration repeats RecordAcceleration's bounds exactly in every variant. Editing
        /// one without the other makes acceleration and deceleration accept different ranges.
        /// </summary>
        public class RecordDecelaration
        {
            public class LinearMetric
            {
                public const Double Default = 0.0;
                public const Double Minimum = 0.0;
                public const Double Maximum = 100.0;
            }

            public class LinearImperial
            {
                public const Double Default = 0.0;
                public const Double Minimum = 0.0;
                public const Double Maximum = 328.08;
            }

            public class RotativeMetric
            {
                public const Double Default = 0.0;
                public const Double Minimum = 0.0;
                public const Double Maximum = 100000.0;
            }

            public class RotativeImperial
            {
                public const Double Default = 0.0;
                public const Double Minimum = 0.0;
                public const Double Maximum = 100000.0;
            }
        }
        #endregion

        #region RecordPayload
        /// <summary>
        /// Payload is non-negative Double with a metric maximum of 20000.0 for both axis kinds. The
        /// two imperial maxima differ from each other: 44093 for linear and 6834.3 for rotative.
        /// </summary>
        public class RecordPayload
        {
            public class LinearMetric
            {
                public const Double Default = 0.0;
                public const Double Minimum = 0.0;
                public const Double Maximum = 20000.0;
            }

            public class LinearImperial
            {
                public const Double Default = 0.0;
                public const Double Minimum = 0.0;
                /// <summary>
                /// Written without a decimal point; assigning an integer literal to a Double const
                /// is an implicit widening, so the stored value is 44093.0.
                /// </summary>
                public const Double Maximum = 44093;
            }

            public class RotativeMetric
            {
                public const Double Default = 0.0;
                public const Double Minimum = 0.0;
                public const Double Maximum = 20000.0;
            }

            public class RotativeImperial
            {
                public const Double Default = 0.0;
                public const Double Minimum = 0.0;
                public const Double Maximum = 6834.3;
            }
        }
        #endregion

        #region RecordTolerance
        /// <summary>
        /// Tolerance is Int32, 0 to 1000 inclusive, the same in all four variants.
        /// </summary>
        public class RecordTolerance
        {
            public class LinearMetric
            {
                public const Int32 Default = 0;
                public const Int32 Minimum = 0;
                public const Int32 Maximum = 1000;
            }

            public class LinearImperial
            {
                public const Int32 Default = 0;
                public const Int32 Minimum = 0;
                public const Int32 Maximum = 1000;
            }

            public class RotativeMetric
            {
                public const Int32 Default = 0;
                public const Int32 Minimum = 0;
                public const Int32 Maximum = 1000;
            }

            public class RotativeImperial
            {
                public const Int32 Default = 0;
                public const Int32 Minimum = 0;
                public const Int32 Maximum = 1000;
            }
        }
        #endregion

        #region RecordForceRamp
        /// <summary>
        /// Force ramp is non-negative Int32: 100000 for both metric variants, 22481 linear
        /// imperial, and 73756 rotative imperial. These maxima equal UpperLimitSetpointForce's
        /// maxima and the negated minima of LowerLimitSetpointForce, so keep the three groups in
        /// step.
        /// </summary>
        public class RecordForceRamp
        {
            public class LinearMetric
            {
                public const Int32 Default = 0;
                public const Int32 Minimum = 0;
                public const Int32 Maximum = 100000;
            }

            public class LinearImperial
            {
                public const Int32 Default = 0;
                public const Int32 Minimum = 0;
                public const Int32 Maximum = 22481;
            }

            public class RotativeMetric
            {
                public const Int32 Default = 0;
                public const Int32 Minimum = 0;
                public const Int32 Maximum = 100000;
            }

            public class RotativeImperial
            {
                public const Int32 Default = 0;
                public const Int32 Minimum = 0;
                public const Int32 Maximum = 73756;
            }
        }
        #endregion

        #region OffsetProjectZeroPoint
        /// <summary>
        /// Zero-point offsets are signed, ±10000.0 for metric and rotative and ±393.701 for linear
        /// imperial. These are the same bounds as the PositionValues variants above, so an offset
        /// and a position share one range per variant.
        /// </summary>
        public class OffsetProjectZeroPoint
        {
            public class LinearMetric
            {
                public const Double Default = 0.0;
                public const Double Minimum = -10000.0;
                public const Double Maximum = 10000.0;
            }

            public class LinearImperial
            {
                public const Double Default = 0.0;
                public const Double Minimum = -393.701;
                public const Double Maximum = 393.701;
            }

            public class RotativeMetric
            {
                public const Double Default = 0.0;
                public const Double Minimum = -10000.0;
                public const Double Maximum = 10000.0;
            }

            public class RotativeImperial
            {
                public const Double Default = 0.0;
                public const Double Minimum = -10000.0;
                public const Double Maximum = 10000.0;
            }
        }
        #endregion

        #region LowerLimitSetpointPosition
        /// <summary>
        /// Lower position limit is non-negative, 0.0 to 10000.0, or 0.0 to 393.701 for linear
        /// imperial. Its bounds are identical to UpperLimitSetpointPosition, so these constants do
        /// not order the two limits: lower 500.0 with upper 100.0 passes both individual checks.
        /// </summary>
        public class LowerLimitSetpointPosition
        {
            public class LinearMetric
            {
                public const Double Default = 0.0;
                public const Double Minimum = 0.0;
                public const Double Maximum = 10000.0;
            }

            public class LinearImperial
            {
                public const Double Default = 0.0;
                public const Double Minimum = 0.0;
                public const Double Maximum = 393.701;
            }

            public class RotativeMetric
            {
                public const Double Default = 0.0;
                public const Double Minimum = 0.0;
                public const Double Maximum = 10000.0;
            }

            public class RotativeImperial
            {
                public const Double Default = 0.0;
                public const Double Minimum = 0.0;
                public const Double Maximum = 10000.0;
            }
        }
        #endregion

        #region UpperLimitSetpointPosition
        /// <summary>
        /// Same ranges as LowerLimitSetpointPosition in all four variants; any rule that the upper
        /// limit be at least the lower one cannot come from these constants.
        /// </summary>
        public class UpperLimitSetpointPosition
        {
            public class LinearMetric
            {
                public const Double Default = 0.0;
                public const Double Minimum = 0.0;
                public const Double Maximum = 10000.0;
            }

            public class LinearImperial
            {
                public const Double Default = 0.0;
                public const Double Minimum = 0.0;
                public const Double Maximum = 393.701;
            }

            public class RotativeMetric
            {
                public const Double Default = 0.0;
                public const Double Minimum = 0.0;
                public const Double Maximum = 10000.0;
            }

            public class RotativeImperial
            {
                public const Double Default = 0.0;
                public const Double Minimum = 0.0;
                public const Double Maximum = 10000.0;
            }
        }
        #endregion

        #region StopDeceleration
        /// <summary>
        /// Stop deceleration has nonzero defaults and a positive Minimum, so 0.0 is out of range
        /// here. Defaults are 10.0 in [0.01, 100.0] for linear metric, 30.0 in [0.03, 328.08] for
        /// linear imperial, and 10000.0 in [10.0, 100000.0] for both rotative variants.
        /// </summary>
        public class StopDeceleration
        {
            public class LinearMetric
            {
                public const Double Default = 10.0;
                public const Double Minimum = 0.01;
                /// <summary>
                /// This maximum and the 328.08 and 100000.0 ones below are the same ceilings that
                /// RecordAcceleration and RecordDecelaration use for the matching variants.
                /// </summary>
                public const Double Maximum = 100.0;
            }

            public class LinearImperial
            {
                public const Double Default = 30.0;
                public const Double Minimum = 0.03;
                public const Double Maximum = 328.08;
            }

            public class RotativeMetric
            {
                public const Double Default = 10000.0;
                public const Double Minimum = 10.0;
                public const Double Maximum = 100000.0;
            }

            public class RotativeImperial
            {
                public const Double Default = 10000.0;
                public const Double Minimum = 10.0;
                public const Double Maximum = 100000.0;
            }
        }
        #endregion

        #region CriticalStrokeDuringForceControl
        /// <summary>
        /// Critical stroke has defaults strictly inside positive ranges. Linear metric uses 50.0 in
        /// [1.0, 10000.0], linear imperial 2.0 in [0.039, 393.701], and both rotative variants 10.0
        /// in [1.0, 10000.0].
        /// </summary>
        public class CriticalStrokeDuringForceControl
        {
            public class LinearMetric
            {
                public const Double Default = 50.0;
                public const Double Minimum = 1.0;
                public const Double Maximum = 10000.0;
            }

            public class LinearImperial
            {
                public const Double Default = 2.0;
                /// <summary>
                /// Imperial minimum 0.039 pairs with the metric minimum 1.0, and the imperial
                /// maximum 393.701 matches the position ceiling used for the same variant.
                /// </summary>
                public const Double Minimum = 0.039;
                public const Double Maximum = 393.701;
            }

            public class RotativeMetric
            {
                public const Double Default = 10.0;
                public const Double Minimum = 1.0;
                public const Double Maximum = 10000.0;
            }

            public class RotativeImperial
            {
                public const Double Default = 10.0;
                public const Double Minimum = 1.0;
                public const Double Maximum = 10000.0;
            }
        }
        #endregion

        #region LowerLimitSetpointForce
        /// <summary>
        /// Lower force limit covers only non-positive values, from −100000 (−22481 linear imperial,
        /// −73756 rotative imperial) up to 0. It mirrors UpperLimitSetpointForce, and Default 0 is
        /// the single value both limit groups accept.
        /// </summary>
        public class LowerLimitSetpointForce
        {
            public class LinearMetric
            {
                public const Int32 Default = 0;
                public const Int32 Minimum = -100000;
                public const Int32 Maximum = 0;
            }

            public class LinearImperial
            {
                public const Int32 Default = 0;
                public const Int32 Minimum = -22481;
                public const Int32 Maximum = 0;
            }

            public class RotativeMetric
            {
                public const Int32 Default = 0;
                public const Int32 Minimum = -100000;
                public const Int32 Maximum = 0;
            }

            public class RotativeImperial
            {
                public const Int32 Default = 0;
                public const Int32 Minimum = -73756;
                public const Int32 Maximum = 0;
            }
        }
        #endregion

        #region UpperLimitSetpointForce
        /// <summary>
        /// Upper force limit covers only non-negative values, up to 100000, or 22481 linear
        /// imperial and 73756 rotative imperial. The sign split with LowerLimitSetpointForce means
        /// a lower limit can never exceed an upper limit when each passes its own bounds.
        /// </summary>
        public class UpperLimitSetpointForce
        {
            public class LinearMetric
            {
                public const Int32 Default = 0;
                public const Int32 Minimum = 0;
                public const Int32 Maximum = 100000;
            }

            public class LinearImperial
            {
                public const Int32 Default = 0;
                public const Int32 Minimum = 0;
                public const Int32 Maximum = 22481;
            }

            public class RotativeMetric
            {
                public const Int32 Default = 0;
                public const Int32 Minimum = 0;
                public const Int32 Maximum = 100000;
            }

            public class RotativeImperial
            {
                public const Int32 Default = 0;
                public const Int32 Minimum = 0;
                public const Int32 Maximum = 73756;
            }
        }
        #endregion

        #region CriticalVelocityDuringForceControl
        /// <summary>
        /// Critical velocity has small positive ranges with defaults inside them: 0.2 in [0.01,
        /// 0.5] for linear metric, 0.65 in [0.03, 1.64] for linear imperial, and 200.0 in [10.0,
        /// 500.0] for both rotative variants. The linear metric ceiling 0.5 is far below
        /// RecordVelocity's 10.0 for the same variant.
        /// </summary>
        public class CriticalVelocityDuringForceControl
        {
            public class LinearMetric
            {
                public const Double Default = 0.2;
                public const Double Minimum = 0.01;
                public const Double Maximum = 0.5;
            }

            public class LinearImperial
            {
                public const Double Default = 0.65;
                public const Double Minimum = 0.03;
                public const Double Maximum = 1.64;
            }

            public class RotativeMetric
            {
                public const Double Default = 200.0;
                public const Double Minimum = 10.0;
                public const Double Maximum = 500.0;
            }

            public class RotativeImperial
            {
                public const Double Default = 200.0;
                public const Double Minimum = 10.0;
                public const Double Maximum = 500.0;
            }
        }
        #endregion

        #region JogModeDefaults
        /// <summary>
        /// UInt32 group whose Default is 13 in all four variants. The three mode-default groups
        /// that follow share its Minimum and Maximum constants but use Default 0.
        /// </summary>
        public class JogModeDefaults
        {
            public class LinearMetric
            {
                public const UInt32 Default = 13;
                public const UInt32 Minimum = 4294966784;
                public const UInt32 Maximum = 0;
            }

            public class LinearImperial
            {
                public const UInt32 Default = 13;
                public const UInt32 Minimum = 4294966784;
                public const UInt32 Maximum = 0;
            }

            public class RotativeMetric
            {
                public const UInt32 Default = 13;
                public const UInt32 Minimum = 4294966784;
                public const UInt32 Maximum = 0;
            }

            public class RotativeImperial
            {
                public const UInt32 Default = 13;
                public const UInt32 Minimum = 4294966784;
                public const UInt32 Maximum = 0;
            }
        }
        #endregion

        #region DirectModePositionDefaults
        /// <summary>
        /// Shares JogModeDefaults' Minimum and Maximum in every variant, with Default 0 instead of
        /// 13.
        /// </summary>
        public class DirectModePositionDefaults
        {
            public class LinearMetric
            {
                public const UInt32 Default = 0;
                public const UInt32 Minimum = 4294966784;
                public const UInt32 Maximum = 0;
            }

            public class LinearImperial
            {
                public const UInt32 Default = 0;
                public const UInt32 Minimum = 4294966784;
                public const UInt32 Maximum = 0;
            }

            public class RotativeMetric
            {
                public const UInt32 Default = 0;
                public const UInt32 Minimum = 4294966784;
                public const UInt32 Maximum = 0;
            }

            public class RotativeImperial
            {
                public const UInt32 Default = 0;
                public const UInt32 Minimum = 4294966784;
                public const UInt32 Maximum = 0;
            }
        }
        #endregion

        #region DirectModeForceDefaults
        /// <summary>
        /// Same constants as DirectModePositionDefaults across all four variants.
        /// </summary>
        public class DirectModeForceDefaults
        {
            public class LinearMetric
            {
                public const UInt32 Default = 0;
                public const UInt32 Minimum = 4294966784;
                public const UInt32 Maximum = 0;
            }

            public class LinearImperial
            {
                public const UInt32 Default = 0;
                public const UInt32 Minimum = 4294966784;
                public const UInt32 Maximum = 0;
            }

            public class RotativeMetric
            {
                public const UInt32 Default = 0;
                public const UInt32 Minimum = 4294966784;
                public const UInt32 Maximum = 0;
            }

            public class RotativeImperial
            {
                public const UInt32 Default = 0;
                public const UInt32 Minimum = 4294966784;
                public const UInt32 Maximum = 0;
            }
        }
        #endregion

        #region HomingModeDefaults
        /// <summary>
        /// Same constants as DirectModePositionDefaults and DirectModeForceDefaults, Default 0 in
        /// every variant.
        /// </summary>
        public class HomingModeDefaults
        {
            public class LinearMetric
            {
                public const UInt32 Default = 0;
                public const UInt32 Minimum = 4294966784;
                public const UInt32 Maximum = 0;
            }

            public class LinearImperial
            {
                public const UInt32 Default = 0;
                public const UInt32 Minimum = 4294966784;
                public const UInt32 Maximum = 0;
            }

            public class RotativeMetric
            {
                public const UInt32 Default = 0;
                public const UInt32 Minimum = 4294966784;
                public const UInt32 Maximum = 0;
            }

            public class RotativeImperial
            {
                public const UInt32 Default = 0;
                public const UInt32 Minimum = 4294966784;
                public const UInt32 Maximum = 0;
            }
        }
        #endregion

        #region FHPPControlAndStatusbitsSupportOfHalt
        /// <summary>
        /// Int32 group with Default, Minimum and Maximum all 0, so an inclusive range check admits
        /// only 0.
        /// </summary>
        public class FHPPControlAndStatusbitsSupportOfHalt
        {
            public class LinearMetric
            {
                public const Int32 Default = 0;
                public const Int32 Minimum = 0;
                public const Int32 Maximum = 0;
            }

            public class LinearImperial
            {
                public const Int32 Default = 0;
                public const Int32 Minimum = 0;
                public const Int32 Maximum = 0;
            }

            public class RotativeMetric
            {
                public const Int32 Default = 0;
                public const Int32 Minimum = 0;
                public const Int32 Maximum = 0;
            }

            public class RotativeImperial
            {
                public const Int32 Default = 0;
                public const Int32 Minimum = 0;
                public const Int32 Maximum = 0;
            }
        }
        #endregion

        #region FHPPControlAndStatusbitsCCONBRAKELevel
        /// <summary>
        /// Two-valued Int32 range, 0 or 1, defaulting to 0 in every variant; any other integer
        /// falls outside the inclusive bounds.
        /// </summary>
        public class FHPPControlAndStatusbitsCCONBRAKELevel
        {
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
        #endregion

        #region FHPPSetpointsAndActualValuesAdditionalSetpointPositioningMode
        /// <summary>
        /// Mode selector limited to 0 or 1 with Default 0, identical for all four variants.
        /// </summary>
        public class FHPPSetpointsAndActualValuesAdditionalSetpointPositioningMode
        {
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
        #endregion

        #region FHPPSetpointsAndActualValuesMainSetpointPositioningMode
        /// <summary>
        /// Same 0 to 1 range and zero default as the additional-setpoint mode group, in every
        /// variant.
        /// </summary>
        public class FHPPSetpointsAndActualValuesMainSetpointPositioningMode
        {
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
        #endregion

        #region FHPPSetpointsAndActualValuesAdditionalActualValuePositioningMode
        /// <summary>
        /// Another 0 to 1 selector with Default 0, matching the two setpoint mode groups above.
        /// </summary>
        public class FHPPSetpointsAndActualValuesAdditionalActualValuePositioningMode
        {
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
        #endregion

        #region FHPPSetpointsAndActualValuesMainActualValuePositioningMode
        public partial class FHPPSetpointsAndActualValuesMainActualValuePositioningMode
        {
            /// <summary>
            /// Linear metric allows 0 to 3 inclusive, four values, which is wider than the 0 to 1
            /// of the three sibling mode groups. A value of 2 fits here but would fail any of those
            /// groups' bounds.
            /// </summary>
            public class LinearMetric
            {
                public const Int32 Default = 0;
                public const Int32 Minimum = 0;
                public const Int32 Maximum = 3;
            }

            /// <summary>
            /// Same 0 to 3 range and zero default as LinearMetric, so this mode range does not
            /// change with the unit system.
            /// </summary>
            public class LinearImperial
            {
                public const Int32 Default = 0;
                public const Int32 Minimum = 0;
                public const Int32 Maximum = 3;
            }
        }
        #endregion
    }
    #endregion

    #endregion
}
