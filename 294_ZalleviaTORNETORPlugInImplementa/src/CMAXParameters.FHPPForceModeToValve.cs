/*
 * Holds compile-time Default, Minimum and Maximum values for CMAX parameters, grouped first by
 * parameter and then by nested variants named for axis kind and unit system: LinearMetric,
 * LinearImperial, RotativeMetric and RotativeImperial. Nothing here computes, converts or
 * validates. A caller picks the parameter class, then the variant that matches the axis and unit
 * setting, and reads the three constants. C# const values are copied into consuming assemblies at
 * compile time, so an edit here reaches them only after they are rebuilt. Metric and imperial
 * values are separate literals, as are the many groups that repeat the same numbers, so they must
 * be kept in step by hand.
 */
namespace Zallevia.TORNETOR.PlugInImplementation.CMAX
{
    public partial class CMAXParameters
    {

        public partial class FHPPSetpointsAndActualValuesMainActualValuePositioningMode
        {
            /// <summary>
            /// For the rotative metric axis the main actual value in positioning mode starts at 0
            /// and may take the four integers 0, 1, 2 and 3. Default equals Minimum, so an
            /// untouched value sits at the bottom of the range.
            /// </summary>
            public class RotativeMetric
            {
                //[REQ2319] Real value, actual command length (ACS & Parameter database value: 1.183334704 rev) = [3]
                public const int Default = 0;
                public const int Minimum = 0;
                /// <summary>
                /// The [3] in the note above is this Maximum. Raising it widens the accepted set
                /// only for the rotative metric variant, because the imperial twin below holds its
                /// own literal 3.
                /// </summary>
                public const int Maximum = 3;
            }

            /// <summary>
            /// Repeats the rotative metric bounds number for number, so metric and imperial units
            /// give this integer value the same 0 to 3 range. The unit system changes nothing here.
            /// </summary>
            public class RotativeImperial
           {
                //[REQ2319] Real value, actual command length (ACS & Parameter database value: 1.183334704 rev) = [3]
                public const int Default = 0;
                public const int Minimum = 0;
                public const int Maximum = 3;
            }
        }
        // DirectModeForce
        #region FHPPSetpointsAndActualValuesAdditionalSetpointForceMode
        public class FHPPSetpointsAndActualValuesAdditionalSetpointForceMode
        {
            /// <summary>
            /// Default 0, Minimum 0 and Maximum 1 admit just two integers, so the additional
            /// setpoint in force mode is a two-state value that starts at 0. Every variant of this
            /// group uses that same range.
            /// </summary>
            public class LinearMetric
            {
                // Default value of Force
                public const int Default = 0;
                public const int Minimum = 0;
                /// <summary>
                /// Raising this Maximum to 2 or more would let the value take more than two states,
                /// and the other three variants would not follow unless they were edited too.
                /// </summary>
                public const int Maximum = 1;
            }
            /// <summary>
            /// The imperial bounds equal the metric ones, so switching the unit system leaves this
            /// two-state value untouched.
            /// </summary>
            public class LinearImperial
            {
                // Default value of Force
                public const int Default = 0;
                public const int Minimum = 0;
                public const int Maximum = 1;
            }
            /// <summary>
            /// Rotative variants keep the same 0..1 bounds as the linear ones, so neither axis kind
            /// nor unit system changes this setpoint's range.
            /// </summary>
            public class RotativeMetric
            {
                //[REQ2319] added FHPP Setpoint additional actual bit 15
                // Default value of Force
                public const int Default = 0;
                public const int Minimum = 0;
                public const int Maximum = 1;
            }
            public class RotativeImperial
            {
                //[REQ2319] added FHPP Setpoint additional actual bit 15
                // Default value of Force
                public const int Default = 0;
                public const int Minimum = 0;
                public const int Maximum = 1;
            }
        }
        #endregion

        #region FHPPSetpointsAndActualValuesMainSetpointForceMode
        public class FHPPSetpointsAndActualValuesMainSetpointForceMode
        {
            /// <summary>
            /// The main setpoint in force mode is also limited to 0 or 1, with Default 0, in all
            /// four variants. That is narrower than the main actual value in force mode further
            /// down, whose Maximum is 3.
            /// </summary>
            public class LinearMetric
            {
                //[REQ2319] added FHPP Setpoint main actual bit 8
                // Default value of Force
                public const int Default = 0;
                public const int Minimum = 0;
                public const int Maximum = 1;
            }
            public class LinearImperial
            {
                //[REQ2319] added FHPP Setpoint main actual bit 8
                // Default value of Force
                public const int Default = 0;
                public const int Minimum = 0;
                public const int Maximum = 1;
            }
            public class RotativeMetric
            {
                // Default value of Force
                public const int Default = 0;
                public const int Minimum = 0;
                public const int Maximum = 1;
            }
            public class RotativeImperial
            {
                // Default value of Force
                public const int Default = 0;
                public const int Minimum = 0;
                public const int Maximum = 1;
            }
        }
        #endregion

        // DirectModeForce
        #region FHPPSetpointsAndActualValuesAdditionalActualValueForceMode
        public class FHPPSetpointsAndActualValuesAdditionalActualValueForceMode
        {
            /// <summary>
            /// The additional actual value in force mode mirrors the additional setpoint's 0..1
            /// range. Default sits on Minimum, so the starting state is 0.
            /// </summary>
            public class LinearMetric
            {
                //[REQ2319] added FHPP Setpoint additional actual bit 15
                // Default value of Force
                public const int Default = 0;
                public const int Minimum = 0;
                public const int Maximum = 1;
            }
            public class LinearImperial
            {
                /// <summary>
                /// Identical to LinearMetric, so linear axes get the same two-state range whatever
                /// unit system is active.
                /// </summary>
                public const int Default = 0;
                public const int Minimum = 0;
                public const int Maximum = 1;
            }
            public class RotativeMetric
            {
                //[REQ2319] added FHPP Setpoint additional actual bit 15
                // Default value of Force
                public const int Default = 0;
                public const int Minimum = 0;
                public const int Maximum = 1;
            }
            public class RotativeImperial
            {
                //[REQ2319] added FHPP Setpoint additional actual bit 15
                // Default value of Force
                public const int Default = 0;
                public const int Minimum = 0;
                public const int Maximum = 1;
            }
        }
        #endregion

