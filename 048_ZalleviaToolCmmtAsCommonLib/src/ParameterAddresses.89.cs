using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.CmmtAs.CommonLib
{
    public static partial class ParameterAddresses
    {
        public static ParameterAddress P1_11280043_0_60 => new ParameterAddress(type: "UINT32", deviceAddress: 1, index: 11280043, subindex: 0, offset: 60);

        public static ParameterAddress P1_11280043_0_61 => new ParameterAddress(type: "UINT32", deviceAddress: 1, index: 11280043, subindex: 0, offset: 61);

        public static ParameterAddress P1_11280043_0_62 => new ParameterAddress(type: "UINT32", deviceAddress: 1, index: 11280043, subindex: 0, offset: 62);

        public static ParameterAddress P1_11280043_0_63 => new ParameterAddress(type: "UINT32", deviceAddress: 1, index: 11280043, subindex: 0, offset: 63);

        public static ParameterAddress P1_11280060_0_0 => new ParameterAddress(type: "UINT16", deviceAddress: 1, index: 11280060, subindex: 0, offset: 0);

        public static ParameterAddress P1_11280061_0_0 => new ParameterAddress(type: "UINT16", deviceAddress: 1, index: 11280061, subindex: 0, offset: 0);

        public static ParameterAddress P1_11280062_0_0 => new ParameterAddress(type: "UINT16", deviceAddress: 1, index: 11280062, subindex: 0, offset: 0);

        public static ParameterAddress P1_11280063_0_0 => new ParameterAddress(type: "UINT16", deviceAddress: 1, index: 11280063, subindex: 0, offset: 0);

        public static ParameterAddress P1_11280502_0_0 => new ParameterAddress(type: "FLOAT32", deviceAddress: 1, index: 11280502, subindex: 0, offset: 0);

        public static ParameterAddress P1_11280604_0_0 => new ParameterAddress(type: "SINT64", deviceAddress: 1, index: 11280604, subindex: 0, offset: 0);

        public static ParameterAddress P1_11280605_0_0 => new ParameterAddress(type: "FLOAT32", deviceAddress: 1, index: 11280605, subindex: 0, offset: 0);

        public static ParameterAddress P1_11280606_0_0 => new ParameterAddress(type: "FLOAT32", deviceAddress: 1, index: 11280606, subindex: 0, offset: 0);

        public static ParameterAddress P1_11280607_0_0 => new ParameterAddress(type: "FLOAT32", deviceAddress: 1, index: 11280607, subindex: 0, offset: 0);

        public static ParameterAddress P1_112800017_0_0 => new ParameterAddress(type: "CHAR", deviceAddress: 1, index: 112800017, subindex: 0, offset: 0);

        public static ParameterAddress P1_112800017_0_1 => new ParameterAddress(type: "CHAR", deviceAddress: 1, index: 112800017, subindex: 0, offset: 1);

        public static ParameterAddress P1_112800017_0_2 => new ParameterAddress(type: "CHAR", deviceAddress: 1, index: 112800017, subindex: 0, offset: 2);
    }
}
