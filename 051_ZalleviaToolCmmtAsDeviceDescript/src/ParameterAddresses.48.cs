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
        public static ParameterAddress P1_24124_0_6 => new ParameterAddress(dataType: "UINT16", objectgroup: 1, objectId: 24124, arrayIndex: 0, fieldIndex: 6);

        /// <summary>
        /// The object P1-24124 (ID_OPT 0,7) device parameter address.
        /// </summary>
        public static ParameterAddress P1_24124_0_7 => new ParameterAddress(dataType: "UINT16", objectgroup: 1, objectId: 24124, arrayIndex: 0, fieldIndex: 7);

        /// <summary>
        /// The object P1-24125 (ID_OPT 0,0) device parameter address.
        /// </summary>
        public static ParameterAddress P1_24125_0_0 => new ParameterAddress(dataType: "UINT16", objectgroup: 1, objectId: 24125, arrayIndex: 0, fieldIndex: 0);

        /// <summary>
        /// The object P1-24125 (ID_OPT 0,1) device parameter address.
        /// </summary>
        public static ParameterAddress P1_24125_0_1 => new ParameterAddress(dataType: "UINT16", objectgroup: 1, objectId: 24125, arrayIndex: 0, fieldIndex: 1);

        /// <summary>
        /// The object P1-24125 (ID_OPT 0,2) device parameter address.
        /// </summary>
        public static ParameterAddress P1_24125_0_2 => new ParameterAddress(dataType: "UINT16", objectgroup: 1, objectId: 24125, arrayIndex: 0, fieldIndex: 2);

        /// <summary>
        /// The object P1-24125 (ID_OPT 0,3) device parameter address.
        /// </summary>
        public static ParameterAddress P1_24125_0_3 => new ParameterAddress(dataType: "UINT16", objectgroup: 1, objectId: 24125, arrayIndex: 0, fieldIndex: 3);

        /// <summary>
        /// The object P1-24125 (ID_OPT 0,4) device parameter address.
        /// </summary>
        public static ParameterAddress P1_24125_0_4 => new ParameterAddress(dataType: "UINT16", objectgroup: 1, objectId: 24125, arrayIndex: 0, fieldIndex: 4);

        /// <summary>
        /// The object P1-24125 (ID_OPT 0,5) device parameter address.
        /// </summary>
        public static ParameterAddress P1_24125_0_5 => new ParameterAddress(dataType: "UINT16", objectgroup: 1, objectId: 24125, arrayIndex: 0, fieldIndex: 5);

        /// <summary>
        /// The object P1-24126 (ID_OPT 0,0) device parameter address.
        /// </summary>
        public static ParameterAddress P1_24126_0_0 => new ParameterAddress(dataType: "UINT16", objectgroup: 1, objectId: 24126, arrayIndex: 0, fieldIndex: 0);

        /// <summary>
        /// The object P1-24126 (ID_OPT 0,1) device parameter address.
        /// </summary>
        public static ParameterAddress P1_24126_0_1 => new ParameterAddress(dataType: "UINT16", objectgroup: 1, objectId: 24126, arrayIndex: 0, fieldIndex: 1);

        /// <summary>
        /// The object P1-26783 (ID_OPT 0,0) device parameter address.
        /// </summary>
        public static ParameterAddress P1_26783_0_0 => new ParameterAddress(dataType: "CHAR", objectgroup: 1, objectId: 26783, arrayIndex: 0, fieldIndex: 0);

        /// <summary>
        /// The object P1-26848 (ID_OPT 0,0) device parameter address.
        /// </summary>
        public static ParameterAddress P1_26848_0_0 => new ParameterAddress(dataType: "FeedForwardSink", objectgroup: 1, objectId: 26848, arrayIndex: 0, fieldIndex: 0);

        /// <summary>
        /// The object P1-26848 (ID_OPT 1,0) device parameter address.
        /// </summary>
        public static ParameterAddress P1_26848_1_0 => new ParameterAddress(dataType: "FeedForwardSink", objectgroup: 1, objectId: 26848, arrayIndex: 1, fieldIndex: 0);

        /// <summary>
        /// The object P1-28120 (ID_OPT 0,0) device parameter address.
        /// </summary>
        public static ParameterAddress P1_28120_0_0 => new ParameterAddress(dataType: "FLOAT32", objectgroup: 1, objectId: 28120, arrayIndex: 0, fieldIndex: 0);

        /// <summary>
        /// The object P1-28121 (ID_OPT 0,0) device parameter address.
        /// </summary>
        public static ParameterAddress P1_28121_0_0 => new ParameterAddress(dataType: "FLOAT32", objectgroup: 1, objectId: 28121, arrayIndex: 0, fieldIndex: 0);

        /// <summary>
        /// The object P1-28130 (ID_OPT 0,0) device parameter address.
        /// </summary>
        public static ParameterAddress P1_28130_0_0 => new ParameterAddress(dataType: "FLOAT32", objectgroup: 1, objectId: 28130, arrayIndex: 0, fieldIndex: 0);

        /// <summary>
        /// The object P1-28131 (ID_OPT 0,0) device parameter address.
        /// </summary>
        public static ParameterAddress P1_28131_0_0 => new ParameterAddress(dataType: "FLOAT32", objectgroup: 1, objectId: 28131, arrayIndex: 0, fieldIndex: 0);

        /// <summary>
        /// The object P1-28180 (ID_OPT 0,0) device parameter address.
        /// </summary>
        public static ParameterAddress P1_28180_0_0 => new ParameterAddress(dataType: "FLOAT32", objectgroup: 1, objectId: 28180, arrayIndex: 0, fieldIndex: 0);

        /// <summary>
        /// The object P1-28181 (ID_OPT 0,0) device parameter address.
        /// </summary>
        public static ParameterAddress P1_28181_0_0 => new ParameterAddress(dataType: "FLOAT32", objectgroup: 1, objectId: 28181, arrayIndex: 0, fieldIndex: 0);

        /// <summary>
        /// The object P1-28200 (ID_OPT 0,0) device parameter address.
        /// </summary>
        public static ParameterAddress P1_28200_0_0 => new ParameterAddress(dataType: "FLOAT32", objectgroup: 1, objectId: 28200, arrayIndex: 0, fieldIndex: 0);

        /// <summary>
        /// The object P1-28201 (ID_OPT 0,0) device parameter address.
        /// </summary>
        public static ParameterAddress P1_28201_0_0 => new ParameterAddress(dataType: "FLOAT32", objectgroup: 1, objectId: 28201, arrayIndex: 0, fieldIndex: 0);

        /// <summary>
        /// The object P1-28230 (ID_OPT 0,0) device parameter address.
        /// </summary>
        public static ParameterAddress P1_28230_0_0 => new ParameterAddress(dataType: "FLOAT32", objectgroup: 1, objectId: 28230, arrayIndex: 0, fieldIndex: 0);

        /// <summary>
        /// The object P1-28231 (ID_OPT 0,0) device parameter address.
        /// </summary>
        public static ParameterAddress P1_28231_0_0 => new ParameterAddress(dataType: "FLOAT32", objectgroup: 1, objectId: 28231, arrayIndex: 0, fieldIndex: 0);

        /// <summary>
        /// The object P1-28232 (ID_OPT 0,0) device parameter address.
        /// </summary>
        public static ParameterAddress P1_28232_0_0 => new ParameterAddress(dataType: "FLOAT32", objectgroup: 1, objectId: 28232, arrayIndex: 0, fieldIndex: 0);

        /// <summary>
        /// The object P1-28280 (ID_OPT 0,0) device parameter address.
        /// </summary>
        public static ParameterAddress P1_28280_0_0 => new ParameterAddress(dataType: "FLOAT32", objectgroup: 1, objectId: 28280, arrayIndex: 0, fieldIndex: 0);

        /// <summary>
        /// The object P1-28281 (ID_OPT 0,0) device parameter address.
        /// </summary>
        public static ParameterAddress P1_28281_0_0 => new ParameterAddress(dataType: "FLOAT32", objectgroup: 1, objectId: 28281, arrayIndex: 0, fieldIndex: 0);

        /// <summary>
        /// The object P1-28282 (ID_OPT 0,0) device parameter address.
        /// </summary>
        public static ParameterAddress P1_28282_0_0 => new ParameterAddress(dataType: "FLOAT32", objectgroup: 1, objectId: 28282, arrayIndex: 0, fieldIndex: 0);

        /// <summary>
        /// The object P1-28283 (ID_OPT 0,0) device parameter address.
        /// </summary>
        public static ParameterAddress P1_28283_0_0 => new ParameterAddress(dataType: "FLOAT32", objectgroup: 1, objectId: 28283, arrayIndex: 0, fieldIndex: 0);

        /// <summary>
        /// The object P1-30127 (ID_OPT 0,0) device parameter address.
        /// </summary>
        public static ParameterAddress P1_30127_0_0 => new ParameterAddress(dataType: "DiagnosisLevel", objectgroup: 1, objectId: 30127, arrayIndex: 0, fieldIndex: 0);

        /// <summary>
        /// The object P1-30128 (ID_OPT 0,0) device parameter address.
        /// </summary>
        public static ParameterAddress P1_30128_0_0 => new ParameterAddress(dataType: "DiagnosisOptions", objectgroup: 1, objectId: 30128, arrayIndex: 0, fieldIndex: 0);

        /// <summary>
        /// The object P1-30129 (ID_OPT 0,0) device parameter address.
        /// </summary>
        public static ParameterAddress P1_30129_0_0 => new ParameterAddress(dataType: "FLOAT32", objectgroup: 1, objectId: 30129, arrayIndex: 0, fieldIndex: 0);

        /// <summary>
        /// The object P1-30130 (ID_OPT 0,0) device parameter address.
        /// </summary>
        public static ParameterAddress P1_30130_0_0 => new ParameterAddress(dataType: "DiagnosisLevel", objectgroup: 1, objectId: 30130, arrayIndex: 0, fieldIndex: 0);

        /// <summary>
        /// The object P1-30131 (ID_OPT 0,0) device parameter address.
        /// </summary>
        public static ParameterAddress P1_30131_0_0 => new ParameterAddress(dataType: "DiagnosisOptions", objectgroup: 1, objectId: 30131, arrayIndex: 0, fieldIndex: 0);

        /// <summary>
        /// The object P1-30132 (ID_OPT 0,0) device parameter address.
        /// </summary>
        public static ParameterAddress P1_30132_0_0 => new ParameterAddress(dataType: "DiagnosisLevel", objectgroup: 1, objectId: 30132, arrayIndex: 0, fieldIndex: 0);

        /// <summary>
        /// The object P1-30133 (ID_OPT 0,0) device parameter address.
        /// </summary>
        public static ParameterAddress P1_30133_0_0 => new ParameterAddress(dataType: "DiagnosisOptions", objectgroup: 1, objectId: 30133, arrayIndex: 0, fieldIndex: 0);

        /// <summary>
        /// The object P1-30134 (ID_OPT 0,0) device parameter address.
        /// </summary>
        public static ParameterAddress P1_30134_0_0 => new ParameterAddress(dataType: "DiagnosisLevel", objectgroup: 1, objectId: 30134, arrayIndex: 0, fieldIndex: 0);

        /// <summary>
        /// The object P1-30135 (ID_OPT 0,0) device parameter address.
        /// </summary>
        public static ParameterAddress P1_30135_0_0 => new ParameterAddress(dataType: "DiagnosisOptions", objectgroup: 1, objectId: 30135, arrayIndex: 0, fieldIndex: 0);

        /// <summary>
        /// The object P1-30136 (ID_OPT 0,0) device parameter address.
        /// </summary>
        public static ParameterAddress P1_30136_0_0 => new ParameterAddress(dataType: "DiagnosisLevel", objectgroup: 1, objectId: 30136, arrayIndex: 0, fieldIndex: 0);

        /// <summary>
        /// The object P1-30137 (ID_OPT 0,0) device parameter address.
        /// </summary>
        public static ParameterAddress P1_30137_0_0 => new ParameterAddress(dataType: "DiagnosisOptions", objectgroup: 1, objectId: 30137, arrayIndex: 0, fieldIndex: 0);

        /// <summary>
        /// The object P1-30138 (ID_OPT 0,0) device parameter address.
        /// </summary>
        public static ParameterAddress P1_30138_0_0 => new ParameterAddress(dataType: "DiagnosisLevel", objectgroup: 1, objectId: 30138, arrayIndex: 0, fieldIndex: 0);

        /// <summary>
        /// The object P1-30139 (ID_OPT 0,0) device parameter address.
        /// </summary>
        public static ParameterAddress P1_30139_0_0 => new ParameterAddress(dataType: "DiagnosisOptions", objectgroup: 1, objectId: 30139, arrayIndex: 0, fieldIndex: 0);

        /// <summary>
        /// The object P1-30140 (ID_OPT 0,0) device parameter address.
        /// </summary>
        public static ParameterAddress P1_30140_0_0 => new ParameterAddress(dataType: "DiagnosisLevel", objectgroup: 1, objectId: 30140, arrayIndex: 0, fieldIndex: 0);

        /// <summary>
        /// The object P1-30141 (ID_OPT 0,0) device parameter address.
        /// </summary>
        public static ParameterAddress P1_30141_0_0 => new ParameterAddress(dataType: "DiagnosisOptions", objectgroup: 1, objectId: 30141, arrayIndex: 0, fieldIndex: 0);

        /// <summary>
        /// The object P1-30142 (ID_OPT 0,0) device parameter address.
        /// </summary>
        public static ParameterAddress P1_30142_0_0 => new ParameterAddress(dataType: "DiagnosisLevel", objectgroup: 1, objectId: 30142, arrayIndex: 0, fieldIndex: 0);

        /// <summary>
        /// The object P1-30143 (ID_OPT 0,0) device parameter address.
        /// </summary>
        public static ParameterAddress P1_30143_0_0 => new ParameterAddress(dataType: "DiagnosisOptions", objectgroup: 1, objectId: 30143, arrayIndex: 0, fieldIndex: 0);

        /// <summary>
        /// The object P1-34234 (ID_OPT 0,0) device parameter address.
        /// </summary>
        public static ParameterAddress P1_34234_0_0 => new ParameterAddress(dataType: "ProfiDriveSensorStateId", objectgroup: 1, objectId: 34234, arrayIndex: 0, fieldIndex: 0);

        /// <summary>
        /// The object P1-34234 (ID_OPT 1,0) device parameter address.
        /// </summary>
        public static ParameterAddress P1_34234_1_0 => new ParameterAddress(dataType: "ProfiDriveSensorStateId", objectgroup: 1, objectId: 34234, arrayIndex: 1, fieldIndex: 0);

        /// <summary>
        /// The object P1-34235 (ID_OPT 0,0) device parameter address.
        /// </summary>
        public static ParameterAddress P1_34235_0_0 => new ParameterAddress(dataType: "DiagnosisLevel", objectgroup: 1, objectId: 34235, arrayIndex: 0, fieldIndex: 0);

        /// <summary>
        /// The object P1-34235 (ID_OPT 1,0) device parameter address.
        /// </summary>
        public static ParameterAddress P1_34235_1_0 => new ParameterAddress(dataType: "DiagnosisLevel", objectgroup: 1, objectId: 34235, arrayIndex: 1, fieldIndex: 0);

        /// <summary>
        /// The object P1-34236 (ID_OPT 0,0) device parameter address.
        /// </summary>
        public static ParameterAddress P1_34236_0_0 => new ParameterAddress(dataType: "DiagnosisOptions", objectgroup: 1, objectId: 34236, arrayIndex: 0, fieldIndex: 0);

        /// <summary>
        /// The object P1-34236 (ID_OPT 1,0) device parameter address.
        /// </summary>
        public static ParameterAddress P1_34236_1_0 => new ParameterAddress(dataType: "DiagnosisOptions", objectgroup: 1, objectId: 34236, arrayIndex: 1, fieldIndex: 0);

        /// <summary>
        /// The object P1-34237 (ID_OPT 0,0) device parameter address.
        /// </summary>
        public static ParameterAddress P1_34237_0_0 => new ParameterAddress(dataType: "DiagnosisLevel", objectgroup: 1, objectId: 34237, arrayIndex: 0, fieldIndex: 0);

        /// <summary>
        /// The object P1-34237 (ID_OPT 1,0) device parameter address.
        /// </summary>
        public static ParameterAddress P1_34237_1_0 => new ParameterAddress(dataType: "DiagnosisLevel", objectgroup: 1, objectId: 34237, arrayIndex: 1, fieldIndex: 0);

        /// <summary>
        /// The object P1-34238 (ID_OPT 0,0) device parameter address.
        /// </summary>
        public static ParameterAddress P1_34238_0_0 => new ParameterAddress(dataType: "DiagnosisOptions", objectgroup: 1, objectId: 34238, arrayIndex: 0, fieldIndex: 0);

        /// <summary>
        /// The object P1-34238 (ID_OPT 1,0) device parameter address.
        /// </summary>
        public static ParameterAddress P1_34238_1_0 => new ParameterAddress(dataType: "DiagnosisOptions", objectgroup: 1, objectId: 34238, arrayIndex: 1, fieldIndex: 0);

        /// <summary>
        /// The object P1-34239 (ID_OPT 0,0) device parameter address.
        /// </summary>
        public static ParameterAddress P1_34239_0_0 => new ParameterAddress(dataType: "DiagnosisLevel", objectgroup: 1, objectId: 34239, arrayIndex: 0, fieldIndex: 0);

        /// <summary>
        /// The object P1-34239 (ID_OPT 1,0) device parameter address.
        /// </summary>
        public static ParameterAddress P1_34239_1_0 => new ParameterAddress(dataType: "DiagnosisLevel", objectgroup: 1, objectId: 34239, arrayIndex: 1, fieldIndex: 0);

        /// <summary>
        /// The object P1-34240 (ID_OPT 0,0) device parameter address.
        /// </summary>
        public static ParameterAddress P1_34240_0_0 => new ParameterAddress(dataType: "DiagnosisOptions", objectgroup: 1, objectId: 34240, arrayIndex: 0, fieldIndex: 0);

        /// <summary>
        /// The object P1-34240 (ID_OPT 1,0) device parameter address.
        /// </summary>
        public static ParameterAddress P1_34240_1_0 => new ParameterAddress(dataType: "DiagnosisOptions", objectgroup: 1, objectId: 34240, arrayIndex: 1, fieldIndex: 0);

        /// <summary>
        /// The object P1-34241 (ID_OPT 0,0) device parameter address.
        /// </summary>
        public static ParameterAddress P1_34241_0_0 => new ParameterAddress(dataType: "DiagnosisLevel", objectgroup: 1, objectId: 34241, arrayIndex: 0, fieldIndex: 0);

        /// <summary>
        /// The object P1-34241 (ID_OPT 1,0) device parameter address.
        /// </summary>
        public static ParameterAddress P1_34241_1_0 => new ParameterAddress(dataType: "DiagnosisLevel", objectgroup: 1, objectId: 34241, arrayIndex: 1, fieldIndex: 0);

        /// <summary>
        /// The object P1-34242 (ID_OPT 0,0) device parameter address.
        /// </summary>
        public static ParameterAddress P1_34242_0_0 => new ParameterAddress(dataType: "DiagnosisOptions", objectgroup: 1, objectId: 34242, arrayIndex: 0, fieldIndex: 0);

        /// <summary>
        /// The object P1-34242 (ID_OPT 1,0) device parameter address.
        /// </summary>
        public static ParameterAddress P1_34242_1_0 => new ParameterAddress(dataType: "DiagnosisOptions", objectgroup: 1, objectId: 34242, arrayIndex: 1, fieldIndex: 0);

        /// <summary>
        /// The object P1-34243 (ID_OPT 0,0) device parameter address.
        /// </summary>
        public static ParameterAddress P1_34243_0_0 => new ParameterAddress(dataType: "DiagnosisLevel", objectgroup: 1, objectId: 34243, arrayIndex: 0, fieldIndex: 0);

        /// <summary>
        /// The object P1-34243 (ID_OPT 1,0) device parameter address.
        /// </summary>
        public static ParameterAddress P1_34243_1_0 => new ParameterAddress(dataType: "DiagnosisLevel", objectgroup: 1, objectId: 34243, arrayIndex: 1, fieldIndex: 0);

        /// <summary>
        /// The object P1-34244 (ID_OPT 0,0) device parameter address.
        /// </summary>
        public static ParameterAddress P1_34244_0_0 => new ParameterAddress(dataType: "DiagnosisOptions", objectgroup: 1, objectId: 34244, arrayIndex: 0, fieldIndex: 0);

        /// <summary>
        /// The object P1-34244 (ID_OPT 1,0) device parameter address.
        /// </summary>
        public static ParameterAddress P1_34244_1_0 => new ParameterAddress(dataType: "DiagnosisOptions", objectgroup: 1, objectId: 34244, arrayIndex: 1, fieldIndex: 0);

        /// <summary>
        /// The object P1-34245 (ID_OPT 0,0) device parameter address.
        /// </summary>
        public static ParameterAddress P1_34245_0_0 => new ParameterAddress(dataType: "DiagnosisLevel", objectgroup: 1, objectId: 34245, arrayIndex: 0, fieldIndex: 0);

        /// <summary>
        /// The object P1-34245 (ID_OPT 1,0) device parameter address.
        /// </summary>
        public static ParameterAddress P1_34245_1_0 => new ParameterAddress(dataType: "DiagnosisLevel", objectgroup: 1, objectId: 34245, arrayIndex: 1, fieldIndex: 0);

        /// <summary>
        /// The object P1-34246 (ID_OPT 0,0) device parameter address.
        /// </summary>
        public static ParameterAddress P1_34246_0_0 => new ParameterAddress(dataType: "DiagnosisOptions", objectgroup: 1, objectId: 34246, arrayIndex: 0, fieldIndex: 0);

        /// <summary>
        /// The object P1-34246 (ID_OPT 1,0) device parameter address.
        /// </summary>
        public static ParameterAddress P1_34246_1_0 => new ParameterAddress(dataType: "DiagnosisOptions", objectgroup: 1, objectId: 34246, arrayIndex: 1, fieldIndex: 0);

        /// <summary>
        /// The object P1-34247 (ID_OPT 0,0) device parameter address.
        /// </summary>
        public static ParameterAddress P1_34247_0_0 => new ParameterAddress(dataType: "DiagnosisLevel", objectgroup: 1, objectId: 34247, arrayIndex: 0, fieldIndex: 0);

        /// <summary>
        /// The object P1-34247 (ID_OPT 1,0) device parameter address.
        /// </summary>
        public static ParameterAddress P1_34247_1_0 => new ParameterAddress(dataType: "DiagnosisLevel", objectgroup: 1, objectId: 34247, arrayIndex: 1, fieldIndex: 0);

        /// <summary>
        /// The object P1-34248 (ID_OPT 0,0) device parameter address.
        /// </summary>
        public static ParameterAddress P1_34248_0_0 => new ParameterAddress(dataType: "DiagnosisOptions", objectgroup: 1, objectId: 34248, arrayIndex: 0, fieldIndex: 0);

        /// <summary>
        /// The object P1-34248 (ID_OPT 1,0) device parameter address.
        /// </summary>
        public static ParameterAddress P1_34248_1_0 => new ParameterAddress(dataType: "DiagnosisOptions", objectgroup: 1, objectId: 34248, arrayIndex: 1, fieldIndex: 0);

        /// <summary>
        /// The object P1-34249 (ID_OPT 0,0) device parameter address.
        /// </summary>
        public static ParameterAddress P1_34249_0_0 => new ParameterAddress(dataType: "DiagnosisLevel", objectgroup: 1, objectId: 34249, arrayIndex: 0, fieldIndex: 0);

        /// <summary>
        /// The object P1-34249 (ID_OPT 1,0) device parameter address.
        /// </summary>
        public static ParameterAddress P1_34249_1_0 => new ParameterAddress(dataType: "DiagnosisLevel", objectgroup: 1, objectId: 34249, arrayIndex: 1, fieldIndex: 0);

        /// <summary>
        /// The object P1-34250 (ID_OPT 0,0) device parameter address.
        /// </summary>
        public static ParameterAddress P1_34250_0_0 => new ParameterAddress(dataType: "DiagnosisOptions", objectgroup: 1, objectId: 34250, arrayIndex: 0, fieldIndex: 0);

        /// <summary>
        /// The object P1-34250 (ID_OPT 1,0) device parameter address.
        /// </summary>
        public static ParameterAddress P1_34250_1_0 => new ParameterAddress(dataType: "DiagnosisOptions", objectgroup: 1, objectId: 34250, arrayIndex: 1, fieldIndex: 0);

        /// <summary>
        /// The object P1-34251 (ID_OPT 0,0) device parameter address.
        /// </summary>
        public static ParameterAddress P1_34251_0_0 => new ParameterAddress(dataType: "DiagnosisLevel", objectgroup: 1, objectId: 34251, arrayIndex: 0, fieldIndex: 0);

        /// <summary>
        /// The object P1-34251 (ID_OPT 1,0) device parameter address.
        /// </summary>
        public static ParameterAddress P1_34251_1_0 => new ParameterAddress(dataType: "DiagnosisLevel", objectgroup: 1, objectId: 34251, arrayIndex: 1, fieldIndex: 0);

        /// <summary>
        /// The object P1-34252 (ID_OPT 0,0) device parameter address.
        /// </summary>
        public static ParameterAddress P1_34252_0_0 => new ParameterAddress(dataType: "DiagnosisOptions", objectgroup: 1, objectId: 34252, arrayIndex: 0, fieldIndex: 0);

        /// <summary>
        /// The object P1-34252 (ID_OPT 1,0) device parameter address.
        /// </summary>
        public static ParameterAddress P1_34252_1_0 => new ParameterAddress(dataType: "DiagnosisOptions", objectgroup: 1, objectId: 34252, arrayIndex: 1, fieldIndex: 0);

        /// <summary>
        /// The object P1-52675 (ID_OPT 0,0) device parameter address.
        /// </summary>
        public static ParameterAddress P1_52675_0_0 => new ParameterAddress(dataType: "BOOL", objectgroup: 1, objectId: 52675, arrayIndex: 0, fieldIndex: 0);

        /// <summary>
        /// The object P1-52676 (ID_OPT 0,0) device parameter address.
        /// </summary>
        public static ParameterAddress P1_52676_0_0 => new ParameterAddress(dataType: "BOOL", objectgroup: 1, objectId: 52676, arrayIndex: 0, fieldIndex: 0);

        /// <summary>
        /// The object P1-52677 (ID_OPT 0,0) device parameter address.
        /// </summary>
        public static ParameterAddress P1_52677_0_0 => new ParameterAddress(dataType: "DiagnosisLevel", objectgroup: 1, objectId: 52677, arrayIndex: 0, fieldIndex: 0);

        /// <summary>
        /// The object P1-52678 (ID_OPT 0,0) device parameter address.
        /// </summary>
        public static ParameterAddress P1_52678_0_0 => new ParameterAddress(dataType: "DiagnosisOptions", objectgroup: 1, objectId: 52678, arrayIndex: 0, fieldIndex: 0);

        /// <summary>
        /// The object P1-52679 (ID_OPT 0,0) device parameter address.
        /// </summary>
        public static ParameterAddress P1_52679_0_0 => new ParameterAddress(dataType: "FLOAT32", objectgroup: 1, objectId: 52679, arrayIndex: 0, fieldIndex: 0);

        /// <summary>
        /// The object P1-52680 (ID_OPT 0,0) device parameter address.
        /// </summary>
        public static ParameterAddress P1_52680_0_0 => new ParameterAddress(dataType: "BOOL", objectgroup: 1, objectId: 52680, arrayIndex: 0, fieldIndex: 0);

        /// <summary>
        /// The object P1-52681 (ID_OPT 0,0) device parameter address.
        /// </summary>
        public static ParameterAddress P1_52681_0_0 => new ParameterAddress(dataType: "BOOL", objectgroup: 1, objectId: 52681, arrayIndex: 0, fieldIndex: 0);

        /// <summary>
        /// The object P1-52682 (ID_OPT 0,0) device parameter address.
        /// </summary>
        public static ParameterAddress P1_52682_0_0 => new ParameterAddress(dataType: "DiagnosisLevel", objectgroup: 1, objectId: 52682, arrayIndex: 0, fieldIndex: 0);

        /// <summary>
        /// The object P1-52683 (ID_OPT 0,0) device parameter address.
        /// </summary>
        public static ParameterAddress P1_52683_0_0 => new ParameterAddress(dataType: "DiagnosisOptions", objectgroup: 1, objectId: 52683, arrayIndex: 0, fieldIndex: 0);

        /// <summary>
        /// The object P1-66003 (ID_OPT 0,0) device parameter address.
        /// </summary>
        public static ParameterAddress P1_66003_0_0 => new ParameterAddress(dataType: "UINT08", objectgroup: 1, objectId: 66003, arrayIndex: 0, fieldIndex: 0);

        /// <summary>
        /// The object P1-66008 (ID_OPT 0,0) device parameter address.
        /// </summary>
        public static ParameterAddress P1_66008_0_0 => new ParameterAddress(dataType: "UINT16", objectgroup: 1, objectId: 66008, arrayIndex: 0, fieldIndex: 0);

        /// <summary>
        /// The object P1-66009 (ID_OPT 0,0) device parameter address.
        /// </summary>
        public static ParameterAddress P1_66009_0_0 => new ParameterAddress(dataType: "UINT32", objectgroup: 1, objectId: 66009, arrayIndex: 0, fieldIndex: 0);

        /// <summary>
        /// The object P1-66010 (ID_OPT 0,0) device parameter address.
        /// </summary>
        public static ParameterAddress P1_66010_0_0 => new ParameterAddress(dataType: "SINT08", objectgroup: 1, objectId: 66010, arrayIndex: 0, fieldIndex: 0);

        /// <summary>
        /// The object P1-66012 (ID_OPT 0,0) device parameter address.
        /// </summary>
        public static ParameterAddress P1_66012_0_0 => new ParameterAddress(dataType: "SINT16", objectgroup: 1, objectId: 66012, arrayIndex: 0, fieldIndex: 0);
    }
}
