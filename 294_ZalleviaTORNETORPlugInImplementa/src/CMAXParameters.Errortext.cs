using Zallevia.TORNETOR.PlugInBase;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX
{
    partial class CMAXParameters
    {
        /// <summary>
        /// E46 : Start during active teach command not permitted
        /// Ready indicator will not be set after movement has been completed.
        /// </summary> 
        public partial class ErrortextE46
        {
            /// <summary>
            /// E46 : Start during active teach command not permitted
            /// Ready indicator will not be set after movement has been completed.
            /// </summary>
            public class RotativeMetric
            {
                /// <summary>
                /// Error text message.
                /// </summary>
                public const string Default = "Start during active teach command not permitted";

                /// <summary>
                /// A minimum length.
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// A maximum length.
                /// </summary>
                public const int Maximum = 255;

            }
            /// <summary>
            /// E46 : Start during active teach command not permitted
            /// Ready indicator will not be set after movement has been completed.
            /// </summary>
            public class RotativeImperial
            {
                /// <summary>
                /// Error text message.
                /// </summary>
                public const string Default = "Start during active teach command not permitted";

                /// <summary>
                /// A minimum length.
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// A maximum length.
                /// </summary>
                public const int Maximum = 255;

            }

        }

        /// <summary>
        /// E47 : Start during active positioning command not permitted
        /// Ready indicator will not be set after movement has been completed.
        /// </summary> 
        public class ErrortextE47
        {
            /// <summary>
            /// E47 : Start during active positioning command not permitted
            /// Ready indicator will not be set after movement has been completed.
            /// </summary>
            public class LinearMetric
            {
                /// <summary>
                /// Error text message.
                /// </summary>
                public const string Default = "Start during active positioning command not permitted";

                /// <summary>
                /// A minimum length.
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// A maximum length.
                /// </summary>
                public const int Maximum = 255;

            }
            /// <summary>
            /// E47 : Start during active positioning command not permitted
            /// Ready indicator will not be set after movement has been completed.
            /// </summary>
            public class LinearImperial
            {
                /// <summary>
                /// Error text message.
                /// </summary>
                public const string Default = "Start during active positioning command not permitted";

                /// <summary>
                /// A minimum length.
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// A maximum length.
                /// </summary>
                public const int Maximum = 255;

            }
            /// <summary>
            /// E47 : Start during active positioning command not permitted
            /// Ready indicator will not be set after movement has been completed.
            /// </summary>
            public class RotativeMetric
            {
                /// <summary>
                /// Error text message.
                /// </summary>
                public const string Default = "Start during active positioning command not permitted";

                /// <summary>
                /// A minimum length.
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// A maximum length.
                /// </summary>
                public const int Maximum = 255;

            }
            /// <summary>
            /// E47 : Start during active positioning command not permitted
            /// Ready indicator will not be set after movement has been completed.
            /// </summary>
            public class RotativeImperial
            {
                /// <summary>
                /// Error text message.
                /// </summary>
                public const string Default = "Start during active positioning command not permitted";

                /// <summary>
                /// A minimum length.
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// A maximum length.
                /// </summary>
                public const int Maximum = 255;

            }

        }

        /// <summary>
        /// E48 : 
        /// 
        /// </summary> 
        public class ErrortextE48
        {
            /// <summary>
            /// E48 : 
            /// 
            /// </summary>
            public class LinearMetric
            {
                /// <summary>
                /// Error text message.
                /// </summary>
                public const string Default = "Unknown Error";

                /// <summary>
                /// A minimum length.
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// A maximum length.
                /// </summary>
                public const int Maximum = 255;

            }
            /// <summary>
            /// E48 : 
            /// 
            /// </summary>
            public class LinearImperial
            {
                /// <summary>
                /// Error text message.
                /// </summary>
                public const string Default = "Unknown Error";

                /// <summary>
                /// A minimum length.
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// A maximum length.
                /// </summary>
                public const int Maximum = 255;

            }
            /// <summary>
            /// E48 : 
            /// 
            /// </summary>
            public class RotativeMetric
            {
                /// <summary>
                /// Error text message.
                /// </summary>
                public const string Default = "Unknown Error";

                /// <summary>
                /// A minimum length.
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// A maximum length.
                /// </summary>
                public const int Maximum = 255;

            }
            /// <summary>
            /// E48 : 
            /// 
            /// </summary>
            public class RotativeImperial
            {
                /// <summary>
                /// Error text message.
                /// </summary>
                public const string Default = "Unknown Error";

                /// <summary>
                /// A minimum length.
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// A maximum length.
                /// </summary>
                public const int Maximum = 255;

            }

        }

        /// <summary>
        /// E49 : 
        /// 
        /// </summary> 
        public class ErrortextE49
        {
            /// <summary>
            /// E49 : 
            /// 
            /// </summary>
            public class LinearMetric
            {
                /// <summary>
                /// Error text message.
                /// </summary>
                public const string Default = "Unknown Error";

                /// <summary>
                /// A minimum length.
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// A maximum length.
                /// </summary>
                public const int Maximum = 255;

            }
            /// <summary>
            /// E49 : 
            /// 
            /// </summary>
            public class LinearImperial
            {
                /// <summary>
                /// Error text message.
                /// </summary>
                public const string Default = "Unknown Error";

                /// <summary>
                /// A minimum length.
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// A maximum length.
                /// </summary>
                public const int Maximum = 255;

            }
            /// <summary>
            /// E49 : 
            /// 
            /// </summary>
            public class RotativeMetric
            {
                /// <summary>
                /// Error text message.
                /// </summary>
                public const string Default = "Unknown Error";

                /// <summary>
                /// A minimum length.
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// A maximum length.
                /// </summary>
                public const int Maximum = 255;

            }
            /// <summary>
            /// E49 : 
            /// 
            /// </summary>
            public class RotativeImperial
            {
                /// <summary>
                /// Error text message.
                /// </summary>
                public const string Default = "Unknown Error";

                /// <summary>
                /// A minimum length.
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// A maximum length.
                /// </summary>
                public const int Maximum = 255;

            }

        }

        /// <summary>
        /// E50 : Supply pressure is too low
        /// 
        /// </summary> 
        public class ErrortextE50
        {
            /// <summary>
            /// E50 : Supply pressure is too low
            /// 
            /// </summary>
            public class LinearMetric
            {
                /// <summary>
                /// Error text message.
                /// </summary>
                public const string Default = "Supply pressure is too low";

                /// <summary>
                /// A minimum length.
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// A maximum length.
                /// </summary>
                public const int Maximum = 255;

            }
            /// <summary>
            /// E50 : Supply pressure is too low
            /// 
            /// </summary>
            public class LinearImperial
            {
                /// <summary>
                /// Error text message.
                /// </summary>
                public const string Default = "Supply pressure is too low";

                /// <summary>
                /// A minimum length.
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// A maximum length.
                /// </summary>
                public const int Maximum = 255;

            }
            /// <summary>
            /// E50 : Supply pressure is too low
            /// 
            /// </summary>
            public class RotativeMetric
            {
                /// <summary>
                /// Error text message.
                /// </summary>
                public const string Default = "Supply pressure is too low";

                /// <summary>
                /// A minimum length.
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// A maximum length.
                /// </summary>
                public const int Maximum = 255;

            }
            /// <summary>
            /// E50 : Supply pressure is too low
            /// 
            /// </summary>
            public class RotativeImperial
            {
                /// <summary>
                /// Error text message.
                /// </summary>
                public const string Default = "Supply pressure is too low";

                /// <summary>
                /// A minimum length.
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// A maximum length.
                /// </summary>
                public const int Maximum = 255;

            }

        }

        /// <summary>
        /// E51 : Controller load voltage outside tolerance range
        /// 
        /// </summary> 
        public class ErrortextE51
        {
            /// <summary>
            /// E51 : Controller load voltage outside tolerance range
            /// 
            /// </summary>
            public class LinearMetric
            {
                /// <summary>
                /// Error text message.
                /// </summary>
                public const string Default = "Controller load voltage outside tolerance range";

                /// <summary>
                /// A minimum length.
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// A maximum length.
                /// </summary>
                public const int Maximum = 255;

            }
            /// <summary>
            /// E51 : Controller load voltage outside tolerance range
            /// 
            /// </summary>
            public class LinearImperial
            {
                /// <summary>
                /// Error text message.
                /// </summary>
                public const string Default = "Controller load voltage outside tolerance range";

                /// <summary>
                /// A minimum length.
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// A maximum length.
                /// </summary>
                public const int Maximum = 255;

            }
            /// <summary>
            /// E51 : Controller load voltage outside tolerance range
            /// 
            /// </summary>
            public class RotativeMetric
            {
                /// <summary>
                /// Error text message.
                /// </summary>
                public const string Default = "Controller load voltage outside tolerance range";

                /// <summary>
                /// A minimum length.
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// A maximum length.
                /// </summary>
                public const int Maximum = 255;

            }
            /// <summary>
            /// E51 : Controller load voltage outside tolerance range
            /// 
            /// </summary>
            public class RotativeImperial
            {
                /// <summary>
                /// Error text message.
                /// </summary>
                public const string Default = "Controller load voltage outside tolerance range";

                /// <summary>
                /// A minimum length.
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// A maximum length.
                /// </summary>
                public const int Maximum = 255;

            }

        }

        /// <summary>
        /// E52 : Controller operating voltage outside tolerance range
        /// 
        /// </summary> 
        public class ErrortextE52
        {
            /// <summary>
            /// E52 : Controller operating voltage outside tolerance range
            /// 
            /// </summary>
            public class LinearMetric
            {
                /// <summary>
                /// Error text message.
                /// </summary>
                public const string Default = "Controller operating voltage outside tolerance range";

                /// <summary>
                /// A minimum length.
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// A maximum length.
                /// </summary>
                public const int Maximum = 255;

            }
            /// <summary>
            /// E52 : Controller operating voltage outside tolerance range
            /// 
            /// </summary>
            public class LinearImperial
            {
                /// <summary>
                /// Error text message.
                /// </summary>
                public const string Default = "Controller operating voltage outside tolerance range";

                /// <summary>
                /// A minimum length.
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// A maximum length.
                /// </summary>
                public const int Maximum = 255;

            }
            /// <summary>
            /// E52 : Controller operating voltage outside tolerance range
            /// 
            /// </summary>
            public class RotativeMetric
            {
                /// <summary>
                /// Error text message.
                /// </summary>
                public const string Default = "Controller operating voltage outside tolerance range";

                /// <summary>
                /// A minimum length.
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// A maximum length.
                /// </summary>
                public const int Maximum = 255;

            }
            /// <summary>
            /// E52 : Controller operating voltage outside tolerance range
            /// 
            /// </summary>
            public class RotativeImperial
            {
                /// <summary>
                /// Error text message.
                /// </summary>
                public const string Default = "Controller operating voltage outside tolerance range";

                /// <summary>
                /// A minimum length.
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// A maximum length.
                /// </summary>
                public const int Maximum = 255;

            }

        }

        /// <summary>
        /// E53 : Load voltage overload on the controller
        /// 
        /// </summary> 
        public class ErrortextE53
        {
            /// <summary>
            /// E53 : Load voltage overload on the controller
            /// 
            /// </summary>
            public class LinearMetric
            {
                /// <summary>
                /// Error text message.
                /// </summary>
                public const string Default = "Load voltage overload on the controller";

                /// <summary>
                /// A minimum length.
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// A maximum length.
                /// </summary>
                public const int Maximum = 255;

            }
            /// <summary>
            /// E53 : Load voltage overload on the controller
            /// 
            /// </summary>
            public class LinearImperial
            {
                /// <summary>
                /// Error text message.
                /// </summary>
                public const string Default = "Load voltage overload on the controller";

                /// <summary>
                /// A minimum length.
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// A maximum length.
                /// </summary>
                public const int Maximum = 255;

            }
            /// <summary>
            /// E53 : Load voltage overload on the controller
            /// 
            /// </summary>
            public class RotativeMetric
            {
                /// <summary>
                /// Error text message.
                /// </summary>
                public const string Default = "Load voltage overload on the controller";

                /// <summary>
                /// A minimum length.
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// A maximum length.
                /// </summary>
                public const int Maximum = 255;

            }
            /// <summary>
            /// E53 : Load voltage overload on the controller
            /// 
            /// </summary>
            public class RotativeImperial
            {
                /// <summary>
                /// Error text message.
                /// </summary>
                public const string Default = "Load voltage overload on the controller";

                /// <summary>
                /// A minimum length.
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// A maximum length.
                /// </summary>
                public const int Maximum = 255;

            }

        }

        /// <summary>
        /// E54 : Operating voltage overload on the controller
        /// 
        /// </summary> 
        public class ErrortextE54
        {
            /// <summary>
            /// E54 : Operating voltage overload on the controller
            /// 
            /// </summary>
            public class LinearMetric
            {
                /// <summary>
                /// Error text message.
                /// </summary>
                public const string Default = "Operating voltage overload on the controller";

                /// <summary>
                /// A minimum length.
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// A maximum length.
                /// </summary>
                public const int Maximum = 255;

            }
            /// <summary>
            /// E54 : Operating voltage overload on the controller
            /// 
            /// </summary>
            public class LinearImperial
            {
                /// <summary>
                /// Error text message.
                /// </summary>
                public const string Default = "Operating voltage overload on the controller";

                /// <summary>
                /// A minimum length.
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// A maximum length.
                /// </summary>
                public const int Maximum = 255;

            }
            /// <summary>
            /// E54 : Operating voltage overload on the controller
            /// 
            /// </summary>
            public class RotativeMetric
            {
                /// <summary>
                /// Error text message.
                /// </summary>
                public const string Default = "Operating voltage overload on the controller";

                /// <summary>
                /// A minimum length.
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// A maximum length.
                /// </summary>
                public const int Maximum = 255;

            }
            /// <summary>
            /// E54 : Operating voltage overload on the controller
            /// 
            /// </summary>
            public class RotativeImperial
            {
                /// <summary>
                /// Error text message.
                /// </summary>
                public const string Default = "Operating voltage overload on the controller";

                /// <summary>
                /// A minimum length.
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// A maximum length.
                /// </summary>
                public const int Maximum = 255;

            }

        }

        /// <summary>
        /// E55 : 
        /// 
        /// </summary> 
        public class ErrortextE55
        {
            /// <summary>
            /// E55 : 
            /// 
            /// </summary>
            public class LinearMetric
            {
                /// <summary>
                /// Error text message.
                /// </summary>
                public const string Default = "Unknown Error";

                /// <summary>
                /// A minimum length.
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// A maximum length.
                /// </summary>
                public const int Maximum = 255;

            }
            /// <summary>
            /// E55 : 
            /// 
            /// </summary>
            public class LinearImperial
            {
                /// <summary>
                /// Error text message.
                /// </summary>
                public const string Default = "Unknown Error";

                /// <summary>
                /// A minimum length.
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// A maximum length.
                /// </summary>
                public const int Maximum = 255;

            }
            /// <summary>
            /// E55 : 
            /// 
            /// </summary>
            public class RotativeMetric
            {
                /// <summary>
                /// Error text message.
                /// </summary>
                public const string Default = "Unknown Error";

                /// <summary>
                /// A minimum length.
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// A maximum length.
                /// </summary>
                public const int Maximum = 255;

            }
            /// <summary>
            /// E55 : 
            /// 
            /// </summary>
            public class RotativeImperial
            {
                /// <summary>
                /// Error text message.
                /// </summary>
                public const string Default = "Unknown Error";

                /// <summary>
                /// A minimum length.
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// A maximum length.
                /// </summary>
                public const int Maximum = 255;

            }

        }

        /// <summary>
        /// E56 : Supply pressure too low for homing
        /// 
        /// </summary> 
        public class ErrortextE56
        {
            /// <summary>
            /// E56 : Supply pressure too low for homing
            /// 
            /// </summary>
            public class LinearMetric
            {
                /// <summary>
                /// Error text message.
                /// </summary>
                public const string Default = "Supply pressure too low for homing";

                /// <summary>
                /// A minimum length.
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// A maximum length.
                /// </summary>
                public const int Maximum = 255;

            }
            /// <summary>
            /// E56 : Supply pressure too low for homing
            /// 
            /// </summary>
            public class LinearImperial
            {
                /// <summary>
                /// Error text message.
                /// </summary>
                public const string Default = "Supply pressure too low for homing";

                /// <summary>
                /// A minimum length.
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// A maximum length.
                /// </summary>
                public const int Maximum = 255;

            }
            /// <summary>
            /// E56 : Supply pressure too low for homing
            /// 
            /// </summary>
            public class RotativeMetric
            {
                /// <summary>
                /// Error text message.
                /// </summary>
                public const string Default = "Supply pressure too low for homing";

                /// <summary>
                /// A minimum length.
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// A maximum length.
                /// </summary>
                public const int Maximum = 255;

            }
            /// <summary>
            /// E56 : Supply pressure too low for homing
            /// 
            /// </summary>
            public class RotativeImperial
            {
                /// <summary>
                /// Error text message.
                /// </summary>
                public const string Default = "Supply pressure too low for homing";

                /// <summary>
                /// A minimum length.
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// A maximum length.
                /// </summary>
                public const int Maximum = 255;

            }

        }

        /// <summary>
        /// E57 : Timeout diagnostic interface: TORNETOR device control was deactivated
        /// 
        /// </summary> 
        public class ErrortextE57
        {
            /// <summary>
            /// E57 : Timeout diagnostic interface: TORNETOR device control was deactivated
            /// 
            /// </summary>
            public class LinearMetric
            {
                /// <summary>
                /// Error text message.
                /// </summary>
                public const string Default = "Timeout diagnostic interface: TORNETOR device control was deactivated";

                /// <summary>
                /// A minimum length.
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// A maximum length.
                /// </summary>
                public const int Maximum = 255;

            }
            /// <summary>
            /// E57 : Timeout diagnostic interface: TORNETOR device control was deactivated
            /// 
            /// </summary>
            public class LinearImperial
            {
                /// <summary>
                /// Error text message.
                /// </summary>
                public const string Default = "Timeout diagnostic interface: TORNETOR device control was deactivated";

                /// <summary>
                /// A minimum length.
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// A maximum length.
                /// </summary>
                public const int Maximum = 255;

            }
            /// <summary>
            /// E57 : Timeout diagnostic interface: TORNETOR device control was deactivated
            /// 
            /// </summary>
            public class RotativeMetric
            {
                /// <summary>
                /// Error text message.
                /// </summary>
                public const string Default = "Timeout diagnostic interface: TORNETOR device control was deactivated";

                /// <summary>
                /// A minimum length.
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// A maximum length.
                /// </summary>
                public const int Maximum = 255;

            }
            /// <summary>
            /// E57 : Timeout diagnostic interface: TORNETOR device control was deactivated
            /// 
            /// </summary>
            public class RotativeImperial
            {
                /// <summary>
                /// Error text message.
                /// </summary>
                public const string Default = "Timeout diagnostic interface: TORNETOR device control was deactivated";

                /// <summary>
                /// A minimum length.
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// A maximum length.
                /// </summary>
                public const int Maximum = 255;

            }

        }

        /// <summary>
        /// E58 : Handshake error
        /// 
        /// </summary> 
        public class ErrortextE58
        {
            /// <summary>
            /// E58 : Handshake error
            /// 
            /// </summary>
            public class LinearMetric
            {
                /// <summary>
                /// Error text message.
                /// </summary>
                public const string Default = "Handshake error";

                /// <summary>
                /// A minimum length.
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// A maximum length.
                /// </summary>
                public const int Maximum = 255;

            }
            /// <summary>
            /// E58 : Handshake error
            /// 
            /// </summary>
            public class LinearImperial
            {
                /// <summary>
                /// Error text message.
                /// </summary>
                public const string Default = "Handshake error";

                /// <summary>
                /// A minimum length.
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// A maximum length.
                /// </summary>
                public const int Maximum = 255;

            }
            /// <summary>
            /// E58 : Handshake error
            /// 
            /// </summary>
            public class RotativeMetric
            {
                /// <summary>
                /// Error text message.
                /// </summary>
                public const string Default = "Handshake error";

                /// <summary>
                /// A minimum length.
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// A maximum length.
                /// </summary>
                public const int Maximum = 255;

            }
            /// <summary>
            /// E58 : Handshake error
            /// 
            /// </summary>
            public class RotativeImperial
            {
                /// <summary>
                /// Error text message.
                /// </summary>
                public const string Default = "Handshake error";

                /// <summary>
                /// A minimum length.
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// A maximum length.
                /// </summary>
                public const int Maximum = 255;

            }

        }

        /// <summary>
        /// E59 : 
        /// 
        /// </summary> 
        public class ErrortextE59
        {
            /// <summary>
            /// E59 : 
            /// 
            /// </summary>
            public class LinearMetric
            {
                /// <summary>
                /// Error text message.
                /// </summary>
                public const string Default = "Unknown Error";

                /// <summary>
                /// A minimum length.
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// A maximum length.
                /// </summary>
                public const int Maximum = 255;

            }
            /// <summary>
            /// E59 : 
            /// 
            /// </summary>
            public class LinearImperial
            {
                /// <summary>
                /// Error text message.
                /// </summary>
                public const string Default = "Unknown Error";

                /// <summary>
                /// A minimum length.
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// A maximum length.
                /// </summary>
                public const int Maximum = 255;

            }
            /// <summary>
            /// E59 : 
            /// 
            /// </summary>
            public class RotativeMetric
            {
                /// <summary>
                /// Error text message.
                /// </summary>
                public const string Default = "Unknown Error";

                /// <summary>
                /// A minimum length.
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// A maximum length.
                /// </summary>
                public const int Maximum = 255;

            }
            /// <summary>
            /// E59 : 
            /// 
            /// </summary>
            public class RotativeImperial
            {
                /// <summary>
                /// Error text message.
                /// </summary>
                public const string Default = "Unknown Error";

                /// <summary>
                /// A minimum length.
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// A maximum length.
                /// </summary>
                public const int Maximum = 255;

            }

        }

        /// <summary>
        /// E60 : Valve not connected or communication faulty
        /// Valve control not available, the pneumatic interfaces are deactivated.
        /// </summary> 
        public class ErrortextE60
        {
            /// <summary>
            /// E60 : Valve not connected or communication faulty
            /// Valve control not available, the pneumatic interfaces are deactivated.
            /// </summary>
            public class LinearMetric
            {
                /// <summary>
                /// Error text message.
                /// </summary>
                public const string Default = "Valve not connected or communication faulty";

                /// <summary>
                /// A minimum length.
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// A maximum length.
                /// </summary>
                public const int Maximum = 255;

            }
            /// <summary>
            /// E60 : Valve not connected or communication faulty
            /// Valve control not available, the pneumatic interfaces are deactivated.
            /// </summary>
            public class LinearImperial
            {
                /// <summary>
                /// Error text message.
                /// </summary>
                public const string Default = "Valve not connected or communication faulty";

                /// <summary>
                /// A minimum length.
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// A maximum length.
                /// </summary>
                public const int Maximum = 255;

            }
            /// <summary>
            /// E60 : Valve not connected or communication faulty
            /// Valve control not available, the pneumatic interfaces are deactivated.
            /// </summary>
            public class RotativeMetric
            {
                /// <summary>
                /// Error text message.
                /// </summary>
                public const string Default = "Valve not connected or communication faulty";

                /// <summary>
                /// A minimum length.
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// A maximum length.
                /// </summary>
                public const int Maximum = 255;

            }
            /// <summary>
            /// E60 : Valve not connected or communication faulty
            /// Valve control not available, the pneumatic interfaces are deactivated.
            /// </summary>
            public class RotativeImperial
            {
                /// <summary>
                /// Error text message.
                /// </summary>
                public const string Default = "Valve not connected or communication faulty";

                /// <summary>
                /// A minimum length.
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// A maximum length.
                /// </summary>
                public const int Maximum = 255;

            }

        }

        /// <summary>
        /// E61 : Valve hardware faulty
        /// 
        /// </summary> 
        public class ErrortextE61
        {
            /// <summary>
            /// E61 : Valve hardware faulty
            /// 
            /// </summary>
            public class LinearMetric
            {
                /// <summary>
                /// Error text message.
                /// </summary>
                public const string Default = "Valve hardware faulty";

                /// <summary>
                /// A minimum length.
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// A maximum length.
                /// </summary>
                public const int Maximum = 255;

            }
            /// <summary>
            /// E61 : Valve hardware faulty
            /// 
            /// </summary>
            public class LinearImperial
            {
                /// <summary>
                /// Error text message.
                /// </summary>
                public const string Default = "Valve hardware faulty";

                /// <summary>
                /// A minimum length.
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// A maximum length.
                /// </summary>
                public const int Maximum = 255;

            }
            /// <summary>
            /// E61 : Valve hardware faulty
            /// 
            /// </summary>
            public class RotativeMetric
            {
                /// <summary>
                /// Error text message.
                /// </summary>
                public const string Default = "Valve hardware faulty";

                /// <summary>
                /// A minimum length.
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// A maximum length.
                /// </summary>
                public const int Maximum = 255;

            }
            /// <summary>
            /// E61 : Valve hardware faulty
            /// 
            /// </summary>
            public class RotativeImperial
            {
                /// <summary>
                /// Error text message.
                /// </summary>
                public const string Default = "Valve hardware faulty";

                /// <summary>
                /// A minimum length.
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// A maximum length.
                /// </summary>
                public const int Maximum = 255;

            }

        }

        /// <summary>
        /// E62 : Valve over-temperature
        /// 
        /// </summary> 
        public class ErrortextE62
        {
            /// <summary>
            /// E62 : Valve over-temperature
            /// 
            /// </summary>
            public class LinearMetric
            {
                /// <summary>
                /// Error text message.
                /// </summary>
                public const string Default = "Valve over-temperature";

                /// <summary>
                /// A minimum length.
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// A maximum length.
                /// </summary>
                public const int Maximum = 255;

            }
            /// <summary>
            /// E62 : Valve over-temperature
            /// 
            /// </summary>
            public class LinearImperial
            {
                /// <summary>
                /// Error text message.
                /// </summary>
                public const string Default = "Valve over-temperature";

                /// <summary>
                /// A minimum length.
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// A maximum length.
                /// </summary>
                public const int Maximum = 255;

            }
            /// <summary>
            /// E62 : Valve over-temperature
            /// 
            /// </summary>
            public class RotativeMetric
            {
                /// <summary>
                /// Error text message.
                /// </summary>
                public const string Default = "Valve over-temperature";

                /// <summary>
                /// A minimum length.
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// A maximum length.
                /// </summary>
                public const int Maximum = 255;

            }
            /// <summary>
            /// E62 : Valve over-temperature
            /// 
            /// </summary>
            public class RotativeImperial
            {
                /// <summary>
                /// Error text message.
                /// </summary>
                public const string Default = "Valve over-temperature";

                /// <summary>
                /// A minimum length.
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// A maximum length.
                /// </summary>
                public const int Maximum = 255;

            }

        }

        /// <summary>
        /// E63 : Valve jammed
        /// 
        /// </summary> 
        public class ErrortextE63
        {
            /// <summary>
            /// E63 : Valve jammed
            /// 
            /// </summary>
            public class LinearMetric
            {
                /// <summary>
                /// Error text message.
                /// </summary>
                public const string Default = "Valve jammed";

                /// <summary>
                /// A minimum length.
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// A maximum length.
                /// </summary>
                public const int Maximum = 255;

            }
            /// <summary>
            /// E63 : Valve jammed
            /// 
            /// </summary>
            public class LinearImperial
            {
                /// <summary>
                /// Error text message.
                /// </summary>
                public const string Default = "Valve jammed";

                /// <summary>
                /// A minimum length.
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// A maximum length.
                /// </summary>
                public const int Maximum = 255;

            }
            /// <summary>
            /// E63 : Valve jammed
            /// 
            /// </summary>
            public class RotativeMetric
            {
                /// <summary>
                /// Error text message.
                /// </summary>
                public const string Default = "Valve jammed";

                /// <summary>
                /// A minimum length.
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// A maximum length.
                /// </summary>
                public const int Maximum = 255;

            }
            /// <summary>
            /// E63 : Valve jammed
            /// 
            /// </summary>
            public class RotativeImperial
            {
                /// <summary>
                /// Error text message.
                /// </summary>
                public const string Default = "Valve jammed";

                /// <summary>
                /// A minimum length.
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// A maximum length.
                /// </summary>
                public const int Maximum = 255;

            }

        }

        /// <summary>
        /// E64 : Valve load voltage outside tolerance range
        /// 
        /// </summary> 
        public class ErrortextE64
        {
            /// <summary>
            /// E64 : Valve load voltage outside tolerance range
            /// 
            /// </summary>
            public class LinearMetric
            {
                /// <summary>
                /// Error text message.
                /// </summary>
                public const string Default = "Valve load voltage outside tolerance range";

                /// <summary>
                /// A minimum length.
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// A maximum length.
                /// </summary>
                public const int Maximum = 255;

            }
            /// <summary>
            /// E64 : Valve load voltage outside tolerance range
            /// 
            /// </summary>
            public class LinearImperial
            {
                /// <summary>
                /// Error text message.
                /// </summary>
                public const string Default = "Valve load voltage outside tolerance range";

                /// <summary>
                /// A minimum length.
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// A maximum length.
                /// </summary>
                public const int Maximum = 255;

            }
            /// <summary>
            /// E64 : Valve load voltage outside tolerance range
            /// 
            /// </summary>
            public class RotativeMetric
            {
                /// <summary>
                /// Error text message.
                /// </summary>
                public const string Default = "Valve load voltage outside tolerance range";

                /// <summary>
                /// A minimum length.
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// A maximum length.
                /// </summary>
                public const int Maximum = 255;

            }
            /// <summary>
            /// E64 : Valve load voltage outside tolerance range
            /// 
            /// </summary>
            public class RotativeImperial
            {
                /// <summary>
                /// Error text message.
                /// </summary>
                public const string Default = "Valve load voltage outside tolerance range";

                /// <summary>
                /// A minimum length.
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// A maximum length.
                /// </summary>
                public const int Maximum = 255;

            }

        }

        /// <summary>
        /// E65 : Valve operating voltage outside tolerance range
        /// 
        /// </summary> 
        public class ErrortextE65
        {
            /// <summary>
            /// E65 : Valve operating voltage outside tolerance range
            /// 
            /// </summary>
            public class LinearMetric
            {
                /// <summary>
                /// Error text message.
                /// </summary>
                public const string Default = "Valve operating voltage outside tolerance range";

                /// <summary>
                /// A minimum length.
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// A maximum length.
                /// </summary>
                public const int Maximum = 255;

            }
            /// <summary>
            /// E65 : Valve operating voltage outside tolerance range
            /// 
            /// </summary>
            public class LinearImperial
            {
                /// <summary>
                /// Error text message.
                /// </summary>
                public const string Default = "Valve operating voltage outside tolerance range";

                /// <summary>
                /// A minimum length.
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// A maximum length.
                /// </summary>
                public const int Maximum = 255;

            }
            /// <summary>
            /// E65 : Valve operating voltage outside tolerance range
            /// 
            /// </summary>
            public class RotativeMetric
            {
                /// <summary>
                /// Error text message.
                /// </summary>
                public const string Default = "Valve operating voltage outside tolerance range";

                /// <summary>
                /// A minimum length.
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// A maximum length.
                /// </summary>
                public const int Maximum = 255;

            }
            /// <summary>
            /// E65 : Valve operating voltage outside tolerance range
            /// 
            /// </summary>
            public class RotativeImperial
            {
                /// <summary>
                /// Error text message.
                /// </summary>
                public const string Default = "Valve operating voltage outside tolerance range";

                /// <summary>
                /// A minimum length.
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// A maximum length.
                /// </summary>
                public const int Maximum = 255;

            }

        }

        /// <summary>
        /// E66 : Overload at digital output of valve
        /// 
        /// </summary> 
        public class ErrortextE66
        {
            /// <summary>
            /// E66 : Overload at digital output of valve
            /// 
            /// </summary>
            public class LinearMetric
            {
                /// <summary>
                /// Error text message.
                /// </summary>
                public const string Default = "Overload at digital output of valve";

                /// <summary>
                /// A minimum length.
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// A maximum length.
                /// </summary>
                public const int Maximum = 255;

            }
            /// <summary>
            /// E66 : Overload at digital output of valve
            /// 
            /// </summary>
            public class LinearImperial
            {
                /// <summary>
                /// Error text message.
                /// </summary>
                public const string Default = "Overload at digital output of valve";

                /// <summary>
                /// A minimum length.
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// A maximum length.
                /// </summary>
                public const int Maximum = 255;

            }
            /// <summary>
            /// E66 : Overload at digital output of valve
            /// 
            /// </summary>
            public class RotativeMetric
            {
                /// <summary>
                /// Error text message.
                /// </summary>
                public const string Default = "Overload at digital output of valve";

                /// <summary>
                /// A minimum length.
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// A maximum length.
                /// </summary>
                public const int Maximum = 255;

            }
            /// <summary>
            /// E66 : Overload at digital output of valve
            /// 
            /// </summary>
            public class RotativeImperial
            {
                /// <summary>
                /// Error text message.
                /// </summary>
                public const string Default = "Overload at digital output of valve";

                /// <summary>
                /// A minimum length.
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// A maximum length.
                /// </summary>
                public const int Maximum = 255;

            }

        }

        /// <summary>
        /// E67 : Overload at 24 V supply output of valve
        /// 
        /// </summary> 
        public class ErrortextE67
        {
            /// <summary>
            /// E67 : Overload at 24 V supply output of valve
            /// 
            /// </summary>
            public class LinearMetric
            {
                /// <summary>
                /// Error text message.
                /// </summary>
                public const string Default = "Overload at 24\u00a0V supply output of valve";

                /// <summary>
                /// A minimum length.
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// A maximum length.
                /// </summary>
                public const int Maximum = 255;

            }
            /// <summary>
            /// E67 : Overload at 24 V supply output of valve
            /// 
            /// </summary>
            public class LinearImperial
            {
                /// <summary>
                /// Error text message.
                /// </summary>
                public const string Default = "Overload at 24\u00a0V supply output of valve";

                /// <summary>
                /// A minimum length.
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// A maximum length.
                /// </summary>
                public const int Maximum = 255;

            }
            /// <summary>
            /// E67 : Overload at 24 V supply output of valve
            /// 
            /// </summary>
            public class RotativeMetric
            {
                /// <summary>
                /// Error text message.
                /// </summary>
                public const string Default = "Overload at 24\u00a0V supply output of valve";

                /// <summary>
                /// A minimum length.
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// A maximum length.
                /// </summary>
                public const int Maximum = 255;

            }
            /// <summary>
            /// E67 : Overload at 24 V supply output of valve
            /// 
            /// </summary>
            public class RotativeImperial
            {
                /// <summary>
                /// Error text message.
                /// </summary>
                public const string Default = "Overload at 24\u00a0V supply output of valve";

                /// <summary>
                /// A minimum length.
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// A maximum length.
                /// </summary>
                public const int Maximum = 255;

            }

        }

        /// <summary>
        /// E68 : Preliminary warning valve over-temperature
        /// 
        /// </summary> 
        public class ErrortextE68
        {
            /// <summary>
            /// E68 : Preliminary warning valve over-temperature
            /// 
            /// </summary>
            public class LinearMetric
            {
                /// <summary>
                /// Error text message.
                /// </summary>
                public const string Default = "Preliminary warning valve over-temperature";

                /// <summary>
                /// A minimum length.
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// A maximum length.
                /// </summary>
                public const int Maximum = 255;

            }
            /// <summary>
            /// E68 : Preliminary warning valve over-temperature
            /// 
            /// </summary>
            public class LinearImperial
            {
                /// <summary>
                /// Error text message.
                /// </summary>
                public const string Default = "Preliminary warning valve over-temperature";

                /// <summary>
                /// A minimum length.
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// A maximum length.
                /// </summary>
                public const int Maximum = 255;

            }
            /// <summary>
            /// E68 : Preliminary warning valve over-temperature
            /// 
            /// </summary>
            public class RotativeMetric
            {
                /// <summary>
                /// Error text message.
                /// </summary>
                public const string Default = "Preliminary warning valve over-temperature";

                /// <summary>
                /// A minimum length.
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// A maximum length.
                /// </summary>
                public const int Maximum = 255;

            }
            /// <summary>
            /// E68 : Preliminary warning valve over-temperature
            /// 
            /// </summary>
            public class RotativeImperial
            {
                /// <summary>
                /// Error text message.
                /// </summary>
                public const string Default = "Preliminary warning valve over-temperature";

                /// <summary>
                /// A minimum length.
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// A maximum length.
                /// </summary>
                public const int Maximum = 255;

            }

        }

        /// <summary>
        /// E69 : 
        /// 
        /// </summary> 
        public class ErrortextE69
        {
            /// <summary>
            /// E69 : 
            /// 
            /// </summary>
            public class LinearMetric
            {
                /// <summary>
                /// Error text message.
                /// </summary>
                public const string Default = "Unknown Error";

                /// <summary>
                /// A minimum length.
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// A maximum length.
                /// </summary>
                public const int Maximum = 255;

            }
            /// <summary>
            /// E69 : 
            /// 
            /// </summary>
            public class LinearImperial
            {
                /// <summary>
                /// Error text message.
                /// </summary>
                public const string Default = "Unknown Error";

                /// <summary>
                /// A minimum length.
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// A maximum length.
                /// </summary>
                public const int Maximum = 255;

            }
            /// <summary>
            /// E69 : 
            /// 
            /// </summary>
            public class RotativeMetric
            {
                /// <summary>
                /// Error text message.
                /// </summary>
                public const string Default = "Unknown Error";

                /// <summary>
                /// A minimum length.
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// A maximum length.
                /// </summary>
                public const int Maximum = 255;

            }
            /// <summary>
            /// E69 : 
            /// 
            /// </summary>
            public class RotativeImperial
            {
                /// <summary>
                /// Error text message.
                /// </summary>
                public const string Default = "Unknown Error";

                /// <summary>
                /// A minimum length.
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// A maximum length.
                /// </summary>
                public const int Maximum = 255;

            }

        }

        /// <summary>
        /// E70 : 
        /// 
        /// </summary> 
        public class ErrortextE70
        {
            /// <summary>
            /// E70 : 
            /// 
            /// </summary>
            public class LinearMetric
            {
                /// <summary>
                /// Error text message.
                /// </summary>
                public const string Default = "Intern Message";

                /// <summary>
                /// A minimum length.
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// A maximum length.
                /// </summary>
                public const int Maximum = 255;

            }
            /// <summary>
            /// E70 : 
            /// 
            /// </summary>
            public class LinearImperial
            {
                /// <summary>
                /// Error text message.
                /// </summary>
                public const string Default = "Intern Message";

                /// <summary>
                /// A minimum length.
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// A maximum length.
                /// </summary>
                public const int Maximum = 255;

            }
            /// <summary>
            /// E70 : 
            /// 
            /// </summary>
            public class RotativeMetric
            {
                /// <summary>
                /// Error text message.
                /// </summary>
                public const string Default = "Intern Message";

                /// <summary>
                /// A minimum length.
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// A maximum length.
                /// </summary>
                public const int Maximum = 255;

            }
            /// <summary>
            /// E70 : 
            /// 
            /// </summary>
            public class RotativeImperial
            {
                /// <summary>
                /// Error text message.
                /// </summary>
                public const string Default = "Intern Message";

                /// <summary>
                /// A minimum length.
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// A maximum length.
                /// </summary>
                public const int Maximum = 255;

            }

        }

        /// <summary>
        /// E71 : 
        /// 
        /// </summary> 
        public class ErrortextE71
        {
            /// <summary>
            /// E71 : 
            /// 
            /// </summary>
            public class LinearMetric
            {
                /// <summary>
                /// Error text message.
                /// </summary>
                public const string Default = "Unknown Error";

                /// <summary>
                /// A minimum length.
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// A maximum length.
                /// </summary>
                public const int Maximum = 255;

            }
            /// <summary>
            /// E71 : 
            /// 
            /// </summary>
            public class LinearImperial
            {
                /// <summary>
                /// Error text message.
                /// </summary>
                public const string Default = "Unknown Error";

                /// <summary>
                /// A minimum length.
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// A maximum length.
                /// </summary>
                public const int Maximum = 255;

            }
            /// <summary>
            /// E71 : 
            /// 
            /// </summary>
            public class RotativeMetric
            {
                /// <summary>
                /// Error text message.
                /// </summary>
                public const string Default = "Unknown Error";

                /// <summary>
                /// A minimum length.
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// A maximum length.
                /// </summary>
                public const int Maximum = 255;

            }
            /// <summary>
            /// E71 : 
            /// 
            /// </summary>
            public class RotativeImperial
            {
                /// <summary>
                /// Error text message.
                /// </summary>
                public const string Default = "Unknown Error";

                /// <summary>
                /// A minimum length.
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// A maximum length.
                /// </summary>
                public const int Maximum = 255;

            }

        }

        /// <summary>
        /// E72 : System software error
        /// 
        /// </summary> 
        public class ErrortextE72
        {
            /// <summary>
            /// E72 : System software error
            /// 
            /// </summary>
            public class LinearMetric
            {
                /// <summary>
                /// Error text message.
                /// </summary>
                public const string Default = "System software error";

                /// <summary>
                /// A minimum length.
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// A maximum length.
                /// </summary>
                public const int Maximum = 255;

            }
            /// <summary>
            /// E72 : System software error
            /// 
            /// </summary>
            public class LinearImperial
            {
                /// <summary>
                /// Error text message.
                /// </summary>
                public const string Default = "System software error";

                /// <summary>
                /// A minimum length.
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// A maximum length.
                /// </summary>
                public const int Maximum = 255;

            }
            /// <summary>
            /// E72 : System software error
            /// 
            /// </summary>
            public class RotativeMetric
            {
                /// <summary>
                /// Error text message.
                /// </summary>
                public const string Default = "System software error";

                /// <summary>
                /// A minimum length.
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// A maximum length.
                /// </summary>
                public const int Maximum = 255;

            }
            /// <summary>
            /// E72 : System software error
            /// 
            /// </summary>
            public class RotativeImperial
            {
                /// <summary>
                /// Error text message.
                /// </summary>
                public const string Default = "System software error";

                /// <summary>
                /// A minimum length.
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// A maximum length.
                /// </summary>
                public const int Maximum = 255;

            }

        }

        /// <summary>
        /// E73 : Controller hardware faulty
        /// 
        /// </summary> 
        public class ErrortextE73
        {
            /// <summary>
            /// E73 : Controller hardware faulty
            /// 
            /// </summary>
            public class LinearMetric
            {
                /// <summary>
                /// Error text message.
                /// </summary>
                public const string Default = "Controller hardware faulty";

                /// <summary>
                /// A minimum length.
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// A maximum length.
                /// </summary>
                public const int Maximum = 255;

            }
            /// <summary>
            /// E73 : Controller hardware faulty
            /// 
            /// </summary>
            public class LinearImperial
            {
                /// <summary>
                /// Error text message.
                /// </summary>
                public const string Default = "Controller hardware faulty";

                /// <summary>
                /// A minimum length.
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// A maximum length.
                /// </summary>
                public const int Maximum = 255;

            }
            /// <summary>
            /// E73 : Controller hardware faulty
            /// 
            /// </summary>
            public class RotativeMetric
            {
                /// <summary>
                /// Error text message.
                /// </summary>
                public const string Default = "Controller hardware faulty";

                /// <summary>
                /// A minimum length.
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// A maximum length.
                /// </summary>
                public const int Maximum = 255;

            }
            /// <summary>
            /// E73 : Controller hardware faulty
            /// 
            /// </summary>
            public class RotativeImperial
            {
                /// <summary>
                /// Error text message.
                /// </summary>
                public const string Default = "Controller hardware faulty";

                /// <summary>
                /// A minimum length.
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// A maximum length.
                /// </summary>
                public const int Maximum = 255;

            }

        }

        /// <summary>
        /// E74 : No firmware
        /// 
        /// </summary> 
        public class ErrortextE74
        {
            /// <summary>
            /// E74 : No firmware
            /// 
            /// </summary>
            public class LinearMetric
            {
                /// <summary>
                /// Error text message.
                /// </summary>
                public const string Default = "No firmware";

                /// <summary>
                /// A minimum length.
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// A maximum length.
                /// </summary>
                public const int Maximum = 255;

            }
            /// <summary>
            /// E74 : No firmware
            /// 
            /// </summary>
            public class LinearImperial
            {
                /// <summary>
                /// Error text message.
                /// </summary>
                public const string Default = "No firmware";

                /// <summary>
                /// A minimum length.
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// A maximum length.
                /// </summary>
                public const int Maximum = 255;

            }
            /// <summary>
            /// E74 : No firmware
            /// 
            /// </summary>
            public class RotativeMetric
            {
                /// <summary>
                /// Error text message.
                /// </summary>
                public const string Default = "No firmware";

                /// <summary>
                /// A minimum length.
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// A maximum length.
                /// </summary>
                public const int Maximum = 255;

            }
            /// <summary>
            /// E74 : No firmware
            /// 
            /// </summary>
            public class RotativeImperial
            {
                /// <summary>
                /// Error text message.
                /// </summary>
                public const string Default = "No firmware";

                /// <summary>
                /// A minimum length.
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// A maximum length.
                /// </summary>
                public const int Maximum = 255;

            }

        }

        /// <summary>
        /// E75 : User data damaged
        /// 
        /// </summary> 
        public class ErrortextE75
        {
            /// <summary>
            /// E75 : User data damaged
            /// 
            /// </summary>
            public class LinearMetric
            {
                /// <summary>
                /// Error text message.
                /// </summary>
                public const string Default = "User data damaged";

                /// <summary>
                /// A minimum length.
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// A maximum length.
                /// </summary>
                public const int Maximum = 255;

            }
            /// <summary>
            /// E75 : User data damaged
            /// 
            /// </summary>
            public class LinearImperial
            {
                /// <summary>
                /// Error text message.
                /// </summary>
                public const string Default = "User data damaged";

                /// <summary>
                /// A minimum length.
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// A maximum length.
                /// </summary>
                public const int Maximum = 255;

            }
            /// <summary>
            /// E75 : User data damaged
            /// 
            /// </summary>
            public class RotativeMetric
            {
                /// <summary>
                /// Error text message.
                /// </summary>
                public const string Default = "User data damaged";

                /// <summary>
                /// A minimum length.
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// A maximum length.
                /// </summary>
                public const int Maximum = 255;

            }
            /// <summary>
            /// E75 : User data damaged
            /// 
            /// </summary>
            public class RotativeImperial
            {
                /// <summary>
                /// Error text message.
                /// </summary>
                public const string Default = "User data damaged";

                /// <summary>
                /// A minimum length.
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// A maximum length.
                /// </summary>
                public const int Maximum = 255;

            }

        }

        /// <summary>
        /// E76 : Watchdog error: possible data loss, data reset required
        /// 
        /// </summary> 
        public class ErrortextE76
        {
            /// <summary>
            /// E76 : Watchdog error: possible data loss, data reset required
            /// 
            /// </summary>
            public class LinearMetric
            {
                /// <summary>
                /// Error text message.
                /// </summary>
                public const string Default = "Watchdog error: possible data loss, data reset required";

                /// <summary>
                /// A minimum length.
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// A maximum length.
                /// </summary>
                public const int Maximum = 255;

            }
            /// <summary>
            /// E76 : Watchdog error: possible data loss, data reset required
            /// 
            /// </summary>
            public class LinearImperial
            {
                /// <summary>
                /// Error text message.
                /// </summary>
                public const string Default = "Watchdog error: possible data loss, data reset required";

                /// <summary>
                /// A minimum length.
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// A maximum length.
                /// </summary>
                public const int Maximum = 255;

            }
            /// <summary>
            /// E76 : Watchdog error: possible data loss, data reset required
            /// 
            /// </summary>
            public class RotativeMetric
            {
                /// <summary>
                /// Error text message.
                /// </summary>
                public const string Default = "Watchdog error: possible data loss, data reset required";

                /// <summary>
                /// A minimum length.
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// A maximum length.
                /// </summary>
                public const int Maximum = 255;

            }
            /// <summary>
            /// E76 : Watchdog error: possible data loss, data reset required
            /// 
            /// </summary>
            public class RotativeImperial
            {
                /// <summary>
                /// Error text message.
                /// </summary>
                public const string Default = "Watchdog error: possible data loss, data reset required";

                /// <summary>
                /// A minimum length.
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// A maximum length.
                /// </summary>
                public const int Maximum = 255;

            }

        }

        /// <summary>
        /// E77 : 
        /// 
        /// </summary> 
        public class ErrortextE77
        {
            /// <summary>
            /// E77 : 
            /// 
            /// </summary>
            public class LinearMetric
            {
                /// <summary>
                /// Error text message.
                /// </summary>
                public const string Default = "Unknown Error";

                /// <summary>
                /// A minimum length.
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// A maximum length.
                /// </summary>
                public const int Maximum = 255;

            }
            /// <summary>
            /// E77 : 
            /// 
            /// </summary>
            public class LinearImperial
            {
                /// <summary>
                /// Error text message.
                /// </summary>
                public const string Default = "Unknown Error";

                /// <summary>
                /// A minimum length.
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// A maximum length.
                /// </summary>
                public const int Maximum = 255;

            }
            /// <summary>
            /// E77 : 
            /// 
            /// </summary>
            public class RotativeMetric
            {
                /// <summary>
                /// Error text message.
                /// </summary>
                public const string Default = "Unknown Error";

                /// <summary>
                /// A minimum length.
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// A maximum length.
                /// </summary>
                public const int Maximum = 255;

            }
            /// <summary>
            /// E77 : 
            /// 
            /// </summary>
            public class RotativeImperial
            {
                /// <summary>
                /// Error text message.
                /// </summary>
                public const string Default = "Unknown Error";

                /// <summary>
                /// A minimum length.
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// A maximum length.
                /// </summary>
                public const int Maximum = 255;

            }

        }

        /// <summary>
        /// E78 : 
        /// 
        /// </summary> 
        public class ErrortextE78
        {
            /// <summary>
            /// E78 : 
            /// 
            /// </summary>
            public class LinearMetric
            {
                /// <summary>
                /// Error text message.
                /// </summary>
                public const string Default = "Unknown Error";

                /// <summary>
                /// A minimum length.
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// A maximum length.
                /// </summary>
                public const int Maximum = 255;

            }
            /// <summary>
            /// E78 : 
            /// 
            /// </summary>
            public class LinearImperial
            {
                /// <summary>
                /// Error text message.
                /// </summary>
                public const string Default = "Unknown Error";

                /// <summary>
                /// A minimum length.
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// A maximum length.
                /// </summary>
                public const int Maximum = 255;

            }
            /// <summary>
            /// E78 : 
            /// 
            /// </summary>
            public class RotativeMetric
            {
                /// <summary>
                /// Error text message.
                /// </summary>
                public const string Default = "Unknown Error";

                /// <summary>
                /// A minimum length.
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// A maximum length.
                /// </summary>
                public const int Maximum = 255;

            }
            /// <summary>
            /// E78 : 
            /// 
            /// </summary>
            public class RotativeImperial
            {
                /// <summary>
                /// Error text message.
                /// </summary>
                public const string Default = "Unknown Error";

                /// <summary>
                /// A minimum length.
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// A maximum length.
                /// </summary>
                public const int Maximum = 255;

            }

        }

        /// <summary>
        /// E79 : 
        /// 
        /// </summary> 
        public class ErrortextE79
        {
            /// <summary>
            /// E79 : 
            /// 
            /// </summary>
            public class LinearMetric
            {
                /// <summary>
                /// Error text message.
                /// </summary>
                public const string Default = "Unknown Error";

                /// <summary>
                /// A minimum length.
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// A maximum length.
                /// </summary>
                public const int Maximum = 255;

            }
            /// <summary>
            /// E79 : 
            /// 
            /// </summary>
            public class LinearImperial
            {
                /// <summary>
                /// Error text message.
                /// </summary>
                public const string Default = "Unknown Error";

                /// <summary>
                /// A minimum length.
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// A maximum length.
                /// </summary>
                public const int Maximum = 255;

            }
            /// <summary>
            /// E79 : 
            /// 
            /// </summary>
            public class RotativeMetric
            {
                /// <summary>
                /// Error text message.
                /// </summary>
                public const string Default = "Unknown Error";

                /// <summary>
                /// A minimum length.
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// A maximum length.
                /// </summary>
                public const int Maximum = 255;

            }
            /// <summary>
            /// E79 : 
            /// 
            /// </summary>
            public class RotativeImperial
            {
                /// <summary>
                /// Error text message.
                /// </summary>
                public const string Default = "Unknown Error";

                /// <summary>
                /// A minimum length.
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// A maximum length.
                /// </summary>
                public const int Maximum = 255;

            }

        }

        /// <summary>
        /// E80 : Displacement encoder not connected or communication faulty.
        /// 
        /// </summary> 
        public class ErrortextE80
        {
            /// <summary>
            /// E80 : Displacement encoder not connected or communication faulty.
            /// 
            /// </summary>
            public class LinearMetric
            {
                /// <summary>
                /// Error text message.
                /// </summary>
                public const string Default = "Displacement encoder not connected or communication faulty.";

                /// <summary>
                /// A minimum length.
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// A maximum length.
                /// </summary>
                public const int Maximum = 255;

            }
            /// <summary>
            /// E80 : Displacement encoder not connected or communication faulty.
            /// 
            /// </summary>
            public class LinearImperial
            {
                /// <summary>
                /// Error text message.
                /// </summary>
                public const string Default = "Displacement encoder not connected or communication faulty.";

                /// <summary>
                /// A minimum length.
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// A maximum length.
                /// </summary>
                public const int Maximum = 255;

            }
            /// <summary>
            /// E80 : Displacement encoder not connected or communication faulty.
            /// 
            /// </summary>
            public class RotativeMetric
            {
                /// <summary>
                /// Error text message.
                /// </summary>
                public const string Default = "Displacement encoder not connected or communication faulty.";

                /// <summary>
                /// A minimum length.
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// A maximum length.
                /// </summary>
                public const int Maximum = 255;

            }
            /// <summary>
            /// E80 : Displacement encoder not connected or communication faulty.
            /// 
            /// </summary>
            public class RotativeImperial
            {
                /// <summary>
                /// Error text message.
                /// </summary>
                public const string Default = "Displacement encoder not connected or communication faulty.";

                /// <summary>
                /// A minimum length.
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// A maximum length.
                /// </summary>
                public const int Maximum = 255;

            }

        }

        /// <summary>
        /// E81 : Hardware of the displacement encoder or sensor interface faulty
        /// 
        /// </summary> 
        public class ErrortextE81
        {
            /// <summary>
            /// E81 : Hardware of the displacement encoder or sensor interface faulty
            /// 
            /// </summary>
            public class LinearMetric
            {
                /// <summary>
                /// Error text message.
                /// </summary>
                public const string Default = "Hardware of the displacement encoder or sensor interface faulty";

                /// <summary>
                /// A minimum length.
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// A maximum length.
                /// </summary>
                public const int Maximum = 255;

            }
            /// <summary>
            /// E81 : Hardware of the displacement encoder or sensor interface faulty
            /// 
            /// </summary>
            public class LinearImperial
            {
                /// <summary>
                /// Error text message.
                /// </summary>
                public const string Default = "Hardware of the displacement encoder or sensor interface faulty";

                /// <summary>
                /// A minimum length.
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// A maximum length.
                /// </summary>
                public const int Maximum = 255;

            }
            /// <summary>
            /// E81 : Hardware of the displacement encoder or sensor interface faulty
            /// 
            /// </summary>
            public class RotativeMetric
            {
                /// <summary>
                /// Error text message.
                /// </summary>
                public const string Default = "Hardware of the displacement encoder or sensor interface faulty";

                /// <summary>
                /// A minimum length.
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// A maximum length.
                /// </summary>
                public const int Maximum = 255;

            }
            /// <summary>
            /// E81 : Hardware of the displacement encoder or sensor interface faulty
            /// 
            /// </summary>
            public class RotativeImperial
            {
                /// <summary>
                /// Error text message.
                /// </summary>
                public const string Default = "Hardware of the displacement encoder or sensor interface faulty";

                /// <summary>
                /// A minimum length.
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// A maximum length.
                /// </summary>
                public const int Maximum = 255;

            }

        }

        /// <summary>
        /// E82 : Invalid measured values or displacement encoder faulty
        /// 
        /// </summary> 
        public class ErrortextE82
        {
            /// <summary>
            /// E82 : Invalid measured values or displacement encoder faulty
            /// 
            /// </summary>
            public class LinearMetric
            {
                /// <summary>
                /// Error text message.
                /// </summary>
                public const string Default = "Invalid measured values or displacement encoder faulty";

                /// <summary>
                /// A minimum length.
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// A maximum length.
                /// </summary>
                public const int Maximum = 255;

            }
            /// <summary>
            /// E82 : Invalid measured values or displacement encoder faulty
            /// 
            /// </summary>
            public class LinearImperial
            {
                /// <summary>
                /// Error text message.
                /// </summary>
                public const string Default = "Invalid measured values or displacement encoder faulty";

                /// <summary>
                /// A minimum length.
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// A maximum length.
                /// </summary>
                public const int Maximum = 255;

            }
            /// <summary>
            /// E82 : Invalid measured values or displacement encoder faulty
            /// 
            /// </summary>
            public class RotativeMetric
            {
                /// <summary>
                /// Error text message.
                /// </summary>
                public const string Default = "Invalid measured values or displacement encoder faulty";

                /// <summary>
                /// A minimum length.
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// A maximum length.
                /// </summary>
                public const int Maximum = 255;

            }
            /// <summary>
            /// E82 : Invalid measured values or displacement encoder faulty
            /// 
            /// </summary>
            public class RotativeImperial
            {
                /// <summary>
                /// Error text message.
                /// </summary>
                public const string Default = "Invalid measured values or displacement encoder faulty";

                /// <summary>
                /// A minimum length.
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// A maximum length.
                /// </summary>
                public const int Maximum = 255;

            }

        }

        /// <summary>
        /// E83 : 
        /// 
        /// </summary> 
        public class ErrortextE83
        {
            /// <summary>
            /// E83 : 
            /// 
            /// </summary>
            public class LinearMetric
            {
                /// <summary>
                /// Error text message.
                /// </summary>
                public const string Default = "Unknown Error";

                /// <summary>
                /// A minimum length.
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// A maximum length.
                /// </summary>
                public const int Maximum = 255;

            }
            /// <summary>
            /// E83 : 
            /// 
            /// </summary>
            public class LinearImperial
            {
                /// <summary>
                /// Error text message.
                /// </summary>
                public const string Default = "Unknown Error";

                /// <summary>
                /// A minimum length.
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// A maximum length.
                /// </summary>
                public const int Maximum = 255;

            }
            /// <summary>
            /// E83 : 
            /// 
            /// </summary>
            public class RotativeMetric
            {
                /// <summary>
                /// Error text message.
                /// </summary>
                public const string Default = "Unknown Error";

                /// <summary>
                /// A minimum length.
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// A maximum length.
                /// </summary>
                public const int Maximum = 255;

            }
            /// <summary>
            /// E83 : 
            /// 
            /// </summary>
            public class RotativeImperial
            {
                /// <summary>
                /// Error text message.
                /// </summary>
                public const string Default = "Unknown Error";

                /// <summary>
                /// A minimum length.
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// A maximum length.
                /// </summary>
                public const int Maximum = 255;

            }

        }

        /// <summary>
        /// E84 : Reference position of the displacement encoder lost
        /// 
        /// </summary> 
        public class ErrortextE84
        {
            /// <summary>
            /// E84 : Reference position of the displacement encoder lost
            /// 
            /// </summary>
            public class LinearMetric
            {
                /// <summary>
                /// Error text message.
                /// </summary>
                public const string Default = "Reference position of the displacement encoder lost";

                /// <summary>
                /// A minimum length.
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// A maximum length.
                /// </summary>
                public const int Maximum = 255;

            }
            /// <summary>
            /// E84 : Reference position of the displacement encoder lost
            /// 
            /// </summary>
            public class LinearImperial
            {
                /// <summary>
                /// Error text message.
                /// </summary>
                public const string Default = "Reference position of the displacement encoder lost";

                /// <summary>
                /// A minimum length.
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// A maximum length.
                /// </summary>
                public const int Maximum = 255;

            }
            /// <summary>
            /// E84 : Reference position of the displacement encoder lost
            /// 
            /// </summary>
            public class RotativeMetric
            {
                /// <summary>
                /// Error text message.
                /// </summary>
                public const string Default = "Reference position of the displacement encoder lost";

                /// <summary>
                /// A minimum length.
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// A maximum length.
                /// </summary>
                public const int Maximum = 255;

            }
            /// <summary>
            /// E84 : Reference position of the displacement encoder lost
            /// 
            /// </summary>
            public class RotativeImperial
            {
                /// <summary>
                /// Error text message.
                /// </summary>
                public const string Default = "Reference position of the displacement encoder lost";

                /// <summary>
                /// A minimum length.
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// A maximum length.
                /// </summary>
                public const int Maximum = 255;

            }

        }

        /// <summary>
        /// E85 : Operating voltage of displacement encoder/sensor interface outside tolerance
        /// 
        /// </summary> 
        public class ErrortextE85
        {
            /// <summary>
            /// E85 : Operating voltage of displacement encoder/sensor interface outside tolerance
            /// 
            /// </summary>
            public class LinearMetric
            {
                /// <summary>
                /// Error text message.
                /// </summary>
                public const string Default = "Operating voltage of displacement encoder/sensor interface outside tolerance";

                /// <summary>
                /// A minimum length.
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// A maximum length.
                /// </summary>
                public const int Maximum = 255;

            }
            /// <summary>
            /// E85 : Operating voltage of displacement encoder/sensor interface outside tolerance
            /// 
            /// </summary>
            public class LinearImperial
            {
                /// <summary>
                /// Error text message.
                /// </summary>
                public const string Default = "Operating voltage of displacement encoder/sensor interface outside tolerance";

                /// <summary>
                /// A minimum length.
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// A maximum length.
                /// </summary>
                public const int Maximum = 255;

            }
            /// <summary>
            /// E85 : Operating voltage of displacement encoder/sensor interface outside tolerance
            /// 
            /// </summary>
            public class RotativeMetric
            {
                /// <summary>
                /// Error text message.
                /// </summary>
                public const string Default = "Operating voltage of displacement encoder/sensor interface outside tolerance";

                /// <summary>
                /// A minimum length.
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// A maximum length.
                /// </summary>
                public const int Maximum = 255;

            }
            /// <summary>
            /// E85 : Operating voltage of displacement encoder/sensor interface outside tolerance
            /// 
            /// </summary>
            public class RotativeImperial
            {
                /// <summary>
                /// Error text message.
                /// </summary>
                public const string Default = "Operating voltage of displacement encoder/sensor interface outside tolerance";

                /// <summary>
                /// A minimum length.
                /// </summary>
                public const int Minimum = 32;

                /// <summary>
                /// A maximum length.
                /// </summary>
                public const int Maximum = 255;

            }

        }

        /// <summary>
        /// E86 : 
        /// 
        /// </summary> 
        public partial class ErrortextE86
        {
        }
   }
}