        // RecordSelectModeForce _ DirectModeForce
        #region FHPPSetpointsAndActualValuesMainActualValueForceMode
        public class FHPPSetpointsAndActualValuesMainActualValueForceMode
        {
            /// <summary>
            /// The main actual value in force mode admits 0 through 3, four integers, in every
            /// variant, while the main setpoint above admits only 0 or 1. These are distinct
            /// classes with distinct ranges, so one range must not stand in for the other.
            /// </summary>
            public class LinearMetric
            {
                //[REQ2319] added FHPP Setpoint main actual bit 8
                // Default value of Force
                public const int Default = 0;
                public const int Minimum = 0;
                /// <summary>
                /// A Maximum of 3 here matches the Maximum of the positioning-mode main actual
                /// value, so 3 is the top of both main actual value ranges.
                /// </summary>
                public const int Maximum = 3;
            }
            public class LinearImperial
            {
                //[REQ2319] added FHPP Setpoint main actual bit 8
                // Default value of Force
                public const int Default = 0;
                public const int Minimum = 0;
                public const int Maximum = 3;
            }
            public class RotativeMetric
            {
                //[REQ2319] added FHPP Setpoint main actual bit 8
                // Default value of Force
                public const int Default = 0;
                public const int Minimum = 0;
                /// <summary>
                /// Rotative rows keep the 0 to 3 range of the linear rows, so neither axis kind nor
                /// unit system changes it.
                /// </summary>
                public const int Maximum = 3;
            }
            public class RotativeImperial
            {
                //[REQ2319] added FHPP Setpoint main actual bit 8
                // Default value of Force
                public const int Default = 0;
                public const int Minimum = 0;
                public const int Maximum = 3;
            }
        }
        #endregion

        #region JogModeCrawlingVelocity
        public class JogModeCrawlingVelocity
        {
            /// <summary>
            /// Crawling velocity for a linear metric axis starts at 0.05 inside 0.01 to 0.5.
            /// Because Minimum is 0.01 rather than 0, a crawl speed of zero falls outside this
            /// range. The reduced velocities further down differ here, since their Minimum is 0.
            /// </summary>
            public class LinearMetric
            {
                // Default value of JogModeCrawlingVelocity
                public const double Default = 0.05;
                public const double Minimum = 0.01;
                public const double Maximum = 0.5;
            }
            /// <summary>
            /// Imperial bounds are their own literals, 0.15 within 0.03 to 1.64, so a change to the
            /// metric row above does not carry over to this row.
            /// </summary>
            public class LinearImperial
            {
                // Default value of JogModeCrawlingVelocity
                public const double Default = 0.15;
                public const double Minimum = 0.03;
                public const double Maximum = 1.64;
            }
            /// <summary>
            /// Rotative metric and rotative imperial share 50 within 10 to 500, so for rotative
            /// axes the unit system does not change the crawling velocity range.
            /// </summary>
            public class RotativeMetric
            {
                // Default value of JogModeCrawlingVelocity
                public const double Default = 50;
                public const double Minimum = 10;
                public const double Maximum = 500;
            }
            public class RotativeImperial
            {
                // Default value of JogModeCrawlingVelocity
                public const double Default = 50;
                public const double Minimum = 10;
                public const double Maximum = 500;
            }
        }
        #endregion

        // TravelDistanceDefinition
        #region JogModeMaximumVelocity
        public class JogModeMaximumVelocity
        {
            /// <summary>
            /// Jog maximum velocity defaults to 0.2 for a linear metric axis, one tenth of the
            /// Default 2 used by DirectModePositionVelocity, while both groups stop at Maximum 10.
            /// Nothing here keeps the jog crawling velocity below this maximum.
            /// </summary>
            public class LinearMetric
            {
                // Default value of JogModeMaximumVelocity
                public const double Default = 0.2;
                public const double Minimum = 0.01;
                public const double Maximum = 10;
            }
            public class LinearImperial
            {
                // Default value of JogModeMaximumVelocity
                public const double Default = 0.65;
                public const double Minimum = 0.03;
                public const double Maximum = 32.81;
            }
            /// <summary>
            /// For rotative axes the jog maximum defaults to 200 within 10 to 10000, four times the
            /// rotative crawling velocity Default of 50.
            /// </summary>
            public class RotativeMetric
            {
                // Default value of JogModeMaximumVelocity
                public const double Default = 200;
                public const double Minimum = 10;
                public const double Maximum = 10000;
            }
            public class RotativeImperial
            {
                // Default value of JogModeMaximumVelocity
                public const double Default = 200;
                public const double Minimum = 10;
                public const double Maximum = 10000;
            }
        }
        #endregion

        // TravelDistanceDefinition
        #region JogModeAcceleration
        public class JogModeAcceleration
        {
            /// <summary>
            /// Jog acceleration defaults to 0.1 for linear metric within 0.01 to 100. That starting
            /// value is far lower than the Default 2 of DefaultValueAcceleration, although the two
            /// groups have the same bounds.
            /// </summary>
            public class LinearMetric
            {
                // Default value of JogModeAcceleration
                public const double Default = 0.1;
                public const double Minimum = 0.01;
                public const double Maximum = 100;
            }
            /// <summary>
            /// The imperial Maximum 328.08 is a separate literal from the metric 100, so both
            /// bounds need editing together if the permitted acceleration changes and the unit
            /// systems are to stay aligned.
            /// </summary>
            public class LinearImperial
            {
                // Default value of JogModeAcceleration
                public const double Default = 0.3;
                public const double Minimum = 0.03;
                public const double Maximum = 328.08;
            }
            public class RotativeMetric
            {
                // Default value of JogModeAcceleration
                public const double Default = 100;
                public const double Minimum = 10;
                public const double Maximum = 100000;
            }
            public class RotativeImperial
            {
                // Default value of JogModeAcceleration
                public const double Default = 100;
                public const double Minimum = 10;
                public const double Maximum = 100000;
            }
        }
        #endregion

