/*
 * Holds compile-time limits and defaults for a set of configuration parameters. There are no
 * methods, fields or instance state, only constants. Each outer nested class is one parameter and
 * contains variant classes named LinearMetric, LinearImperial, RotativeMetric and
 * RotativeImperial. Each variant holds a Default, Minimum and Maximum constant. Callers read a
 * value by its full type path, for example
 * CMAXParameters.StartConfigurationMountingAngle.RotativeMetric.Maximum. Most parameters give all
 * four variants the same numbers, so the variant only matters where a constant differs between
 * them.
 */
namespace Zallevia.TORNETOR.PlugInImplementation.CMAX
{
    public partial class CMAXParameters
    {
        public partial class SystemOfMeasurementUnitsLength
        {
            /// <summary>
            /// Unit-selection limits for length in a linear, metric setup. The three constants form
            /// a closed set of bounds with the default at the bottom: Default 0 equals Minimum 0.
            /// </summary>
            public class LinearMetric
            {
                /// <summary>
                /// Zero is both the default and the lowest allowed number, so a caller that starts
                /// from Default never has to move upward to enter the range.
                /// </summary>
                public const int Default = 0;

                public const int Minimum = 0;

                /// <summary>
                /// The range 0 to 255 holds 256 integers and matches the range of an unsigned byte,
                /// so a value at Maximum converts to byte without loss. Raising this above 255
                /// would break that match.
                /// </summary>
                public const int Maximum = 255;
            }

            /// <summary>
            /// Same bounds as LinearMetric: the imperial choice does not change the length unit
            /// limits.
            /// </summary>
            public class LinearImperial
            {
                public const int Default = 0;

                public const int Minimum = 0;

                public const int Maximum = 255;
            }

            /// <summary>
            /// Rotative variants repeat the linear numbers, so picking rotative over linear changes
            /// nothing for this parameter.
            /// </summary>
            public class RotativeMetric
            {
                public const int Default = 0;

                public const int Minimum = 0;

                public const int Maximum = 255;
            }

            /// <summary>
            /// Fourth variant, again 0 to 255 with Default 0. All four length variants are
            /// interchangeable for this parameter.
            /// </summary>
            public class RotativeImperial
            {
                public const int Default = 0;

                public const int Minimum = 0;

                public const int Maximum = 255;
            }
        }

        /// <summary>
        /// Force unit limits, not partial, so all its members must stay in this one declaration.
        /// Every variant uses 0 to 255 with Default 0, identical to the length group.
        /// </summary>
        public class SystemOfMeasurementUnitsForce
        {
            /// <summary>
            /// Linear metric force units. Example: a requested value of 12 lies between Minimum 0
            /// and Maximum 255. A value of 300 lies above Maximum.
            /// </summary>
            public class LinearMetric
            {
                public const int Default = 0;

                public const int Minimum = 0;

                public const int Maximum = 255;
            }

            /// <summary>
            /// Imperial force bounds equal the metric ones, so the same check gives the same answer
            /// for both systems.
            /// </summary>
            public class LinearImperial
            {
                public const int Default = 0;

                public const int Minimum = 0;

                public const int Maximum = 255;
            }

            /// <summary>
            /// Rotative metric force units use the same 0 to 255 span.
            /// </summary>
            public class RotativeMetric
            {
                public const int Default = 0;

                public const int Minimum = 0;

                public const int Maximum = 255;
            }

            /// <summary>
            /// Rotative imperial force units: unchanged bounds and default.
            /// </summary>
            public class RotativeImperial
            {
                public const int Default = 0;

                public const int Minimum = 0;

                public const int Maximum = 255;
            }
        }

        /// <summary>
        /// Pressure unit limits follow the same 0 to 255 pattern as the groups above. Changing one
        /// group does not affect another, since each nested class holds its own copies of the
        /// constants.
        /// </summary>
        public class SystemOfMeasurementUnitsPressure
        {
            /// <summary>
            /// Linear metric pressure units, Default 0 at the lower bound.
            /// </summary>
            public class LinearMetric
            {
                public const int Default = 0;

                public const int Minimum = 0;

                public const int Maximum = 255;
            }

            /// <summary>
            /// Linear imperial pressure units, same span as linear metric.
            /// </summary>
            public class LinearImperial
            {
                public const int Default = 0;

                public const int Minimum = 0;

                public const int Maximum = 255;
            }

            /// <summary>
            /// Rotative metric pressure units, same span.
            /// </summary>
            public class RotativeMetric
            {
                public const int Default = 0;

                public const int Minimum = 0;

                public const int Maximum = 255;
            }

            /// <summary>
            /// Rotative imperial pressure units, same span.
            /// </summary>
            public class RotativeImperial
            {
                public const int Default = 0;

                public const int Minimum = 0;

                public const int Maximum = 255;
            }
        }

        /// <summary>
        /// Mass unit limits. All four variants carry 0 to 255, so code that picks the variant first
        /// and then reads Maximum always gets 255 here.
        /// </summary>
        public class SystemOfMeasurementUnitsMass
        {
            /// <summary>
            /// Linear metric mass units.
            /// </summary>
            public class LinearMetric
            {
                public const int Default = 0;

                public const int Minimum = 0;

                public const int Maximum = 255;
            }

            /// <summary>
            /// Linear imperial mass units, values identical to linear metric.
            /// </summary>
            public class LinearImperial
            {
                public const int Default = 0;

                public const int Minimum = 0;

                public const int Maximum = 255;
            }

            /// <summary>
            /// Rotative metric mass units.
            /// </summary>
            public class RotativeMetric
            {
                public const int Default = 0;

                public const int Minimum = 0;

                public const int Maximum = 255;
            }

            /// <summary>
            /// Rotative imperial mass units.
            /// </summary>
            public class RotativeImperial
            {
                public const int Default = 0;

                public const int Minimum = 0;

                public const int Maximum = 255;
            }
        }

        /// <summary>
        /// Velocity unit limits with the shared 0 to 255 span. Default 0 is valid in every variant
        /// because it equals Minimum.
        /// </summary>
        public class SystemOfMeasurementUnitsVelocity
        {
            /// <summary>
            /// Linear metric velocity units.
            /// </summary>
            public class LinearMetric
            {
                public const int Default = 0;

