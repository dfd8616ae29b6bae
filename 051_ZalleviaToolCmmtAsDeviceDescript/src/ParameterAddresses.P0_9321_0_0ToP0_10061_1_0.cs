using System;
using System.Diagnostics.CodeAnalysis;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.CmmtAs.DeviceDescription
{
    /// <summary>
    /// Class containing parameter addresses.
    /// The format is: P{Class}_{Index}_{SubIndex}_{BitAddress} => new ParameterAddress("{DataType}", {Class}, {Index}, {SubIndex}, {BitAddress});
    /// </summary>
    public static partial class ParameterAddresses
    {
        /// <summary>
        /// Data Type: FLOAT32
        /// </summary>
        public static ParameterAddress P0_9321_0_0 => new ParameterAddress("FLOAT32", 0, 9321, 0, 0);

        /// <summary>
        /// Data Type: FLOAT32
        /// </summary>
        public static ParameterAddress P0_9322_0_0 => new ParameterAddress("FLOAT32", 0, 9322, 0, 0);

        /// <summary>
        /// Data Type: FLOAT32
        /// </summary>
        public static ParameterAddress P0_9323_0_0 => new ParameterAddress("FLOAT32", 0, 9323, 0, 0);

        /// <summary>
        /// Data Type: FLOAT32
        /// </summary>
        public static ParameterAddress P0_9324_0_0 => new ParameterAddress("FLOAT32", 0, 9324, 0, 0);

        /// <summary>
        /// Data Type: FLOAT32
        /// </summary>
        public static ParameterAddress P0_9325_0_0 => new ParameterAddress("FLOAT32", 0, 9325, 0, 0);

        /// <summary>
        /// Data Type: CHAR
        /// </summary>
        public static ParameterAddress P0_9550_0_0 => new ParameterAddress("CHAR", 0, 9550, 0, 0);

        /// <summary>
        /// Data Type: UINT32
        /// </summary>
        public static ParameterAddress P0_9560_0_0 => new ParameterAddress("UINT32", 0, 9560, 0, 0);

        /// <summary>
        /// Data Type: UINT32
        /// </summary>
        public static ParameterAddress P0_9570_0_0 => new ParameterAddress("UINT32", 0, 9570, 0, 0);

        /// <summary>
        /// Data Type: UINT32
        /// </summary>
        public static ParameterAddress P0_9580_0_0 => new ParameterAddress("UINT32", 0, 9580, 0, 0);

        /// <summary>
        /// Data Type: UINT32
        /// </summary>
        public static ParameterAddress P0_9590_0_0 => new ParameterAddress("UINT32", 0, 9590, 0, 0);

        /// <summary>
        /// Data Type: DiagnosisLevel
        /// </summary>
        public static ParameterAddress P0_9600_0_0 => new ParameterAddress("DiagnosisLevel", 0, 9600, 0, 0);

        /// <summary>
        /// Data Type: DiagnosisOptions
        /// </summary>
        public static ParameterAddress P0_9601_0_0 => new ParameterAddress("DiagnosisOptions", 0, 9601, 0, 0);

        /// <summary>
        /// Data Type: DiagnosisLevel
        /// </summary>
        public static ParameterAddress P0_9602_0_0 => new ParameterAddress("DiagnosisLevel", 0, 9602, 0, 0);

        /// <summary>
        /// Data Type: DiagnosisOptions
        /// </summary>
        public static ParameterAddress P0_9603_0_0 => new ParameterAddress("DiagnosisOptions", 0, 9603, 0, 0);

        /// <summary>
        /// Data Type: DiagnosisLevel
        /// </summary>
        public static ParameterAddress P0_9604_0_0 => new ParameterAddress("DiagnosisLevel", 0, 9604, 0, 0);

        /// <summary>
        /// Data Type: DiagnosisOptions
        /// </summary>
        public static ParameterAddress P0_9605_0_0 => new ParameterAddress("DiagnosisOptions", 0, 9605, 0, 0);

        /// <summary>
        /// Data Type: DiagnosisLevel
        /// </summary>
        public static ParameterAddress P0_9606_0_0 => new ParameterAddress("DiagnosisLevel", 0, 9606, 0, 0);

        /// <summary>
        /// Data Type: DiagnosisOptions
        /// </summary>
        public static ParameterAddress P0_9607_0_0 => new ParameterAddress("DiagnosisOptions", 0, 9607, 0, 0);

        /// <summary>
        /// Data Type: DiagnosisLevel
        /// </summary>
        public static ParameterAddress P0_9608_0_0 => new ParameterAddress("DiagnosisLevel", 0, 9608, 0, 0);

        /// <summary>
        /// Data Type: DiagnosisOptions
        /// </summary>
        public static ParameterAddress P0_9609_0_0 => new ParameterAddress("DiagnosisOptions", 0, 9609, 0, 0);

        /// <summary>
        /// Data Type: DiagnosisLevel
        /// </summary>
        public static ParameterAddress P0_9610_0_0 => new ParameterAddress("DiagnosisLevel", 0, 9610, 0, 0);

        /// <summary>
        /// Data Type: DiagnosisOptions
        /// </summary>
        public static ParameterAddress P0_9611_0_0 => new ParameterAddress("DiagnosisOptions", 0, 9611, 0, 0);

        /// <summary>
        /// Data Type: DiagnosisLevel
        /// </summary>
        public static ParameterAddress P0_9612_0_0 => new ParameterAddress("DiagnosisLevel", 0, 9612, 0, 0);

        /// <summary>
        /// Data Type: DiagnosisOptions
        /// </summary>
        public static ParameterAddress P0_9613_0_0 => new ParameterAddress("DiagnosisOptions", 0, 9613, 0, 0);

        /// <summary>
        /// Data Type: DiagnosisLevel
        /// </summary>
        public static ParameterAddress P0_9614_0_0 => new ParameterAddress("DiagnosisLevel", 0, 9614, 0, 0);

        /// <summary>
        /// Data Type: DiagnosisOptions
        /// </summary>
        public static ParameterAddress P0_9615_0_0 => new ParameterAddress("DiagnosisOptions", 0, 9615, 0, 0);

        /// <summary>
        /// Data Type: DiagnosisLevel
        /// </summary>
        public static ParameterAddress P0_9616_0_0 => new ParameterAddress("DiagnosisLevel", 0, 9616, 0, 0);

        /// <summary>
        /// Data Type: DiagnosisOptions
        /// </summary>
        public static ParameterAddress P0_9617_0_0 => new ParameterAddress("DiagnosisOptions", 0, 9617, 0, 0);

        /// <summary>
        /// Data Type: DiagnosisLevel
        /// </summary>
        public static ParameterAddress P0_9618_0_0 => new ParameterAddress("DiagnosisLevel", 0, 9618, 0, 0);

        /// <summary>
        /// Data Type: DiagnosisOptions
        /// </summary>
        public static ParameterAddress P0_9619_0_0 => new ParameterAddress("DiagnosisOptions", 0, 9619, 0, 0);

        /// <summary>
        /// Data Type: UINT08
        /// </summary>
        public static ParameterAddress P0_9620_0_0 => new ParameterAddress("UINT08", 0, 9620, 0, 0);

        /// <summary>
        /// Data Type: DiagnosisLevel
        /// </summary>
        public static ParameterAddress P0_9700_0_0 => new ParameterAddress("DiagnosisLevel", 0, 9700, 0, 0);

        /// <summary>
        /// Data Type: DiagnosisOptions
        /// </summary>
        public static ParameterAddress P0_9701_0_0 => new ParameterAddress("DiagnosisOptions", 0, 9701, 0, 0);

        /// <summary>
        /// Data Type: DiagnosisLevel
        /// </summary>
        public static ParameterAddress P0_9702_0_0 => new ParameterAddress("DiagnosisLevel", 0, 9702, 0, 0);

        /// <summary>
        /// Data Type: DiagnosisOptions
        /// </summary>
        public static ParameterAddress P0_9703_0_0 => new ParameterAddress("DiagnosisOptions", 0, 9703, 0, 0);

        /// <summary>
        /// Data Type: UINT16
        /// </summary>
        public static ParameterAddress P0_10040_0_0 => new ParameterAddress("UINT16", 0, 10040, 0, 0);

        /// <summary>
        /// Data Type: UINT16
        /// </summary>
        public static ParameterAddress P0_10040_1_0 => new ParameterAddress("UINT16", 0, 10040, 1, 0);

        /// <summary>
        /// Data Type: UINT16
        /// </summary>
        public static ParameterAddress P0_10040_2_0 => new ParameterAddress("UINT16", 0, 10040, 2, 0);

        /// <summary>
        /// Data Type: UINT16
        /// </summary>
        public static ParameterAddress P0_10041_0_0 => new ParameterAddress("UINT16", 0, 10041, 0, 0);

        /// <summary>
        /// Data Type: UINT16
        /// </summary>
        public static ParameterAddress P0_10041_1_0 => new ParameterAddress("UINT16", 0, 10041, 1, 0);

        /// <summary>
        /// Data Type: UINT16
        /// </summary>
        public static ParameterAddress P0_10041_2_0 => new ParameterAddress("UINT16", 0, 10041, 2, 0);

        /// <summary>
        /// Data Type: SINT16
        /// </summary>
        public static ParameterAddress P0_10042_0_0 => new ParameterAddress("SINT16", 0, 10042, 0, 0);

        /// <summary>
        /// Data Type: SINT16
        /// </summary>
        public static ParameterAddress P0_10042_1_0 => new ParameterAddress("SINT16", 0, 10042, 1, 0);

        /// <summary>
        /// Data Type: SINT16
        /// </summary>
        public static ParameterAddress P0_10042_2_0 => new ParameterAddress("SINT16", 0, 10042, 2, 0);

        /// <summary>
        /// Data Type: UINT08
        /// </summary>
        public static ParameterAddress P0_10043_0_0 => new ParameterAddress("UINT08", 0, 10043, 0, 0);

        /// <summary>
        /// Data Type: UINT08
        /// </summary>
        public static ParameterAddress P0_10043_1_0 => new ParameterAddress("UINT08", 0, 10043, 1, 0);

        /// <summary>
        /// Data Type: UINT08
        /// </summary>
        public static ParameterAddress P0_10043_2_0 => new ParameterAddress("UINT08", 0, 10043, 2, 0);

        /// <summary>
        /// Data Type: BOOL
        /// </summary>
        public static ParameterAddress P0_10044_0_0 => new ParameterAddress("BOOL", 0, 10044, 0, 0);

        /// <summary>
        /// Data Type: BOOL
        /// </summary>
        public static ParameterAddress P0_10044_1_0 => new ParameterAddress("BOOL", 0, 10044, 1, 0);

        /// <summary>
        /// Data Type: BOOL
        /// </summary>
        public static ParameterAddress P0_10044_2_0 => new ParameterAddress("BOOL", 0, 10044, 2, 0);

        /// <summary>
        /// Data Type: BOOL
        /// </summary>
        public static ParameterAddress P0_10045_0_0 => new ParameterAddress("BOOL", 0, 10045, 0, 0);

        /// <summary>
        /// Data Type: BOOL
        /// </summary>
        public static ParameterAddress P0_10045_1_0 => new ParameterAddress("BOOL", 0, 10045, 1, 0);

        /// <summary>
        /// Data Type: BOOL
        /// </summary>
        public static ParameterAddress P0_10045_2_0 => new ParameterAddress("BOOL", 0, 10045, 2, 0);

        /// <summary>
        /// Data Type: FLOAT32
        /// </summary>
        public static ParameterAddress P0_10046_0_0 => new ParameterAddress("FLOAT32", 0, 10046, 0, 0);

        /// <summary>
        /// Data Type: FLOAT32
        /// </summary>
        public static ParameterAddress P0_10046_1_0 => new ParameterAddress("FLOAT32", 0, 10046, 1, 0);

        /// <summary>
        /// Data Type: FLOAT32
        /// </summary>
        public static ParameterAddress P0_10046_2_0 => new ParameterAddress("FLOAT32", 0, 10046, 2, 0);

        /// <summary>
        /// Data Type: UINT16
        /// </summary>
        public static ParameterAddress P0_10047_0_0 => new ParameterAddress("UINT16", 0, 10047, 0, 0);

        /// <summary>
        /// Data Type: UINT16
        /// </summary>
        public static ParameterAddress P0_10047_1_0 => new ParameterAddress("UINT16", 0, 10047, 1, 0);

        /// <summary>
        /// Data Type: UINT16
        /// </summary>
        public static ParameterAddress P0_10047_2_0 => new ParameterAddress("UINT16", 0, 10047, 2, 0);

        /// <summary>
        /// Data Type: FLOAT32
        /// </summary>
        public static ParameterAddress P0_10049_0_0 => new ParameterAddress("FLOAT32", 0, 10049, 0, 0);

        /// <summary>
        /// Data Type: FLOAT32
        /// </summary>
        public static ParameterAddress P0_10049_1_0 => new ParameterAddress("FLOAT32", 0, 10049, 1, 0);

        /// <summary>
        /// Data Type: FLOAT32
        /// </summary>
        public static ParameterAddress P0_10049_2_0 => new ParameterAddress("FLOAT32", 0, 10049, 2, 0);

        /// <summary>
        /// Data Type: EncoderStates
        /// </summary>
        public static ParameterAddress P0_10050_0_0 => new ParameterAddress("EncoderStates", 0, 10050, 0, 0);

        /// <summary>
        /// Data Type: EncoderStates
        /// </summary>
        public static ParameterAddress P0_10050_1_0 => new ParameterAddress("EncoderStates", 0, 10050, 1, 0);

        /// <summary>
        /// Data Type: EncoderStates
        /// </summary>
        public static ParameterAddress P0_10050_2_0 => new ParameterAddress("EncoderStates", 0, 10050, 2, 0);

        /// <summary>
        /// Data Type: QuadratureEncoderFilterTime
        /// </summary>
        public static ParameterAddress P0_10051_0_0 => new ParameterAddress("QuadratureEncoderFilterTime", 0, 10051, 0, 0);

        /// <summary>
        /// Data Type: QuadratureEncoderFilterTime
        /// </summary>
        public static ParameterAddress P0_10051_1_0 => new ParameterAddress("QuadratureEncoderFilterTime", 0, 10051, 1, 0);

        /// <summary>
        /// Data Type: QuadratureEncoderFilterTime
        /// </summary>
        public static ParameterAddress P0_10051_2_0 => new ParameterAddress("QuadratureEncoderFilterTime", 0, 10051, 2, 0);

        /// <summary>
        /// Data Type: BOOL
        /// </summary>
        public static ParameterAddress P0_10052_0_0 => new ParameterAddress("BOOL", 0, 10052, 0, 0);

        /// <summary>
        /// Data Type: BOOL
        /// </summary>
        public static ParameterAddress P0_10052_1_0 => new ParameterAddress("BOOL", 0, 10052, 1, 0);

        /// <summary>
        /// Data Type: BOOL
        /// </summary>
        public static ParameterAddress P0_10052_2_0 => new ParameterAddress("BOOL", 0, 10052, 2, 0);

        /// <summary>
        /// Data Type: FLOAT32
        /// </summary>
        public static ParameterAddress P0_10053_0_0 => new ParameterAddress("FLOAT32", 0, 10053, 0, 0);

        /// <summary>
        /// Data Type: FLOAT32
        /// </summary>
        public static ParameterAddress P0_10053_1_0 => new ParameterAddress("FLOAT32", 0, 10053, 1, 0);

        /// <summary>
        /// Data Type: FLOAT32
        /// </summary>
        public static ParameterAddress P0_10053_2_0 => new ParameterAddress("FLOAT32", 0, 10053, 2, 0);

        /// <summary>
        /// Data Type: FLOAT32
        /// </summary>
        public static ParameterAddress P0_10054_0_0 => new ParameterAddress("FLOAT32", 0, 10054, 0, 0);

        /// <summary>
        /// Data Type: FLOAT32
        /// </summary>
        public static ParameterAddress P0_10054_1_0 => new ParameterAddress("FLOAT32", 0, 10054, 1, 0);

        /// <summary>
        /// Data Type: FLOAT32
        /// </summary>
        public static ParameterAddress P0_10054_2_0 => new ParameterAddress("FLOAT32", 0, 10054, 2, 0);

        /// <summary>
        /// Data Type: DiagnosisOptions
        /// </summary>
        public static ParameterAddress P0_10055_0_0 => new ParameterAddress("DiagnosisOptions", 0, 10055, 0, 0);

        /// <summary>
        /// Data Type: DiagnosisOptions
        /// </summary>
        public static ParameterAddress P0_10055_1_0 => new ParameterAddress("DiagnosisOptions", 0, 10055, 1, 0);

        /// <summary>
        /// Data Type: DiagnosisOptions
        /// </summary>
        public static ParameterAddress P0_10055_2_0 => new ParameterAddress("DiagnosisOptions", 0, 10055, 2, 0);

        /// <summary>
        /// Data Type: DiagnosisLevel
        /// </summary>
        public static ParameterAddress P0_10056_0_0 => new ParameterAddress("DiagnosisLevel", 0, 10056, 0, 0);

        /// <summary>
        /// Data Type: DiagnosisLevel
        /// </summary>
        public static ParameterAddress P0_10056_1_0 => new ParameterAddress("DiagnosisLevel", 0, 10056, 1, 0);

        /// <summary>
        /// Data Type: DiagnosisLevel
        /// </summary>
        public static ParameterAddress P0_10056_2_0 => new ParameterAddress("DiagnosisLevel", 0, 10056, 2, 0);

        /// <summary>
        /// Data Type: BOOL
        /// </summary>
        public static ParameterAddress P0_10057_0_0 => new ParameterAddress("BOOL", 0, 10057, 0, 0);

        /// <summary>
        /// Data Type: BOOL
        /// </summary>
        public static ParameterAddress P0_10057_1_0 => new ParameterAddress("BOOL", 0, 10057, 1, 0);

        /// <summary>
        /// Data Type: BOOL
        /// </summary>
        public static ParameterAddress P0_10057_2_0 => new ParameterAddress("BOOL", 0, 10057, 2, 0);

        /// <summary>
        /// Data Type: SINT16
        /// </summary>
        public static ParameterAddress P0_10058_0_0 => new ParameterAddress("SINT16", 0, 10058, 0, 0);

        /// <summary>
        /// Data Type: SINT16
        /// </summary>
        public static ParameterAddress P0_10058_1_0 => new ParameterAddress("SINT16", 0, 10058, 1, 0);

        /// <summary>
        /// Data Type: SINT16
        /// </summary>
        public static ParameterAddress P0_10058_2_0 => new ParameterAddress("SINT16", 0, 10058, 2, 0);

        /// <summary>
        /// Data Type: FLOAT32
        /// </summary>
        public static ParameterAddress P0_10059_0_0 => new ParameterAddress("FLOAT32", 0, 10059, 0, 0);

        /// <summary>
        /// Data Type: FLOAT32
        /// </summary>
        public static ParameterAddress P0_10059_1_0 => new ParameterAddress("FLOAT32", 0, 10059, 1, 0);

        /// <summary>
        /// Data Type: FLOAT32
        /// </summary>
        public static ParameterAddress P0_10059_2_0 => new ParameterAddress("FLOAT32", 0, 10059, 2, 0);

        /// <summary>
        /// Data Type: DiagnosisOptions
        /// </summary>
        public static ParameterAddress P0_10060_0_0 => new ParameterAddress("DiagnosisOptions", 0, 10060, 0, 0);

        /// <summary>
        /// Data Type: DiagnosisOptions
        /// </summary>
        public static ParameterAddress P0_10060_1_0 => new ParameterAddress("DiagnosisOptions", 0, 10060, 1, 0);

        /// <summary>
        /// Data Type: DiagnosisOptions
        /// </summary>
        public static ParameterAddress P0_10060_2_0 => new ParameterAddress("DiagnosisOptions", 0, 10060, 2, 0);

        /// <summary>
        /// Data Type: DiagnosisLevel
        /// </summary>
        public static ParameterAddress P0_10061_0_0 => new ParameterAddress("DiagnosisLevel", 0, 10061, 0, 0);

        /// <summary>
        /// Data Type: DiagnosisLevel
        /// </summary>
        public static ParameterAddress P0_10061_1_0 => new ParameterAddress("DiagnosisLevel", 0, 10061, 1, 0);

    }
}