        // TravelDistanceDefinition
        #region JogModeDecelaration
        public class JogModeDecelaration
        {
            /// <summary>
            /// Jog deceleration has the same bounds as jog acceleration in every variant but starts
            /// higher: Default 0.5 against 0.1 for linear metric, 1.5 against 0.3 for linear
            /// imperial, and 500 against 100 for rotative axes.
            /// </summary>
            public class LinearMetric
            {
                // Default value of JogModeDecelaration
                public const double Default = 0.5;
                public const double Minimum = 0.01;
                public const double Maximum = 100;
            }
            public class LinearImperial
            {
                // Default value of JogModeDecelaration
                public const double Default = 1.5;
                public const double Minimum = 0.03;
                public const double Maximum = 328.08;
            }
            public class RotativeMetric
            {
                // Default value of JogModeDecelaration
                public const double Default = 500;
                public const double Minimum = 10;
                /// <summary>
                /// Rotative deceleration tops out at 100000, like rotative acceleration, which is
                /// ten thousand times its Minimum of 10.
                /// </summary>
                public const double Maximum = 100000;
            }
            public class RotativeImperial
            {
                // Default value of JogModeDecelaration
                public const double Default = 500;
                public const double Minimum = 10;
                public const double Maximum = 100000;
            }
        }
        #endregion

        // TravelDistanceDefinition
        #region JogModeCrawlingTime
        public class JogModeCrawlingTime
        {
            /// <summary>
            /// Crawling time is an int with Default 3000 in 0 to 1000000 for all four variants, so
            /// axis kind and unit system never change it. Minimum 0 admits a zero time, and int
            /// admits no fractional value.
            /// </summary>
            public class LinearMetric
            {
                // Default value of JogModeCrawlingTime
                public const int Default = 3000;
                public const int Minimum = 0;
                /// <summary>
                /// 1000000 lies well inside the int range, so this Maximum fits the declared type
                /// without overflow.
                /// </summary>
                public const int Maximum = 1000000;
            }
            public class LinearImperial
            {
                // Default value of JogModeCrawlingTime
                public const int Default = 3000;
                public const int Minimum = 0;
                public const int Maximum = 1000000;
            }
            public class RotativeMetric
            {
                // Default value of JogModeCrawlingTime
                public const int Default = 3000;
                public const int Minimum = 0;
                public const int Maximum = 1000000;
            }
            public class RotativeImperial
            {
                // Default value of JogModeCrawlingTime
                public const int Default = 3000;
                public const int Minimum = 0;
                public const int Maximum = 1000000;
            }
        }
        #endregion

        #region JogModePayload
        public class JogModePayload
        {
            /// <summary>
            /// Payload defaults to Minimum 0, so an unset payload is the lowest permitted value.
            /// The metric Maximum of 20000 is the same for linear and rotative axes.
            /// </summary>
            public class LinearMetric
            {
                public const double Default = 0;
                public const double Minimum = 0;
                public const double Maximum = 20000;
            }
            /// <summary>
            /// Imperial payload limits differ by axis kind, 44093 for linear and 6834.3 for
            /// rotative, even though both metric limits are 20000. The same three numbers recur in
            /// every payload group below.
            /// </summary>
            public class LinearImperial
            {
                public const double Default = 0;
                public const double Minimum = 0;
                public const double Maximum = 44093;
            }
            public class RotativeMetric
            {
                public const double Default = 0;
                public const double Minimum = 0;
                public const double Maximum = 20000;
            }
            public class RotativeImperial
            {
                public const double Default = 0;
                public const double Minimum = 0;
                public const double Maximum = 6834.3;
            }
        }
        #endregion

        #region DirectModePositionVelocity        
        /// <summary>
        /// Direct mode position velocity repeats DefaultValueVelocityPositionMode exactly: 2 within
        /// 0.01 to 10 for linear metric, 6.5 within 0.03 to 32.81 for linear imperial, and 1000
        /// within 10 to 10000 for rotative axes. The two groups hold separate literals, so changing
        /// one leaves the other as it is.
        /// </summary>
        public class DirectModePositionVelocity
        {
            public class LinearMetric
            {
                public const double Default = 2;
                public const double Minimum = 0.01;
                public const double Maximum = 10;
            }
            public class LinearImperial
            {
                public const double Default = 6.5;
                public const double Minimum = 0.03;
                public const double Maximum = 32.81;
            }
            /// <summary>
            /// Rotative metric and imperial share one row, so for rotative axes the velocity range
            /// does not depend on the unit system.
            /// </summary>
            public class RotativeMetric
            {
                public const double Default = 1000;
                public const double Minimum = 10;
                public const double Maximum = 10000;
            }
            public class RotativeImperial
            {
                public const double Default = 1000;
                public const double Minimum = 10;
                public const double Maximum = 10000;
            }
        }
        #endregion

        #region DirectModePositionAcceleration
        /// <summary>
        /// Direct mode position acceleration matches DefaultValueAcceleration in every variant. Its
        /// maxima are ten times those of the matching velocity group: 100 against 10 for linear
        /// metric, and 100000 against 10000 for rotative axes.
        /// </summary>
        public class DirectModePositionAcceleration
        {
            public class LinearMetric
            {
                public const double Default = 2;
                public const double Minimum = 0.01;
                public const double Maximum = 100;
            }
            public class LinearImperial
            {
                public const double Default = 6.5;
                public const double Minimum = 0.03;
                public const double Maximum = 328.08;
            }
            public class RotativeMetric
            {
                public const double Default = 1000;
                public const double Minimum = 10;
                public const double Maximum = 100000;
            }
            public class RotativeImperial
            {
                public const double Default = 1000;
                public const double Minimum = 10;
                public const double Maximum = 100000;
            }
        }
        #endregion