                public const int Minimum = 0;

                public const int Maximum = 255;
            }

            /// <summary>
            /// Linear imperial velocity units.
            /// </summary>
            public class LinearImperial
            {
                public const int Default = 0;

                public const int Minimum = 0;

                public const int Maximum = 255;
            }

            /// <summary>
            /// Rotative metric velocity units.
            /// </summary>
            public class RotativeMetric
            {
                public const int Default = 0;

                public const int Minimum = 0;

                public const int Maximum = 255;
            }

            /// <summary>
            /// Rotative imperial velocity units.
            /// </summary>
            public class RotativeImperial
            {
                public const int Default = 0;

                public const int Minimum = 0;

                public const int Maximum = 255;
            }
        }

        /// <summary>
        /// Acceleration unit limits with the same layout. Any change should be made in all four
        /// variants if they are meant to stay equal, because nothing links them.
        /// </summary>
        public class SystemOfMeasurementUnitsAcceleration
        {
            /// <summary>
            /// Linear metric acceleration units.
            /// </summary>
            public class LinearMetric
            {
                public const int Default = 0;

                public const int Minimum = 0;

                public const int Maximum = 255;
            }

            /// <summary>
            /// Linear imperial acceleration units.
            /// </summary>
            public class LinearImperial
            {
                public const int Default = 0;

                public const int Minimum = 0;

                public const int Maximum = 255;
            }

            /// <summary>
            /// Rotative metric acceleration units.
            /// </summary>
            public class RotativeMetric
            {
                public const int Default = 0;

                public const int Minimum = 0;

                public const int Maximum = 255;
            }

            /// <summary>
            /// Rotative imperial acceleration units.
            /// </summary>
            public class RotativeImperial
            {
                public const int Default = 0;

                public const int Minimum = 0;

                public const int Maximum = 255;
            }
        }

        /// <summary>
        /// Force-ramp unit limits, again 0 to 255 with Default 0 in every variant.
        /// </summary>
        public class SystemOfMeasurementUnitsForceRamp
        {
            /// <summary>
            /// Linear metric force-ramp units.
            /// </summary>
            public class LinearMetric
            {
                public const int Default = 0;

                public const int Minimum = 0;

                public const int Maximum = 255;
            }

            /// <summary>
            /// Linear imperial force-ramp units.
            /// </summary>
            public class LinearImperial
            {
                public const int Default = 0;

                public const int Minimum = 0;

                public const int Maximum = 255;
            }

            /// <summary>
            /// Rotative metric force-ramp units.
            /// </summary>
            public class RotativeMetric
            {
                public const int Default = 0;

                public const int Minimum = 0;

                public const int Maximum = 255;
            }

            /// <summary>
            /// Rotative imperial force-ramp units.
            /// </summary>
            public class RotativeImperial
            {
                public const int Default = 0;

                public const int Minimum = 0;

                public const int Maximum = 255;
            }
        }

        /// <summary>
        /// Time unit limits. The span of 256 values per variant matches the other unit groups.
        /// </summary>
        public class SystemOfMeasurementUnitsTime
        {
            /// <summary>
            /// Linear metric time units.
            /// </summary>
            public class LinearMetric
            {
                public const int Default = 0;

                public const int Minimum = 0;

                public const int Maximum = 255;
            }

            /// <summary>
            /// Linear imperial time units.
            /// </summary>
            public class LinearImperial
            {
                public const int Default = 0;

                public const int Minimum = 0;

                public const int Maximum = 255;
            }

            /// <summary>
            /// Rotative metric time units.
            /// </summary>
            public class RotativeMetric
            {
                public const int Default = 0;

                public const int Minimum = 0;

                public const int Maximum = 255;
            }

            /// <summary>
            /// Rotative imperial time units.
            /// </summary>
            public class RotativeImperial
            {
                public const int Default = 0;

                public const int Minimum = 0;

                public const int Maximum = 255;
            }
        }

        /// <summary>
        /// Amplification unit limits with the shared 0 to 255 bounds.
        /// </summary>
        public class SystemOfMeasurementUnitsAmplification
        {
            /// <summary>
            /// Linear metric amplification units.
            /// </summary>
            public class LinearMetric
            {
                public const int Default = 0;

                public const int Minimum = 0;

                public const int Maximum = 255;
            }

            /// <summary>
            /// Linear imperial amplification units.
            /// </summary>
            public class LinearImperial
            {
                public const int Default = 0;

                public const int Minimum = 0;

                public const int Maximum = 255;
            }

            /// <summary>
            /// Rotative metric amplification units.
            /// </summary>
            public class RotativeMetric
            {
                public const int Default = 0;

                public const int Minimum = 0;

                public const int Maximum = 255;
            }

            /// <summary>
            /// Rotative imperial amplification units.
            /// </summary>
            public class RotativeImperial
            {
                public const int Default = 0;

                public const int Minimum = 0;

                public const int Maximum = 255;
            }
        }

        /// <summary>
        /// Diameter unit limits. This is the same pattern as every other unit group in this block.
        /// </summary>
        public class SystemOfMeasurementUnitsDiameter
        {
            /// <summary>
            /// Linear metric diameter units.
            /// </summary>
            public class LinearMetric
            {
                public const int Default = 0;

                public const int Minimum = 0;

                public const int Maximum = 255;
            }

            /// <summary>
            /// Linear imperial diameter units.
            /// </summary>
            public class LinearImperial
            {
                public const int Default = 0;

                public const int Minimum = 0;

                public const int Maximum = 255;
            }

            /// <summary>
            /// Rotative metric diameter units.
            /// </summary>
            public class RotativeMetric
            {
                public const int Default = 0;

                public const int Minimum = 0;

                public const int Maximum = 255;
            }

            /// <summary>
            /// Rotative imperial diameter units.
            /// </summary>
            public class RotativeImperial
            {
                public const int Default = 0;

                public const int Minimum = 0;

                public const int Maximum = 255;
            }
        }


