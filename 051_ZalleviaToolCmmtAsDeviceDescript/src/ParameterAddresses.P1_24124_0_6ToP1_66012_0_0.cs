using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.CmmtAs.DeviceDescription
{
    /// <summary>
    /// Provides device parameter addresses for a device.
    /// </summary>
    public static partial class ParameterAddresses
    {
        /// <summary>
        /// The object P1-24124 (ID_OPT 0,6) device parameter address.
        /// </summary>
        public static ParameterAddress P1_24124_0_6 => new ParameterAddress("UINT16", 1, 24124, 0, 6);

        /// <summary>
        /// The object P1-24124 (ID_OPT 0,7) device parameter address.
        /// </summary>
        public static ParameterAddress P1_24124_0_7 => new ParameterAddress("UINT16", 1, 24124, 0, 7);

        /// <summary>
        /// The object P1-24125 (ID_OPT 0,0) device parameter address.
        /// </summary>
        public static ParameterAddress P1_24125_0_0 => new ParameterAddress("UINT16", 1, 24125, 0, 0);

        /// <summary>
        /// The object P1-24125 (ID_OPT 0,1) device parameter address.
        /// </summary>
        public static ParameterAddress P1_24125_0_1 => new ParameterAddress("UINT16", 1, 24125, 0, 1);

        /// <summary>
        /// The object P1-24125 (ID_OPT 0,2) device parameter address.
        /// </summary>
        public static ParameterAddress P1_24125_0_2 => new ParameterAddress("UINT16", 1, 24125, 0, 2);

        /// <summary>
        /// The object P1-24125 (ID_OPT 0,3) device parameter address.
        /// </summary>
        public static ParameterAddress P1_24125_0_3 => new ParameterAddress("UINT16", 1, 24125, 0, 3);

        /// <summary>
        /// The object P1-24125 (ID_OPT 0,4) device parameter address.
        /// </summary>
        public static ParameterAddress P1_24125_0_4 => new ParameterAddress("UINT16", 1, 24125, 0, 4);

        /// <summary>
        /// The object P1-24125 (ID_OPT 0,5) device parameter address.
        /// </summary>
        public static ParameterAddress P1_24125_0_5 => new ParameterAddress("UINT16", 1, 24125, 0, 5);

        /// <summary>
        /// The object P1-24126 (ID_OPT 0,0) device parameter address.
        /// </summary>
        public static ParameterAddress P1_24126_0_0 => new ParameterAddress("UINT16", 1, 24126, 0, 0);

        /// <summary>
        /// The object P1-24126 (ID_OPT 0,1) device parameter address.
        /// </summary>
        public static ParameterAddress P1_24126_0_1 => new ParameterAddress("UINT16", 1, 24126, 0, 1);

        /// <summary>
        /// The object P1-26783 (ID_OPT 0,0) device parameter address.
        /// </summary>
        public static ParameterAddress P1_26783_0_0 => new ParameterAddress("CHAR", 1, 26783, 0, 0);

        /// <summary>
        /// The object P1-26848 (ID_OPT 0,0) device parameter address.
        /// </summary>
        public static ParameterAddress P1_26848_0_0 => new ParameterAddress("FeedForwardSink", 1, 26848, 0, 0);

        /// <summary>
        /// The object P1-26848 (ID_OPT 1,0) device parameter address.
        /// </summary>
        public static ParameterAddress P1_26848_1_0 => new ParameterAddress("FeedForwardSink", 1, 26848, 1, 0);

        /// <summary>
        /// The object P1-28120 (ID_OPT 0,0) device parameter address.
        /// </summary>
        public static ParameterAddress P1_28120_0_0 => new ParameterAddress("FLOAT32", 1, 28120, 0, 0);

        /// <summary>
        /// The object P1-28121 (ID_OPT 0,0) device parameter address.
        /// </summary>
        public static ParameterAddress P1_28121_0_0 => new ParameterAddress("FLOAT32", 1, 28121, 0, 0);

        /// <summary>
        /// The object P1-28130 (ID_OPT 0,0) device parameter address.
        /// </summary>
        public static ParameterAddress P1_28130_0_0 => new ParameterAddress("FLOAT32", 1, 28130, 0, 0);

        /// <summary>
        /// The object P1-28131 (ID_OPT 0,0) device parameter address.
        /// </summary>
        public static ParameterAddress P1_28131_0_0 => new ParameterAddress("FLOAT32", 1, 28131, 0, 0);

        /// <summary>
        /// The object P1-28180 (ID_OPT 0,0) device parameter address.
        /// </summary>
        public static ParameterAddress P1_28180_0_0 => new ParameterAddress("FLOAT32", 1, 28180, 0, 0);

        /// <summary>
        /// The object P1-28181 (ID_OPT 0,0) device parameter address.
        /// </summary>
        public static ParameterAddress P1_28181_0_0 => new ParameterAddress("FLOAT32", 1, 28181, 0, 0);

        /// <summary>
        /// The object P1-28200 (ID_OPT 0,0) device parameter address.
        /// </summary>
        public static ParameterAddress P1_28200_0_0 => new ParameterAddress("FLOAT32", 1, 28200, 0, 0);

        /// <summary>
        /// The object P1-28201 (ID_OPT 0,0) device parameter address.
        /// </summary>
        public static ParameterAddress P1_28201_0_0 => new ParameterAddress("FLOAT32", 1, 28201, 0, 0);

        /// <summary>
        /// The object P1-28230 (ID_OPT 0,0) device parameter address.
        /// </summary>
        public static ParameterAddress P1_28230_0_0 => new ParameterAddress("FLOAT32", 1, 28230, 0, 0);

        /// <summary>
        /// The object P1-28231 (ID_OPT 0,0) device parameter address.
        /// </summary>
        public static ParameterAddress P1_28231_0_0 => new ParameterAddress("FLOAT32", 1, 28231, 0, 0);

        /// <summary>
        /// The object P1-28232 (ID_OPT 0,0) device parameter address.
        /// </summary>
        public static ParameterAddress P1_28232_0_0 => new ParameterAddress("FLOAT32", 1, 28232, 0, 0);

        /// <summary>
        /// The object P1-28280 (ID_OPT 0,0) device parameter address.
        /// </summary>
        public static ParameterAddress P1_28280_0_0 => new ParameterAddress("FLOAT32", 1, 28280, 0, 0);

        /// <summary>
        /// The object P1-28281 (ID_OPT 0,0) device parameter address.
        /// </summary>
        public static ParameterAddress P1_28281_0_0 => new ParameterAddress("FLOAT32", 1, 28281, 0, 0);

        /// <summary>
        /// The object P1-28282 (ID_OPT 0,0) device parameter address.
        /// </summary>
        public static ParameterAddress P1_28282_0_0 => new ParameterAddress("FLOAT32", 1, 28282, 0, 0);

        /// <summary>
        /// The object P1-28283 (ID_OPT 0,0) device parameter address.
        /// </summary>
        public static ParameterAddress P1_28283_0_0 => new ParameterAddress("FLOAT32", 1, 28283, 0, 0);

        /// <summary>
        /// The object P1-30127 (ID_OPT 0,0) device parameter address.
        /// </summary>
        public static ParameterAddress P1_30127_0_0 => new ParameterAddress("DiagnosisLevel", 1, 30127, 0, 0);

        /// <summary>
        /// The object P1-30128 (ID_OPT 0,0) device parameter address.
        /// </summary>
        public static ParameterAddress P1_30128_0_0 => new ParameterAddress("DiagnosisOptions", 1, 30128, 0, 0);

        /// <summary>
        /// The object P1-30129 (ID_OPT 0,0) device parameter address.
        /// </summary>
        public static ParameterAddress P1_30129_0_0 => new ParameterAddress("FLOAT32", 1, 30129, 0, 0);

        /// <summary>
        /// The object P1-30130 (ID_OPT 0,0) device parameter address.
        /// </summary>
        public static ParameterAddress P1_30130_0_0 => new ParameterAddress("DiagnosisLevel", 1, 30130, 0, 0);

        /// <summary>
        /// The object P1-30131 (ID_OPT 0,0) device parameter address.
        /// </summary>
        public static ParameterAddress P1_30131_0_0 => new ParameterAddress("DiagnosisOptions", 1, 30131, 0, 0);

        /// <summary>
        /// The object P1-30132 (ID_OPT 0,0) device parameter address.
        /// </summary>
        public static ParameterAddress P1_30132_0_0 => new ParameterAddress("DiagnosisLevel", 1, 30132, 0, 0);

        /// <summary>
        /// The object P1-30133 (ID_OPT 0,0) device parameter address.
        /// </summary>
        public static ParameterAddress P1_30133_0_0 => new ParameterAddress("DiagnosisOptions", 1, 30133, 0, 0);

        /// <summary>
        /// The object P1-30134 (ID_OPT 0,0) device parameter address.
        /// </summary>
        public static ParameterAddress P1_30134_0_0 => new ParameterAddress("DiagnosisLevel", 1, 30134, 0, 0);

        /// <summary>
        /// The object P1-30135 (ID_OPT 0,0) device parameter address.
        /// </summary>
        public static ParameterAddress P1_30135_0_0 => new ParameterAddress("DiagnosisOptions", 1, 30135, 0, 0);

        /// <summary>
        /// The object P1-30136 (ID_OPT 0,0) device parameter address.
        /// </summary>
        public static ParameterAddress P1_30136_0_0 => new ParameterAddress("DiagnosisLevel", 1, 30136, 0, 0);

        /// <summary>
        /// The object P1-30137 (ID_OPT 0,0) device parameter address.
        /// </summary>
        public static ParameterAddress P1_30137_0_0 => new ParameterAddress("DiagnosisOptions", 1, 30137, 0, 0);

        /// <summary>
        /// The object P1-30138 (ID_OPT 0,0) device parameter address.
        /// </summary>
        public static ParameterAddress P1_30138_0_0 => new ParameterAddress("DiagnosisLevel", 1, 30138, 0, 0);

        /// <summary>
        /// The object P1-30139 (ID_OPT 0,0) device parameter address.
        /// </summary>
        public static ParameterAddress P1_30139_0_0 => new ParameterAddress("DiagnosisOptions", 1, 30139, 0, 0);

        /// <summary>
        /// The object P1-30140 (ID_OPT 0,0) device parameter address.
        /// </summary>
        public static ParameterAddress P1_30140_0_0 => new ParameterAddress("DiagnosisLevel", 1, 30140, 0, 0);

        /// <summary>
        /// The object P1-30141 (ID_OPT 0,0) device parameter address.
        /// </summary>
        public static ParameterAddress P1_30141_0_0 => new ParameterAddress("DiagnosisOptions", 1, 30141, 0, 0);

        /// <summary>
        /// The object P1-30142 (ID_OPT 0,0) device parameter address.
        /// </summary>
        public static ParameterAddress P1_30142_0_0 => new ParameterAddress("DiagnosisLevel", 1, 30142, 0, 0);

        /// <summary>
        /// The object P1-30143 (ID_OPT 0,0) device parameter address.
        /// </summary>
        public static ParameterAddress P1_30143_0_0 => new ParameterAddress("DiagnosisOptions", 1, 30143, 0, 0);

        /// <summary>
        /// The object P1-34234 (ID_OPT 0,0) device parameter address.
        /// </summary>
        public static ParameterAddress P1_34234_0_0 => new ParameterAddress("ProfiDriveSensorStateId", 1, 34234, 0, 0);

        /// <summary>
        /// The object P1-34234 (ID_OPT 1,0) device parameter address.
        /// </summary>
        public static ParameterAddress P1_34234_1_0 => new ParameterAddress("ProfiDriveSensorStateId", 1, 34234, 1, 0);

        /// <summary>
        /// The object P1-34235 (ID_OPT 0,0) device parameter address.
        /// </summary>
        public static ParameterAddress P1_34235_0_0 => new ParameterAddress("DiagnosisLevel", 1, 34235, 0, 0);

        /// <summary>
        /// The object P1-34235 (ID_OPT 1,0) device parameter address.
        /// </summary>
        public static ParameterAddress P1_34235_1_0 => new ParameterAddress("DiagnosisLevel", 1, 34235, 1, 0);

        /// <summary>
        /// The object P1-34236 (ID_OPT 0,0) device parameter address.
        /// </summary>
        public static ParameterAddress P1_34236_0_0 => new ParameterAddress("DiagnosisOptions", 1, 34236, 0, 0);

        /// <summary>
        /// The object P1-34236 (ID_OPT 1,0) device parameter address.
        /// </summary>
        public static ParameterAddress P1_34236_1_0 => new ParameterAddress("DiagnosisOptions", 1, 34236, 1, 0);

        /// <summary>
        /// The object P1-34237 (ID_OPT 0,0) device parameter address.
        /// </summary>
        public static ParameterAddress P1_34237_0_0 => new ParameterAddress("DiagnosisLevel", 1, 34237, 0, 0);

        /// <summary>
        /// The object P1-34237 (ID_OPT 1,0) device parameter address.
        /// </summary>
        public static ParameterAddress P1_34237_1_0 => new ParameterAddress("DiagnosisLevel", 1, 34237, 1, 0);

        /// <summary>
        /// The object P1-34238 (ID_OPT 0,0) device parameter address.
        /// </summary>
        public static ParameterAddress P1_34238_0_0 => new ParameterAddress("DiagnosisOptions", 1, 34238, 0, 0);

        /// <summary>
        /// The object P1-34238 (ID_OPT 1,0) device parameter address.
        /// </summary>
        public static ParameterAddress P1_34238_1_0 => new ParameterAddress("DiagnosisOptions", 1, 34238, 1, 0);

        /// <summary>
        /// The object P1-34239 (ID_OPT 0,0) device parameter address.
        /// </summary>
        public static ParameterAddress P1_34239_0_0 => new ParameterAddress("DiagnosisLevel", 1, 34239, 0, 0);

        /// <summary>
        /// The object P1-34239 (ID_OPT 1,0) device parameter address.
        /// </summary>
        public static ParameterAddress P1_34239_1_0 => new ParameterAddress("DiagnosisLevel", 1, 34239, 1, 0);

        /// <summary>
        /// The object P1-34240 (ID_OPT 0,0) device parameter address.
        /// </summary>
        public static ParameterAddress P1_34240_0_0 => new ParameterAddress("DiagnosisOptions", 1, 34240, 0, 0);

        /// <summary>
        /// The object P1-34240 (ID_OPT 1,0) device parameter address.
        /// </summary>
        public static ParameterAddress P1_34240_1_0 => new ParameterAddress("DiagnosisOptions", 1, 34240, 1, 0);

        /// <summary>
        /// The object P1-34241 (ID_OPT 0,0) device parameter address.
        /// </summary>
        public static ParameterAddress P1_34241_0_0 => new ParameterAddress("DiagnosisLevel", 1, 34241, 0, 0);

        /// <summary>
        /// The object P1-34241 (ID_OPT 1,0) device parameter address.
        /// </summary>
        public static ParameterAddress P1_34241_1_0 => new ParameterAddress("DiagnosisLevel", 1, 34241, 1, 0);

        /// <summary>
        /// The object P1-34242 (ID_OPT 0,0) device parameter address.
        /// </summary>
        public static ParameterAddress P1_34242_0_0 => new ParameterAddress("DiagnosisOptions", 1, 34242, 0, 0);

        /// <summary>
        /// The object P1-34242 (ID_OPT 1,0) device parameter address.
        /// </summary>
        public static ParameterAddress P1_34242_1_0 => new ParameterAddress("DiagnosisOptions", 1, 34242, 1, 0);

        /// <summary>
        /// The object P1-34243 (ID_OPT 0,0) device parameter address.
        /// </summary>
        public static ParameterAddress P1_34243_0_0 => new ParameterAddress("DiagnosisLevel", 1, 34243, 0, 0);

        /// <summary>
        /// The object P1-34243 (ID_OPT 1,0) device parameter address.
        /// </summary>
        public static ParameterAddress P1_34243_1_0 => new ParameterAddress("DiagnosisLevel", 1, 34243, 1, 0);

        /// <summary>
        /// The object P1-34244 (ID_OPT 0,0) device parameter address.
        /// </summary>
        public static ParameterAddress P1_34244_0_0 => new ParameterAddress("DiagnosisOptions", 1, 34244, 0, 0);

        /// <summary>
        /// The object P1-34244 (ID_OPT 1,0) device parameter address.
        /// </summary>
        public static ParameterAddress P1_34244_1_0 => new ParameterAddress("DiagnosisOptions", 1, 34244, 1, 0);

        /// <summary>
        /// The object P1-34245 (ID_OPT 0,0) device parameter address.
        /// </summary>
        public static ParameterAddress P1_34245_0_0 => new ParameterAddress("DiagnosisLevel", 1, 34245, 0, 0);

        /// <summary>
        /// The object P1-34245 (ID_OPT 1,0) device parameter address.
        /// </summary>
        public static ParameterAddress P1_34245_1_0 => new ParameterAddress("DiagnosisLevel", 1, 34245, 1, 0);

        /// <summary>
        /// The object P1-34246 (ID_OPT 0,0) device parameter address.
        /// </summary>
        public static ParameterAddress P1_34246_0_0 => new ParameterAddress("DiagnosisOptions", 1, 34246, 0, 0);

        /// <summary>
        /// The object P1-34246 (ID_OPT 1,0) device parameter address.
        /// </summary>
        public static ParameterAddress P1_34246_1_0 => new ParameterAddress("DiagnosisOptions", 1, 34246, 1, 0);

        /// <summary>
        /// The object P1-34247 (ID_OPT 0,0) device parameter address.
        /// </summary>
        public static ParameterAddress P1_34247_0_0 => new ParameterAddress("DiagnosisLevel", 1, 34247, 0, 0);

        /// <summary>
        /// The object P1-34247 (ID_OPT 1,0) device parameter address.
        /// </summary>
        public static ParameterAddress P1_34247_1_0 => new ParameterAddress("DiagnosisLevel", 1, 34247, 1, 0);

        /// <summary>
        /// The object P1-34248 (ID_OPT 0,0) device parameter address.
        /// </summary>
        public static ParameterAddress P1_34248_0_0 => new ParameterAddress("DiagnosisOptions", 1, 34248, 0, 0);

        /// <summary>
        /// The object P1-34248 (ID_OPT 1,0) device parameter address.
        /// </summary>
        public static ParameterAddress P1_34248_1_0 => new ParameterAddress("DiagnosisOptions", 1, 34248, 1, 0);

        /// <summary>
        /// The object P1-34249 (ID_OPT 0,0) device parameter address.
        /// </summary>
        public static ParameterAddress P1_34249_0_0 => new ParameterAddress("DiagnosisLevel", 1, 34249, 0, 0);

        /// <summary>
        /// The object P1-34249 (ID_OPT 1,0) device parameter address.
        /// </summary>
        public static ParameterAddress P1_34249_1_0 => new ParameterAddress("DiagnosisLevel", 1, 34249, 1, 0);

        /// <summary>
        /// The object P1-34250 (ID_OPT 0,0) device parameter address.
        /// </summary>
        public static ParameterAddress P1_34250_0_0 => new ParameterAddress("DiagnosisOptions", 1, 34250, 0, 0);

        /// <summary>
        /// The object P1-34250 (ID_OPT 1,0) device parameter address.
        /// </summary>
        public static ParameterAddress P1_34250_1_0 => new ParameterAddress("DiagnosisOptions", 1, 34250, 1, 0);

        /// <summary>
        /// The object P1-34251 (ID_OPT 0,0) device parameter address.
        /// </summary>
        public static ParameterAddress P1_34251_0_0 => new ParameterAddress("DiagnosisLevel", 1, 34251, 0, 0);

        /// <summary>
        /// The object P1-34251 (ID_OPT 1,0) device parameter address.
        /// </summary>
        public static ParameterAddress P1_34251_1_0 => new ParameterAddress("DiagnosisLevel", 1, 34251, 1, 0);

        /// <summary>
        /// The object P1-34252 (ID_OPT 0,0) device parameter address.
        /// </summary>
        public static ParameterAddress P1_34252_0_0 => new ParameterAddress("DiagnosisOptions", 1, 34252, 0, 0);

        /// <summary>
        /// The object P1-34252 (ID_OPT 1,0) device parameter address.
        /// </summary>
        public static ParameterAddress P1_34252_1_0 => new ParameterAddress("DiagnosisOptions", 1, 34252, 1, 0);

        /// <summary>
        /// The object P1-52675 (ID_OPT 0,0) device parameter address.
        /// </summary>
        public static ParameterAddress P1_52675_0_0 => new ParameterAddress("BOOL", 1, 52675, 0, 0);

        /// <summary>
        /// The object P1-52676 (ID_OPT 0,0) device parameter address.
        /// </summary>
        public static ParameterAddress P1_52676_0_0 => new ParameterAddress("BOOL", 1, 52676, 0, 0);

        /// <summary>
        /// The object P1-52677 (ID_OPT 0,0) device parameter address.
        /// </summary>
        public static ParameterAddress P1_52677_0_0 => new ParameterAddress("DiagnosisLevel", 1, 52677, 0, 0);

        /// <summary>
        /// The object P1-52678 (ID_OPT 0,0) device parameter address.
        /// </summary>
        public static ParameterAddress P1_52678_0_0 => new ParameterAddress("DiagnosisOptions", 1, 52678, 0, 0);

        /// <summary>
        /// The object P1-52679 (ID_OPT 0,0) device parameter address.
        /// </summary>
        public static ParameterAddress P1_52679_0_0 => new ParameterAddress("FLOAT32", 1, 52679, 0, 0);

        /// <summary>
        /// The object P1-52680 (ID_OPT 0,0) device parameter address.
        /// </summary>
        public static ParameterAddress P1_52680_0_0 => new ParameterAddress("BOOL", 1, 52680, 0, 0);

        /// <summary>
        /// The object P1-52681 (ID_OPT 0,0) device parameter address.
        /// </summary>
        public static ParameterAddress P1_52681_0_0 => new ParameterAddress("BOOL", 1, 52681, 0, 0);

        /// <summary>
        /// The object P1-52682 (ID_OPT 0,0) device parameter address.
        /// </summary>
        public static ParameterAddress P1_52682_0_0 => new ParameterAddress("DiagnosisLevel", 1, 52682, 0, 0);

        /// <summary>
        /// The object P1-52683 (ID_OPT 0,0) device parameter address.
        /// </summary>
        public static ParameterAddress P1_52683_0_0 => new ParameterAddress("DiagnosisOptions", 1, 52683, 0, 0);

        /// <summary>
        /// The object P1-66003 (ID_OPT 0,0) device parameter address.
        /// </summary>
        public static ParameterAddress P1_66003_0_0 => new ParameterAddress("UINT08", 1, 66003, 0, 0);

        /// <summary>
        /// The object P1-66008 (ID_OPT 0,0) device parameter address.
        /// </summary>
        public static ParameterAddress P1_66008_0_0 => new ParameterAddress("UINT16", 1, 66008, 0, 0);

        /// <summary>
        /// The object P1-66009 (ID_OPT 0,0) device parameter address.
        /// </summary>
        public static ParameterAddress P1_66009_0_0 => new ParameterAddress("UINT32", 1, 66009, 0, 0);

        /// <summary>
        /// The object P1-66010 (ID_OPT 0,0) device parameter address.
        /// </summary>
        public static ParameterAddress P1_66010_0_0 => new ParameterAddress("SINT08", 1, 66010, 0, 0);

        /// <summary>
        /// The object P1-66012 (ID_OPT 0,0) device parameter address.
        /// </summary>
        public static ParameterAddress P1_66012_0_0 => new ParameterAddress("SINT16", 1, 66012, 0, 0);
    }
}