        #region DirectModePositionDecelaration
        /// <summary>
        /// Deceleration in direct positioning uses exactly the acceleration numbers in every
        /// variant, so at defaults the two values are equal. It also equals
        /// DefaultValueDecelaration row for row.
        /// </summary>
        public class DirectModePositionDecelaration
        {
            public class LinearMetric
            {
                public const double Default = 2;
                public const double Minimum = 0.01;
                public const double Maximum = 100;
            }
            public class LinearImperial
            {
                public const double Default = 6.5;
                public const double Minimum = 0.03;
                public const double Maximum = 328.08;
            }
            public class RotativeMetric
            {
                public const double Default = 1000;
                public const double Minimum = 10;
                public const double Maximum = 100000;
            }
            public class RotativeImperial
            {
                public const double Default = 1000;
                public const double Minimum = 10;
                public const double Maximum = 100000;
            }
        }
        #endregion

        #region DirectModePositionPayload
        /// <summary>
        /// Same payload numbers as JogModePayload, held as an independent copy for direct
        /// positioning.
        /// </summary>
        public class DirectModePositionPayload
        {
            public class LinearMetric
            {
                public const double Default = 0;
                public const double Minimum = 0;
                public const double Maximum = 20000;
            }
            public class LinearImperial
            {
                public const double Default = 0;
                public const double Minimum = 0;
                public const double Maximum = 44093;
            }
            public class RotativeMetric
            {
                public const double Default = 0;
                public const double Minimum = 0;
                public const double Maximum = 20000;
            }
            public class RotativeImperial
            {
                public const double Default = 0;
                public const double Minimum = 0;
                public const double Maximum = 6834.3;
            }
        }
        #endregion

        #region DirectModePositionTolerance
        /// <summary>
        /// Position tolerance defaults to 1 within 0.1 to 10 for linear metric and for both
        /// rotative variants; only linear imperial has its own row. The group equals
        /// DefaultValueTolerancePositionMode.
        /// </summary>
        public class DirectModePositionTolerance
        {
            public class LinearMetric
            {
                public const double Default = 1;
                public const double Minimum = 0.1;
                public const double Maximum = 10;
            }
            /// <summary>
            /// Linear imperial tolerance starts at 0.04 within 0.004 to 0.394. These small literals
            /// are stored as double, so comparisons against them carry the usual binary
            /// floating-point rounding.
            /// </summary>
            public class LinearImperial
            {
                public const double Default = 0.04;
                public const double Minimum = 0.004;
                public const double Maximum = 0.394;
            }
            public class RotativeMetric
            {
                public const double Default = 1;
                public const double Minimum = 0.1;
                public const double Maximum = 10;
            }
            public class RotativeImperial
            {
                public const double Default = 1;
                public const double Minimum = 0.1;
                public const double Maximum = 10;
            }
        }
        #endregion

        //FHPP subindex 0x68 & 0x89
        #region DirectModeForceValueForceRamp
        public class DirectModeForceValueForceRamp
        {
            /// <summary>
            /// The force ramp is an int, 1000 within 10 to 100000 for linear metric and rotative
            /// metric, so only whole numbers fit. DefaultValueForceRamp holds the same four rows.
            /// </summary>
            public class LinearMetric
            {
                public const int Default = 1000;
                public const int Minimum = 10;
                public const int Maximum = 100000;
            }
            /// <summary>
            /// Linear imperial uses its own int range, Default 200 within 2 to 22481, not the
            /// metric numbers.
            /// </summary>
            public class LinearImperial
            {
                public const int Default = 200;
                public const int Minimum = 2;
                public const int Maximum = 22481;
            }
            public class RotativeMetric
            {
                public const int Default = 1000;
                public const int Minimum = 10;
                public const int Maximum = 100000;
            }
            /// <summary>
            /// Rotative imperial keeps Default 1000 like the metric rows but changes the range to 7
            /// through 73756, which still contains 1000.
            /// </summary>
            public class RotativeImperial
            {
                public const int Default = 1000;
                public const int Minimum = 7;
                public const int Maximum = 73756;
            }
        }
        #endregion

        #region DirectModeForcePayload
        public class DirectModeForcePayload
        {
            /// <summary>
            /// Payload bounds in direct force mode are a further copy of the shared payload
            /// numbers: Default 0 and Minimum 0 everywhere, with maxima of 20000 metric, 44093
            /// linear imperial and 6834.3 rotative imperial.
            /// </summary>
            public class LinearMetric
            {
                public const double Default = 0;
                public const double Minimum = 0;
                public const double Maximum = 20000;
            }
            public class LinearImperial
            {
                public const double Default = 0;
                public const double Minimum = 0;
                public const double Maximum = 44093;
            }
            public class RotativeMetric
            {
                public const double Default = 0;
                public const double Minimum = 0;
                public const double Maximum = 20000;
            }
            public class RotativeImperial
            {
                public const double Default = 0;
                public const double Minimum = 0;
                public const double Maximum = 6834.3;
            }
        }
        #endregion

        // forceTolerance 1ue = 0.1 N
        #region DirectModeForceToleranceForce
        public class DirectModeForceToleranceForce
        {
            /// <summary>
            /// Per the unit note above, linear metric Default 10 is 1.0 N, Minimum 1 is 0.1 N and
            /// Maximum 1000 is 100 N. As an int, the tolerance moves in steps of one unit, which is
            /// 0.1 N.
            /// </summary>
            public class LinearMetric
            {
                public const int Default = 10;
                public const int Minimum = 1;
                public const int Maximum = 1000;
            }
            /// <summary>
            /// Linear imperial starts at 3 within 0 to 225. Its Minimum of 0 admits a zero
            /// tolerance, which no metric row does.
            /// </summary>
            public class LinearImperial
            {
                public const int Default = 3;
                public const int Minimum = 0;
                public const int Maximum = 225;
            }
            public class RotativeMetric
            {
                public const int Default = 10;
                public const int Minimum = 1;
                public const int Maximum = 1000;
            }
            /// <summary>
            /// Rotative imperial keeps the metric Default 10 and Minimum 1 but caps at 738 instead
            /// of 1000.
            /// </summary>
            public class RotativeImperial
            {
                public const int Default = 10;
                public const int Minimum = 1;
                public const int Maximum = 738;
            }
        }
        #endregion