        /// <summary>
        /// Mounting-angle unit limits. This is the last of the unit groups, still 0 to 255 with
        /// Default 0.
        /// </summary>
        public class SystemOfMeasurementUnitsMountingAngle
        {
            /// <summary>
            /// Linear metric mounting-angle units.
            /// </summary>
            public class LinearMetric
            {
                public const int Default = 0;

                public const int Minimum = 0;

                public const int Maximum = 255;
            }

            /// <summary>
            /// Linear imperial mounting-angle units.
            /// </summary>
            public class LinearImperial
            {
                public const int Default = 0;

                public const int Minimum = 0;

                public const int Maximum = 255; 
            }

            /// <summary>
            /// Rotative metric mounting-angle units.
            /// </summary>
            public class RotativeMetric
            {
                public const int Default = 0;

                public const int Minimum = 0;

                public const int Maximum = 255;
            }

            /// <summary>
            /// Rotative imperial mounting-angle units.
            /// </summary>
            public class RotativeImperial
            {
                public const int Default = 0;

                public const int Minimum = 0;

                public const int Maximum = 255;
            }
        }

        /// <summary>
        /// Resolution limits for position. Unlike the unit groups, the range is signed: -3 to 3
        /// holds seven integers, and Default 0 sits exactly in the middle. A value here cannot go
        /// into an unsigned byte without a sign check, since Minimum is negative.
        /// </summary>
        public class SystemOfMeasurementResolutionsPosition
        {
            /// <summary>
            /// Linear metric position resolution. Example: 2 lies inside -3 to 3; 4 is one above
            /// Maximum and -4 one below Minimum.
            /// </summary>
            public class LinearMetric
            {
                public const int Default = 0;

                /// <summary>
                /// Negative Minimum: callers that assume non-negative parameters, as in the unit
                /// groups, must not reuse that assumption here.
                /// </summary>
                public const int Minimum = -3;

                public const int Maximum = 3;
            }

            /// <summary>
            /// Linear imperial position resolution, same signed span.
            /// </summary>
            public class LinearImperial
            {
                public const int Default = 0;

                public const int Minimum = -3;

                public const int Maximum = 3;
            }

            /// <summary>
            /// Rotative metric position resolution.
            /// </summary>
            public class RotativeMetric
            {
                public const int Default = 0;

                public const int Minimum = -3;

                public const int Maximum = 3;
            }

            /// <summary>
            /// Rotative imperial position resolution.
            /// </summary>
            public class RotativeImperial
            {
                public const int Default = 0;

                public const int Minimum = -3;

                public const int Maximum = 3;
            }
        }

        /// <summary>
        /// Length resolution limits, -3 to 3 with Default 0 in every variant, matching the position
        /// group.
        /// </summary>
        public class SystemOfMeasurementResolutionsLength
        {
            /// <summary>
            /// Linear metric length resolution.
            /// </summary>
            public class LinearMetric
            {
                public const int Default = 0;

                public const int Minimum = -3;

                public const int Maximum = 3;
            }

            /// <summary>
            /// Linear imperial length resolution.
            /// </summary>
            public class LinearImperial
            {
                public const int Default = 0;

                public const int Minimum = -3;

                public const int Maximum = 3;
            }

            /// <summary>
            /// Rotative metric length resolution.
            /// </summary>
            public class RotativeMetric
            {
                public const int Default = 0;

                public const int Minimum = -3;

                public const int Maximum = 3;
            }

            /// <summary>
            /// Rotative imperial length resolution.
            /// </summary>
            public class RotativeImperial
            {
                public const int Default = 0;

                public const int Minimum = -3;

                public const int Maximum = 3;
            }
        }

        /// <summary>
        /// Force resolution limits. The symmetric span means Minimum equals minus Maximum in each
        /// variant.
        /// </summary>
        public class SystemOfMeasurementResolutionsForce
        {
            /// <summary>
            /// Linear metric force resolution.
            /// </summary>
            public class LinearMetric
            {
                public const int Default = 0;

                public const int Minimum = -3;

                public const int Maximum = 3;
            }

            /// <summary>
            /// Linear imperial force resolution.
            /// </summary>
            public class LinearImperial
            {
                public const int Default = 0;

                public const int Minimum = -3;

                public const int Maximum = 3;
            }

            /// <summary>
            /// Rotative metric force resolution.
            /// </summary>
            public class RotativeMetric
            {
                public const int Default = 0;

                public const int Minimum = -3;

                public const int Maximum = 3;
            }

            /// <summary>
            /// Rotative imperial force resolution.
            /// </summary>
            public class RotativeImperial
            {
                public const int Default = 0;

                public const int Minimum = -3;

                public const int Maximum = 3;
            }
        }

        /// <summary>
        /// Pressure resolution limits, same signed seven-value span.
        /// </summary>
        public class SystemOfMeasurementResolutionsPressure
        {
            /// <summary>
            /// Linear metric pressure resolution.
            /// </summary>
            public class LinearMetric
            {
                public const int Default = 0;

                public const int Minimum = -3;

                public const int Maximum = 3;
            }

            /// <summary>
            /// Linear imperial pressure resolution.
            /// </summary>
            public class LinearImperial
            {
                public const int Default = 0;

                public const int Minimum = -3;

                public const int Maximum = 3;
            }

            /// <summary>
            /// Rotative metric pressure resolution.
            /// </summary>
            public class RotativeMetric
            {
                public const int Default = 0;

                public const int Minimum = -3;

                public const int Maximum = 3;
            }

            /// <summary>
            /// Rotative imperial pressure resolution.
            /// </summary>
            public class RotativeImperial
            {
                public const int Default = 0;

                public const int Minimum = -3;

                public const int Maximum = 3;
            }
        }

        /// <summary>
        /// Mass resolution limits, -3 to 3, Default 0.
        /// </summary>
        public class SystemOfMeasurementResolutionsMass
        {
            /// <summary>
            /// Linear metric mass resolution.
            /// </summary>
            public class LinearMetric
            {
                public const int Default = 0;

                public const int Minimum = -3;

                public const int Maximum = 3;
            }

