using Zallevia.TORNETOR.PlugInBase;
using Zallevia.TORNETOR.PlugInBase.Drives;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX
{
    public partial class CMAXParameters
    {
        public partial class ErrortextE06
        {
            #region Rotative_Imperial
            /// <summary>
            /// Rotative_Imperial - Default
            /// </summary>
            public class RotativeImperial
            {
                /// <summary>
                /// Rotative_Imperial - Default value
                /// </summary>
                public const string Default = @"Unknown Error";


                /// <summary>
                /// Rotative_Imperial - Minimum
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// Rotative_Imperial - Maximum
                /// </summary>
                public const int Maximum = 255;

            }
            #endregion
        }
        /// <summary>
        /// Error code E07, with one nested class per variant: linear or rotary axis, each in metric
        /// or imperial units. All four variants share the generic text "Unknown Error". E12, E20,
        /// E25, E26 and E29 use the same text, so the text alone does not tell these codes apart.
        /// Unlike ErrortextE06 and ErrortextE46, this class is not declared partial, so every
        /// variant of E07 has to be declared here; a second declaration of the same class elsewhere
        /// in the namespace would not compile.
        /// </summary>
        public class ErrortextE07
        {
            #region Linear_Metric
            /// <summary>
            /// Linear_Metric - Default
            /// </summary>
            public class LinearMetric
            {
                /// <summary>
                /// Linear_Metric - Default value
                /// </summary>
                public const string Default = @"Unknown Error";


                /// <summary>
                /// Linear_Metric - Minimum
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// Linear_Metric - Maximum
                /// </summary>
                public const int Maximum = 255;

            }
            #endregion
            #region Linear_Imperial
            /// <summary>
            /// Linear_Imperial - Default
            /// </summary>
            public class LinearImperial
            {
                /// <summary>
                /// Linear_Imperial - Default value
                /// </summary>
                public const string Default = @"Unknown Error";


                /// <summary>
                /// Linear_Imperial - Minimum
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// Linear_Imperial - Maximum
                /// </summary>
                public const int Maximum = 255;

            }
            #endregion
            #region Rotative_Metric
            /// <summary>
            /// Rotative_Metric - Default
            /// </summary>
            public class RotativeMetric
            {
                /// <summary>
                /// Rotative_Metric - Default value
                /// </summary>
                public const string Default = @"Unknown Error";


                /// <summary>
                /// Rotative_Metric - Minimum
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// Rotative_Metric - Maximum
                /// </summary>
                public const int Maximum = 255;

            }
            #endregion
            #region Rotative_Imperial
            /// <summary>
            /// Rotative_Imperial - Default
            /// </summary>
            public class RotativeImperial
            {
                /// <summary>
                /// Rotative_Imperial - Default value
                /// </summary>
                public const string Default = @"Unknown Error";


                /// <summary>
                /// Rotative_Imperial - Minimum
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// Rotative_Imperial - Maximum
                /// </summary>
                public const int Maximum = 255;

            }
            #endregion
        }
        /// <summary>
        /// Error code E08, reported when the cylinder, valve or sensor interface was replaced.
        /// Default, Minimum and Maximum are constants, so the compiler copies their values into any
        /// assembly that references them. A change made here reaches such an assembly only after it
        /// is rebuilt. Every character of this text lies between Minimum 32 and Maximum 255,
        /// including the comma (code 44) and the spaces (code 32, the lowest allowed code).
        /// </summary>
        public class ErrortextE08
        {
            #region Linear_Metric
            /// <summary>
            /// Linear_Metric - Default
            /// </summary>
            public class LinearMetric
            {
                /// <summary>
                /// Linear_Metric - Default value
                /// </summary>
                public const string Default = @"Cylinder, valve or sensor interface was replaced";


                /// <summary>
                /// Linear_Metric - Minimum
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// Linear_Metric - Maximum
                /// </summary>
                public const int Maximum = 255;

            }
            #endregion
            #region Linear_Imperial
            /// <summary>
            /// Linear_Imperial - Default
            /// </summary>
            public class LinearImperial
            {
                /// <summary>
                /// Linear_Imperial - Default value
                /// </summary>
                public const string Default = @"Cylinder, valve or sensor interface was replaced";


                /// <summary>
                /// Linear_Imperial - Minimum
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// Linear_Imperial - Maximum
                /// </summary>
                public const int Maximum = 255;

            }
            #endregion
            #region Rotative_Metric
            /// <summary>
            /// Rotative_Metric - Default
            /// </summary>
            public class RotativeMetric
            {
                /// <summary>
                /// Rotative_Metric - Default value
                /// </summary>
                public const string Default = @"Cylinder, valve or sensor interface was replaced";


                /// <summary>
                /// Rotative_Metric - Minimum
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// Rotative_Metric - Maximum
                /// </summary>
                public const int Maximum = 255;

            }
            #endregion
            #region Rotative_Imperial
            /// <summary>
            /// Rotative_Imperial - Default
            /// </summary>
            public class RotativeImperial
            {
                /// <summary>
                /// Rotative_Imperial - Default value
                /// </summary>
                public const string Default = @"Cylinder, valve or sensor interface was replaced";


                /// <summary>
                /// Rotative_Imperial - Minimum
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// Rotative_Imperial - Maximum
                /// </summary>
                public const int Maximum = 255;

            }
            #endregion
        }
        /// <summary>
        /// Error code E09, for a project with incorrect parameters. The four variants are
        /// independent constants that happen to hold the same text. Editing one does not change the
        /// others, so if all axis types and unit systems should show the same wording, all four
        /// must be edited together. The unit system does not appear in any of these texts, which is
        /// why metric and imperial can share them.
        /// </summary>
        public class ErrortextE09
        {
            #region Linear_Metric
            /// <summary>
            /// Linear_Metric - Default
            /// </summary>
            public class LinearMetric
            {
                /// <summary>
                /// Linear_Metric - Default value
                /// </summary>
                public const string Default = @"Project contains incorrect parameters";


                /// <summary>
                /// Linear_Metric - Minimum
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// Linear_Metric - Maximum
                /// </summary>
                public const int Maximum = 255;

            }
            #endregion
            #region Linear_Imperial
            /// <summary>
            /// Linear_Imperial - Default
            /// </summary>
            public class LinearImperial
            {
                /// <summary>
                /// Linear_Imperial - Default value
                /// </summary>
                public const string Default = @"Project contains incorrect parameters";


                /// <summary>
                /// Linear_Imperial - Minimum
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// Linear_Imperial - Maximum
                /// </summary>
                public const int Maximum = 255;

            }
            #endregion
            #region Rotative_Metric
            /// <summary>
            /// Rotative_Metric - Default
            /// </summary>
            public class RotativeMetric
            {
                /// <summary>
                /// Rotative_Metric - Default value
                /// </summary>
                public const string Default = @"Project contains incorrect parameters";


                /// <summary>
                /// Rotative_Metric - Minimum
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// Rotative_Metric - Maximum
                /// </summary>
                public const int Maximum = 255;

            }
            #endregion
            #region Rotative_Imperial
            /// <summary>
            /// Rotative_Imperial - Default
            /// </summary>
            public class RotativeImperial
            {
                /// <summary>
                /// Rotative_Imperial - Default value
                /// </summary>
                public const string Default = @"Project contains incorrect parameters";


                /// <summary>
                /// Rotative_Imperial - Minimum
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// Rotative_Imperial - Maximum
                /// </summary>
                public const int Maximum = 255;

            }
            #endregion
        }
        /// <summary>
        /// Error code E10, for homing that has not been carried out. Its text differs from E11 only
        /// in the final word ("carried out" against "required"). When the wording of either code is
        /// edited, keep that word, or an operator can no longer tell the two faults apart. As in
        /// every error class here, each variant allows character codes from 32 up to 255.
        /// </summary>
        public class ErrortextE10
        {
            #region Linear_Metric
            /// <summary>
            /// Linear_Metric - Default
            /// </summary>
            public class LinearMetric
            {
                /// <summary>
                /// Linear_Metric - Default value
                /// </summary>
                public const string Default = @"Homing not carried out";


                /// <summary>
                /// Linear_Metric - Minimum
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// Linear_Metric - Maximum
                /// </summary>
                public const int Maximum = 255;

            }
            #endregion
            #region Linear_Imperial
            /// <summary>
            /// Linear_Imperial - Default
            /// </summary>
            public class LinearImperial
            {
                /// <summary>
                /// Linear_Imperial - Default value
                /// </summary>
                public const string Default = @"Homing not carried out";


                /// <summary>
                /// Linear_Imperial - Minimum
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// Linear_Imperial - Maximum
                /// </summary>
                public const int Maximum = 255;

            }
            #endregion
            #region Rotative_Metric
            /// <summary>
            /// Rotative_Metric - Default
            /// </summary>
            public class RotativeMetric
            {
                /// <summary>
                /// Rotative_Metric - Default value
                /// </summary>
                public const string Default = @"Homing not carried out";


                /// <summary>
                /// Rotative_Metric - Minimum
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// Rotative_Metric - Maximum
                /// </summary>
                public const int Maximum = 255;

            }
            #endregion
            #region Rotative_Imperial
            /// <summary>
            /// Rotative_Imperial - Default
            /// </summary>
            public class RotativeImperial
            {
                /// <summary>
                /// Rotative_Imperial - Default value
                /// </summary>
                public const string Default = @"Homing not carried out";


                /// <summary>
                /// Rotative_Imperial - Minimum
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// Rotative_Imperial - Maximum
                /// </summary>
                public const int Maximum = 255;

            }
            #endregion
        }
        /// <summary>
        /// Error code E11, for the case where homing is not required. It is the counterpart of E10,
        /// whose text shares the opening words "Homing not". The name of each nested class gives
        /// the variant: Linear or Rotative axis, Metric or Imperial units. These names have to stay
        /// the same in every error class, because the classes are only grouped by name and share no
        /// base type or interface.
        /// </summary>
        public class ErrortextE11
        {
            #region Linear_Metric
            /// <summary>
            /// Linear_Metric - Default
            /// </summary>
            public class LinearMetric
            {
                /// <summary>
                /// Linear_Metric - Default value
                /// </summary>
                public const string Default = @"Homing not required";


                /// <summary>
                /// Linear_Metric - Minimum
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// Linear_Metric - Maximum
                /// </summary>
                public const int Maximum = 255;

            }
            #endregion
            #region Linear_Imperial
            /// <summary>
            /// Linear_Imperial - Default
            /// </summary>
            public class LinearImperial
            {
                /// <summary>
                /// Linear_Imperial - Default value
                /// </summary>
                public const string Default = @"Homing not required";


                /// <summary>
                /// Linear_Imperial - Minimum
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// Linear_Imperial - Maximum
                /// </summary>
                public const int Maximum = 255;

            }
            #endregion
            #region Rotative_Metric
            /// <summary>
            /// Rotative_Metric - Default
            /// </summary>
            public class RotativeMetric
            {
                /// <summary>
                /// Rotative_Metric - Default value
                /// </summary>
                public const string Default = @"Homing not required";


                /// <summary>
                /// Rotative_Metric - Minimum
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// Rotative_Metric - Maximum
                /// </summary>
                public const int Maximum = 255;

            }
            #endregion
            #region Rotative_Imperial
            /// <summary>
            /// Rotative_Imperial - Default
            /// </summary>
            public class RotativeImperial
            {
                /// <summary>
                /// Rotative_Imperial - Default value
                /// </summary>
                public const string Default = @"Homing not required";


                /// <summary>
                /// Rotative_Imperial - Minimum
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// Rotative_Imperial - Maximum
                /// </summary>
                public const int Maximum = 255;

            }
            #endregion
        }
        /// <summary>
        /// Error code E12. Like E07, E20, E25, E26 and E29, every variant holds the generic text
        /// "Unknown Error". If a specific text is ever given to this code, each of the four
        /// variants has to be changed separately. Characters from plain ASCII, such as the letters
        /// and the space here, fall inside the range of 32 to 255. A tab (code 9) or a line break
        /// (code 10) would fall below Minimum.
        /// </summary>
        public class ErrortextE12
        {
            #region Linear_Metric
            /// <summary>
            /// Linear_Metric - Default
            /// </summary>
            public class LinearMetric
            {
                /// <summary>
                /// Linear_Metric - Default value
                /// </summary>
                public const string Default = @"Unknown Error";


                /// <summary>
                /// Linear_Metric - Minimum
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// Linear_Metric - Maximum
                /// </summary>
                public const int Maximum = 255;

            }
            #endregion
            #region Linear_Imperial
            /// <summary>
            /// Linear_Imperial - Default
            /// </summary>
            public class LinearImperial
            {
                /// <summary>
                /// Linear_Imperial - Default value
                /// </summary>
                public const string Default = @"Unknown Error";


                /// <summary>
                /// Linear_Imperial - Minimum
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// Linear_Imperial - Maximum
                /// </summary>
                public const int Maximum = 255;

            }
            #endregion
            #region Rotative_Metric
            /// <summary>
            /// Rotative_Metric - Default
            /// </summary>
            public class RotativeMetric
            {
                /// <summary>
                /// Rotative_Metric - Default value
                /// </summary>
                public const string Default = @"Unknown Error";


                /// <summary>
                /// Rotative_Metric - Minimum
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// Rotative_Metric - Maximum
                /// </summary>
                public const int Maximum = 255;

            }
            #endregion
            #region Rotative_Imperial
            /// <summary>
            /// Rotative_Imperial - Default
            /// </summary>
            public class RotativeImperial
            {
                /// <summary>
                /// Rotative_Imperial - Default value
                /// </summary>
                public const string Default = @"Unknown Error";


                /// <summary>
                /// Rotative_Imperial - Minimum
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// Rotative_Imperial - Maximum
                /// </summary>
                public const int Maximum = 255;

            }
            #endregion
        }
        /// <summary>
        /// Error code E13, for a wrong direction of movement during the movement test. This is the
        /// first of three codes about the movement test. E14 covers a test that was not carried
        /// out, and E15 covers an unclear test result. Keep the wording of the three texts
        /// consistent with one another, so that the operator can recognise them as one group.
        /// </summary>
        public class ErrortextE13
        {
            #region Linear_Metric
            /// <summary>
            /// Linear_Metric - Default
            /// </summary>
            public class LinearMetric
            {
                /// <summary>
                /// Linear_Metric - Default value
                /// </summary>
                public const string Default = @"Wrong direction of movement during movement test";


                /// <summary>
                /// Linear_Metric - Minimum
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// Linear_Metric - Maximum
                /// </summary>
                public const int Maximum = 255;

            }
            #endregion
            #region Linear_Imperial
            /// <summary>
            /// Linear_Imperial - Default
            /// </summary>
            public class LinearImperial
            {
                /// <summary>
                /// Linear_Imperial - Default value
                /// </summary>
                public const string Default = @"Wrong direction of movement during movement test";


                /// <summary>
                /// Linear_Imperial - Minimum
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// Linear_Imperial - Maximum
                /// </summary>
                public const int Maximum = 255;

            }
            #endregion
            #region Rotative_Metric
            /// <summary>
            /// Rotative_Metric - Default
            /// </summary>
            public class RotativeMetric
            {
                /// <summary>
                /// Rotative_Metric - Default value
                /// </summary>
                public const string Default = @"Wrong direction of movement during movement test";


                /// <summary>
                /// Rotative_Metric - Minimum
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// Rotative_Metric - Maximum
                /// </summary>
                public const int Maximum = 255;

            }
            #endregion
            #region Rotative_Imperial
            /// <summary>
            /// Rotative_Imperial - Default
            /// </summary>
            public class RotativeImperial
            {
                /// <summary>
                /// Rotative_Imperial - Default value
                /// </summary>
                public const string Default = @"Wrong direction of movement during movement test";


                /// <summary>
                /// Rotative_Imperial - Minimum
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// Rotative_Imperial - Maximum
                /// </summary>
                public const int Maximum = 255;

            }
            #endregion
        }
        /// <summary>
        /// Error code E14, for a movement test that has not been carried out. This is the second
        /// code of the movement-test group that runs from E13 to E15. Because each variant is a
        /// separate class holding constants, adding a new axis type or unit system means adding a
        /// nested class to every error class, with a name that matches those already used.
        /// </summary>
        public class ErrortextE14
        {
            #region Linear_Metric
            /// <summary>
            /// Linear_Metric - Default
            /// </summary>
            public class LinearMetric
            {
                /// <summary>
                /// Linear_Metric - Default value
                /// </summary>
                public const string Default = @"Movement test not carried out";


                /// <summary>
                /// Linear_Metric - Minimum
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// Linear_Metric - Maximum
                /// </summary>
                public const int Maximum = 255;

            }
            #endregion
            #region Linear_Imperial
            /// <summary>
            /// Linear_Imperial - Default
            /// </summary>
            public class LinearImperial
            {
                /// <summary>
                /// Linear_Imperial - Default value
                /// </summary>
                public const string Default = @"Movement test not carried out";


                /// <summary>
                /// Linear_Imperial - Minimum
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// Linear_Imperial - Maximum
                /// </summary>
                public const int Maximum = 255;

            }
            #endregion
            #region Rotative_Metric
            /// <summary>
            /// Rotative_Metric - Default
            /// </summary>
            public class RotativeMetric
            {
                /// <summary>
                /// Rotative_Metric - Default value
                /// </summary>
                public const string Default = @"Movement test not carried out";


                /// <summary>
                /// Rotative_Metric - Minimum
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// Rotative_Metric - Maximum
                /// </summary>
                public const int Maximum = 255;

            }
            #endregion
            #region Rotative_Imperial
            /// <summary>
            /// Rotative_Imperial - Default
            /// </summary>
            public class RotativeImperial
            {
                /// <summary>
                /// Rotative_Imperial - Default value
                /// </summary>
                public const string Default = @"Movement test not carried out";


                /// <summary>
                /// Rotative_Imperial - Minimum
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// Rotative_Imperial - Maximum
                /// </summary>
                public const int Maximum = 255;

            }
            #endregion
        }
        /// <summary>
        /// Error code E15, for a movement test whose result is not clear. This is the last code of
        /// the movement-test group that starts at E13. The class name carries the two-digit code
        /// with a leading letter E, as in E06 to E46. A new code needs a new class with the
        /// matching number, not a reused one.
        /// </summary>
        public class ErrortextE15
        {
            #region Linear_Metric
            /// <summary>
            /// Linear_Metric - Default
            /// </summary>
            public class LinearMetric
            {
                /// <summary>
                /// Linear_Metric - Default value
                /// </summary>
                public const string Default = @"Result of the movement test not clear";


                /// <summary>
                /// Linear_Metric - Minimum
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// Linear_Metric - Maximum
                /// </summary>
                public const int Maximum = 255;

            }
            #endregion
            #region Linear_Imperial
            /// <summary>
            /// Linear_Imperial - Default
            /// </summary>
            public class LinearImperial
            {
                /// <summary>
                /// Linear_Imperial - Default value
                /// </summary>
                public const string Default = @"Result of the movement test not clear";


                /// <summary>
                /// Linear_Imperial - Minimum
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// Linear_Imperial - Maximum
                /// </summary>
                public const int Maximum = 255;

            }
            #endregion
            #region Rotative_Metric
            /// <summary>
            /// Rotative_Metric - Default
            /// </summary>
            public class RotativeMetric
            {
                /// <summary>
                /// Rotative_Metric - Default value
                /// </summary>
                public const string Default = @"Result of the movement test not clear";


                /// <summary>
                /// Rotative_Metric - Minimum
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// Rotative_Metric - Maximum
                /// </summary>
                public const int Maximum = 255;

            }
            #endregion
            #region Rotative_Imperial
            /// <summary>
            /// Rotative_Imperial - Default
            /// </summary>
            public class RotativeImperial
            {
                /// <summary>
                /// Rotative_Imperial - Default value
                /// </summary>
                public const string Default = @"Result of the movement test not clear";


                /// <summary>
                /// Rotative_Imperial - Minimum
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// Rotative_Imperial - Maximum
                /// </summary>
                public const int Maximum = 255;

            }
            #endregion
        }
        /// <summary>
        /// Error code E16, for an identification that failed. It pairs with E17, which covers an
        /// identification that has not yet been executed. Both texts open with "Identification", so
        /// the rest of each text is what tells the two apart. Every character is plain ASCII,
        /// within the range of 32 to 255.
        /// </summary>
        public class ErrortextE16
        {
            #region Linear_Metric
            /// <summary>
            /// Linear_Metric - Default
            /// </summary>
            public class LinearMetric
            {
                /// <summary>
                /// Linear_Metric - Default value
                /// </summary>
                public const string Default = @"Identification failed";


                /// <summary>
                /// Linear_Metric - Minimum
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// Linear_Metric - Maximum
                /// </summary>
                public const int Maximum = 255;

            }
            #endregion
            #region Linear_Imperial
            /// <summary>
            /// Linear_Imperial - Default
            /// </summary>
            public class LinearImperial
            {
                /// <summary>
                /// Linear_Imperial - Default value
                /// </summary>
                public const string Default = @"Identification failed";


                /// <summary>
                /// Linear_Imperial - Minimum
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// Linear_Imperial - Maximum
                /// </summary>
                public const int Maximum = 255;

            }
            #endregion
            #region Rotative_Metric
            /// <summary>
            /// Rotative_Metric - Default
            /// </summary>
            public class RotativeMetric
            {
                /// <summary>
                /// Rotative_Metric - Default value
                /// </summary>
                public const string Default = @"Identification failed";


                /// <summary>
                /// Rotative_Metric - Minimum
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// Rotative_Metric - Maximum
                /// </summary>
                public const int Maximum = 255;

            }
            #endregion
            #region Rotative_Imperial
            /// <summary>
            /// Rotative_Imperial - Default
            /// </summary>
            public class RotativeImperial
            {
                /// <summary>
                /// Rotative_Imperial - Default value
                /// </summary>
                public const string Default = @"Identification failed";


                /// <summary>
                /// Rotative_Imperial - Minimum
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// Rotative_Imperial - Maximum
                /// </summary>
                public const int Maximum = 255;

            }
            #endregion
        }
        /// <summary>
        /// Error code E17, for an identification that has not yet been executed, as opposed to the
        /// failed identification of E16. Minimum and Maximum are int constants, and they give the
        /// lowest and highest character code the text may use. Codes from 128 to 255, such as an
        /// accented letter like "é" (U+00E9, code 233), stay inside this range. A character such as
        /// "€" (U+20AC, code 8364) does not.
        /// </summary>
        public class ErrortextE17
        {
            #region Linear_Metric
            /// <summary>
            /// Linear_Metric - Default
            /// </summary>
            public class LinearMetric
            {
                /// <summary>
                /// Linear_Metric - Default value
                /// </summary>
                public const string Default = @"Identification not yet executed";


                /// <summary>
                /// Linear_Metric - Minimum
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// Linear_Metric - Maximum
                /// </summary>
                public const int Maximum = 255;

            }
            #endregion
            #region Linear_Imperial
            /// <summary>
            /// Linear_Imperial - Default
            /// </summary>
            public class LinearImperial
            {
                /// <summary>
                /// Linear_Imperial - Default value
                /// </summary>
                public const string Default = @"Identification not yet executed";


                /// <summary>
                /// Linear_Imperial - Minimum
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// Linear_Imperial - Maximum
                /// </summary>
                public const int Maximum = 255;

            }
            #endregion
            #region Rotative_Metric
            /// <summary>
            /// Rotative_Metric - Default
            /// </summary>
            public class RotativeMetric
            {
                /// <summary>
                /// Rotative_Metric - Default value
                /// </summary>
                public const string Default = @"Identification not yet executed";


                /// <summary>
                /// Rotative_Metric - Minimum
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// Rotative_Metric - Maximum
                /// </summary>
                public const int Maximum = 255;

            }
            #endregion
            #region Rotative_Imperial
            /// <summary>
            /// Rotative_Imperial - Default
            /// </summary>
            public class RotativeImperial
            {
                /// <summary>
                /// Rotative_Imperial - Default value
                /// </summary>
                public const string Default = @"Identification not yet executed";


                /// <summary>
                /// Rotative_Imperial - Minimum
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// Rotative_Imperial - Maximum
                /// </summary>
                public const int Maximum = 255;

            }
            #endregion
        }
        /// <summary>
        /// Error code E18, reported when the clamping unit was activated with operation enable. The
        /// four variants carry the same text, because the fault does not depend on whether the axis
        /// is linear or rotary. If a future text does differ between axis types, only the Linear or
        /// Rotative classes need the change, and the unit split stays as it is.
        /// </summary>
        public class ErrortextE18
        {
            #region Linear_Metric
            /// <summary>
            /// Linear_Metric - Default
            /// </summary>
            public class LinearMetric
            {
                /// <summary>
                /// Linear_Metric - Default value
                /// </summary>
                public const string Default = @"Clamping unit was activated with operation enable";


                /// <summary>
                /// Linear_Metric - Minimum
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// Linear_Metric - Maximum
                /// </summary>
                public const int Maximum = 255;

            }
            #endregion
            #region Linear_Imperial
            /// <summary>
            /// Linear_Imperial - Default
            /// </summary>
            public class LinearImperial
            {
                /// <summary>
                /// Linear_Imperial - Default value
                /// </summary>
                public const string Default = @"Clamping unit was activated with operation enable";


                /// <summary>
                /// Linear_Imperial - Minimum
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// Linear_Imperial - Maximum
                /// </summary>
                public const int Maximum = 255;

            }
            #endregion
            #region Rotative_Metric
            /// <summary>
            /// Rotative_Metric - Default
            /// </summary>
            public class RotativeMetric
            {
                /// <summary>
                /// Rotative_Metric - Default value
                /// </summary>
                public const string Default = @"Clamping unit was activated with operation enable";


                /// <summary>
                /// Rotative_Metric - Minimum
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// Rotative_Metric - Maximum
                /// </summary>
                public const int Maximum = 255;

            }
            #endregion
            #region Rotative_Imperial
            /// <summary>
            /// Rotative_Imperial - Default
            /// </summary>
            public class RotativeImperial
            {
                /// <summary>
                /// Rotative_Imperial - Default value
                /// </summary>
                public const string Default = @"Clamping unit was activated with operation enable";


                /// <summary>
                /// Rotative_Imperial - Minimum
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// Rotative_Imperial - Maximum
                /// </summary>
                public const int Maximum = 255;

            }
            #endregion
        }
        /// <summary>
        /// Error code E19, for an impermissible change of operation mode. Default is a verbatim
        /// string (@"..."), so a backslash in it is kept as written instead of starting an escape
        /// sequence. A double quote would have to be written twice. None of the current texts
        /// contain either character.
        /// </summary>
        public class ErrortextE19
        {
            #region Linear_Metric
            /// <summary>
            /// Linear_Metric - Default
            /// </summary>
            public class LinearMetric
            {
                /// <summary>
                /// Linear_Metric - Default value
                /// </summary>
                public const string Default = @"Impermissible change of operation mode";


                /// <summary>
                /// Linear_Metric - Minimum
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// Linear_Metric - Maximum
                /// </summary>
                public const int Maximum = 255;

            }
            #endregion
            #region Linear_Imperial
            /// <summary>
            /// Linear_Imperial - Default
            /// </summary>
            public class LinearImperial
            {
                /// <summary>
                /// Linear_Imperial - Default value
                /// </summary>
                public const string Default = @"Impermissible change of operation mode";


                /// <summary>
                /// Linear_Imperial - Minimum
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// Linear_Imperial - Maximum
                /// </summary>
                public const int Maximum = 255;

            }
            #endregion
            #region Rotative_Metric
            /// <summary>
            /// Rotative_Metric - Default
            /// </summary>
            public class RotativeMetric
            {
                /// <summary>
                /// Rotative_Metric - Default value
                /// </summary>
                public const string Default = @"Impermissible change of operation mode";


                /// <summary>
                /// Rotative_Metric - Minimum
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// Rotative_Metric - Maximum
                /// </summary>
                public const int Maximum = 255;

            }
            #endregion
            #region Rotative_Imperial
            /// <summary>
            /// Rotative_Imperial - Default
            /// </summary>
            public class RotativeImperial
            {
                /// <summary>
                /// Rotative_Imperial - Default value
                /// </summary>
                public const string Default = @"Impermissible change of operation mode";


                /// <summary>
                /// Rotative_Imperial - Minimum
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// Rotative_Imperial - Maximum
                /// </summary>
                public const int Maximum = 255;

            }
            #endregion
        }
        /// <summary>
        /// Error code E20. Every variant falls back to the generic "Unknown Error" text, as E07,
        /// E12, E25, E26 and E29 do. Because the value is a constant, any referencing code that
        /// compares a displayed text with it sees the same string for all six codes. Such a
        /// comparison cannot identify the code on its own.
        /// </summary>
        public class ErrortextE20
        {
            #region Linear_Metric
            /// <summary>
            /// Linear_Metric - Default
            /// </summary>
            public class LinearMetric
            {
                /// <summary>
                /// Linear_Metric - Default value
                /// </summary>
                public const string Default = @"Unknown Error";


                /// <summary>
                /// Linear_Metric - Minimum
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// Linear_Metric - Maximum
                /// </summary>
                public const int Maximum = 255;

            }
            #endregion
            #region Linear_Imperial
            /// <summary>
            /// Linear_Imperial - Default
            /// </summary>
            public class LinearImperial
            {
                /// <summary>
                /// Linear_Imperial - Default value
                /// </summary>
                public const string Default = @"Unknown Error";


                /// <summary>
                /// Linear_Imperial - Minimum
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// Linear_Imperial - Maximum
                /// </summary>
                public const int Maximum = 255;

            }
            #endregion
            #region Rotative_Metric
            /// <summary>
            /// Rotative_Metric - Default
            /// </summary>
            public class RotativeMetric
            {
                /// <summary>
                /// Rotative_Metric - Default value
                /// </summary>
                public const string Default = @"Unknown Error";


                /// <summary>
                /// Rotative_Metric - Minimum
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// Rotative_Metric - Maximum
                /// </summary>
                public const int Maximum = 255;

            }
            #endregion
            #region Rotative_Imperial
            /// <summary>
            /// Rotative_Imperial - Default
            /// </summary>
            public class RotativeImperial
            {
                /// <summary>
                /// Rotative_Imperial - Default value
                /// </summary>
                public const string Default = @"Unknown Error";


                /// <summary>
                /// Rotative_Imperial - Minimum
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// Rotative_Imperial - Maximum
                /// </summary>
                public const int Maximum = 255;

            }
            #endregion
        }
        /// <summary>
        /// Error code E21, for an invalid record number. It opens the record group: E22 covers a
        /// record that is not configured, and E23 covers a locked record. All three texts start
        /// with the word "Record" or contain it, so keep that word if the texts are reworded, to
        /// keep the group recognisable.
        /// </summary>
        public class ErrortextE21
        {
            #region Linear_Metric
            /// <summary>
            /// Linear_Metric - Default
            /// </summary>
            public class LinearMetric
            {
                /// <summary>
                /// Linear_Metric - Default value
                /// </summary>
                public const string Default = @"Invalid record number";


                /// <summary>
                /// Linear_Metric - Minimum
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// Linear_Metric - Maximum
                /// </summary>
                public const int Maximum = 255;

            }
            #endregion
            #region Linear_Imperial
            /// <summary>
            /// Linear_Imperial - Default
            /// </summary>
            public class LinearImperial
            {
                /// <summary>
                /// Linear_Imperial - Default value
                /// </summary>
                public const string Default = @"Invalid record number";


                /// <summary>
                /// Linear_Imperial - Minimum
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// Linear_Imperial - Maximum
                /// </summary>
                public const int Maximum = 255;

            }
            #endregion
            #region Rotative_Metric
            /// <summary>
            /// Rotative_Metric - Default
            /// </summary>
            public class RotativeMetric
            {
                /// <summary>
                /// Rotative_Metric - Default value
                /// </summary>
                public const string Default = @"Invalid record number";


                /// <summary>
                /// Rotative_Metric - Minimum
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// Rotative_Metric - Maximum
                /// </summary>
                public const int Maximum = 255;

            }
            #endregion
            #region Rotative_Imperial
            /// <summary>
            /// Rotative_Imperial - Default
            /// </summary>
            public class RotativeImperial
            {
                /// <summary>
                /// Rotative_Imperial - Default value
                /// </summary>
                public const string Default = @"Invalid record number";


                /// <summary>
                /// Rotative_Imperial - Minimum
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// Rotative_Imperial - Maximum
                /// </summary>
                public const int Maximum = 255;

            }
            #endregion
        }
        /// <summary>
        /// Error code E22, for a record that is not configured. This is the middle code of the
        /// record group from E21 to E23. Each variant allows character codes from 32 to 255. Any
        /// text entered in place of this default has to keep to the same range, for every axis type
        /// and unit system.
        /// </summary>
        public class ErrortextE22
        {
            #region Linear_Metric
            /// <summary>
            /// Linear_Metric - Default
            /// </summary>
            public class LinearMetric
            {
                /// <summary>
                /// Linear_Metric - Default value
                /// </summary>
                public const string Default = @"Record is not configured";


                /// <summary>
                /// Linear_Metric - Minimum
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// Linear_Metric - Maximum
                /// </summary>
                public const int Maximum = 255;

            }
            #endregion
            #region Linear_Imperial
            /// <summary>
            /// Linear_Imperial - Default
            /// </summary>
            public class LinearImperial
            {
                /// <summary>
                /// Linear_Imperial - Default value
                /// </summary>
                public const string Default = @"Record is not configured";


                /// <summary>
                /// Linear_Imperial - Minimum
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// Linear_Imperial - Maximum
                /// </summary>
                public const int Maximum = 255;

            }
            #endregion
            #region Rotative_Metric
            /// <summary>
            /// Rotative_Metric - Default
            /// </summary>
            public class RotativeMetric
            {
                /// <summary>
                /// Rotative_Metric - Default value
                /// </summary>
                public const string Default = @"Record is not configured";


                /// <summary>
                /// Rotative_Metric - Minimum
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// Rotative_Metric - Maximum
                /// </summary>
                public const int Maximum = 255;

            }
            #endregion
            #region Rotative_Imperial
            /// <summary>
            /// Rotative_Imperial - Default
            /// </summary>
            public class RotativeImperial
            {
                /// <summary>
                /// Rotative_Imperial - Default value
                /// </summary>
                public const string Default = @"Record is not configured";


                /// <summary>
                /// Rotative_Imperial - Minimum
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// Rotative_Imperial - Maximum
                /// </summary>
                public const int Maximum = 255;

            }
            #endregion
        }
        /// <summary>
        /// Error code E23, for a locked record. This is the last code of the record group that
        /// starts at E21. At 16 characters, "Record is locked" is one of the shorter defaults. The
        /// limits here concern character codes, not length, and no length limit is set in this
        /// class.
        /// </summary>
        public class ErrortextE23
        {
            #region Linear_Metric
            /// <summary>
            /// Linear_Metric - Default
            /// </summary>
            public class LinearMetric
            {
                /// <summary>
                /// Linear_Metric - Default value
                /// </summary>
                public const string Default = @"Record is locked";


                /// <summary>
                /// Linear_Metric - Minimum
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// Linear_Metric - Maximum
                /// </summary>
                public const int Maximum = 255;

            }
            #endregion
            #region Linear_Imperial
            /// <summary>
            /// Linear_Imperial - Default
            /// </summary>
            public class LinearImperial
            {
                /// <summary>
                /// Linear_Imperial - Default value
                /// </summary>
                public const string Default = @"Record is locked";


                /// <summary>
                /// Linear_Imperial - Minimum
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// Linear_Imperial - Maximum
                /// </summary>
                public const int Maximum = 255;

            }
            #endregion
            #region Rotative_Metric
            /// <summary>
            /// Rotative_Metric - Default
            /// </summary>
            public class RotativeMetric
            {
                /// <summary>
                /// Rotative_Metric - Default value
                /// </summary>
                public const string Default = @"Record is locked";


                /// <summary>
                /// Rotative_Metric - Minimum
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// Rotative_Metric - Maximum
                /// </summary>
                public const int Maximum = 255;

            }
            #endregion
            #region Rotative_Imperial
            /// <summary>
            /// Rotative_Imperial - Default
            /// </summary>
            public class RotativeImperial
            {
                /// <summary>
                /// Rotative_Imperial - Default value
                /// </summary>
                public const string Default = @"Record is locked";


                /// <summary>
                /// Rotative_Imperial - Minimum
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// Rotative_Imperial - Maximum
                /// </summary>
                public const int Maximum = 255;

            }
            #endregion
        }
        /// <summary>
        /// Error code E24, for a step enabling condition that is not permissible. It belongs to the
        /// step-enabling group with E27 (condition cannot be reached during a positioning task) and
        /// E28 (condition was not reached). The three texts share the phrase "Step enabling
        /// condition", so the ending of each text is what tells them apart.
        /// </summary>
        public class ErrortextE24
        {
            #region Linear_Metric
            /// <summary>
            /// Linear_Metric - Default
            /// </summary>
            public class LinearMetric
            {
                /// <summary>
                /// Linear_Metric - Default value
                /// </summary>
                public const string Default = @"Step enabling condition is not permissible";


                /// <summary>
                /// Linear_Metric - Minimum
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// Linear_Metric - Maximum
                /// </summary>
                public const int Maximum = 255;

            }
            #endregion
            #region Linear_Imperial
            /// <summary>
            /// Linear_Imperial - Default
            /// </summary>
            public class LinearImperial
            {
                /// <summary>
                /// Linear_Imperial - Default value
                /// </summary>
                public const string Default = @"Step enabling condition is not permissible";


                /// <summary>
                /// Linear_Imperial - Minimum
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// Linear_Imperial - Maximum
                /// </summary>
                public const int Maximum = 255;

            }
            #endregion
            #region Rotative_Metric
            /// <summary>
            /// Rotative_Metric - Default
            /// </summary>
            public class RotativeMetric
            {
                /// <summary>
                /// Rotative_Metric - Default value
                /// </summary>
                public const string Default = @"Step enabling condition is not permissible";


                /// <summary>
                /// Rotative_Metric - Minimum
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// Rotative_Metric - Maximum
                /// </summary>
                public const int Maximum = 255;

            }
            #endregion
            #region Rotative_Imperial
            /// <summary>
            /// Rotative_Imperial - Default
            /// </summary>
            public class RotativeImperial
            {
                /// <summary>
                /// Rotative_Imperial - Default value
                /// </summary>
                public const string Default = @"Step enabling condition is not permissible";


                /// <summary>
                /// Rotative_Imperial - Minimum
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// Rotative_Imperial - Maximum
                /// </summary>
                public const int Maximum = 255;

            }
            #endregion
        }
        /// <summary>
        /// Error code E25. Every variant holds the generic text "Unknown Error". E25 and E26 sit
        /// next to each other and both use this text, which leaves no gap in the numbering between
        /// E24 and E27. Both remain separate classes, and either can be given its own text without
        /// touching the other.
        /// </summary>
        public class ErrortextE25
        {
            #region Linear_Metric
            /// <summary>
            /// Linear_Metric - Default
            /// </summary>
            public class LinearMetric
            {
                /// <summary>
                /// Linear_Metric - Default value
                /// </summary>
                public const string Default = @"Unknown Error";


                /// <summary>
                /// Linear_Metric - Minimum
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// Linear_Metric - Maximum
                /// </summary>
                public const int Maximum = 255;

            }
            #endregion
            #region Linear_Imperial
            /// <summary>
            /// Linear_Imperial - Default
            /// </summary>
            public class LinearImperial
            {
                /// <summary>
                /// Linear_Imperial - Default value
                /// </summary>
                public const string Default = @"Unknown Error";


                /// <summary>
                /// Linear_Imperial - Minimum
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// Linear_Imperial - Maximum
                /// </summary>
                public const int Maximum = 255;

            }
            #endregion
            #region Rotative_Metric
            /// <summary>
            /// Rotative_Metric - Default
            /// </summary>
            public class RotativeMetric
            {
                /// <summary>
                /// Rotative_Metric - Default value
                /// </summary>
                public const string Default = @"Unknown Error";


                /// <summary>
                /// Rotative_Metric - Minimum
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// Rotative_Metric - Maximum
                /// </summary>
                public const int Maximum = 255;

            }
            #endregion
            #region Rotative_Imperial
            /// <summary>
            /// Rotative_Imperial - Default
            /// </summary>
            public class RotativeImperial
            {
                /// <summary>
                /// Rotative_Imperial - Default value
                /// </summary>
                public const string Default = @"Unknown Error";


                /// <summary>
                /// Rotative_Imperial - Minimum
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// Rotative_Imperial - Maximum
                /// </summary>
                public const int Maximum = 255;

            }
            #endregion
        }
        /// <summary>
        /// Error code E26. Like E25 just before it, every variant holds the generic text "Unknown
        /// Error". Minimum and Maximum keep the same 32 and 255 as every other code. A maintainer
        /// changing the allowed range has to change it in each variant of each class, because no
        /// shared constant ties them together.
        /// </summary>
        public class ErrortextE26
        {
            #region Linear_Metric
            /// <summary>
            /// Linear_Metric - Default
            /// </summary>
            public class LinearMetric
            {
                /// <summary>
                /// Linear_Metric - Default value
                /// </summary>
                public const string Default = @"Unknown Error";


                /// <summary>
                /// Linear_Metric - Minimum
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// Linear_Metric - Maximum
                /// </summary>
                public const int Maximum = 255;

            }
            #endregion
            #region Linear_Imperial
            /// <summary>
            /// Linear_Imperial - Default
            /// </summary>
            public class LinearImperial
            {
                /// <summary>
                /// Linear_Imperial - Default value
                /// </summary>
                public const string Default = @"Unknown Error";


                /// <summary>
                /// Linear_Imperial - Minimum
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// Linear_Imperial - Maximum
                /// </summary>
                public const int Maximum = 255;

            }
            #endregion
            #region Rotative_Metric
            /// <summary>
            /// Rotative_Metric - Default
            /// </summary>
            public class RotativeMetric
            {
                /// <summary>
                /// Rotative_Metric - Default value
                /// </summary>
                public const string Default = @"Unknown Error";


                /// <summary>
                /// Rotative_Metric - Minimum
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// Rotative_Metric - Maximum
                /// </summary>
                public const int Maximum = 255;

            }
            #endregion
            #region Rotative_Imperial
            /// <summary>
            /// Rotative_Imperial - Default
            /// </summary>
            public class RotativeImperial
            {
                /// <summary>
                /// Rotative_Imperial - Default value
                /// </summary>
                public const string Default = @"Unknown Error";


                /// <summary>
                /// Rotative_Imperial - Minimum
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// Rotative_Imperial - Maximum
                /// </summary>
                public const int Maximum = 255;

            }
            #endregion
        }
        /// <summary>
        /// Error code E27, for a step enabling condition that cannot be reached during a
        /// positioning task. At 65 characters, this is one of the longest default texts in the
        /// file. Only the longer E43 text exceeds it. It belongs to the step-enabling group with
        /// E24 and E28.
        /// </summary>
        public class ErrortextE27
        {
            #region Linear_Metric
            /// <summary>
            /// Linear_Metric - Default
            /// </summary>
            public class LinearMetric
            {
                /// <summary>
                /// Linear_Metric - Default value
                /// </summary>
                public const string Default = @"Step enabling condition cannot be reached during positioning task";


                /// <summary>
                /// Linear_Metric - Minimum
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// Linear_Metric - Maximum
                /// </summary>
                public const int Maximum = 255;

            }
            #endregion
            #region Linear_Imperial
            /// <summary>
            /// Linear_Imperial - Default
            /// </summary>
            public class LinearImperial
            {
                /// <summary>
                /// Linear_Imperial - Default value
                /// </summary>
                public const string Default = @"Step enabling condition cannot be reached during positioning task";


                /// <summary>
                /// Linear_Imperial - Minimum
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// Linear_Imperial - Maximum
                /// </summary>
                public const int Maximum = 255;

            }
            #endregion
            #region Rotative_Metric
            /// <summary>
            /// Rotative_Metric - Default
            /// </summary>
            public class RotativeMetric
            {
                /// <summary>
                /// Rotative_Metric - Default value
                /// </summary>
                public const string Default = @"Step enabling condition cannot be reached during positioning task";


                /// <summary>
                /// Rotative_Metric - Minimum
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// Rotative_Metric - Maximum
                /// </summary>
                public const int Maximum = 255;

            }
            #endregion
            #region Rotative_Imperial
            /// <summary>
            /// Rotative_Imperial - Default
            /// </summary>
            public class RotativeImperial
            {
                /// <summary>
                /// Rotative_Imperial - Default value
                /// </summary>
                public const string Default = @"Step enabling condition cannot be reached during positioning task";


                /// <summary>
                /// Rotative_Imperial - Minimum
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// Rotative_Imperial - Maximum
                /// </summary>
                public const int Maximum = 255;

            }
            #endregion
        }
        /// <summary>
        /// Error code E28, for a step enabling condition that was not reached. It differs from E27
        /// in that no positioning task is named. Keep the two texts distinct if either one is
        /// reworded. All characters are plain ASCII letters and spaces, within the range of 32 to
        /// 255.
        /// </summary>
        public class ErrortextE28
        {
            #region Linear_Metric
            /// <summary>
            /// Linear_Metric - Default
            /// </summary>
            public class LinearMetric
            {
                /// <summary>
                /// Linear_Metric - Default value
                /// </summary>
                public const string Default = @"Step enabling condition was not reached";


                /// <summary>
                /// Linear_Metric - Minimum
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// Linear_Metric - Maximum
                /// </summary>
                public const int Maximum = 255;

            }
            #endregion
            #region Linear_Imperial
            /// <summary>
            /// Linear_Imperial - Default
            /// </summary>
            public class LinearImperial
            {
                /// <summary>
                /// Linear_Imperial - Default value
                /// </summary>
                public const string Default = @"Step enabling condition was not reached";


                /// <summary>
                /// Linear_Imperial - Minimum
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// Linear_Imperial - Maximum
                /// </summary>
                public const int Maximum = 255;

            }
            #endregion
            #region Rotative_Metric
            /// <summary>
            /// Rotative_Metric - Default
            /// </summary>
            public class RotativeMetric
            {
                /// <summary>
                /// Rotative_Metric - Default value
                /// </summary>
                public const string Default = @"Step enabling condition was not reached";


                /// <summary>
                /// Rotative_Metric - Minimum
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// Rotative_Metric - Maximum
                /// </summary>
                public const int Maximum = 255;

            }
            #endregion
            #region Rotative_Imperial
            /// <summary>
            /// Rotative_Imperial - Default
            /// </summary>
            public class RotativeImperial
            {
                /// <summary>
                /// Rotative_Imperial - Default value
                /// </summary>
                public const string Default = @"Step enabling condition was not reached";


                /// <summary>
                /// Rotative_Imperial - Minimum
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// Rotative_Imperial - Maximum
                /// </summary>
                public const int Maximum = 255;

            }
            #endregion
        }
        /// <summary>
        /// Error code E29, the last code in this file that holds the generic text "Unknown Error"
        /// in every variant. The others are E07, E12, E20, E25 and E26. Giving it a specific text
        /// means editing all four nested classes, and any referencing assembly has to be rebuilt to
        /// pick up the new constant.
        /// </summary>
        public class ErrortextE29
        {
            #region Linear_Metric
            /// <summary>
            /// Linear_Metric - Default
            /// </summary>
            public class LinearMetric
            {
                /// <summary>
                /// Linear_Metric - Default value
                /// </summary>
                public const string Default = @"Unknown Error";


                /// <summary>
                /// Linear_Metric - Minimum
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// Linear_Metric - Maximum
                /// </summary>
                public const int Maximum = 255;

            }
            #endregion
            #region Linear_Imperial
            /// <summary>
            /// Linear_Imperial - Default
            /// </summary>
            public class LinearImperial
            {
                /// <summary>
                /// Linear_Imperial - Default value
                /// </summary>
                public const string Default = @"Unknown Error";


                /// <summary>
                /// Linear_Imperial - Minimum
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// Linear_Imperial - Maximum
                /// </summary>
                public const int Maximum = 255;

            }
            #endregion
            #region Rotative_Metric
            /// <summary>
            /// Rotative_Metric - Default
            /// </summary>
            public class RotativeMetric
            {
                /// <summary>
                /// Rotative_Metric - Default value
                /// </summary>
                public const string Default = @"Unknown Error";


                /// <summary>
                /// Rotative_Metric - Minimum
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// Rotative_Metric - Maximum
                /// </summary>
                public const int Maximum = 255;

            }
            #endregion
            #region Rotative_Imperial
            /// <summary>
            /// Rotative_Imperial - Default
            /// </summary>
            public class RotativeImperial
            {
                /// <summary>
                /// Rotative_Imperial - Default value
                /// </summary>
                public const string Default = @"Unknown Error";


                /// <summary>
                /// Rotative_Imperial - Minimum
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// Rotative_Imperial - Maximum
                /// </summary>
                public const int Maximum = 255;

            }
            #endregion
        }
        /// <summary>
        /// Error code E30, for a timeout while the target value was not reached. Its text is the
        /// only default here that contains a colon (code 58), which lies within the range of 32 to
        /// 255. Because the string is verbatim, the colon and spaces are stored exactly as written.
        /// </summary>
        public class ErrortextE30
        {
            #region Linear_Metric
            /// <summary>
            /// Linear_Metric - Default
            /// </summary>
            public class LinearMetric
            {
                /// <summary>
                /// Linear_Metric - Default value
                /// </summary>
                public const string Default = @"Timeout: Target value not reached";


                /// <summary>
                /// Linear_Metric - Minimum
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// Linear_Metric - Maximum
                /// </summary>
                public const int Maximum = 255;

            }
            #endregion
            #region Linear_Imperial
            /// <summary>
            /// Linear_Imperial - Default
            /// </summary>
            public class LinearImperial
            {
                /// <summary>
                /// Linear_Imperial - Default value
                /// </summary>
                public const string Default = @"Timeout: Target value not reached";


                /// <summary>
                /// Linear_Imperial - Minimum
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// Linear_Imperial - Maximum
                /// </summary>
                public const int Maximum = 255;

            }
            #endregion
            #region Rotative_Metric
            /// <summary>
            /// Rotative_Metric - Default
            /// </summary>
            public class RotativeMetric
            {
                /// <summary>
                /// Rotative_Metric - Default value
                /// </summary>
                public const string Default = @"Timeout: Target value not reached";


                /// <summary>
                /// Rotative_Metric - Minimum
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// Rotative_Metric - Maximum
                /// </summary>
                public const int Maximum = 255;

            }
            #endregion
            #region Rotative_Imperial
            /// <summary>
            /// Rotative_Imperial - Default
            /// </summary>
            public class RotativeImperial
            {
                /// <summary>
                /// Rotative_Imperial - Default value
                /// </summary>
                public const string Default = @"Timeout: Target value not reached";


                /// <summary>
                /// Rotative_Imperial - Minimum
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// Rotative_Imperial - Maximum
                /// </summary>
                public const int Maximum = 255;

            }
            #endregion
        }
        /// <summary>
        /// Error code E31, reported when there is no movement after a start. As with the other
        /// codes, metric and imperial variants share the text, because the message names no
        /// quantity or unit. A text that did mention a unit would have to differ between the Metric
        /// and Imperial classes.
        /// </summary>
        public class ErrortextE31
        {
            #region Linear_Metric
            /// <summary>
            /// Linear_Metric - Default
            /// </summary>
            public class LinearMetric
            {
                /// <summary>
                /// Linear_Metric - Default value
                /// </summary>
                public const string Default = @"No movement after start";


                /// <summary>
                /// Linear_Metric - Minimum
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// Linear_Metric - Maximum
                /// </summary>
                public const int Maximum = 255;

            }
            #endregion
            #region Linear_Imperial
            /// <summary>
            /// Linear_Imperial - Default
            /// </summary>
            public class LinearImperial
            {
                /// <summary>
                /// Linear_Imperial - Default value
                /// </summary>
                public const string Default = @"No movement after start";


                /// <summary>
                /// Linear_Imperial - Minimum
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// Linear_Imperial - Maximum
                /// </summary>
                public const int Maximum = 255;

            }
            #endregion
            #region Rotative_Metric
            /// <summary>
            /// Rotative_Metric - Default
            /// </summary>
            public class RotativeMetric
            {
                /// <summary>
                /// Rotative_Metric - Default value
                /// </summary>
                public const string Default = @"No movement after start";


                /// <summary>
                /// Rotative_Metric - Minimum
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// Rotative_Metric - Maximum
                /// </summary>
                public const int Maximum = 255;

            }
            #endregion
            #region Rotative_Imperial
            /// <summary>
            /// Rotative_Imperial - Default
            /// </summary>
            public class RotativeImperial
            {
                /// <summary>
                /// Rotative_Imperial - Default value
                /// </summary>
                public const string Default = @"No movement after start";


                /// <summary>
                /// Rotative_Imperial - Minimum
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// Rotative_Imperial - Maximum
                /// </summary>
                public const int Maximum = 255;

            }
            #endregion
        }
        /// <summary>
        /// Error code E32, for a target force outside the force limits. It relates to E36 and E38
        /// to E40, which also concern force control. The text names no unit of force, which keeps
        /// the metric and imperial variants identical. A reworded text that adds a unit must use
        /// the matching unit in each variant.
        /// </summary>
        public class ErrortextE32
        {
            #region Linear_Metric
            /// <summary>
            /// Linear_Metric - Default
            /// </summary>
            public class LinearMetric
            {
                /// <summary>
                /// Linear_Metric - Default value
                /// </summary>
                public const string Default = @"Target force outside the force limits";


                /// <summary>
                /// Linear_Metric - Minimum
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// Linear_Metric - Maximum
                /// </summary>
                public const int Maximum = 255;

            }
            #endregion
            #region Linear_Imperial
            /// <summary>
            /// Linear_Imperial - Default
            /// </summary>
            public class LinearImperial
            {
                /// <summary>
                /// Linear_Imperial - Default value
                /// </summary>
                public const string Default = @"Target force outside the force limits";


                /// <summary>
                /// Linear_Imperial - Minimum
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// Linear_Imperial - Maximum
                /// </summary>
                public const int Maximum = 255;

            }
            #endregion
            #region Rotative_Metric
            /// <summary>
            /// Rotative_Metric - Default
            /// </summary>
            public class RotativeMetric
            {
                /// <summary>
                /// Rotative_Metric - Default value
                /// </summary>
                public const string Default = @"Target force outside the force limits";


                /// <summary>
                /// Rotative_Metric - Minimum
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// Rotative_Metric - Maximum
                /// </summary>
                public const int Maximum = 255;

            }
            #endregion
            #region Rotative_Imperial
            /// <summary>
            /// Rotative_Imperial - Default
            /// </summary>
            public class RotativeImperial
            {
                /// <summary>
                /// Rotative_Imperial - Default value
                /// </summary>
                public const string Default = @"Target force outside the force limits";


                /// <summary>
                /// Rotative_Imperial - Minimum
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// Rotative_Imperial - Maximum
                /// </summary>
                public const int Maximum = 255;

            }
            #endregion
        }
        /// <summary>
        /// Error code E33, for a target position outside the software or hardware end positions. At
        /// 62 characters, it is among the longer defaults. It differs from E35, which covers a
        /// software end position that has been passed rather than a target that lies beyond the end
        /// positions.
        /// </summary>
        public class ErrortextE33
        {
            #region Linear_Metric
            /// <summary>
            /// Linear_Metric - Default
            /// </summary>
            public class LinearMetric
            {
                /// <summary>
                /// Linear_Metric - Default value
                /// </summary>
                public const string Default = @"Target position outside the software or hardware end positions";


                /// <summary>
                /// Linear_Metric - Minimum
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// Linear_Metric - Maximum
                /// </summary>
                public const int Maximum = 255;

            }
            #endregion
            #region Linear_Imperial
            /// <summary>
            /// Linear_Imperial - Default
            /// </summary>
            public class LinearImperial
            {
                /// <summary>
                /// Linear_Imperial - Default value
                /// </summary>
                public const string Default = @"Target position outside the software or hardware end positions";


                /// <summary>
                /// Linear_Imperial - Minimum
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// Linear_Imperial - Maximum
                /// </summary>
                public const int Maximum = 255;

            }
            #endregion
            #region Rotative_Metric
            /// <summary>
            /// Rotative_Metric - Default
            /// </summary>
            public class RotativeMetric
            {
                /// <summary>
                /// Rotative_Metric - Default value
                /// </summary>
                public const string Default = @"Target position outside the software or hardware end positions";


                /// <summary>
                /// Rotative_Metric - Minimum
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// Rotative_Metric - Maximum
                /// </summary>
                public const int Maximum = 255;

            }
            #endregion
            #region Rotative_Imperial
            /// <summary>
            /// Rotative_Imperial - Default
            /// </summary>
            public class RotativeImperial
            {
                /// <summary>
                /// Rotative_Imperial - Default value
                /// </summary>
                public const string Default = @"Target position outside the software or hardware end positions";


                /// <summary>
                /// Rotative_Imperial - Minimum
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// Rotative_Imperial - Maximum
                /// </summary>
                public const int Maximum = 255;

            }
            #endregion
        }
        /// <summary>
        /// Error code E34, for a setpoint value in tracking mode that is outside the limit values.
        /// It shares the phrase "tracking mode" with E41. The limits meant in this text are device
        /// limits, and they are not the Minimum and Maximum of this class, which only bound the
        /// character codes of the text.
        /// </summary>
        public class ErrortextE34
        {
            #region Linear_Metric
            /// <summary>
            /// Linear_Metric - Default
            /// </summary>
            public class LinearMetric
            {
                /// <summary>
                /// Linear_Metric - Default value
                /// </summary>
                public const string Default = @"Setpoint value in tracking mode outside the limit values";


                /// <summary>
                /// Linear_Metric - Minimum
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// Linear_Metric - Maximum
                /// </summary>
                public const int Maximum = 255;

            }
            #endregion
            #region Linear_Imperial
            /// <summary>
            /// Linear_Imperial - Default
            /// </summary>
            public class LinearImperial
            {
                /// <summary>
                /// Linear_Imperial - Default value
                /// </summary>
                public const string Default = @"Setpoint value in tracking mode outside the limit values";


                /// <summary>
                /// Linear_Imperial - Minimum
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// Linear_Imperial - Maximum
                /// </summary>
                public const int Maximum = 255;

            }
            #endregion
            #region Rotative_Metric
            /// <summary>
            /// Rotative_Metric - Default
            /// </summary>
            public class RotativeMetric
            {
                /// <summary>
                /// Rotative_Metric - Default value
                /// </summary>
                public const string Default = @"Setpoint value in tracking mode outside the limit values";


                /// <summary>
                /// Rotative_Metric - Minimum
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// Rotative_Metric - Maximum
                /// </summary>
                public const int Maximum = 255;

            }
            #endregion
            #region Rotative_Imperial
            /// <summary>
            /// Rotative_Imperial - Default
            /// </summary>
            public class RotativeImperial
            {
                /// <summary>
                /// Rotative_Imperial - Default value
                /// </summary>
                public const string Default = @"Setpoint value in tracking mode outside the limit values";


                /// <summary>
                /// Rotative_Imperial - Minimum
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// Rotative_Imperial - Maximum
                /// </summary>
                public const int Maximum = 255;

            }
            #endregion
        }
        /// <summary>
        /// Error code E35, for a software end position that has been passed. E36 covers reaching
        /// the software end position during force control, so the two texts should stay distinct.
        /// Each variant allows character codes from 32 to 255.
        /// </summary>
        public class ErrortextE35
        {
            #region Linear_Metric
            /// <summary>
            /// Linear_Metric - Default
            /// </summary>
            public class LinearMetric
            {
                /// <summary>
                /// Linear_Metric - Default value
                /// </summary>
                public const string Default = @"Software end position passed";


                /// <summary>
                /// Linear_Metric - Minimum
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// Linear_Metric - Maximum
                /// </summary>
                public const int Maximum = 255;

            }
            #endregion
            #region Linear_Imperial
            /// <summary>
            /// Linear_Imperial - Default
            /// </summary>
            public class LinearImperial
            {
                /// <summary>
                /// Linear_Imperial - Default value
                /// </summary>
                public const string Default = @"Software end position passed";


                /// <summary>
                /// Linear_Imperial - Minimum
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// Linear_Imperial - Maximum
                /// </summary>
                public const int Maximum = 255;

            }
            #endregion
            #region Rotative_Metric
            /// <summary>
            /// Rotative_Metric - Default
            /// </summary>
            public class RotativeMetric
            {
                /// <summary>
                /// Rotative_Metric - Default value
                /// </summary>
                public const string Default = @"Software end position passed";


                /// <summary>
                /// Rotative_Metric - Minimum
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// Rotative_Metric - Maximum
                /// </summary>
                public const int Maximum = 255;

            }
            #endregion
            #region Rotative_Imperial
            /// <summary>
            /// Rotative_Imperial - Default
            /// </summary>
            public class RotativeImperial
            {
                /// <summary>
                /// Rotative_Imperial - Default value
                /// </summary>
                public const string Default = @"Software end position passed";


                /// <summary>
                /// Rotative_Imperial - Minimum
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// Rotative_Imperial - Maximum
                /// </summary>
                public const int Maximum = 255;

            }
            #endregion
        }
        /// <summary>
        /// Error code E36, for a software end position reached during force control. It combines
        /// the end-position wording of E35 with the force-control wording of E38 to E40. The
        /// variants are independent constants, so keeping all four identical is up to whoever edits
        /// them.
        /// </summary>
        public class ErrortextE36
        {
            #region Linear_Metric
            /// <summary>
            /// Linear_Metric - Default
            /// </summary>
            public class LinearMetric
            {
                /// <summary>
                /// Linear_Metric - Default value
                /// </summary>
                public const string Default = @"Software end position reached during force control";


                /// <summary>
                /// Linear_Metric - Minimum
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// Linear_Metric - Maximum
                /// </summary>
                public const int Maximum = 255;

            }
            #endregion
            #region Linear_Imperial
            /// <summary>
            /// Linear_Imperial - Default
            /// </summary>
            public class LinearImperial
            {
                /// <summary>
                /// Linear_Imperial - Default value
                /// </summary>
                public const string Default = @"Software end position reached during force control";


                /// <summary>
                /// Linear_Imperial - Minimum
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// Linear_Imperial - Maximum
                /// </summary>
                public const int Maximum = 255;

            }
            #endregion
            #region Rotative_Metric
            /// <summary>
            /// Rotative_Metric - Default
            /// </summary>
            public class RotativeMetric
            {
                /// <summary>
                /// Rotative_Metric - Default value
                /// </summary>
                public const string Default = @"Software end position reached during force control";


                /// <summary>
                /// Rotative_Metric - Minimum
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// Rotative_Metric - Maximum
                /// </summary>
                public const int Maximum = 255;

            }
            #endregion
            #region Rotative_Imperial
            /// <summary>
            /// Rotative_Imperial - Default
            /// </summary>
            public class RotativeImperial
            {
                /// <summary>
                /// Rotative_Imperial - Default value
                /// </summary>
                public const string Default = @"Software end position reached during force control";


                /// <summary>
                /// Rotative_Imperial - Minimum
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// Rotative_Imperial - Maximum
                /// </summary>
                public const int Maximum = 255;

            }
            #endregion
        }
        /// <summary>
        /// Error code E37, whose text is "Switch to Free Profile". Unlike the other defaults, it
        /// capitalises "Free" and "Profile". That capitalisation is part of the constant and is
        /// shown exactly as written in every variant, so any change to it has to be made in all
        /// four.
        /// </summary>
        public class ErrortextE37
        {
            #region Linear_Metric
            /// <summary>
            /// Linear_Metric - Default
            /// </summary>
            public class LinearMetric
            {
                /// <summary>
                /// Linear_Metric - Default value
                /// </summary>
                public const string Default = @"Switch to Free Profile";


                /// <summary>
                /// Linear_Metric - Minimum
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// Linear_Metric - Maximum
                /// </summary>
                public const int Maximum = 255;

            }
            #endregion
            #region Linear_Imperial
            /// <summary>
            /// Linear_Imperial - Default
            /// </summary>
            public class LinearImperial
            {
                /// <summary>
                /// Linear_Imperial - Default value
                /// </summary>
                public const string Default = @"Switch to Free Profile";


                /// <summary>
                /// Linear_Imperial - Minimum
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// Linear_Imperial - Maximum
                /// </summary>
                public const int Maximum = 255;

            }
            #endregion
            #region Rotative_Metric
            /// <summary>
            /// Rotative_Metric - Default
            /// </summary>
            public class RotativeMetric
            {
                /// <summary>
                /// Rotative_Metric - Default value
                /// </summary>
                public const string Default = @"Switch to Free Profile";


                /// <summary>
                /// Rotative_Metric - Minimum
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// Rotative_Metric - Maximum
                /// </summary>
                public const int Maximum = 255;

            }
            #endregion
            #region Rotative_Imperial
            /// <summary>
            /// Rotative_Imperial - Default
            /// </summary>
            public class RotativeImperial
            {
                /// <summary>
                /// Rotative_Imperial - Default value
                /// </summary>
                public const string Default = @"Switch to Free Profile";


                /// <summary>
                /// Rotative_Imperial - Minimum
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// Rotative_Imperial - Maximum
                /// </summary>
                public const int Maximum = 255;

            }
            #endregion
        }
        /// <summary>
        /// Error code E38, for the critical stroke XLIM reached with force control. XLIM is kept in
        /// capitals inside the text, and like every other character it falls within the range of 32
        /// to 255. It pairs with E39, which names VLIM for velocity.
        /// </summary>
        public class ErrortextE38
        {
            #region Linear_Metric
            /// <summary>
            /// Linear_Metric - Default
            /// </summary>
            public class LinearMetric
            {
                /// <summary>
                /// Linear_Metric - Default value
                /// </summary>
                public const string Default = @"Critical stroke XLIM reached with force control";


                /// <summary>
                /// Linear_Metric - Minimum
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// Linear_Metric - Maximum
                /// </summary>
                public const int Maximum = 255;

            }
            #endregion
            #region Linear_Imperial
            /// <summary>
            /// Linear_Imperial - Default
            /// </summary>
            public class LinearImperial
            {
                /// <summary>
                /// Linear_Imperial - Default value
                /// </summary>
                public const string Default = @"Critical stroke XLIM reached with force control";


                /// <summary>
                /// Linear_Imperial - Minimum
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// Linear_Imperial - Maximum
                /// </summary>
                public const int Maximum = 255;

            }
            #endregion
            #region Rotative_Metric
            /// <summary>
            /// Rotative_Metric - Default
            /// </summary>
            public class RotativeMetric
            {
                /// <summary>
                /// Rotative_Metric - Default value
                /// </summary>
                public const string Default = @"Critical stroke XLIM reached with force control";


                /// <summary>
                /// Rotative_Metric - Minimum
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// Rotative_Metric - Maximum
                /// </summary>
                public const int Maximum = 255;

            }
            #endregion
            #region Rotative_Imperial
            /// <summary>
            /// Rotative_Imperial - Default
            /// </summary>
            public class RotativeImperial
            {
                /// <summary>
                /// Rotative_Imperial - Default value
                /// </summary>
                public const string Default = @"Critical stroke XLIM reached with force control";


                /// <summary>
                /// Rotative_Imperial - Minimum
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// Rotative_Imperial - Maximum
                /// </summary>
                public const int Maximum = 255;

            }
            #endregion
        }
        /// <summary>
        /// Error code E39, for the critical velocity VLIM reached with force control. It is built
        /// the same way as E38, with a critical value given by name and the same "reached with
        /// force control" ending. Rewording one of the two without the other breaks that parallel.
        /// </summary>
        public class ErrortextE39
        {
            #region Linear_Metric
            /// <summary>
            /// Linear_Metric - Default
            /// </summary>
            public class LinearMetric
            {
                /// <summary>
                /// Linear_Metric - Default value
                /// </summary>
                public const string Default = @"Critical velocity VLIM reached with force control";


                /// <summary>
                /// Linear_Metric - Minimum
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// Linear_Metric - Maximum
                /// </summary>
                public const int Maximum = 255;

            }
            #endregion
            #region Linear_Imperial
            /// <summary>
            /// Linear_Imperial - Default
            /// </summary>
            public class LinearImperial
            {
                /// <summary>
                /// Linear_Imperial - Default value
                /// </summary>
                public const string Default = @"Critical velocity VLIM reached with force control";


                /// <summary>
                /// Linear_Imperial - Minimum
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// Linear_Imperial - Maximum
                /// </summary>
                public const int Maximum = 255;

            }
            #endregion
            #region Rotative_Metric
            /// <summary>
            /// Rotative_Metric - Default
            /// </summary>
            public class RotativeMetric
            {
                /// <summary>
                /// Rotative_Metric - Default value
                /// </summary>
                public const string Default = @"Critical velocity VLIM reached with force control";


                /// <summary>
                /// Rotative_Metric - Minimum
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// Rotative_Metric - Maximum
                /// </summary>
                public const int Maximum = 255;

            }
            #endregion
            #region Rotative_Imperial
            /// <summary>
            /// Rotative_Imperial - Default
            /// </summary>
            public class RotativeImperial
            {
                /// <summary>
                /// Rotative_Imperial - Default value
                /// </summary>
                public const string Default = @"Critical velocity VLIM reached with force control";


                /// <summary>
                /// Rotative_Imperial - Minimum
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// Rotative_Imperial - Maximum
                /// </summary>
                public const int Maximum = 255;

            }
            #endregion
        }
        /// <summary>
        /// Error code E40, for an impermissible control mode with force control. Its wording is
        /// close to E19 (impermissible change of operation mode). Keep "control mode" and
        /// "operation mode" as they stand, so that the two codes stay distinguishable.
        /// </summary>
        public class ErrortextE40
        {
            #region Linear_Metric
            /// <summary>
            /// Linear_Metric - Default
            /// </summary>
            public class LinearMetric
            {
                /// <summary>
                /// Linear_Metric - Default value
                /// </summary>
                public const string Default = @"Impermissible control mode with force control";


                /// <summary>
                /// Linear_Metric - Minimum
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// Linear_Metric - Maximum
                /// </summary>
                public const int Maximum = 255;

            }
            #endregion
            #region Linear_Imperial
            /// <summary>
            /// Linear_Imperial - Default
            /// </summary>
            public class LinearImperial
            {
                /// <summary>
                /// Linear_Imperial - Default value
                /// </summary>
                public const string Default = @"Impermissible control mode with force control";


                /// <summary>
                /// Linear_Imperial - Minimum
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// Linear_Imperial - Maximum
                /// </summary>
                public const int Maximum = 255;

            }
            #endregion
            #region Rotative_Metric
            /// <summary>
            /// Rotative_Metric - Default
            /// </summary>
            public class RotativeMetric
            {
                /// <summary>
                /// Rotative_Metric - Default value
                /// </summary>
                public const string Default = @"Impermissible control mode with force control";


                /// <summary>
                /// Rotative_Metric - Minimum
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// Rotative_Metric - Maximum
                /// </summary>
                public const int Maximum = 255;

            }
            #endregion
            #region Rotative_Imperial
            /// <summary>
            /// Rotative_Imperial - Default
            /// </summary>
            public class RotativeImperial
            {
                /// <summary>
                /// Rotative_Imperial - Default value
                /// </summary>
                public const string Default = @"Impermissible control mode with force control";


                /// <summary>
                /// Rotative_Imperial - Minimum
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// Rotative_Imperial - Maximum
                /// </summary>
                public const int Maximum = 255;

            }
            #endregion
        }
        /// <summary>
        /// Error code E41, for the positioning mode Relative, which is not permissible in tracking
        /// mode. "Relative" is capitalised as the name of a mode. At 58 characters, it is one of
        /// the longer defaults, and, like every other, it uses only plain ASCII within the range of
        /// 32 to 255.
        /// </summary>
        public class ErrortextE41
        {
            #region Linear_Metric
            /// <summary>
            /// Linear_Metric - Default
            /// </summary>
            public class LinearMetric
            {
                /// <summary>
                /// Linear_Metric - Default value
                /// </summary>
                public const string Default = @"Positioning mode Relative not permissible in tracking mode";


                /// <summary>
                /// Linear_Metric - Minimum
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// Linear_Metric - Maximum
                /// </summary>
                public const int Maximum = 255;

            }
            #endregion
            #region Linear_Imperial
            /// <summary>
            /// Linear_Imperial - Default
            /// </summary>
            public class LinearImperial
            {
                /// <summary>
                /// Linear_Imperial - Default value
                /// </summary>
                public const string Default = @"Positioning mode Relative not permissible in tracking mode";


                /// <summary>
                /// Linear_Imperial - Minimum
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// Linear_Imperial - Maximum
                /// </summary>
                public const int Maximum = 255;

            }
            #endregion
            #region Rotative_Metric
            /// <summary>
            /// Rotative_Metric - Default
            /// </summary>
            public class RotativeMetric
            {
                /// <summary>
                /// Rotative_Metric - Default value
                /// </summary>
                public const string Default = @"Positioning mode Relative not permissible in tracking mode";


                /// <summary>
                /// Rotative_Metric - Minimum
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// Rotative_Metric - Maximum
                /// </summary>
                public const int Maximum = 255;

            }
            #endregion
            #region Rotative_Imperial
            /// <summary>
            /// Rotative_Imperial - Default
            /// </summary>
            public class RotativeImperial
            {
                /// <summary>
                /// Rotative_Imperial - Default value
                /// </summary>
                public const string Default = @"Positioning mode Relative not permissible in tracking mode";


                /// <summary>
                /// Rotative_Imperial - Minimum
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// Rotative_Imperial - Maximum
                /// </summary>
                public const int Maximum = 255;

            }
            #endregion
        }
        /// <summary>
        /// Error code E42, reported when reserved control bits are set. As in every other class,
        /// Minimum and Maximum are declared as int rather than char. A comparison against a
        /// character of the text therefore uses the character's numeric code, 32 for a space for
        /// example.
        /// </summary>
        public class ErrortextE42
        {
            #region Linear_Metric
            /// <summary>
            /// Linear_Metric - Default
            /// </summary>
            public class LinearMetric
            {
                /// <summary>
                /// Linear_Metric - Default value
                /// </summary>
                public const string Default = @"Reserved control bits set";


                /// <summary>
                /// Linear_Metric - Minimum
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// Linear_Metric - Maximum
                /// </summary>
                public const int Maximum = 255;

            }
            #endregion
            #region Linear_Imperial
            /// <summary>
            /// Linear_Imperial - Default
            /// </summary>
            public class LinearImperial
            {
                /// <summary>
                /// Linear_Imperial - Default value
                /// </summary>
                public const string Default = @"Reserved control bits set";


                /// <summary>
                /// Linear_Imperial - Minimum
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// Linear_Imperial - Maximum
                /// </summary>
                public const int Maximum = 255;

            }
            #endregion
            #region Rotative_Metric
            /// <summary>
            /// Rotative_Metric - Default
            /// </summary>
            public class RotativeMetric
            {
                /// <summary>
                /// Rotative_Metric - Default value
                /// </summary>
                public const string Default = @"Reserved control bits set";


                /// <summary>
                /// Rotative_Metric - Minimum
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// Rotative_Metric - Maximum
                /// </summary>
                public const int Maximum = 255;

            }
            #endregion
            #region Rotative_Imperial
            /// <summary>
            /// Rotative_Imperial - Default
            /// </summary>
            public class RotativeImperial
            {
                /// <summary>
                /// Rotative_Imperial - Default value
                /// </summary>
                public const string Default = @"Reserved control bits set";


                /// <summary>
                /// Rotative_Imperial - Minimum
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// Rotative_Imperial - Maximum
                /// </summary>
                public const int Maximum = 255;

            }
            #endregion
        }
        /// <summary>
        /// Error code E43, for a valve and displacement encoder that are not connected, or whose
        /// communication is faulty. At 68 characters, it is the longest default text in this file.
        /// The text names both parts of the fault, so a shortened text should keep the valve, the
        /// encoder and the communication.
        /// </summary>
        public class ErrortextE43
        {
            #region Linear_Metric
            /// <summary>
            /// Linear_Metric - Default
            /// </summary>
            public class LinearMetric
            {
                /// <summary>
                /// Linear_Metric - Default value
                /// </summary>
                public const string Default = @"Valve and displacement encoder not connected or communication faulty";


                /// <summary>
                /// Linear_Metric - Minimum
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// Linear_Metric - Maximum
                /// </summary>
                public const int Maximum = 255;

            }
            #endregion
            #region Linear_Imperial
            /// <summary>
            /// Linear_Imperial - Default
            /// </summary>
            public class LinearImperial
            {
                /// <summary>
                /// Linear_Imperial - Default value
                /// </summary>
                public const string Default = @"Valve and displacement encoder not connected or communication faulty";


                /// <summary>
                /// Linear_Imperial - Minimum
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// Linear_Imperial - Maximum
                /// </summary>
                public const int Maximum = 255;

            }
            #endregion
            #region Rotative_Metric
            /// <summary>
            /// Rotative_Metric - Default
            /// </summary>
            public class RotativeMetric
            {
                /// <summary>
                /// Rotative_Metric - Default value
                /// </summary>
                public const string Default = @"Valve and displacement encoder not connected or communication faulty";


                /// <summary>
                /// Rotative_Metric - Minimum
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// Rotative_Metric - Maximum
                /// </summary>
                public const int Maximum = 255;

            }
            #endregion
            #region Rotative_Imperial
            /// <summary>
            /// Rotative_Imperial - Default
            /// </summary>
            public class RotativeImperial
            {
                /// <summary>
                /// Rotative_Imperial - Default value
                /// </summary>
                public const string Default = @"Valve and displacement encoder not connected or communication faulty";


                /// <summary>
                /// Rotative_Imperial - Minimum
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// Rotative_Imperial - Maximum
                /// </summary>
                public const int Maximum = 255;

            }
            #endregion
        }
        /// <summary>
        /// Error code E44, reported when teaching is not possible. It relates to E46, which covers
        /// a start during an active teach command. The four variants share the text, because it
        /// depends neither on the axis type nor on the unit system.
        /// </summary>
        public class ErrortextE44
        {
            #region Linear_Metric
            /// <summary>
            /// Linear_Metric - Default
            /// </summary>
            public class LinearMetric
            {
                /// <summary>
                /// Linear_Metric - Default value
                /// </summary>
                public const string Default = @"Teaching not possible";


                /// <summary>
                /// Linear_Metric - Minimum
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// Linear_Metric - Maximum
                /// </summary>
                public const int Maximum = 255;

            }
            #endregion
            #region Linear_Imperial
            /// <summary>
            /// Linear_Imperial - Default
            /// </summary>
            public class LinearImperial
            {
                /// <summary>
                /// Linear_Imperial - Default value
                /// </summary>
                public const string Default = @"Teaching not possible";


                /// <summary>
                /// Linear_Imperial - Minimum
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// Linear_Imperial - Maximum
                /// </summary>
                public const int Maximum = 255;

            }
            #endregion
            #region Rotative_Metric
            /// <summary>
            /// Rotative_Metric - Default
            /// </summary>
            public class RotativeMetric
            {
                /// <summary>
                /// Rotative_Metric - Default value
                /// </summary>
                public const string Default = @"Teaching not possible";


                /// <summary>
                /// Rotative_Metric - Minimum
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// Rotative_Metric - Maximum
                /// </summary>
                public const int Maximum = 255;

            }
            #endregion
            #region Rotative_Imperial
            /// <summary>
            /// Rotative_Imperial - Default
            /// </summary>
            public class RotativeImperial
            {
                /// <summary>
                /// Rotative_Imperial - Default value
                /// </summary>
                public const string Default = @"Teaching not possible";


                /// <summary>
                /// Rotative_Imperial - Minimum
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// Rotative_Imperial - Maximum
                /// </summary>
                public const int Maximum = 255;

            }
            #endregion
        }
        /// <summary>
        /// Error code E45, for a faulty commissioning function or parameter. This is the last code
        /// in this file that is declared as a plain, non-partial class. ErrortextE46, which
        /// follows, is partial and declares only the linear variants in this file, so its rotary
        /// variants are not part of this declaration.
        /// </summary>
        public class ErrortextE45
        {
            #region Linear_Metric
            /// <summary>
            /// Linear_Metric - Default
            /// </summary>
            public class LinearMetric
            {
                /// <summary>
                /// Linear_Metric - Default value
                /// </summary>
                public const string Default = @"Faulty commissioning function or parameter";


                /// <summary>
                /// Linear_Metric - Minimum
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// Linear_Metric - Maximum
                /// </summary>
                public const int Maximum = 255;

            }
            #endregion
            #region Linear_Imperial
            /// <summary>
            /// Linear_Imperial - Default
            /// </summary>
            public class LinearImperial
            {
                /// <summary>
                /// Linear_Imperial - Default value
                /// </summary>
                public const string Default = @"Faulty commissioning function or parameter";


                /// <summary>
                /// Linear_Imperial - Minimum
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// Linear_Imperial - Maximum
                /// </summary>
                public const int Maximum = 255;

            }
            #endregion
            #region Rotative_Metric
            /// <summary>
            /// Rotative_Metric - Default
            /// </summary>
            public class RotativeMetric
            {
                /// <summary>
                /// Rotative_Metric - Default value
                /// </summary>
                public const string Default = @"Faulty commissioning function or parameter";


                /// <summary>
                /// Rotative_Metric - Minimum
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// Rotative_Metric - Maximum
                /// </summary>
                public const int Maximum = 255;

            }
            #endregion
            #region Rotative_Imperial
            /// <summary>
            /// Rotative_Imperial - Default
            /// </summary>
            public class RotativeImperial
            {
                /// <summary>
                /// Rotative_Imperial - Default value
                /// </summary>
                public const string Default = @"Faulty commissioning function or parameter";


                /// <summary>
                /// Rotative_Imperial - Minimum
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// Rotative_Imperial - Maximum
                /// </summary>
                public const int Maximum = 255;

            }
            #endregion
        }
        public partial class ErrortextE46
        {
            #region Linear_Metric
            /// <summary>
            /// Linear_Metric - Default
            /// </summary>
            public class LinearMetric
            {
                /// <summary>
                /// Linear_Metric - Default value
                /// </summary>
                public const string Default = @"Start during active teach command not permitted";


                /// <summary>
                /// Linear_Metric - Minimum
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// Linear_Metric - Maximum
                /// </summary>
                public const int Maximum = 255;

            }
            #endregion
            #region Linear_Imperial
            /// <summary>
            /// Linear_Imperial - Default
            /// </summary>
            public class LinearImperial
            {
                /// <summary>
                /// Linear_Imperial - Default value
                /// </summary>
                public const string Default = @"Start during active teach command not permitted";


                /// <summary>
                /// Linear_Imperial - Minimum
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// Linear_Imperial - Maximum
                /// </summary>
                public const int Maximum = 255;

            }
            #endregion
        }
    }
}