        // FHPP Subindex 0x62 
        #region DirectModeForceReducedVelocity
        public class DirectModeForceReducedVelocity
        {
            /// <summary>
            /// Reduced velocity in direct force mode has Minimum 0 in every variant, so zero is
            /// permitted. Otherwise it carries the jog crawling velocity numbers, such as 0.05
            /// within 0 to 0.5 for linear metric. DefaultValueReducedVelocityForceMode repeats it
            /// exactly.
            /// </summary>
            public class LinearMetric
            {
                public const double Default = 0.05;
                public const double Minimum = 0;
                public const double Maximum = 0.5;
            }
            public class LinearImperial
            {
                public const double Default = 0.15;
                public const double Minimum = 0;
                public const double Maximum = 1.64;
            }
            public class RotativeMetric
            {
                public const double Default = 50;
                public const double Minimum = 0;
                public const double Maximum = 500;
            }
            public class RotativeImperial
            {
                public const double Default = 50;
                public const double Minimum = 0;
                public const double Maximum = 500;
            }
        }
        #endregion

        //PositionValue
        // TravelDistanceDefinition
        #region DefaultValueVelocityPositionMode
        public class DefaultValueVelocityPositionMode
        {
            /// <summary>
            /// Default velocity for position mode agrees number for number with
            /// DirectModePositionVelocity. Editing one does not move the other.
            /// </summary>
            public class LinearMetric
            {
                // Default value of DefaultVelocity
                public const double Default = 2;
                public const double Minimum = 0.01;
                public const double Maximum = 10;
            }
            public class LinearImperial
            {
                // Default value of DefaultVelocity
                public const double Default = 6.5;
                public const double Minimum = 0.03;
                public const double Maximum = 32.81;
            }
            /// <summary>
            /// Both rotative rows hold 1000 within 10 to 10000, the same Default as the rotative
            /// rows of the direct position acceleration.
            /// </summary>
            public class RotativeMetric
            {
                // Default value of DefaultVelocity
                public const double Default = 1000;
                public const double Minimum = 10;
                public const double Maximum = 10000;
            }
            public class RotativeImperial
            {
                // Default value of DefaultVelocity
                public const double Default = 1000;
                public const double Minimum = 10;
                public const double Maximum = 10000;
            }
        }
        #endregion

        // ReducedVelocityRecord 
        // TravelDistanceDefinition
        #region DefaultValueReducedVelocityForceMode
        public class DefaultValueReducedVelocityForceMode
        {
            /// <summary>
            /// Default reduced velocity for force mode equals DirectModeForceReducedVelocity row
            /// for row, including the Minimum of 0 that lets a zero reduced velocity through.
            /// </summary>
            public class LinearMetric
            {
                // Default value of DefaultReducedVelocity
                public const double Default = 0.05;
                public const double Minimum = 0;
                public const double Maximum = 0.5;
            }
            public class LinearImperial
            {
                // Default value of DefaultReducedVelocity
                public const double Default = 0.15;
                public const double Minimum = 0;
                public const double Maximum = 1.64;
            }
            public class RotativeMetric
            {
                // Default value of DefaultReducedVelocity
                public const double Default = 50;
                public const double Minimum = 0;
                public const double Maximum = 500;
            }
            public class RotativeImperial
            {
                // Default value of DefaultReducedVelocity
                public const double Default = 50;
                public const double Minimum = 0;
                public const double Maximum = 500;
            }
        }
        #endregion

        // AccelerationValuePositionMode
        // TravelDistanceDefinition
        #region DefaultValueAcceleration
        public class DefaultValueAcceleration
        {
            /// <summary>
            /// Default acceleration equals DirectModePositionAcceleration in every variant: 2
            /// within 0.01 to 100 for linear metric, 6.5 within 0.03 to 328.08 for linear imperial,
            /// and 1000 within 10 to 100000 for rotative axes.
            /// </summary>
            public class LinearMetric
            {
                // Default value of DefaultAcceleration
                public const double Default = 2;
                public const double Minimum = 0.01;
                public const double Maximum = 100;
            }
            public class LinearImperial
            {
                // Default value of DefaultAcceleration
                public const double Default = 6.5;
                public const double Minimum = 0.03;
                public const double Maximum = 328.08;
            }
            public class RotativeMetric
            {
                // Default value of DefaultAcceleration
                public const double Default = 1000;
                public const double Minimum = 10;
                public const double Maximum = 100000;
            }
            public class RotativeImperial
            {
                // Default value of DefaultAcceleration
                public const double Default = 1000;
                public const double Minimum = 10;
                public const double Maximum = 100000;
            }
        }
        #endregion

        // DecelerationValuePositionMode
        // TravelDistanceDefinition
        #region DefaultValueDecelaration
        public class DefaultValueDecelaration
        {
            /// <summary>
            /// Default deceleration uses exactly the numbers of DefaultValueAcceleration for each
            /// variant, so at defaults the two values are equal.
            /// </summary>
            public class LinearMetric
            {
                // Default value of DefaultDeceleration
                public const double Default = 2;
                public const double Minimum = 0.01;
                public const double Maximum = 100;
            }
            public class LinearImperial
            {
                // Default value of DefaultDeceleration
                public const double Default = 6.5;
                public const double Minimum = 0.03;
                public const double Maximum = 328.08;
            }
            public class RotativeMetric
            {
                // Default value of DefaultDeceleration
                public const double Default = 1000;
                public const double Minimum = 10;
                public const double Maximum = 100000;
            }
            public class RotativeImperial
            {
                // Default value of DefaultDeceleration
                public const double Default = 1000;
                public const double Minimum = 10;
                public const double Maximum = 100000;
            }
        }
        #endregion