            /// <summary>
            /// Linear imperial mass resolution.
            /// </summary>
            public class LinearImperial
            {
                public const int Default = 0;

                public const int Minimum = -3;

                public const int Maximum = 3;
            }

            /// <summary>
            /// Rotative metric mass resolution.
            /// </summary>
            public class RotativeMetric
            {
                public const int Default = 0;

                public const int Minimum = -3;

                public const int Maximum = 3;
            }

            /// <summary>
            /// Rotative imperial mass resolution.
            /// </summary>
            public class RotativeImperial
            {
                public const int Default = 0;

                public const int Minimum = -3;

                public const int Maximum = 3;
            }
        }

        /// <summary>
        /// Velocity resolution limits. As in every resolution group, Maximum minus Minimum is 6,
        /// giving seven allowed integers.
        /// </summary>
        public class SystemOfMeasurementResolutionsVelocity
        {
            /// <summary>
            /// Linear metric velocity resolution.
            /// </summary>
            public class LinearMetric
            {
                public const int Default = 0;

                public const int Minimum = -3;

                public const int Maximum = 3;
            }

            /// <summary>
            /// Linear imperial velocity resolution.
            /// </summary>
            public class LinearImperial
            {
                public const int Default = 0;

                public const int Minimum = -3;

                public const int Maximum = 3;
            }

            /// <summary>
            /// Rotative metric velocity resolution.
            /// </summary>
            public class RotativeMetric
            {
                public const int Default = 0;

                public const int Minimum = -3;

                public const int Maximum = 3;
            }

            /// <summary>
            /// Rotative imperial velocity resolution.
            /// </summary>
            public class RotativeImperial
            {
                public const int Default = 0;

                public const int Minimum = -3;

                public const int Maximum = 3;
            }
        }

        /// <summary>
        /// Acceleration resolution limits with the shared signed span.
        /// </summary>
        public class SystemOfMeasurementResolutionsAcceleration
        {
            /// <summary>
            /// Linear metric acceleration resolution.
            /// </summary>
            public class LinearMetric
            {
                public const int Default = 0;

                public const int Minimum = -3;

                public const int Maximum = 3;
            }

            /// <summary>
            /// Linear imperial acceleration resolution.
            /// </summary>
            public class LinearImperial
            {
                public const int Default = 0;

                public const int Minimum = -3;

                public const int Maximum = 3;
            }

            /// <summary>
            /// Rotative metric acceleration resolution.
            /// </summary>
            public class RotativeMetric
            {
                public const int Default = 0;

                public const int Minimum = -3;

                public const int Maximum = 3;
            }

            /// <summary>
            /// Rotative imperial acceleration resolution.
            /// </summary>
            public class RotativeImperial
            {
                public const int Default = 0;

                public const int Minimum = -3;

                public const int Maximum = 3;
            }
        }

        /// <summary>
        /// Force-ramp resolution limits, -3 to 3 with the default centred at 0.
        /// </summary>
        public class SystemOfMeasurementResolutionsForceRamp
        {
            /// <summary>
            /// Linear metric force-ramp resolution.
            /// </summary>
            public class LinearMetric
            {
                public const int Default = 0;

                public const int Minimum = -3;

                public const int Maximum = 3;
            }

            /// <summary>
            /// Linear imperial force-ramp resolution.
            /// </summary>
            public class LinearImperial
            {
                public const int Default = 0;

                public const int Minimum = -3;

                public const int Maximum = 3;
            }

            /// <summary>
            /// Rotative metric force-ramp resolution.
            /// </summary>
            public class RotativeMetric
            {
                public const int Default = 0;

                public const int Minimum = -3;

                public const int Maximum = 3;
            }

            /// <summary>
            /// Rotative imperial force-ramp resolution.
            /// </summary>
            public class RotativeImperial
            {
                public const int Default = 0;

                public const int Minimum = -3;

                public const int Maximum = 3;
            }
        }

        /// <summary>
        /// Time resolution limits, same pattern as the other resolution groups.
        /// </summary>
        public class SystemOfMeasurementResolutionsTime
        {
            /// <summary>
            /// Linear metric time resolution.
            /// </summary>
            public class LinearMetric
            {
                public const int Default = 0;

                public const int Minimum = -3;

                public const int Maximum = 3;
            }

            /// <summary>
            /// Linear imperial time resolution.
            /// </summary>
            public class LinearImperial
            {
                public const int Default = 0;

                public const int Minimum = -3;

                public const int Maximum = 3;
            }

            /// <summary>
            /// Rotative metric time resolution.
            /// </summary>
            public class RotativeMetric
            {
                public const int Default = 0;

                public const int Minimum = -3;

                public const int Maximum = 3;
            }

            /// <summary>
            /// Rotative imperial time resolution.
            /// </summary>
            public class RotativeImperial
            {
                public const int Default = 0;

                public const int Minimum = -3;

                public const int Maximum = 3;
            }
        }

        /// <summary>
        /// Amplification resolution limits, -3 to 3 in every variant.
        /// </summary>
        public class SystemOfMeasurementResolutionsAmplification
        {
            /// <summary>
            /// Linear metric amplification resolution.
            /// </summary>
            public class LinearMetric
            {
                public const int Default = 0;

                public const int Minimum = -3;

                public const int Maximum = 3;
            }

            /// <summary>
            /// Linear imperial amplification resolution.
            /// </summary>
            public class LinearImperial
            {
                public const int Default = 0;

                public const int Minimum = -3;

                public const int Maximum = 3;
            }

            /// <summary>
            /// Rotative metric amplification resolution.
            /// </summary>
            public class RotativeMetric
            {
                public const int Default = 0;

                public const int Minimum = -3;

                public const int Maximum = 3;
            }

            /// <summary>
            /// Rotative imperial amplification resolution.
            /// </summary>
            public class RotativeImperial
            {
                public const int Default = 0;

                public const int Minimum = -3;

                public const int Maximum = 3;
            }
        }

        /// <summary>
        /// Diameter resolution limits, again the signed seven-value span.
        /// </summary>
        public class SystemOfMeasurementResolutionsDiameter
        {
            /// <summary>
            /// Linear metric diameter resolution.
            /// </summary>
            public class LinearMetric
            {
                public const int Default = 0;

