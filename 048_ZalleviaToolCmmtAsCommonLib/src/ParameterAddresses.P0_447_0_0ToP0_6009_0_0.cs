using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.CmmtAs.CommonLib
{
    /// <summary>
    /// Static class enumerating all parameter addresses
    /// </summary>
    public static partial class ParameterAddresses
    {
        /// <summary>
        /// Returns the parameter address for 'P0-447[0]'
        /// </summary>
        public static ParameterAddress P0_447_0_0
        {
            get
            {
                return new ParameterAddress("UINT16", 0, 447, 0, 0);
            }
        }

        /// <summary>
        /// Returns the parameter address for 'P0-447[1]'
        /// </summary>
        public static ParameterAddress P0_447_1_0
        {
            get
            {
                return new ParameterAddress("UINT16", 0, 447, 1, 0);
            }
        }

        /// <summary>
        /// Returns the parameter address for 'P0-448[0]'
        /// </summary>
        public static ParameterAddress P0_448_0_0
        {
            get
            {
                return new ParameterAddress("UINT16", 0, 448, 0, 0);
            }
        }

        /// <summary>
        /// Returns the parameter address for 'P0-448[1]'
        /// </summary>
        public static ParameterAddress P0_448_1_0
        {
            get
            {
                return new ParameterAddress("UINT16", 0, 448, 1, 0);
            }
        }

        /// <summary>
        /// Returns the parameter address for 'P0-449[0]'
        /// </summary>
        public static ParameterAddress P0_449_0_0
        {
            get
            {
                return new ParameterAddress("UINT16", 0, 449, 0, 0);
            }
        }

        /// <summary>
        /// Returns the parameter address for 'P0-449[1]'
        /// </summary>
        public static ParameterAddress P0_449_1_0
        {
            get
            {
                return new ParameterAddress("UINT16", 0, 449, 1, 0);
            }
        }

        /// <summary>
        /// Returns the parameter address for 'P0-4410[0]'
        /// </summary>
        public static ParameterAddress P0_4410_0_0
        {
            get
            {
                return new ParameterAddress("FLOAT32", 0, 4410, 0, 0);
            }
        }

        /// <summary>
        /// Returns the parameter address for 'P0-4410[1]'
        /// </summary>
        public static ParameterAddress P0_4410_1_0
        {
            get
            {
                return new ParameterAddress("FLOAT32", 0, 4410, 1, 0);
            }
        }

        /// <summary>
        /// Returns the parameter address for 'P0-4411[0]'
        /// </summary>
        public static ParameterAddress P0_4411_0_0
        {
            get
            {
                return new ParameterAddress("FLOAT32", 0, 4411, 0, 0);
            }
        }

        /// <summary>
        /// Returns the parameter address for 'P0-4411[1]'
        /// </summary>
        public static ParameterAddress P0_4411_1_0
        {
            get
            {
                return new ParameterAddress("FLOAT32", 0, 4411, 1, 0);
            }
        }

        /// <summary>
        /// Returns the parameter address for 'P0-4412[0]'
        /// </summary>
        public static ParameterAddress P0_4412_0_0
        {
            get
            {
                return new ParameterAddress("FLOAT32", 0, 4412, 0, 0);
            }
        }

        /// <summary>
        /// Returns the parameter address for 'P0-4412[1]'
        /// </summary>
        public static ParameterAddress P0_4412_1_0
        {
            get
            {
                return new ParameterAddress("FLOAT32", 0, 4412, 1, 0);
            }
        }

        /// <summary>
        /// Returns the parameter address for 'P0-4413[0]'
        /// </summary>
        public static ParameterAddress P0_4413_0_0
        {
            get
            {
                return new ParameterAddress("DiagnosisLevel", 0, 4413, 0, 0);
            }
        }

        /// <summary>
        /// Returns the parameter address for 'P0-4413[1]'
        /// </summary>
        public static ParameterAddress P0_4413_1_0
        {
            get
            {
                return new ParameterAddress("DiagnosisLevel", 0, 4413, 1, 0);
            }
        }

        /// <summary>
        /// Returns the parameter address for 'P0-4414[0]'
        /// </summary>
        public static ParameterAddress P0_4414_0_0
        {
            get
            {
                return new ParameterAddress("DiagnosisOptions", 0, 4414, 0, 0);
            }
        }

        /// <summary>
        /// Returns the parameter address for 'P0-4414[1]'
        /// </summary>
        public static ParameterAddress P0_4414_1_0
        {
            get
            {
                return new ParameterAddress("DiagnosisOptions", 0, 4414, 1, 0);
            }
        }

        /// <summary>
        /// Returns the parameter address for 'P0-4415[0]'
        /// </summary>
        public static ParameterAddress P0_4415_0_0
        {
            get
            {
                return new ParameterAddress("FLOAT32", 0, 4415, 0, 0);
            }
        }

        /// <summary>
        /// Returns the parameter address for 'P0-4415[1]'
        /// </summary>
        public static ParameterAddress P0_4415_1_0
        {
            get
            {
                return new ParameterAddress("FLOAT32", 0, 4415, 1, 0);
            }
        }

        /// <summary>
        /// Returns the parameter address for 'P0-4416[0]'
        /// </summary>
        public static ParameterAddress P0_4416_0_0
        {
            get
            {
                return new ParameterAddress("FLOAT32", 0, 4416, 0, 0);
            }
        }

        /// <summary>
        /// Returns the parameter address for 'P0-4416[1]'
        /// </summary>
        public static ParameterAddress P0_4416_1_0
        {
            get
            {
                return new ParameterAddress("FLOAT32", 0, 4416, 1, 0);
            }
        }

        /// <summary>
        /// Returns the parameter address for 'P0-4417[0]'
        /// </summary>
        public static ParameterAddress P0_4417_0_0
        {
            get
            {
                return new ParameterAddress("FLOAT32", 0, 4417, 0, 0);
            }
        }

        /// <summary>
        /// Returns the parameter address for 'P0-4417[1]'
        /// </summary>
        public static ParameterAddress P0_4417_1_0
        {
            get
            {
                return new ParameterAddress("FLOAT32", 0, 4417, 1, 0);
            }
        }

        /// <summary>
        /// Returns the parameter address for 'P0-4418[0]'
        /// </summary>
        public static ParameterAddress P0_4418_0_0
        {
            get
            {
                return new ParameterAddress("UINT32", 0, 4418, 0, 0);
            }
        }

        /// <summary>
        /// Returns the parameter address for 'P0-4418[1]'
        /// </summary>
        public static ParameterAddress P0_4418_1_0
        {
            get
            {
                return new ParameterAddress("UINT32", 0, 4418, 1, 0);
            }
        }

        /// <summary>
        /// Returns the parameter address for 'P0-4419[0]'
        /// </summary>
        public static ParameterAddress P0_4419_0_0
        {
            get
            {
                return new ParameterAddress("FLOAT32", 0, 4419, 0, 0);
            }
        }

        /// <summary>
        /// Returns the parameter address for 'P0-4419[1]'
        /// </summary>
        public static ParameterAddress P0_4419_1_0
        {
            get
            {
                return new ParameterAddress("FLOAT32", 0, 4419, 1, 0);
            }
        }

        /// <summary>
        /// Returns the parameter address for 'P0-4420[0]'
        /// </summary>
        public static ParameterAddress P0_4420_0_0
        {
            get
            {
                return new ParameterAddress("FLOAT32", 0, 4420, 0, 0);
            }
        }

        /// <summary>
        /// Returns the parameter address for 'P0-4420[1]'
        /// </summary>
        public static ParameterAddress P0_4420_1_0
        {
            get
            {
                return new ParameterAddress("FLOAT32", 0, 4420, 1, 0);
            }
        }

        /// <summary>
        /// Returns the parameter address for 'P0-4426[0]'
        /// </summary>
        public static ParameterAddress P0_4426_0_0
        {
            get
            {
                return new ParameterAddress("EncoderStates", 0, 4426, 0, 0);
            }
        }

        /// <summary>
        /// Returns the parameter address for 'P0-4426[1]'
        /// </summary>
        public static ParameterAddress P0_4426_1_0
        {
            get
            {
                return new ParameterAddress("EncoderStates", 0, 4426, 1, 0);
            }
        }

        /// <summary>
        /// Returns the parameter address for 'P0-4427[0]'
        /// </summary>
        public static ParameterAddress P0_4427_0_0
        {
            get
            {
                return new ParameterAddress("QuadratureEncoderFilterTime", 0, 4427, 0, 0);
            }
        }

        /// <summary>
        /// Returns the parameter address for 'P0-4427[1]'
        /// </summary>
        public static ParameterAddress P0_4427_1_0
        {
            get
            {
                return new ParameterAddress("QuadratureEncoderFilterTime", 0, 4427, 1, 0);
            }
        }

        /// <summary>
        /// Returns the parameter address for 'P0-4428[0]'
        /// </summary>
        public static ParameterAddress P0_4428_0_0
        {
            get
            {
                return new ParameterAddress("FLOAT32", 0, 4428, 0, 0);
            }
        }

        /// <summary>
        /// Returns the parameter address for 'P0-4428[1]'
        /// </summary>
        public static ParameterAddress P0_4428_1_0
        {
            get
            {
                return new ParameterAddress("FLOAT32", 0, 4428, 1, 0);
            }
        }

        /// <summary>
        /// Returns the parameter address for 'P0-4429[0]'
        /// </summary>
        public static ParameterAddress P0_4429_0_0
        {
            get
            {
                return new ParameterAddress("UINT32", 0, 4429, 0, 0);
            }
        }

        /// <summary>
        /// Returns the parameter address for 'P0-4429[1]'
        /// </summary>
        public static ParameterAddress P0_4429_1_0
        {
            get
            {
                return new ParameterAddress("UINT32", 0, 4429, 1, 0);
            }
        }

        /// <summary>
        /// Returns the parameter address for 'P0-4430[0]'
        /// </summary>
        public static ParameterAddress P0_4430_0_0
        {
            get
            {
                return new ParameterAddress("FLOAT32", 0, 4430, 0, 0);
            }
        }

        /// <summary>
        /// Returns the parameter address for 'P0-4430[1]'
        /// </summary>
        public static ParameterAddress P0_4430_1_0
        {
            get
            {
                return new ParameterAddress("FLOAT32", 0, 4430, 1, 0);
            }
        }

        /// <summary>
        /// Returns the parameter address for 'P0-4431[0]'
        /// </summary>
        public static ParameterAddress P0_4431_0_0
        {
            get
            {
                return new ParameterAddress("FLOAT32", 0, 4431, 0, 0);
            }
        }

        /// <summary>
        /// Returns the parameter address for 'P0-4431[1]'
        /// </summary>
        public static ParameterAddress P0_4431_1_0
        {
            get
            {
                return new ParameterAddress("FLOAT32", 0, 4431, 1, 0);
            }
        }

        /// <summary>
        /// Returns the parameter address for 'P0-4432[0]'
        /// </summary>
        public static ParameterAddress P0_4432_0_0
        {
            get
            {
                return new ParameterAddress("FLOAT32", 0, 4432, 0, 0);
            }
        }

        /// <summary>
        /// Returns the parameter address for 'P0-4432[1]'
        /// </summary>
        public static ParameterAddress P0_4432_1_0
        {
            get
            {
                return new ParameterAddress("FLOAT32", 0, 4432, 1, 0);
            }
        }

        /// <summary>
        /// Returns the parameter address for 'P0-4433[0]'
        /// </summary>
        public static ParameterAddress P0_4433_0_0
        {
            get
            {
                return new ParameterAddress("DiagnosisLevel", 0, 4433, 0, 0);
            }
        }

        /// <summary>
        /// Returns the parameter address for 'P0-4433[1]'
        /// </summary>
        public static ParameterAddress P0_4433_1_0
        {
            get
            {
                return new ParameterAddress("DiagnosisLevel", 0, 4433, 1, 0);
            }
        }

        /// <summary>
        /// Returns the parameter address for 'P0-4434[0]'
        /// </summary>
        public static ParameterAddress P0_4434_0_0
        {
            get
            {
                return new ParameterAddress("DiagnosisOptions", 0, 4434, 0, 0);
            }
        }

        /// <summary>
        /// Returns the parameter address for 'P0-4434[1]'
        /// </summary>
        public static ParameterAddress P0_4434_1_0
        {
            get
            {
                return new ParameterAddress("DiagnosisOptions", 0, 4434, 1, 0);
            }
        }

        /// <summary>
        /// Returns the parameter address for 'P0-7534[0]'
        /// </summary>
        public static ParameterAddress P0_7534_0_0
        {
            get
            {
                return new ParameterAddress("SINT64", 0, 7534, 0, 0);
            }
        }

        /// <summary>
        /// Returns the parameter address for 'P0-7535[0]'
        /// </summary>
        public static ParameterAddress P0_7535_0_0
        {
            get
            {
                return new ParameterAddress("SINT64", 0, 7535, 0, 0);
            }
        }

        /// <summary>
        /// Returns the parameter address for 'P0-920[0]'
        /// </summary>
        public static ParameterAddress P0_920_0_0
        {
            get
            {
                return new ParameterAddress("FLOAT32", 0, 920, 0, 0);
            }
        }

        /// <summary>
        /// Returns the parameter address for 'P0-921[0]'
        /// </summary>
        public static ParameterAddress P0_921_0_0
        {
            get
            {
                return new ParameterAddress("MonitorStatus", 0, 921, 0, 0);
            }
        }

        /// <summary>
        /// Returns the parameter address for 'P0-922[0]'
        /// </summary>
        public static ParameterAddress P0_922_0_0
        {
            get
            {
                return new ParameterAddress("DiagnosisLevel", 0, 922, 0, 0);
            }
        }

        /// <summary>
        /// Returns the parameter address for 'P0-923[0]'
        /// </summary>
        public static ParameterAddress P0_923_0_0
        {
            get
            {
                return new ParameterAddress("DiagnosisOptions", 0, 923, 0, 0);
            }
        }

        /// <summary>
        /// Returns the parameter address for 'P0-924[0]'
        /// </summary>
        public static ParameterAddress P0_924_0_0
        {
            get
            {
                return new ParameterAddress("DiagnosisLevel", 0, 924, 0, 0);
            }
        }

        /// <summary>
        /// Returns the parameter address for 'P0-925[0]'
        /// </summary>
        public static ParameterAddress P0_925_0_0
        {
            get
            {
                return new ParameterAddress("DiagnosisOptions", 0, 925, 0, 0);
            }
        }

        /// <summary>
        /// Returns the parameter address for 'P0-926[0]'
        /// </summary>
        public static ParameterAddress P0_926_0_0
        {
            get
            {
                return new ParameterAddress("DiagnosisLevel", 0, 926, 0, 0);
            }
        }

        /// <summary>
        /// Returns the parameter address for 'P0-927[0]'
        /// </summary>
        public static ParameterAddress P0_927_0_0
        {
            get
            {
                return new ParameterAddress("DiagnosisOptions", 0, 927, 0, 0);
            }
        }

        /// <summary>
        /// Returns the parameter address for 'P0-928[0]'
        /// </summary>
        public static ParameterAddress P0_928_0_0
        {
            get
            {
                return new ParameterAddress("DiagnosisLevel", 0, 928, 0, 0);
            }
        }

        /// <summary>
        /// Returns the parameter address for 'P0-929[0]'
        /// </summary>
        public static ParameterAddress P0_929_0_0
        {
            get
            {
                return new ParameterAddress("DiagnosisOptions", 0, 929, 0, 0);
            }
        }

        /// <summary>
        /// Returns the parameter address for 'P0-930[0]'
        /// </summary>
        public static ParameterAddress P0_930_0_0
        {
            get
            {
                return new ParameterAddress("FLOAT32", 0, 930, 0, 0);
            }
        }

        /// <summary>
        /// Returns the parameter address for 'P0-931[0]'
        /// </summary>
        public static ParameterAddress P0_931_0_0
        {
            get
            {
                return new ParameterAddress("MonitorStatus", 0, 931, 0, 0);
            }
        }

        /// <summary>
        /// Returns the parameter address for 'P0-932[0]'
        /// </summary>
        public static ParameterAddress P0_932_0_0
        {
            get
            {
                return new ParameterAddress("DiagnosisLevel", 0, 932, 0, 0);
            }
        }

        /// <summary>
        /// Returns the parameter address for 'P0-933[0]'
        /// </summary>
        public static ParameterAddress P0_933_0_0
        {
            get
            {
                return new ParameterAddress("DiagnosisOptions", 0, 933, 0, 0);
            }
        }

        /// <summary>
        /// Returns the parameter address for 'P0-934[0]'
        /// </summary>
        public static ParameterAddress P0_934_0_0
        {
            get
            {
                return new ParameterAddress("DiagnosisLevel", 0, 934, 0, 0);
            }
        }

        /// <summary>
        /// Returns the parameter address for 'P0-935[0]'
        /// </summary>
        public static ParameterAddress P0_935_0_0
        {
            get
            {
                return new ParameterAddress("DiagnosisOptions", 0, 935, 0, 0);
            }
        }

        /// <summary>
        /// Returns the parameter address for 'P0-936[0]'
        /// </summary>
        public static ParameterAddress P0_936_0_0
        {
            get
            {
                return new ParameterAddress("DiagnosisLevel", 0, 936, 0, 0);
            }
        }

        /// <summary>
        /// Returns the parameter address for 'P0-937[0]'
        /// </summary>
        public static ParameterAddress P0_937_0_0
        {
            get
            {
                return new ParameterAddress("DiagnosisOptions", 0, 937, 0, 0);
            }
        }

        /// <summary>
        /// Returns the parameter address for 'P0-938[0]'
        /// </summary>
        public static ParameterAddress P0_938_0_0
        {
            get
            {
                return new ParameterAddress("DiagnosisLevel", 0, 938, 0, 0);
            }
        }

        /// <summary>
        /// Returns the parameter address for 'P0-939[0]'
        /// </summary>
        public static ParameterAddress P0_939_0_0
        {
            get
            {
                return new ParameterAddress("DiagnosisOptions", 0, 939, 0, 0);
            }
        }

        /// <summary>
        /// Returns the parameter address for 'P0-9310[0]'
        /// </summary>
        public static ParameterAddress P0_9310_0_0
        {
            get
            {
                return new ParameterAddress("FLOAT32", 0, 9310, 0, 0);
            }
        }

        /// <summary>
        /// Returns the parameter address for 'P0-9311[0]'
        /// </summary>
        public static ParameterAddress P0_9311_0_0
        {
            get
            {
                return new ParameterAddress("FLOAT32", 0, 9311, 0, 0);
            }
        }

        /// <summary>
        /// Returns the parameter address for 'P0-9312[0]'
        /// </summary>
        public static ParameterAddress P0_9312_0_0
        {
            get
            {
                return new ParameterAddress("FLOAT32", 0, 9312, 0, 0);
            }
        }

        /// <summary>
        /// Returns the parameter address for 'P0-9313[0]'
        /// </summary>
        public static ParameterAddress P0_9313_0_0
        {
            get
            {
                return new ParameterAddress("FLOAT32", 0, 9313, 0, 0);
            }
        }

        /// <summary>
        /// Returns the parameter address for 'P0-9314[0]'
        /// </summary>
        public static ParameterAddress P0_9314_0_0
        {
            get
            {
                return new ParameterAddress("FLOAT32", 0, 9314, 0, 0);
            }
        }

        /// <summary>
        /// Returns the parameter address for 'P0-9315[0]'
        /// </summary>
        public static ParameterAddress P0_9315_0_0
        {
            get
            {
                return new ParameterAddress("FLOAT32", 0, 9315, 0, 0);
            }
        }

        /// <summary>
        /// Returns the parameter address for 'P0-9316[0]'
        /// </summary>
        public static ParameterAddress P0_9316_0_0
        {
            get
            {
                return new ParameterAddress("FLOAT32", 0, 9316, 0, 0);
            }
        }

        /// <summary>
        /// Returns the parameter address for 'P0-9317[0]'
        /// </summary>
        public static ParameterAddress P0_9317_0_0
        {
            get
            {
                return new ParameterAddress("FLOAT32", 0, 9317, 0, 0);
            }
        }

        /// <summary>
        /// Returns the parameter address for 'P0-9318[0]'
        /// </summary>
        public static ParameterAddress P0_9318_0_0
        {
            get
            {
                return new ParameterAddress("FLOAT32", 0, 9318, 0, 0);
            }
        }

        /// <summary>
        /// Returns the parameter address for 'P0-9319[0]'
        /// </summary>
        public static ParameterAddress P0_9319_0_0
        {
            get
            {
                return new ParameterAddress("FLOAT32", 0, 9319, 0, 0);
            }
        }

        /// <summary>
        /// Returns the parameter address for 'P0-9320[0]'
        /// </summary>
        public static ParameterAddress P0_9320_0_0
        {
            get
            {
                return new ParameterAddress("FLOAT32", 0, 9320, 0, 0);
            }
        }

        /// <summary>
        /// Returns the parameter address for 'P0-9321[0]'
        /// </summary>
        public static ParameterAddress P0_9321_0_0
        {
            get
            {
                return new ParameterAddress("FLOAT32", 0, 9321, 0, 0);
            }
        }

        /// <summary>
        /// Returns the parameter address for 'P0-9322[0]'
        /// </summary>
        public static ParameterAddress P0_9322_0_0
        {
            get
            {
                return new ParameterAddress("FLOAT32", 0, 9322, 0, 0);
            }
        }

        /// <summary>
        /// Returns the parameter address for 'P0-9323[0]'
        /// </summary>
        public static ParameterAddress P0_9323_0_0
        {
            get
            {
                return new ParameterAddress("FLOAT32", 0, 9323, 0, 0);
            }
        }

        /// <summary>
        /// Returns the parameter address for 'P0-9324[0]'
        /// </summary>
        public static ParameterAddress P0_9324_0_0
        {
            get
            {
                return new ParameterAddress("FLOAT32", 0, 9324, 0, 0);
            }
        }

        /// <summary>
        /// Returns the parameter address for 'P0-9325[0]'
        /// </summary>
        public static ParameterAddress P0_9325_0_0
        {
            get
            {
                return new ParameterAddress("FLOAT32", 0, 9325, 0, 0);
            }
        }

        /// <summary>
        /// Returns the parameter address for 'P0-340[0]'
        /// </summary>
        public static ParameterAddress P0_340_0_0
        {
            get
            {
                return new ParameterAddress("TraceType", 0, 340, 0, 0);
            }
        }

        /// <summary>
        /// Returns the parameter address for 'P0-341[0]'
        /// </summary>
        public static ParameterAddress P0_341_0_0
        {
            get
            {
                return new ParameterAddress("TriggerType", 0, 341, 0, 0);
            }
        }

        /// <summary>
        /// Returns the parameter address for 'P0-3400[0]'
        /// </summary>
        public static ParameterAddress P0_3400_0_0
        {
            get
            {
                return new ParameterAddress("TraceState", 0, 3400, 0, 0);
            }
        }

        /// <summary>
        /// Returns the parameter address for 'P0-3401[0]'
        /// </summary>
        public static ParameterAddress P0_3401_0_0
        {
            get
            {
                return new ParameterAddress("TriggerType", 0, 3401, 0, 0);
            }
        }

        /// <summary>
        /// Returns the parameter address for 'P0-3402[0]'
        /// </summary>
        public static ParameterAddress P0_3402_0_0
        {
            get
            {
                return new ParameterAddress("TraceType", 0, 3402, 0, 0);
            }
        }

        /// <summary>
        /// Returns the parameter address for 'P0-6000[0]'
        /// </summary>
        public static ParameterAddress P0_6000_0_0
        {
            get
            {
                return new ParameterAddress("UINT16", 0, 6000, 0, 0);
            }
        }

        /// <summary>
        /// Returns the parameter address for 'P0-6001[0]'
        /// </summary>
        public static ParameterAddress P0_6001_0_0
        {
            get
            {
                return new ParameterAddress("UINT32", 0, 6001, 0, 0);
            }
        }

        /// <summary>
        /// Returns the parameter address for 'P0-6002[0]'
        /// </summary>
        public static ParameterAddress P0_6002_0_0
        {
            get
            {
                return new ParameterAddress("UINT16", 0, 6002, 0, 0);
            }
        }

        /// <summary>
        /// Returns the parameter address for 'P0-6003[0]'
        /// </summary>
        public static ParameterAddress P0_6003_0_0
        {
            get
            {
                return new ParameterAddress("UINT16", 0, 6003, 0, 0);
            }
        }

        /// <summary>
        /// Returns the parameter address for 'P0-6004[0]'
        /// </summary>
        public static ParameterAddress P0_6004_0_0
        {
            get
            {
                return new ParameterAddress("TriggerEvent", 0, 6004, 0, 0);
            }
        }

        /// <summary>
        /// Returns the parameter address for 'P0-6006[0]'
        /// </summary>
        public static ParameterAddress P0_6006_0_0
        {
            get
            {
                return new ParameterAddress("UINT16", 0, 6006, 0, 0);
            }
        }

        /// <summary>
        /// Returns the parameter address for 'P0-6007[0]'
        /// </summary>
        public static ParameterAddress P0_6007_0_0
        {
            get
            {
                return new ParameterAddress("UINT32", 0, 6007, 0, 0);
            }
        }

        /// <summary>
        /// Returns the parameter address for 'P0-6008[0]'
        /// </summary>
        public static ParameterAddress P0_6008_0_0
        {
            get
            {
                return new ParameterAddress("UINT16", 0, 6008, 0, 0);
            }
        }

        /// <summary>
        /// Returns the parameter address for 'P0-6009[0]'
        /// </summary>
        public static ParameterAddress P0_6009_0_0
        {
            get
            {
                return new ParameterAddress("UINT16", 0, 6009, 0, 0);
            }
        }
    }
}