        #region DefaultValuePayload
        public class DefaultValuePayload
        {
            /// <summary>
            /// Default payload is the fourth copy of the shared payload numbers. Each copy is a
            /// separate literal, so a changed limit has to be repeated in all of them to stay
            /// consistent.
            /// </summary>
            public class LinearMetric
            {
                public const double Default = 0;
                public const double Minimum = 0;
                public const double Maximum = 20000;
            }
            public class LinearImperial
            {
                public const double Default = 0;
                public const double Minimum = 0;
                public const double Maximum = 44093;
            }
            public class RotativeMetric
            {
                public const double Default = 0;
                public const double Minimum = 0;
                public const double Maximum = 20000;
            }
            public class RotativeImperial
            {
                public const double Default = 0;
                public const double Minimum = 0;
                public const double Maximum = 6834.3;
            }
        }
        #endregion

        // DefaultTravelToleranceRecord  
        // TravelDistanceDefinition
        #region DefaultValueTolerancePositionMode
        public class DefaultValueTolerancePositionMode
        {
            /// <summary>
            /// Default travel tolerance in position mode matches DirectModePositionTolerance row
            /// for row: 1 within 0.1 to 10, except linear imperial, which uses 0.04 within 0.004 to
            /// 0.394.
            /// </summary>
            public class LinearMetric
            {
                public const double Default = 1;
                public const double Minimum = 0.1;
                public const double Maximum = 10;
            }
            public class LinearImperial
            {
                public const double Default = 0.04;
                public const double Minimum = 0.004;
                public const double Maximum = 0.394;
            }
            public class RotativeMetric
            {
                public const double Default = 1;
                public const double Minimum = 0.1;
                public const double Maximum = 10;
            }
            public class RotativeImperial
            {
                public const double Default = 1;
                public const double Minimum = 0.1;
                public const double Maximum = 10;
            }
        }
        #endregion

        // FeedForceRecord       
        //Target force (FHPP subindex 0x68)-Subindex of target force value . 1ue = 0.1 N
        #region DefaultValueToleranceForceMode
        public class DefaultValueToleranceForceMode
        {
            /// <summary>
            /// With one unit equal to 0.1 N as noted above, the metric Default of 10 is 1.0 N. All
            /// four rows equal DirectModeForceToleranceForce, including the linear imperial Minimum
            /// of 0.
            /// </summary>
            public class LinearMetric
            {
                public const int Default = 10;
                public const int Minimum = 1;
                public const int Maximum = 1000;
            }
            public class LinearImperial
            {
                public const int Default = 3;
                public const int Minimum = 0;
                public const int Maximum = 225;
            }
            public class RotativeMetric
            {
                public const int Default = 10;
                public const int Minimum = 1;
                public const int Maximum = 1000;
            }
            public class RotativeImperial
            {
                public const int Default = 10;
                public const int Minimum = 1;
                public const int Maximum = 738;
            }
        }
        #endregion

        //Effective force after end position (FHPP subindex 0x89)
        #region DefaultValueForceRamp
        public class DefaultValueForceRamp
        {
            /// <summary>
            /// Force ramp after end position is an int copy of DirectModeForceValueForceRamp: 1000
            /// in 10 to 100000 for the metric rows, 200 in 2 to 22481 for linear imperial, and 1000
            /// in 7 to 73756 for rotative imperial.
            /// </summary>
            public class LinearMetric
            {
                public const int Default = 1000;
                public const int Minimum = 10;
                public const int Maximum = 100000;
            }
            public class LinearImperial
            {
                public const int Default = 200;
                public const int Minimum = 2;
                public const int Maximum = 22481;
            }
            public class RotativeMetric
            {
                public const int Default = 1000;
                public const int Minimum = 10;
                public const int Maximum = 100000;
            }
            public class RotativeImperial
            {
                public const int Default = 1000;
                public const int Minimum = 7;
                public const int Maximum = 73756;
            }
        }
        #endregion

        #region DGCI
        /// <summary>
        /// Cylinder is an integer choice from 1 to 5 in every variant, yet Default is 0, below
        /// Minimum. A check of Minimum &lt;= value &lt;= Maximum therefore rejects the default, so
        /// 0 stands apart from every valid choice.
        /// </summary>
        public class Cylinder
        {
            public class LinearMetric
            {
                // Default value of Cylinder
                public const int Default = 0;
                public const int Minimum = 1;
                public const int Maximum = 5;
            }
            public class LinearImperial
            {
                // Default value of Cylinder
                public const int Default = 0;
                public const int Minimum = 1;
                public const int Maximum = 5;
            }
            public class RotativeMetric
            {
                // Default value of Cylinder
                public const int Default = 0;
                public const int Minimum = 1;
                public const int Maximum = 5;
            }
            public class RotativeImperial
            {
                // Default value of Cylinder
                public const int Default = 0;
                public const int Minimum = 1;
                public const int Maximum = 5;
            }
        }

        /// <summary>
        /// Cylinder length accepts 50 to 2020 with the same numbers in all four variants, imperial
        /// included, unlike the motion parameters above. Default 0 lies below Minimum 50, so it
        /// falls outside the range.
        /// </summary>
        public class CylinderLength
        {
            public class LinearMetric
            {
                // Default value of CylinderLength
                public const double Default = 0;
                public const double Minimum = 50;
                public const double Maximum = 2020;
            }
            public class LinearImperial
            {
                public const double Default = 0;
                public const double Minimum = 50;
                public const double Maximum = 2020;
            }
            public class RotativeMetric
            {
                public const double Default = 0;
                public const double Minimum = 50;
                public const double Maximum = 2020;
            }
            public class RotativeImperial
            {
                public const double Default = 0;
                public const double Minimum = 50;
                public const double Maximum = 2020;
            }
        }