                public const int Minimum = -3;

                public const int Maximum = 3;
            }

            /// <summary>
            /// Linear imperial diameter resolution.
            /// </summary>
            public class LinearImperial
            {
                public const int Default = 0;

                public const int Minimum = -3;

                public const int Maximum = 3;
            }

            /// <summary>
            /// Rotative metric diameter resolution.
            /// </summary>
            public class RotativeMetric
            {
                public const int Default = 0;

                public const int Minimum = -3;

                public const int Maximum = 3;
            }

            /// <summary>
            /// Rotative imperial diameter resolution.
            /// </summary>
            public class RotativeImperial
            {
                public const int Default = 0;

                public const int Minimum = -3;

                public const int Maximum = 3;
            }
        }


        /// <summary>
        /// Mounting-angle resolution limits. This is the last resolution group before the
        /// start-configuration parameters, which use different spans.
        /// </summary>
        public class SystemOfMeasurementResolutionsMountingAngle
        {
            /// <summary>
            /// Linear metric mounting-angle resolution.
            /// </summary>
            public class LinearMetric
            {
                public const int Default = 0;

                public const int Minimum = -3;

                public const int Maximum = 3;
            }

            /// <summary>
            /// Linear imperial mounting-angle resolution.
            /// </summary>
            public class LinearImperial
            {
                public const int Default = 0;

                public const int Minimum = -3;

                public const int Maximum = 3;
            }

            /// <summary>
            /// Rotative metric mounting-angle resolution.
            /// </summary>
            public class RotativeMetric
            {
                public const int Default = 0;

                public const int Minimum = -3;

                public const int Maximum = 3;
            }

            /// <summary>
            /// Rotative imperial mounting-angle resolution.
            /// </summary>
            public class RotativeImperial
            {
                public const int Default = 0;

                public const int Minimum = -3;

                public const int Maximum = 3;
            }
        }

        /// <summary>
        /// Start-configuration cylinder length, 0 to 10000 in every variant, which is 10001 allowed
        /// integers. Default 0 sits at the lower bound, so an untouched value is the smallest
        /// length the range accepts.
        /// </summary>
        public class StartConfigurationCylinderLength
        {
            /// <summary>
            /// Linear metric cylinder length. Example: 250 lies inside the range; 10001 is one past
            /// Maximum.
            /// </summary>
            public class LinearMetric
            {
                public const int Default = 0;

                public const int Minimum = 0;

                /// <summary>
                /// 10000 exceeds both byte and 16-bit signed short ranges only in the latter case's
                /// upper half. It fits in a short (max 32767), but not in a byte.
                /// </summary>
                public const int Maximum = 10000;
            }

            /// <summary>
            /// Linear imperial cylinder length uses the same numeric bounds as metric.
            /// </summary>
            public class LinearImperial
            {
                public const int Default = 0;

                public const int Minimum = 0;

                public const int Maximum = 10000;
            }

            /// <summary>
            /// Rotative metric cylinder length.
            /// </summary>
            public class RotativeMetric
            {
                public const int Default = 0;

                public const int Minimum = 0;

                public const int Maximum = 10000;
            }

            /// <summary>
            /// Rotative imperial cylinder length.
            /// </summary>
            public class RotativeImperial
            {
                public const int Default = 0;

                public const int Minimum = 0;

                public const int Maximum = 10000;
            }
        }

        /// <summary>
        /// Start-configuration measuring-system length, same 0 to 10000 span and Default 0 as
        /// cylinder length. The two groups are independent, so a change to one does not carry over.
        /// </summary>
        public class StartConfigurationMeasuringSystemLength
        {
            /// <summary>
            /// Linear metric measuring-system length.
            /// </summary>
            public class LinearMetric
            {
                public const int Default = 0;

                public const int Minimum = 0;

                public const int Maximum = 10000;
            }

            /// <summary>
            /// Linear imperial measuring-system length.
            /// </summary>
            public class LinearImperial
            {
                public const int Default = 0;

                public const int Minimum = 0;

                public const int Maximum = 10000;
            }

            /// <summary>
            /// Rotative metric measuring-system length.
            /// </summary>
            public class RotativeMetric
            {
                public const int Default = 0;

                public const int Minimum = 0;

                public const int Maximum = 10000;
            }

            /// <summary>
            /// Rotative imperial measuring-system length.
            /// </summary>
            public class RotativeImperial
            {
                public const int Default = 0;

                public const int Minimum = 0;

                public const int Maximum = 10000;
            }
        }

        /// <summary>
        /// Start-configuration sample time. Default, Minimum and Maximum are all 0 in every
        /// variant, so 0 is the only integer between the bounds.
        /// </summary>
        public class StartConfigurationMeasuringSystemSampleTime
        {
            /// <summary>
            /// Linear metric sample time: Minimum equals Maximum, which leaves a one-value range.
            /// </summary>
            public class LinearMetric
            {
                public const int Default = 0;

                public const int Minimum = 0;

                public const int Maximum = 0;
            }

            /// <summary>
            /// Linear imperial sample time, same single-value range.
            /// </summary>
            public class LinearImperial
            {
                public const int Default = 0;

                public const int Minimum = 0;

                public const int Maximum = 0;
            }

            /// <summary>
            /// Rotative metric sample time.
            /// </summary>
            public class RotativeMetric
            {
                public const int Default = 0;

                public const int Minimum = 0;

                public const int Maximum = 0;
            }

            /// <summary>
            /// Rotative imperial sample time.
            /// </summary>
            public class RotativeImperial
            {
                public const int Default = 0;

                public const int Minimum = 0;

                public const int Maximum = 0;
            }
        }

        /// <summary>
        /// Start-configuration mounting angle, -90 to 90 with Default 0 in every variant. The span
        /// holds 181 integers and is symmetric about the default.
        /// </summary>
        public class StartConfigurationMountingAngle
        {
            /// <summary>
            /// Linear metric mounting angle. Example: -45 and 90 lie inside the range; 91 and -91
            /// lie just outside.
            /// </summary>
            public class LinearMetric
            {
                public const int Default = 0;

