using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.CmmtAs.CommonLib
{
    /// <summary>
    /// warning: These addresses are deprecated
    /// use drive dependent "CmmAsUpAddresses.&lt;drive&gt;.cs" instead.
    /// This code is still containing implementations of CmmAsUp 1.0 addresses for backwards compatibility of other projects.
    /// </summary>
    public static partial class ParameterAddresses
    {
        public static ParameterAddress P0_6010_0_0
        {
            get => new ParameterAddress(
                type: "TriggerEvent",
                instance: 0,
                index: 6010,
                subindex1: 0,
                subindex2: 0
                ); // TriggerEvent @ 6010.0.0
        }
        public static ParameterAddress P0_6013_0_0
        {
            get => new ParameterAddress(
                type: "TriggerThresholdUnion",
                instance: 0,
                index: 6013,
                subindex1: 0,
                subindex2: 0
                ); // TriggerThresholdUnion @ 6013.0.0
        }
        public static ParameterAddress P0_60012_0_0
        {
            get => new ParameterAddress(
                type: "TriggerThresholdUnion",
                instance: 0,
                index: 60012,
                subindex1: 0,
                subindex2: 0
                ); // TriggerThresholdUnion @ 60012.0.0
        }
        public static ParameterAddress P0_60013_0_0
        {
            get => new ParameterAddress(
                type: "UINT64",
                instance: 0,
                index: 60013,
                subindex1: 0,
                subindex2: 0
                ); // UINT64 @ 60013.0.0
        }
        public static ParameterAddress P0_556_0_0
        {
            get => new ParameterAddress(
                type: "TraceState",
                instance: 0,
                index: 556,
                subindex1: 0,
                subindex2: 0
                ); // TraceState @ 556.0.0
        }
        public static ParameterAddress P0_557_0_0
        {
            get => new ParameterAddress(
                type: "SINT32",
                instance: 0,
                index: 557,
                subindex1: 0,
                subindex2: 0
                ); // SINT32 @ 557.0.0
        }
        public static ParameterAddress P0_558_0_0
        {
            get => new ParameterAddress(
                type: "UINT32",
                instance: 0,
                index: 558,
                subindex1: 0,
                subindex2: 0
                ); // UINT32 @ 558.0.0
        }
        public static ParameterAddress P0_559_0_0
        {
            get => new ParameterAddress(
                type: "UINT32",
                instance: 0,
                index: 559,
                subindex1: 0,
                subindex2: 0
                ); // UINT32 @ 559.0.0
        }
        public static ParameterAddress P0_5500_0_0
        {
            get => new ParameterAddress(
                type: "BOOL",
                instance: 0,
                index: 5500,
                subindex1: 0,
                subindex2: 0
                ); // BOOL @ 5500.0.0
        }
        public static ParameterAddress P0_5500_0_1
        {
            get => new ParameterAddress(
                type: "BOOL",
                instance: 0,
                index: 5500,
                subindex1: 0,
                subindex2: 1
                ); // BOOL @ 5500.0.1
        }
        public static ParameterAddress P0_5500_0_2
        {
            get => new ParameterAddress(
                type: "BOOL",
                instance: 0,
                index: 5500,
                subindex1: 0,
                subindex2: 2
                ); // BOOL @ 5500.0.2
        }
        public static ParameterAddress P0_5500_0_3
        {
            get => new ParameterAddress(
                type: "BOOL",
                instance: 0,
                index: 5500,
                subindex1: 0,
                subindex2: 3
                ); // BOOL @ 5500.0.3
        }
        public static ParameterAddress P0_5500_0_4
        {
            get => new ParameterAddress(
                type: "BOOL",
                instance: 0,
                index: 5500,
                subindex1: 0,
                subindex2: 4
                ); // BOOL @ 5500.0.4
        }
        public static ParameterAddress P0_5500_0_5
        {
            get => new ParameterAddress(
                type: "BOOL",
                instance: 0,
                index: 5500,
                subindex1: 0,
                subindex2: 5
                ); // BOOL @ 5500.0.5
        }
        public static ParameterAddress P0_5500_0_6
        {
            get => new ParameterAddress(
                type: "BOOL",
                instance: 0,
                index: 5500,
                subindex1: 0,
                subindex2: 6
                ); // BOOL @ 5500.0.6
        }
        public static ParameterAddress P0_5500_0_7
        {
            get => new ParameterAddress(
                type: "BOOL",
                instance: 0,
                index: 5500,
                subindex1: 0,
                subindex2: 7
                ); // BOOL @ 5500.0.7
        }
        public static ParameterAddress P0_5501_0_0
        {
            get => new ParameterAddress(
                type: "UINT16",
                instance: 0,
                index: 5501,
                subindex1: 0,
                subindex2: 0
                ); // UINT16 @ 5501.0.0
        }
        public static ParameterAddress P0_5501_0_1
        {
            get => new ParameterAddress(
                type: "UINT16",
                instance: 0,
                index: 5501,
                subindex1: 0,
                subindex2: 1
                ); // UINT16 @ 5501.0.1
        }
        public static ParameterAddress P0_5501_0_2
        {
            get => new ParameterAddress(
                type: "UINT16",
                instance: 0,
                index: 5501,
                subindex1: 0,
                subindex2: 2
                ); // UINT16 @ 5501.0.2
        }
        public static ParameterAddress P0_5501_0_3
        {
            get => new ParameterAddress(
                type: "UINT16",
                instance: 0,
                index: 5501,
                subindex1: 0,
                subindex2: 3
                ); // UINT16 @ 5501.0.3
        }
        public static ParameterAddress P0_5501_0_4
        {
            get => new ParameterAddress(
                type: "UINT16",
                instance: 0,
                index: 5501,
                subindex1: 0,
                subindex2: 4
                ); // UINT16 @ 5501.0.4
        }
        public static ParameterAddress P0_5501_0_5
        {
            get => new ParameterAddress(
                type: "UINT16",
                instance: 0,
                index: 5501,
                subindex1: 0,
                subindex2: 5
                ); // UINT16 @ 5501.0.5
        }
        public static ParameterAddress P0_5501_0_6
        {
            get => new ParameterAddress(
                type: "UINT16",
                instance: 0,
                index: 5501,
                subindex1: 0,
                subindex2: 6
                ); // UINT16 @ 5501.0.6
        }
        public static ParameterAddress P0_5501_0_7
        {
            get => new ParameterAddress(
                type: "UINT16",
                instance: 0,
                index: 5501,
                subindex1: 0,
                subindex2: 7
                ); // UINT16 @ 5501.0.7
        }
        public static ParameterAddress P0_5502_0_0
        {
            get => new ParameterAddress(
                type: "UINT32",
                instance: 0,
                index: 5502,
                subindex1: 0,
                subindex2: 0
                ); // UINT32 @ 5502.0.0
        }
        public static ParameterAddress P0_5502_0_1
        {
            get => new ParameterAddress(
                type: "UINT32",
                instance: 0,
                index: 5502,
                subindex1: 0,
                subindex2: 1
                ); // UINT32 @ 5502.0.1
        }
        public static ParameterAddress P0_5502_0_2
        {
            get => new ParameterAddress(
                type: "UINT32",
                instance: 0,
                index: 5502,
                subindex1: 0,
                subindex2: 2
                ); // UINT32 @ 5502.0.2
        }
        public static ParameterAddress P0_5502_0_3
        {
            get => new ParameterAddress(
                type: "UINT32",
                instance: 0,
                index: 5502,
                subindex1: 0,
                subindex2: 3
                ); // UINT32 @ 5502.0.3
        }
        public static ParameterAddress P0_5502_0_4
        {
            get => new ParameterAddress(
                type: "UINT32",
                instance: 0,
                index: 5502,
                subindex1: 0,
                subindex2: 4
                ); // UINT32 @ 5502.0.4
        }
        public static ParameterAddress P0_5502_0_5
        {
            get => new ParameterAddress(
                type: "UINT32",
                instance: 0,
                index: 5502,
                subindex1: 0,
                subindex2: 5
                ); // UINT32 @ 5502.0.5
        }
        public static ParameterAddress P0_5502_0_6
        {
            get => new ParameterAddress(
                type: "UINT32",
                instance: 0,
                index: 5502,
                subindex1: 0,
                subindex2: 6
                ); // UINT32 @ 5502.0.6
        }
        public static ParameterAddress P0_5502_0_7
        {
            get => new ParameterAddress(
                type: "UINT32",
                instance: 0,
                index: 5502,
                subindex1: 0,
                subindex2: 7
                ); // UINT32 @ 5502.0.7
        }
        public static ParameterAddress P0_5503_0_0
        {
            get => new ParameterAddress(
                type: "UINT16",
                instance: 0,
                index: 5503,
                subindex1: 0,
                subindex2: 0
                ); // UINT16 @ 5503.0.0
        }
        public static ParameterAddress P0_5503_0_1
        {
            get => new ParameterAddress(
                type: "UINT16",
                instance: 0,
                index: 5503,
                subindex1: 0,
                subindex2: 1
                ); // UINT16 @ 5503.0.1
        }
        public static ParameterAddress P0_5503_0_2
        {
            get => new ParameterAddress(
                type: "UINT16",
                instance: 0,
                index: 5503,
                subindex1: 0,
                subindex2: 2
                ); // UINT16 @ 5503.0.2
        }
        public static ParameterAddress P0_5503_0_3
        {
            get => new ParameterAddress(
                type: "UINT16",
                instance: 0,
                index: 5503,
                subindex1: 0,
                subindex2: 3
                ); // UINT16 @ 5503.0.3
        }
        public static ParameterAddress P0_5503_0_4
        {
            get => new ParameterAddress(
                type: "UINT16",
                instance: 0,
                index: 5503,
                subindex1: 0,
                subindex2: 4
                ); // UINT16 @ 5503.0.4
        }
        public static ParameterAddress P0_5503_0_5
        {
            get => new ParameterAddress(
                type: "UINT16",
                instance: 0,
                index: 5503,
                subindex1: 0,
                subindex2: 5
                ); // UINT16 @ 5503.0.5
        }
        public static ParameterAddress P0_5503_0_6
        {
            get => new ParameterAddress(
                type: "UINT16",
                instance: 0,
                index: 5503,
                subindex1: 0,
                subindex2: 6
                ); // UINT16 @ 5503.0.6
        }
        public static ParameterAddress P0_5503_0_7
        {
            get => new ParameterAddress(
                type: "UINT16",
                instance: 0,
                index: 5503,
                subindex1: 0,
                subindex2: 7
                ); // UINT16 @ 5503.0.7
        }
        public static ParameterAddress P0_5504_0_0
        {
            get => new ParameterAddress(
                type: "UINT16",
                instance: 0,
                index: 5504,
                subindex1: 0,
                subindex2: 0
                ); // UINT16 @ 5504.0.0
        }
        public static ParameterAddress P0_5504_0_1
        {
            get => new ParameterAddress(
                type: "UINT16",
                instance: 0,
                index: 5504,
                subindex1: 0,
                subindex2: 1
                ); // UINT16 @ 5504.0.1
        }
        public static ParameterAddress P0_5504_0_2
        {
            get => new ParameterAddress(
                type: "UINT16",
                instance: 0,
                index: 5504,
                subindex1: 0,
                subindex2: 2
                ); // UINT16 @ 5504.0.2
        }
        public static ParameterAddress P0_5504_0_3
        {
            get => new ParameterAddress(
                type: "UINT16",
                instance: 0,
                index: 5504,
                subindex1: 0,
                subindex2: 3
                ); // UINT16 @ 5504.0.3
        }
        public static ParameterAddress P0_5504_0_4
        {
            get => new ParameterAddress(
                type: "UINT16",
                instance: 0,
                index: 5504,
                subindex1: 0,
                subindex2: 4
                ); // UINT16 @ 5504.0.4
        }
        public static ParameterAddress P0_5504_0_5
        {
            get => new ParameterAddress(
                type: "UINT16",
                instance: 0,
                index: 5504,
                subindex1: 0,
                subindex2: 5
                ); // UINT16 @ 5504.0.5
        }
        public static ParameterAddress P0_5504_0_6
        {
            get => new ParameterAddress(
                type: "UINT16",
                instance: 0,
                index: 5504,
                subindex1: 0,
                subindex2: 6
                ); // UINT16 @ 5504.0.6
        }
        public static ParameterAddress P0_5504_0_7
        {
            get => new ParameterAddress(
                type: "UINT16",
                instance: 0,
                index: 5504,
                subindex1: 0,
                subindex2: 7
                ); // UINT16 @ 5504.0.7
        }
        public static ParameterAddress P0_5505_0_0
        {
            get => new ParameterAddress(
                type: "BOOL",
                instance: 0,
                index: 5505,
                subindex1: 0,
                subindex2: 0
                ); // BOOL @ 5505.0.0
        }
        public static ParameterAddress P0_5505_0_1
        {
            get => new ParameterAddress(
                type: "BOOL",
                instance: 0,
                index: 5505,
                subindex1: 0,
                subindex2: 1
                ); // BOOL @ 5505.0.1
        }
        public static ParameterAddress P0_5505_0_2
        {
            get => new ParameterAddress(
                type: "BOOL",
                instance: 0,
                index: 5505,
                subindex1: 0,
                subindex2: 2
                ); // BOOL @ 5505.0.2
        }
        public static ParameterAddress P0_5505_0_3
        {
            get => new ParameterAddress(
                type: "BOOL",
                instance: 0,
                index: 5505,
                subindex1: 0,
                subindex2: 3
                ); // BOOL @ 5505.0.3
        }
        public static ParameterAddress P0_5505_0_4
        {
            get => new ParameterAddress(
                type: "BOOL",
                instance: 0,
                index: 5505,
                subindex1: 0,
                subindex2: 4
                ); // BOOL @ 5505.0.4
        }
        public static ParameterAddress P0_5505_0_5
        {
            get => new ParameterAddress(
                type: "BOOL",
                instance: 0,
                index: 5505,
                subindex1: 0,
                subindex2: 5
                ); // BOOL @ 5505.0.5
        }
        public static ParameterAddress P0_5505_0_6
        {
            get => new ParameterAddress(
                type: "BOOL",
                instance: 0,
                index: 5505,
                subindex1: 0,
                subindex2: 6
                ); // BOOL @ 5505.0.6
        }
        public static ParameterAddress P0_5505_0_7
        {
            get => new ParameterAddress(
                type: "BOOL",
                instance: 0,
                index: 5505,
                subindex1: 0,
                subindex2: 7
                ); // BOOL @ 5505.0.7
        }
        public static ParameterAddress P0_5506_0_0
        {
            get => new ParameterAddress(
                type: "UINT16",
                instance: 0,
                index: 5506,
                subindex1: 0,
                subindex2: 0
                ); // UINT16 @ 5506.0.0
        }
        public static ParameterAddress P0_5506_0_1
        {
            get => new ParameterAddress(
                type: "UINT16",
                instance: 0,
                index: 5506,
                subindex1: 0,
                subindex2: 1
                ); // UINT16 @ 5506.0.1
        }
        public static ParameterAddress P0_5506_0_2
        {
            get => new ParameterAddress(
                type: "UINT16",
                instance: 0,
                index: 5506,
                subindex1: 0,
                subindex2: 2
                ); // UINT16 @ 5506.0.2
        }
        public static ParameterAddress P0_5506_0_3
        {
            get => new ParameterAddress(
                type: "UINT16",
                instance: 0,
                index: 5506,
                subindex1: 0,
                subindex2: 3
                ); // UINT16 @ 5506.0.3
        }
        public static ParameterAddress P0_5506_0_4
        {
            get => new ParameterAddress(
                type: "UINT16",
                instance: 0,
                index: 5506,
                subindex1: 0,
                subindex2: 4
                ); // UINT16 @ 5506.0.4
        }
        public static ParameterAddress P0_5506_0_5
        {
            get => new ParameterAddress(
                type: "UINT16",
                instance: 0,
                index: 5506,
                subindex1: 0,
                subindex2: 5
                ); // UINT16 @ 5506.0.5
        }
        public static ParameterAddress P0_5506_0_6
        {
            get => new ParameterAddress(
                type: "UINT16",
                instance: 0,
                index: 5506,
                subindex1: 0,
                subindex2: 6
                ); // UINT16 @ 5506.0.6
        }
        public static ParameterAddress P0_5506_0_7
        {
            get => new ParameterAddress(
                type: "UINT16",
                instance: 0,
                index: 5506,
                subindex1: 0,
                subindex2: 7
                ); // UINT16 @ 5506.0.7
        }
        public static ParameterAddress P0_5507_0_0
        {
            get => new ParameterAddress(
                type: "UINT32",
                instance: 0,
                index: 5507,
                subindex1: 0,
                subindex2: 0
                ); // UINT32 @ 5507.0.0
        }
        public static ParameterAddress P0_5507_0_1
        {
            get => new ParameterAddress(
                type: "UINT32",
                instance: 0,
                index: 5507,
                subindex1: 0,
                subindex2: 1
                ); // UINT32 @ 5507.0.1
        }
        public static ParameterAddress P0_5507_0_2
        {
            get => new ParameterAddress(
                type: "UINT32",
                instance: 0,
                index: 5507,
                subindex1: 0,
                subindex2: 2
                ); // UINT32 @ 5507.0.2
        }
        public static ParameterAddress P0_5507_0_3
        {
            get => new ParameterAddress(
                type: "UINT32",
                instance: 0,
                index: 5507,
                subindex1: 0,
                subindex2: 3
                ); // UINT32 @ 5507.0.3
        }
        public static ParameterAddress P0_5507_0_4
        {
            get => new ParameterAddress(
                type: "UINT32",
                instance: 0,
                index: 5507,
                subindex1: 0,
                subindex2: 4
                ); // UINT32 @ 5507.0.4
        }
        public static ParameterAddress P0_5507_0_5
        {
            get => new ParameterAddress(
                type: "UINT32",
                instance: 0,
                index: 5507,
                subindex1: 0,
                subindex2: 5
                ); // UINT32 @ 5507.0.5
        }
        public static ParameterAddress P0_5507_0_6
        {
            get => new ParameterAddress(
                type: "UINT32",
                instance: 0,
                index: 5507,
                subindex1: 0,
                subindex2: 6
                ); // UINT32 @ 5507.0.6
        }
        public static ParameterAddress P0_5507_0_7
        {
            get => new ParameterAddress(
                type: "UINT32",
                instance: 0,
                index: 5507,
                subindex1: 0,
                subindex2: 7
                ); // UINT32 @ 5507.0.7
        }
        public static ParameterAddress P0_5508_0_0
        {
            get => new ParameterAddress(
                type: "UINT16",
                instance: 0,
                index: 5508,
                subindex1: 0,
                subindex2: 0
                ); // UINT16 @ 5508.0.0
        }
        public static ParameterAddress P0_5508_0_1
        {
            get => new ParameterAddress(
                type: "UINT16",
                instance: 0,
                index: 5508,
                subindex1: 0,
                subindex2: 1
                ); // UINT16 @ 5508.0.1
        }
        public static ParameterAddress P0_5508_0_2
        {
            get => new ParameterAddress(
                type: "UINT16",
                instance: 0,
                index: 5508,
                subindex1: 0,
                subindex2: 2
                ); // UINT16 @ 5508.0.2
        }
        public static ParameterAddress P0_5508_0_3
        {
            get => new ParameterAddress(
                type: "UINT16",
                instance: 0,
                index: 5508,
                subindex1: 0,
                subindex2: 3
                ); // UINT16 @ 5508.0.3
        }
        public static ParameterAddress P0_5508_0_4
        {
            get => new ParameterAddress(
                type: "UINT16",
                instance: 0,
                index: 5508,
                subindex1: 0,
                subindex2: 4
                ); // UINT16 @ 5508.0.4
        }
        public static ParameterAddress P0_5508_0_5
        {
            get => new ParameterAddress(
                type: "UINT16",
                instance: 0,
                index: 5508,
                subindex1: 0,
                subindex2: 5
                ); // UINT16 @ 5508.0.5
        }
        public static ParameterAddress P0_5508_0_6
        {
            get => new ParameterAddress(
                type: "UINT16",
                instance: 0,
                index: 5508,
                subindex1: 0,
                subindex2: 6
                ); // UINT16 @ 5508.0.6
        }
        public static ParameterAddress P0_5508_0_7
        {
            get => new ParameterAddress(
                type: "UINT16",
                instance: 0,
                index: 5508,
                subindex1: 0,
                subindex2: 7
                ); // UINT16 @ 5508.0.7
        }
        public static ParameterAddress P0_5509_0_0
        {
            get => new ParameterAddress(
                type: "UINT16",
                instance: 0,
                index: 5509,
                subindex1: 0,
                subindex2: 0
                ); // UINT16 @ 5509.0.0
        }
        public static ParameterAddress P0_5509_0_1
        {
            get => new ParameterAddress(
                type: "UINT16",
                instance: 0,
                index: 5509,
                subindex1: 0,
                subindex2: 1
                ); // UINT16 @ 5509.0.1
        }
        public static ParameterAddress P0_5509_0_2
        {
            get => new ParameterAddress(
                type: "UINT16",
                instance: 0,
                index: 5509,
                subindex1: 0,
                subindex2: 2
                ); // UINT16 @ 5509.0.2
        }
        public static ParameterAddress P0_5509_0_3
        {
            get => new ParameterAddress(
                type: "UINT16",
                instance: 0,
                index: 5509,
                subindex1: 0,
                subindex2: 3
                ); // UINT16 @ 5509.0.3
        }
        public static ParameterAddress P0_5509_0_4
        {
            get => new ParameterAddress(
                type: "UINT16",
                instance: 0,
                index: 5509,
                subindex1: 0,
                subindex2: 4
                ); // UINT16 @ 5509.0.4
        }
        public static ParameterAddress P0_5509_0_5
        {
            get => new ParameterAddress(
                type: "UINT16",
                instance: 0,
                index: 5509,
                subindex1: 0,
                subindex2: 5
                ); // UINT16 @ 5509.0.5
        }
        public static ParameterAddress P0_5509_0_6
        {
            get => new ParameterAddress(
                type: "UINT16",
                instance: 0,
                index: 5509,
                subindex1: 0,
                subindex2: 6
                ); // UINT16 @ 5509.0.6
        }
        public static ParameterAddress P0_5509_0_7
        {
            get => new ParameterAddress(
                type: "UINT16",
                instance: 0,
                index: 5509,
                subindex1: 0,
                subindex2: 7
                ); // UINT16 @ 5509.0.7
        }
        public static ParameterAddress P0_5513_0_0
        {
            get => new ParameterAddress(
                type: "SINT32",
                instance: 0,
                index: 5513,
                subindex1: 0,
                subindex2: 0
                ); // SINT32 @ 5513.0.0
        }
        public static ParameterAddress P0_5514_0_0
        {
            get => new ParameterAddress(
                type: "UINT32",
                instance: 0,
                index: 5514,
                subindex1: 0,
                subindex2: 0
                ); // UINT32 @ 5514.0.0
        }
        public static ParameterAddress P0_5515_0_0
        {
            get => new ParameterAddress(
                type: "UINT32",
                instance: 0,
                index: 5515,
                subindex1: 0,
                subindex2: 0
                ); // UINT32 @ 5515.0.0
        }
        public static ParameterAddress P0_5516_0_0
        {
            get => new ParameterAddress(
                type: "UINT32",
                instance: 0,
                index: 5516,
                subindex1: 0,
                subindex2: 0
                ); // UINT32 @ 5516.0.0
        }
        public static ParameterAddress P0_5517_0_0
        {
            get => new ParameterAddress(
                type: "FLOAT32",
                instance: 0,
                index: 5517,
                subindex1: 0,
                subindex2: 0
                ); // FLOAT32 @ 5517.0.0
        }
        public static ParameterAddress P0_5518_0_0
        {
            get => new ParameterAddress(
                type: "SINT64",
                instance: 0,
                index: 5518,
                subindex1: 0,
                subindex2: 0
                ); // SINT64 @ 5518.0.0
        }
        public static ParameterAddress P0_560_0_0
        {
            get => new ParameterAddress(
                type: "UINT32",
                instance: 0,
                index: 560,
                subindex1: 0,
                subindex2: 0
                ); // UINT32 @ 560.0.0
        }
        public static ParameterAddress P0_561_0_0
        {
            get => new ParameterAddress(
                type: "TraceState",
                instance: 0,
                index: 561,
                subindex1: 0,
                subindex2: 0
                ); // TraceState @ 561.0.0
        }
        public static ParameterAddress P0_562_0_0
        {
            get => new ParameterAddress(
                type: "BOOL",
                instance: 0,
                index: 562,
                subindex1: 0,
                subindex2: 0
                ); // BOOL @ 562.0.0
        }
        public static ParameterAddress P0_562_0_1
        {
            get => new ParameterAddress(
                type: "BOOL",
                instance: 0,
                index: 562,
                subindex1: 0,
                subindex2: 1
                ); // BOOL @ 562.0.1
        }
        public static ParameterAddress P0_562_0_2
        {
            get => new ParameterAddress(
                type: "BOOL",
                instance: 0,
                index: 562,
                subindex1: 0,
                subindex2: 2
                ); // BOOL @ 562.0.2
        }
    }

}