        /// <summary>
        /// Cylinder diameter spans 16 to 320 in every variant, while Default 0 lies below Minimum
        /// 16 and so outside that range.
        /// </summary>
        public class CylinderDiameter
        {
            public class LinearMetric
            {
                // Default value of CylinderDiameter
                public const double Default = 0;
                public const double Minimum = 16;
                public const double Maximum = 320;
            }
            public class LinearImperial
            {
                public const double Default = 0;
                public const double Minimum = 16;
                public const double Maximum = 320;
            }
            public class RotativeMetric
            {
                public const double Default = 0;
                public const double Minimum = 16;
                public const double Maximum = 320;
            }
            public class RotativeImperial
            {
                public const double Default = 0;
                public const double Minimum = 16;
                public const double Maximum = 320;
            }
        }

        /// <summary>
        /// Piston rod diameter differs from cylinder diameter in having Minimum 0, so its Default 0
        /// lies inside 0 to 320. Both groups share Maximum 320, and nothing here requires the rod
        /// to be narrower than the cylinder.
        /// </summary>
        public class PistonRodDiameter
        {
            public class LinearMetric
            {
                // Default value of PistonRodDiameter
                public const double Default = 0;
                public const double Minimum = 0;
                public const double Maximum = 320;
            }
            public class LinearImperial
            {
                public const double Default = 0;
                public const double Minimum = 0;
                public const double Maximum = 320;
            }
            public class RotativeMetric
            {
                public const double Default = 0;
                public const double Minimum = 0;
                public const double Maximum = 320;
            }
            public class RotativeImperial
            {
                public const double Default = 0;
                public const double Minimum = 0;
                public const double Maximum = 320;
            }
        }

        /// <summary>
        /// Integrated clamp unit is a two-state int, 0 or 1, that starts at 0 in every variant.
        /// </summary>
        public class DGCIOptionsIntegratedClampUnit
        {
            public class LinearMetric
            {
                //[REQ2370]  servo electric actuator DGCI-IntegratedClampUnit minimum 0 and maximum 1
                // Default value of IntegratedClampUnit
                public const int Default = 0;
                public const int Minimum = 0;
                public const int Maximum = 1;
            }
            public class LinearImperial
            {
                //[REQ2370]  servo electric actuator DGCI-IntegratedClampUnit minimum 0 and maximum 1
                public const int Default = 0;
                public const int Minimum = 0;
                public const int Maximum = 1;
            }
            public class RotativeMetric
            {
                //[REQ2370]  servo electric actuator DGCI-IntegratedClampUnit minimum 0 and maximum 1
                public const int Default = 0;
                public const int Minimum = 0;
                public const int Maximum = 1;
            }
            public class RotativeImperial
            {
                //[REQ2370]  servo electric actuator DGCI-IntegratedClampUnit minimum 0 and maximum 1
                public const int Default = 0;
                public const int Minimum = 0;
                public const int Maximum = 1;
            }
        }

         /// <summary>
         /// Additional slide allows four integer values, 0 through 3, and starts at 0 in every
         /// variant.
         /// </summary>
         public class DGCIOptionsAdditionalSlide
        {
            public class LinearMetric
            {
                //[REQ2371]
                // Default value of AdditionalSlide
                public const int Default = 0;
                public const int Minimum = 0;
                public const int Maximum = 3;
            }
            public class LinearImperial
            {
                //[REQ2371]
                public const int Default = 0;
                public const int Minimum = 0;
                public const int Maximum = 3;
            }
            public class RotativeMetric
            {
                //[REQ2371]
                public const int Default = 0;
                public const int Minimum = 0;
                public const int Maximum = 3;
            }
            public class RotativeImperial
            {
                //[REQ2371]
                public const int Default = 0;
                public const int Minimum = 0;
                public const int Maximum = 3;
            }
        }

        /// <summary>
        /// Lubrication function uses the 0 or 1 range with Default 0 in each variant, the same
        /// shape as the clamp unit and slide options.
        /// </summary>
        public class DGCIOptionsLubricationFunction
        {
            public class LinearMetric
            {
                //[REQ2370]
                // Default value of LubricationFunction
                public const int Default = 0;
                public const int Minimum = 0;
                public const int Maximum = 1;
            }
            public class LinearImperial
            {
                //[REQ2370]
                // Default value of LubricationFunction
                public const int Default = 0;
                public const int Minimum = 0;
                public const int Maximum = 1;
            }
            public class RotativeMetric
            {
                //[REQ2370]
                // Default value of LubricationFunction
                public const int Default = 0;
                public const int Minimum = 0;
                public const int Maximum = 1;
            }
            public class RotativeImperial
            {
                //[REQ2370]
                // Default value of LubricationFunction
                public const int Default = 0;
                public const int Minimum = 0;
                public const int Maximum = 1;
            }
        }

        /// <summary>
        /// Slide option, again 0 or 1 with Default 0 in all four variants.
        /// </summary>
        public class DGCIOptionsSlide
        {
            public class LinearMetric
            {
                //[REQ2370]
                // Default value of Slide
                public const int Default = 0;
                public const int Minimum = 0;
                public const int Maximum = 1;
            }
            public class LinearImperial
            {
                //[REQ2370]
                public const int Default = 0;
                public const int Minimum = 0;
                public const int Maximum = 1;
            }
            public class RotativeMetric
            {
                //[REQ2370]
                public const int Default = 0;
                public const int Minimum = 0;
                public const int Maximum = 1;
            }
            public class RotativeImperial
            {
                //[REQ2370]
                public const int Default = 0;
                public const int Minimum = 0;
                public const int Maximum = 1;
            }
        }