                public const int Minimum = -90;

                public const int Maximum = 90;
            }

            /// <summary>
            /// Linear imperial mounting angle, the same bounds as metric.
            /// </summary>
            public class LinearImperial
            {
                public const int Default = 0;

                public const int Minimum = -90;

                public const int Maximum = 90;
            }

            /// <summary>
            /// Rotative metric mounting angle.
            /// </summary>
            public class RotativeMetric
            {
                public const int Default = 0;

                public const int Minimum = -90;

                public const int Maximum = 90;
            }

            /// <summary>
            /// Rotative imperial mounting angle.
            /// </summary>
            public class RotativeImperial
            {
                public const int Default = 0;

                public const int Minimum = -90;

                public const int Maximum = 90;
            }
        }

        /// <summary>
        /// Start-configuration supply pressure. Minimum 3 and Maximum 10 are the same in all four
        /// variants, but Default differs by variant. Code must select the variant before reading
        /// Default and cannot share one default across variants.
        /// </summary>
        public class StartConfigurationSupplyPressure
        {
            public class LinearMetric
            {
                /// <summary>
                /// Linear metric default is 6, which lies between this variant's Minimum 3 and
                /// Maximum 10.
                /// </summary>
                public const int Default = 6;

                public const int Minimum = 3;

                public const int Maximum = 10;
            }

            public class LinearImperial
            {
                /// <summary>
                /// Linear imperial default is 85, while its bounds stay 3 and 10.
                /// </summary>
                public const int Default = 85;

                public const int Minimum = 3;

                public const int Maximum = 10;
            }

            public class RotativeMetric
            {
                /// <summary>
                /// Rotative metric default is 60, with the same 3 to 10 bounds.
                /// </summary>
                public const int Default = 60;

                public const int Minimum = 3;

                public const int Maximum = 10;
            }

            public class RotativeImperial
            {
                /// <summary>
                /// Rotative imperial default is 85, matching linear imperial.
                /// </summary>
                public const int Default = 85;

                public const int Minimum = 3;

                public const int Maximum = 10;
            }
        }

        /// <summary>
        /// Start-configuration sensor serial number. Every variant has Minimum 0 and Maximum 1, two
        /// integers. Default follows the supply-pressure pattern: 0, 85, 60 and 85 across the four
        /// variants.
        /// </summary>
        public class StartConfigurationSensorSerialnumber
        {
            public class LinearMetric
            {
                /// <summary>
                /// Linear metric default 0 equals Minimum.
                /// </summary>
                public const int Default = 0;

                public const int Minimum = 0;

                public const int Maximum = 1;
            }

            public class LinearImperial
            {
                /// <summary>
                /// Linear imperial default is 85, with bounds 0 and 1.
                /// </summary>
                public const int Default = 85;

                public const int Minimum = 0;

                public const int Maximum = 1;
            }

            public class RotativeMetric
            {
                /// <summary>
                /// Rotative metric default is 60, with bounds 0 and 1.
                /// </summary>
                public const int Default = 60;

                public const int Minimum = 0;

                public const int Maximum = 1;
            }

            public class RotativeImperial
            {
                /// <summary>
                /// Rotative imperial default is 85.
                /// </summary>
                public const int Default = 85;

                public const int Minimum = 0;

                public const int Maximum = 1;
            }
        }

        /// <summary>
        /// Start-configuration valve serial number, with the same layout and numbers as the sensor
        /// serial-number group: bounds 0 and 1 and per-variant defaults 0, 85, 60 and 85.
        /// </summary>
        public class StartConfigurationValveSerialnumber
        {
            public class LinearMetric
            {
                /// <summary>
                /// Linear metric valve default 0.
                /// </summary>
                public const int Default = 0;

                public const int Minimum = 0;

                public const int Maximum = 1;
            }

            public class LinearImperial
            {
                /// <summary>
                /// Linear imperial valve default 85.
                /// </summary>
                public const int Default = 85;

                public const int Minimum = 0;

                public const int Maximum = 1;
            }

            public class RotativeMetric
            {
                /// <summary>
                /// Rotative metric valve default 60.
                /// </summary>
                public const int Default = 60;

                public const int Minimum = 0;

                public const int Maximum = 1;
            }

            public class RotativeImperial
            {
                /// <summary>
                /// Rotative imperial valve default 85.
                /// </summary>
                public const int Default = 85;

                public const int Minimum = 0;

                public const int Maximum = 1;
            }
        }

        /// <summary>
        /// Start-configuration second valve serial number, which mirrors the first valve group
        /// value for value.
        /// </summary>
        public class StartConfigurationValve2Serialnumber
        {
            public class LinearMetric
            {
                /// <summary>
                /// Linear metric default 0, range 0 to 1.
                /// </summary>
                public const int Default = 0;

                public const int Minimum = 0;

                public const int Maximum = 1;
            }

            public class LinearImperial
            {
                /// <summary>
                /// Linear imperial default 85.
                /// </summary>
                public const int Default = 85;

                public const int Minimum = 0;

                public const int Maximum = 1;
            }

            public class RotativeMetric
            {
                /// <summary>
                /// Rotative metric default 60.
                /// </summary>
                public const int Default = 60;

                public const int Minimum = 0;

                public const int Maximum = 1;
            }

            public class RotativeImperial
            {
                /// <summary>
                /// Rotative imperial default 85.
                /// </summary>
                public const int Default = 85;

                public const int Minimum = 0;

                public const int Maximum = 1;
            }
        }

        /// <summary>
        /// Test data limits span the whole int range in every variant, so every int value lies
        /// within them. Computing Maximum minus Minimum in int does not fit: the true span is
        /// 4294967295, which needs a long.
        /// </summary>
        public class TestData
        {
            public class LinearMetric
            {
                public const int Default = 0;

                /// <summary>
                /// This literal equals int.MinValue, the most negative int. Negating it in int
                /// arithmetic overflows.
                /// </summary>
                public const int Minimum = -2147483648;

