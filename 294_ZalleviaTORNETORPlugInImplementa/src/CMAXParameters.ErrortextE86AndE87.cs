/*
 * Supplies fixed defaults and bounds for two error text parameters, E86 and E87, each split into
 * four nested variants by axis type (linear or rotative) and unit system (metric or imperial).
 * Every variant holds a default string plus a Minimum of 32 and a Maximum of 255, and these
 * numbers are the same in all eight variants. Only the default text differs, and only between E86
 * and E87. Because the values are const, referencing code compiles them in, so a change here takes
 * effect there only after that code is rebuilt.
 */
using System.Xml.Serialization;
using Zallevia.TORNETOR.PlugInBase;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX
{
	public partial class CMAXParameters
	{

        public partial class ErrortextE86
        {

            /// <summary>
            /// Linear, metric
            /// </summary>
            public class LinearMetric
            {
                /// <summary>
                /// The E86 default is the same generic text in all four variants, so editing one
                /// variant alone makes them disagree.
                /// </summary>
                public const string Default = "Unknown Error";
                /// <summary>
                /// Minimum and Maximum repeat 32 and 255 in every variant of both parameters, so
                /// changing the bounds means editing all eight classes to keep them equal.
                /// </summary>
                public const int Minimum = 32;
                public const int Maximum = 255;
            }

            /// <summary>
            /// Linear, imperial
            /// </summary>
            public class LinearImperial
            {
                public const string Default = "Unknown Error";
                public const int Minimum = 32;
                public const int Maximum = 255;
            }

            /// <summary>
            /// Rotative, metric
            /// </summary>
            public class RotativeMetric
            {
                public const string Default = "Unknown Error";
                public const int Minimum = 32;
                public const int Maximum = 255;
            }

            /// <summary>
            /// Rotative, imperial
            /// </summary>
            public class RotativeImperial
            {
                public const string Default = "Unknown Error";
                public const int Minimum = 32;
                public const int Maximum = 255;
            }

        }

        /// <summary>
        /// Unlike E86, this class is not declared partial, so all of its members must be declared
        /// here.
        /// </summary>
        public class ErrortextE87
        {

            /// <summary>
            /// Linear, metric
            /// </summary>
            public class LinearMetric
            {
                /// <summary>
                /// E87's default names a specific cause rather than a generic message, and it is
                /// repeated word for word in each variant.
                /// </summary>
                public const string Default = "Defective displacement encoder cable or potentiometer in electrical end position";
                public const int Minimum = 32;
                public const int Maximum = 255;
            }

            /// <summary>
            /// Linear, imperial
            /// </summary>
            public class LinearImperial
            {
                public const string Default = "Defective displacement encoder cable or potentiometer in electrical end position";
                public const int Minimum = 32;
                public const int Maximum = 255;
            }

            /// <summary>
            /// Rotative, metric
            /// </summary>
            public class RotativeMetric
            {
                public const string Default = "Defective displacement encoder cable or potentiometer in electrical end position";
                public const int Minimum = 32;
                public const int Maximum = 255;
            }

            /// <summary>
            /// Rotative, imperial
            /// </summary>
            public class RotativeImperial
            {
                public const string Default = "Defective displacement encoder cable or potentiometer in electrical end position";
                public const int Minimum = 32;
                public const int Maximum = 255;
            }

        }

	}
}