        /// <summary>
        /// Distance KR defaults to 0 for linear axes but 10 for rotative ones, with Minimum 0
        /// throughout. The metric Maximum of 2020 equals the CylinderLength Maximum.
        /// </summary>
        public class DGCIOptionsDistanceBetweenSlideAndAdditionalSlideKR
        {
            public class LinearMetric
            {
                //[REQ2371]
                // Default value of DistanceBetweenSlideAndAdditionalSlideKR
                public const double Default = 0;
                public const double Minimum = 0;
                public const double Maximum = 2020;
            }
            /// <summary>
            /// Only linear imperial has a different Maximum, 79.528; rotative imperial below keeps
            /// the metric 2020.
            /// </summary>
            public class LinearImperial
            {
                //[REQ2371]
                public const double Default = 0;
                public const double Minimum = 0;
                public const double Maximum = 79.528;
            }
            public class RotativeMetric
            {
                //[REQ2371]
                public const double Default = 10;
                public const double Minimum = 0;
                public const double Maximum = 2020;
            }
            public class RotativeImperial
            {
                //[REQ2371]
                public const double Default = 10;
                public const double Minimum = 0;
                public const double Maximum = 2020;
            }
        }

        /// <summary>
        /// Distance KL repeats every number of the KR group. They are separate literals, so
        /// changing one side's limits leaves the other side's as they are.
        /// </summary>
        public class DGCIOptionsDistanceBetweenSlideAndAdditionalSlideKL
        {
            public class LinearMetric
            {
                //[REQ2371]
                // Default value of DistanceBetweenSlideAndAdditionalSlideKL
                public const double Default = 0;
                public const double Minimum = 0;
                public const double Maximum = 2020;
            }
            public class LinearImperial
            {
                //[REQ2371]
                public const double Default = 0;
                public const double Minimum = 0;
                public const double Maximum = 79.528;
            }
            public class RotativeMetric
            {
                //[REQ2371]
                public const double Default = 10;
                public const double Minimum = 0;
                public const double Maximum = 2020;
            }
            public class RotativeImperial
            {
                //[REQ2371]
                public const double Default = 10;
                public const double Minimum = 0;
                public const double Maximum = 2020;
            }
        }

        // DisplacementEncoder
        public class DisplacementEncoder
        {
            /// <summary>
            /// Displacement encoder is an integer choice from 1 to 4 in each variant. Default 0 is
            /// below Minimum 1, so an unchanged value falls outside the Minimum..Maximum range.
            /// </summary>
            public class LinearMetric
            {
                //[REQ2514]
                // Default value of DisplacementEncoder
                public const int Default = 0;
                public const int Minimum = 1;
                public const int Maximum = 4;
            }
            public class LinearImperial
            {
                //[REQ2514]
                public const int Default = 0;
                public const int Minimum = 1;
                public const int Maximum = 4;
            }
            public class RotativeMetric
            {
                //[REQ2514]
                public const int Default = 0;
                public const int Minimum = 1;
                public const int Maximum = 4;
            }
            public class RotativeImperial
            {
                //[REQ2514]
                public const int Default = 0;
                public const int Minimum = 1;
                public const int Maximum = 4;
            }
        }

        public class DisplacementEncoderLength
        {
            /// <summary>
            /// Displacement encoder length spans 50 to 10000 in all four variants, imperial
            /// included, with Default 0 below Minimum 50.
            /// </summary>
            public class LinearMetric
            {
                //[REQ2514]
                // Default value of DisplacementEncoderLength
                public const double Default = 0;
                public const double Minimum = 50;
                /// <summary>
                /// Maximum 10000 is almost five times the CylinderLength Maximum of 2020, so the
                /// two length ranges are not interchangeable.
                /// </summary>
                public const double Maximum = 10000;
            }
            public class LinearImperial
            {
                //[REQ2514]
                public const double Default = 0;
                public const double Minimum = 50;
                public const double Maximum = 10000;
            }
            public class RotativeMetric
            {
                //[REQ2514]
                public const double Default = 0;
                public const double Minimum = 50;
                public const double Maximum = 10000;
            }
            public class RotativeImperial
            {
                //[REQ2514]
                public const double Default = 0;
                public const double Minimum = 50;
                public const double Maximum = 10000;
            }
        }

        public class DisplacementEncoderSerialNumber
        {
            /// <summary>
            /// Serial number constants are uint, unlike the int and double groups, so no negative
            /// value can be stored. All four variants repeat the same numbers.
            /// </summary>
            public class LinearMetric
            {
                //[REQ2514]
                // Default value of DisplacementEncoderSerialNumber
                public const uint Default = 0;
                public const uint Minimum = 0;
                public const uint Maximum = 0;
            }
            public class LinearImperial
            {
                //[REQ2514]
                public const uint Default = 0;
                public const uint Minimum = 0;
                public const uint Maximum = 0;
            }
            public class RotativeMetric
            {
                //[REQ2514]
                public const uint Default = 0;
                public const uint Minimum = 0;
                public const uint Maximum = 0;
            }
            public class RotativeImperial
            {
                //[REQ2514]
                public const uint Default = 0;
                public const uint Minimum = 0;
                public const uint Maximum = 0;
            }
        }

        public partial class Valve
        {
            /// <summary>
            /// Valve is an integer choice from 1 to 5 like Cylinder, with Default 0 below Minimum
            /// 1. The constant itself is a fixed 0 and does not depend on any diameter.
            /// </summary>
            public class LinearMetric
            {
                // Default value of Valve
                // [REQ2528] default selection based on nominal diameter
                public const int Default = 0;
                public const int Minimum = 1;
                public const int Maximum = 5;
            }
            public class LinearImperial
            {
                //[REQ2528] default selection based on nominal diameter
                public const int Default = 0;
                public const int Minimum = 1;
                public const int Maximum = 5;
            }
            public class RotativeMetric
            {
                //[REQ2528] default selection based on nominal diameter
                public const int Default = 0;
                public const int Minimum = 1;
                public const int Maximum = 5;
            }
        }
        #endregion
    }
}