                /// <summary>
                /// This literal equals int.MaxValue. Adding 1 to it in int arithmetic wraps around
                /// or throws, depending on checked context.
                /// </summary>
                public const int Maximum = 2147483647;
            }

            /// <summary>
            /// Linear imperial test data, full int range.
            /// </summary>
            public class LinearImperial
            {
                public const int Default = 0;

                public const int Minimum = -2147483648;

                public const int Maximum = 2147483647;
            }

            /// <summary>
            /// Rotative metric test data, full int range.
            /// </summary>
            public class RotativeMetric
            {
                public const int Default = 0;

                public const int Minimum = -2147483648;

                public const int Maximum = 2147483647;
            }

            /// <summary>
            /// Rotative imperial test data, full int range.
            /// </summary>
            public class RotativeImperial
            {
                public const int Default = 0;

                public const int Minimum = -2147483648;

                public const int Maximum = 2147483647;
            }
        }

        /// <summary>
        /// Maximum stack usage limits, 0 to 2000 with Default 0 in every variant.
        /// </summary>
        public class MaximumStackUsage
        {
            /// <summary>
            /// Linear metric stack usage. Example: 1500 lies inside the range; 2001 lies one above
            /// Maximum.
            /// </summary>
            public class LinearMetric
            {
                public const int Default = 0;

                public const int Minimum = 0;

                public const int Maximum = 2000;
            }

            /// <summary>
            /// Linear imperial stack usage, same bounds.
            /// </summary>
            public class LinearImperial
            {
                public const int Default = 0;

                public const int Minimum = 0;

                public const int Maximum = 2000;
            }

            /// <summary>
            /// Rotative metric stack usage.
            /// </summary>
            public class RotativeMetric
            {
                public const int Default = 0;

                public const int Minimum = 0;

                public const int Maximum = 2000;
            }

            /// <summary>
            /// Rotative imperial stack usage.
            /// </summary>
            public class RotativeImperial
            {
                public const int Default = 0;

                public const int Minimum = 0;

                public const int Maximum = 2000;
            }
        }

        /// <summary>
        /// Trace configuration's highest supported trace version, 4 to 9999 in every variant.
        /// Default equals Minimum, so the default is the lowest version the range admits.
        /// </summary>
        public class TraceConfigurationMaxSupportedTraceVersion
        {
            public class LinearMetric
            {
                /// <summary>
                /// Default 4 matches Minimum 4. A value of 3 lies below the range, and 9999 is the
                /// top.
                /// </summary>
                public const int Default = 4;

                public const int Minimum = 4;

                public const int Maximum = 9999;
            }

            /// <summary>
            /// Linear imperial trace version, same bounds and default.
            /// </summary>
            public class LinearImperial
            {
                public const int Default = 4;

                public const int Minimum = 4;

                public const int Maximum = 9999;
            }

            /// <summary>
            /// Rotative metric trace version.
            /// </summary>
            public class RotativeMetric
            {
                public const int Default = 4;

                public const int Minimum = 4;

                public const int Maximum = 9999;
            }

            /// <summary>
            /// Rotative imperial trace version.
            /// </summary>
            public class RotativeImperial
            {
                public const int Default = 4;

                public const int Minimum = 4;

                public const int Maximum = 9999;
            }
        }

        /// <summary>
        /// Manufacturing data limits are all 0 in every variant, giving a single-value range like
        /// sample time.
        /// </summary>
        public class ManufacturingData
        {
            /// <summary>
            /// Linear metric manufacturing data: Minimum equals Maximum equals 0.
            /// </summary>
            public class LinearMetric
            {
                public const int Default = 0;

                public const int Minimum = 0;

                public const int Maximum = 0;
            }

            /// <summary>
            /// Linear imperial manufacturing data.
            /// </summary>
            public class LinearImperial
            {
                public const int Default = 0;

                public const int Minimum = 0;

                public const int Maximum = 0;
            }

            /// <summary>
            /// Rotative metric manufacturing data.
            /// </summary>
            public class RotativeMetric
            {
                public const int Default = 0;

                public const int Minimum = 0;

                public const int Maximum = 0;
            }

            /// <summary>
            /// Rotative imperial manufacturing data.
            /// </summary>
            public class RotativeImperial
            {
                public const int Default = 0;

                public const int Minimum = 0;

                public const int Maximum = 0;
            }
        }

        /// <summary>
        /// Error text E00. From here on, Default is a string while Minimum and Maximum stay int.
        /// Code that reads all three constants of these variants therefore handles two types,
        /// unlike the numeric groups above.
        /// </summary>
        public class ErrortextE00
        {
            public class LinearMetric
            {
                /// <summary>
                /// Default text for E00, the same in all four variants.
                /// </summary>
                public const string Default = "No Error";

                /// <summary>
                /// Minimum 32 and Maximum 255 repeat unchanged in every error-text variant shown.
                /// They sit beside a string default rather than bounding a number of the same type.
                /// </summary>
                public const int Minimum = 32;

                public const int Maximum = 255;
            }

            /// <summary>
            /// Linear imperial E00, the same text and bounds.
            /// </summary>
            public class LinearImperial
            {
                public const string Default = "No Error";

                public const int Minimum = 32;

                public const int Maximum = 255;
            }

            /// <summary>
            /// Rotative metric E00.
            /// </summary>
            public class RotativeMetric
            {
                public const string Default = "No Error";

                public const int Minimum = 32;

                public const int Maximum = 255;
            }

            /// <summary>
            /// Rotative imperial E00.
            /// </summary>
            public class RotativeImperial
            {
                public const string Default = "No Error";

                public const int Minimum = 32;

                public const int Maximum = 255;
            }
        }

        /// <summary>
        /// Error text E01. All four variants carry one identical sentence, so a text change must be
        /// made four times to keep them equal.
        /// </summary>
        public class ErrortextE01
        {
            public class LinearMetric
            {
                /// <summary>
                /// The longest default text in this block. It is stored as a const, so its value is
                /// embedded in calling code at compile time.
                /// </summary>
                public const string Default = "The nominal configuration deviates from actual configuration";

                public const int Minimum = 32;

                public const int Maximum = 255;
            }

            /// <summary>
            /// Linear imperial E01.
            /// </summary>
            public class LinearImperial
            {
                public const string Default = "The nominal configuration deviates from actual configuration";

                public const int Minimum = 32;

                public const int Maximum = 255;
            }

            /// <summary>
            /// Rotative metric E01.
            /// </summary>
            public class RotativeMetric
            {
                public const string Default = "The nominal configuration deviates from actual configuration";

                public const int Minimum = 32;

                public const int Maximum = 255;
            }

            /// <summary>
            /// Rotative imperial E01.
            /// </summary>
            public class RotativeImperial
            {
                public const string Default = "The nominal configuration deviates from actual configuration";

                public const int Minimum = 32;

                public const int Maximum = 255;
            }
        }

        /// <summary>
        /// Error text E02, with the same text in every variant.
        /// </summary>
        public class ErrortextE02
        {
            public class LinearMetric
            {
                /// <summary>
                /// Linear metric E02 text.
                /// </summary>
                public const string Default = "Unknown valve";

                public const int Minimum = 32;

                public const int Maximum = 255;
            }

            /// <summary>
            /// Linear imperial E02.
            /// </summary>
            public class LinearImperial
            {
                public const string Default = "Unknown valve";

                public const int Minimum = 32;

                public const int Maximum = 255;
            }

            /// <summary>
            /// Rotative metric E02.
            /// </summary>
            public class RotativeMetric
            {
                public const string Default = "Unknown valve";

                public const int Minimum = 32;

                public const int Maximum = 255;
            }

            /// <summary>
            /// Rotative imperial E02.
            /// </summary>
            public class RotativeImperial
            {
                public const string Default = "Unknown valve";

                public const int Minimum = 32;

                public const int Maximum = 255;
            }
        }

        /// <summary>
        /// Error text E03, with the same text in every variant.
        /// </summary>
        public class ErrortextE03
        {
            public class LinearMetric
            {
                /// <summary>
                /// Linear metric E03 text.
                /// </summary>
                public const string Default = "Unknown cylinder";

                public const int Minimum = 32;

                public const int Maximum = 255;
            }

            /// <summary>
            /// Linear imperial E03.
            /// </summary>
            public class LinearImperial
            {
                public const string Default = "Unknown cylinder";

                public const int Minimum = 32;

                public const int Maximum = 255;
            }

            /// <summary>
            /// Rotative metric E03.
            /// </summary>
            public class RotativeMetric
            {
                public const string Default = "Unknown cylinder";

                public const int Minimum = 32;

                public const int Maximum = 255;
            }

            /// <summary>
            /// Rotative imperial E03.
            /// </summary>
            public class RotativeImperial
            {
                public const string Default = "Unknown cylinder";

                public const int Minimum = 32;

                public const int Maximum = 255;
            }
        }

        /// <summary>
        /// Error text E04, with one text shared by all four variants.
        /// </summary>
        public class ErrortextE04
        {
            public class LinearMetric
            {
                /// <summary>
                /// Linear metric E04 text.
                /// </summary>
                public const string Default = "Unknown displacement encoder or unknown sensor interface";

                public const int Minimum = 32;

                public const int Maximum = 255;
            }

            /// <summary>
            /// Linear imperial E04.
            /// </summary>
            public class LinearImperial
            {
                public const string Default = "Unknown displacement encoder or unknown sensor interface";

                public const int Minimum = 32;

                public const int Maximum = 255;
            }

            /// <summary>
            /// Rotative metric E04.
            /// </summary>
            public class RotativeMetric
            {
                public const string Default = "Unknown displacement encoder or unknown sensor interface";

                public const int Minimum = 32;

                public const int Maximum = 255;
            }

            /// <summary>
            /// Rotative imperial E04.
            /// </summary>
            public class RotativeImperial
            {
                public const string Default = "Unknown displacement encoder or unknown sensor interface";

                public const int Minimum = 32;

                public const int Maximum = 255;
            }
        }

        /// <summary>
        /// Error text E05, with one text shared by all four variants.
        /// </summary>
        public class ErrortextE05
        {
            public class LinearMetric
            {
                /// <summary>
                /// Linear metric E05 text.
                /// </summary>
                public const string Default = "Project not loaded completely or block download active";

                public const int Minimum = 32;

                public const int Maximum = 255;
            }

            /// <summary>
            /// Linear imperial E05.
            /// </summary>
            public class LinearImperial
            {
                public const string Default = "Project not loaded completely or block download active";

                public const int Minimum = 32;

                public const int Maximum = 255;
            }

            /// <summary>
            /// Rotative metric E05.
            /// </summary>
            public class RotativeMetric
            {
                public const string Default = "Project not loaded completely or block download active";

                public const int Minimum = 32;

                public const int Maximum = 255;
            }

            /// <summary>
            /// Rotative imperial E05.
            /// </summary>
            public class RotativeImperial
            {
                public const string Default = "Project not loaded completely or block download active";

                public const int Minimum = 32;

                public const int Maximum = 255;
            }
        }

        public partial class ErrortextE06
        {
            /// <summary>
            /// Error text E06 is declared partial, so other declarations can add variants or
            /// members to it. Here it holds the linear metric, linear imperial and rotative metric
            /// variants.
            /// </summary>
            public class LinearMetric
            {
                /// <summary>
                /// Linear metric E06 default text, with the same bounds as the other error texts.
                /// </summary>
                public const string Default = "Unknown Error";

                public const int Minimum = 32;

                public const int Maximum = 255;
            }

            /// <summary>
            /// Linear imperial E06, the same text and bounds.
            /// </summary>
            public class LinearImperial
            {
                public const string Default = "Unknown Error";

                public const int Minimum = 32;

                public const int Maximum = 255;
            }

            /// <summary>
            /// Rotative metric E06. It is the last variant declared in this class body.
            /// </summary>
            public class RotativeMetric
            {
                public const string Default = "Unknown Error";

                public const int Minimum = 32;

                /// <summary>
                /// Maximum 255 matches every other error-text variant, so the error-text bounds
                /// stay uniform from E00 through E06.
                /// </summary>
                public const int Maximum = 255;
            }
        }
    }
}
