using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.CmmtAs.CommonLib
{
    public static partial class ParameterAddresses
    {
        /// <summary>
        /// Identifier: P1_2874_0_0
        /// Type: FLOAT32
        /// </summary>
        public static ParameterAddress P1_2874_0_0 => new ParameterAddress("FLOAT32", 1, 2874, 0, 0);

        /// <summary>
        /// Identifier: P1_2875_0_0
        /// Type: FLOAT32
        /// </summary>
        public static ParameterAddress P1_2875_0_0 => new ParameterAddress("FLOAT32", 1, 2875, 0, 0);

        /// <summary>
        /// Identifier: P1_2876_0_0
        /// Type: FLOAT32
        /// </summary>
        public static ParameterAddress P1_2876_0_0 => new ParameterAddress("FLOAT32", 1, 2876, 0, 0);

        /// <summary>
        /// Identifier: P1_2877_0_0
        /// Type: FLOAT32
        /// </summary>
        public static ParameterAddress P1_2877_0_0 => new ParameterAddress("FLOAT32", 1, 2877, 0, 0);

        /// <summary>
        /// Identifier: P1_2878_0_0
        /// Type: FLOAT32
        /// </summary>
        public static ParameterAddress P1_2878_0_0 => new ParameterAddress("FLOAT32", 1, 2878, 0, 0);

        /// <summary>
        /// Identifier: P1_2879_0_0
        /// Type: FLOAT32
        /// </summary>
        public static ParameterAddress P1_2879_0_0 => new ParameterAddress("FLOAT32", 1, 2879, 0, 0);

        /// <summary>
        /// Identifier: P1_2881_0_0
        /// Type: FLOAT32
        /// </summary>
        public static ParameterAddress P1_2881_0_0 => new ParameterAddress("FLOAT32", 1, 2881, 0, 0);

        /// <summary>
        /// Identifier: P1_2882_0_0
        /// Type: FLOAT32
        /// </summary>
        public static ParameterAddress P1_2882_0_0 => new ParameterAddress("FLOAT32", 1, 2882, 0, 0);

        /// <summary>
        /// Identifier: P1_26783_0_0
        /// Type: CHAR
        /// </summary>
        public static ParameterAddress P1_26783_0_0 => new ParameterAddress("CHAR", 1, 26783, 0, 0);

        /// <summary>
        /// Identifier: P1_26783_0_1
        /// Type: CHAR
        /// </summary>
        public static ParameterAddress P1_26783_0_1 => new ParameterAddress("CHAR", 1, 26783, 0, 1);

        /// <summary>
        /// Identifier: P1_26783_0_2
        /// Type: CHAR
        /// </summary>
        public static ParameterAddress P1_26783_0_2 => new ParameterAddress("CHAR", 1, 26783, 0, 2);

        /// <summary>
        /// Identifier: P1_26783_0_3
        /// Type: CHAR
        /// </summary>
        public static ParameterAddress P1_26783_0_3 => new ParameterAddress("CHAR", 1, 26783, 0, 3);

        /// <summary>
        /// Identifier: P1_26783_0_4
        /// Type: CHAR
        /// </summary>
        public static ParameterAddress P1_26783_0_4 => new ParameterAddress("CHAR", 1, 26783, 0, 4);

        /// <summary>
        /// Identifier: P1_26783_0_5
        /// Type: CHAR
        /// </summary>
        public static ParameterAddress P1_26783_0_5 => new ParameterAddress("CHAR", 1, 26783, 0, 5);

        /// <summary>
        /// Identifier: P1_26783_0_6
        /// Type: CHAR
        /// </summary>
        public static ParameterAddress P1_26783_0_6 => new ParameterAddress("CHAR", 1, 26783, 0, 6);

        /// <summary>
        /// Identifier: P1_26783_0_7
        /// Type: CHAR
        /// </summary>
        public static ParameterAddress P1_26783_0_7 => new ParameterAddress("CHAR", 1, 26783, 0, 7);

        /// <summary>
        /// Identifier: P1_26783_0_8
        /// Type: CHAR
        /// </summary>
        public static ParameterAddress P1_26783_0_8 => new ParameterAddress("CHAR", 1, 26783, 0, 8);

        /// <summary>
        /// Identifier: P1_26783_0_9
        /// Type: CHAR
        /// </summary>
        public static ParameterAddress P1_26783_0_9 => new ParameterAddress("CHAR", 1, 26783, 0, 9);

        /// <summary>
        /// Identifier: P1_28120_0_0
        /// Type: FLOAT32
        /// </summary>
        public static ParameterAddress P1_28120_0_0 => new ParameterAddress("FLOAT32", 1, 28120, 0, 0);

        /// <summary>
        /// Identifier: P1_28121_0_0
        /// Type: FLOAT32
        /// </summary>
        public static ParameterAddress P1_28121_0_0 => new ParameterAddress("FLOAT32", 1, 28121, 0, 0);

        /// <summary>
        /// Identifier: P1_28130_0_0
        /// Type: FLOAT32
        /// </summary>
        public static ParameterAddress P1_28130_0_0 => new ParameterAddress("FLOAT32", 1, 28130, 0, 0);

        /// <summary>
        /// Identifier: P1_28131_0_0
        /// Type: FLOAT32
        /// </summary>
        public static ParameterAddress P1_28131_0_0 => new ParameterAddress("FLOAT32", 1, 28131, 0, 0);

        /// <summary>
        /// Identifier: P1_28180_0_0
        /// Type: FLOAT32
        /// </summary>
        public static ParameterAddress P1_28180_0_0 => new ParameterAddress("FLOAT32", 1, 28180, 0, 0);

        /// <summary>
        /// Identifier: P1_28181_0_0
        /// Type: FLOAT32
        /// </summary>
        public static ParameterAddress P1_28181_0_0 => new ParameterAddress("FLOAT32", 1, 28181, 0, 0);

        /// <summary>
        /// Identifier: P1_28200_0_0
        /// Type: FLOAT32
        /// </summary>
        public static ParameterAddress P1_28200_0_0 => new ParameterAddress("FLOAT32", 1, 28200, 0, 0);

        /// <summary>
        /// Identifier: P1_28201_0_0
        /// Type: FLOAT32
        /// </summary>
        public static ParameterAddress P1_28201_0_0 => new ParameterAddress("FLOAT32", 1, 28201, 0, 0);

        /// <summary>
        /// Identifier: P1_28230_0_0
        /// Type: FLOAT32
        /// </summary>
        public static ParameterAddress P1_28230_0_0 => new ParameterAddress("FLOAT32", 1, 28230, 0, 0);

        /// <summary>
        /// Identifier: P1_28231_0_0
        /// Type: FLOAT32
        /// </summary>
        public static ParameterAddress P1_28231_0_0 => new ParameterAddress("FLOAT32", 1, 28231, 0, 0);

        /// <summary>
        /// Identifier: P1_28232_0_0
        /// Type: FLOAT32
        /// </summary>
        public static ParameterAddress P1_28232_0_0 => new ParameterAddress("FLOAT32", 1, 28232, 0, 0);

        /// <summary>
        /// Identifier: P1_28280_0_0
        /// Type: FLOAT32
        /// </summary>
        public static ParameterAddress P1_28280_0_0 => new ParameterAddress("FLOAT32", 1, 28280, 0, 0);

        /// <summary>
        /// Identifier: P1_28281_0_0
        /// Type: FLOAT32
        /// </summary>
        public static ParameterAddress P1_28281_0_0 => new ParameterAddress("FLOAT32", 1, 28281, 0, 0);

        /// <summary>
        /// Identifier: P1_28282_0_0
        /// Type: FLOAT32
        /// </summary>
        public static ParameterAddress P1_28282_0_0 => new ParameterAddress("FLOAT32", 1, 28282, 0, 0);

        /// <summary>
        /// Identifier: P1_28283_0_0
        /// Type: FLOAT32
        /// </summary>
        public static ParameterAddress P1_28283_0_0 => new ParameterAddress("FLOAT32", 1, 28283, 0, 0);

        /// <summary>
        /// Identifier: P1_460_0_0
        /// Type: UINT32
        /// </summary>
        public static ParameterAddress P1_460_0_0 => new ParameterAddress("UINT32", 1, 460, 0, 0);

        /// <summary>
        /// Identifier: P1_461_0_0
        /// Type: UINT32
        /// </summary>
        public static ParameterAddress P1_461_0_0 => new ParameterAddress("UINT32", 1, 461, 0, 0);

        /// <summary>
        /// Identifier: P1_462_0_0
        /// Type: FLOAT32
        /// </summary>
        public static ParameterAddress P1_462_0_0 => new ParameterAddress("FLOAT32", 1, 462, 0, 0);

        /// <summary>
        /// Identifier: P1_463_0_0
        /// Type: FLOAT32
        /// </summary>
        public static ParameterAddress P1_463_0_0 => new ParameterAddress("FLOAT32", 1, 463, 0, 0);

        /// <summary>
        /// Identifier: P1_464_0_0
        /// Type: FLOAT32
        /// </summary>
        public static ParameterAddress P1_464_0_0 => new ParameterAddress("FLOAT32", 1, 464, 0, 0);

        /// <summary>
        /// Identifier: P1_465_0_0
        /// Type: FLOAT32
        /// </summary>
        public static ParameterAddress P1_465_0_0 => new ParameterAddress("FLOAT32", 1, 465, 0, 0);

        /// <summary>
        /// Identifier: P1_466_0_0
        /// Type: FLOAT32
        /// </summary>
        public static ParameterAddress P1_466_0_0 => new ParameterAddress("FLOAT32", 1, 466, 0, 0);

        /// <summary>
        /// Identifier: P1_467_0_0
        /// Type: FLOAT32
        /// </summary>
        public static ParameterAddress P1_467_0_0 => new ParameterAddress("FLOAT32", 1, 467, 0, 0);

        /// <summary>
        /// Identifier: P1_468_0_0
        /// Type: FLOAT32
        /// </summary>
        public static ParameterAddress P1_468_0_0 => new ParameterAddress("FLOAT32", 1, 468, 0, 0);

        /// <summary>
        /// Identifier: P1_469_0_0
        /// Type: FLOAT32
        /// </summary>
        public static ParameterAddress P1_469_0_0 => new ParameterAddress("FLOAT32", 1, 469, 0, 0);

        /// <summary>
        /// Identifier: P1_4610_0_0
        /// Type: FLOAT32
        /// </summary>
        public static ParameterAddress P1_4610_0_0 => new ParameterAddress("FLOAT32", 1, 4610, 0, 0);

        /// <summary>
        /// Identifier: P1_4611_0_0
        /// Type: FLOAT32
        /// </summary>
        public static ParameterAddress P1_4611_0_0 => new ParameterAddress("FLOAT32", 1, 4611, 0, 0);

        /// <summary>
        /// Identifier: P1_4612_0_0
        /// Type: DiagnosisLevel
        /// </summary>
        public static ParameterAddress P1_4612_0_0 => new ParameterAddress("DiagnosisLevel", 1, 4612, 0, 0);

        /// <summary>
        /// Identifier: P1_4613_0_0
        /// Type: DiagnosisOptions
        /// </summary>
        public static ParameterAddress P1_4613_0_0 => new ParameterAddress("DiagnosisOptions", 1, 4613, 0, 0);

        /// <summary>
        /// Identifier: P1_4614_0_0
        /// Type: DiagnosisLevel
        /// </summary>
        public static ParameterAddress P1_4614_0_0 => new ParameterAddress("DiagnosisLevel", 1, 4614, 0, 0);

        /// <summary>
        /// Identifier: P1_4615_0_0
        /// Type: DiagnosisOptions
        /// </summary>
        public static ParameterAddress P1_4615_0_0 => new ParameterAddress("DiagnosisOptions", 1, 4615, 0, 0);

        /// <summary>
        /// Identifier: P1_4616_0_0
        /// Type: DiagnosisLevel
        /// </summary>
        public static ParameterAddress P1_4616_0_0 => new ParameterAddress("DiagnosisLevel", 1, 4616, 0, 0);

        /// <summary>
        /// Identifier: P1_4617_0_0
        /// Type: DiagnosisOptions
        /// </summary>
        public static ParameterAddress P1_4617_0_0 => new ParameterAddress("DiagnosisOptions", 1, 4617, 0, 0);

        /// <summary>
        /// Identifier: P1_4618_0_0
        /// Type: DiagnosisLevel
        /// </summary>
        public static ParameterAddress P1_4618_0_0 => new ParameterAddress("DiagnosisLevel", 1, 4618, 0, 0);

        /// <summary>
        /// Identifier: P1_4619_0_0
        /// Type: DiagnosisOptions
        /// </summary>
        public static ParameterAddress P1_4619_0_0 => new ParameterAddress("DiagnosisOptions", 1, 4619, 0, 0);

        /// <summary>
        /// Identifier: P1_4620_0_0
        /// Type: DiagnosisLevel
        /// </summary>
        public static ParameterAddress P1_4620_0_0 => new ParameterAddress("DiagnosisLevel", 1, 4620, 0, 0);

        /// <summary>
        /// Identifier: P1_4621_0_0
        /// Type: DiagnosisOptions
        /// </summary>
        public static ParameterAddress P1_4621_0_0 => new ParameterAddress("DiagnosisOptions", 1, 4621, 0, 0);

        /// <summary>
        /// Identifier: P1_4622_0_0
        /// Type: DiagnosisLevel
        /// </summary>
        public static ParameterAddress P1_4622_0_0 => new ParameterAddress("DiagnosisLevel", 1, 4622, 0, 0);

        /// <summary>
        /// Identifier: P1_4623_0_0
        /// Type: DiagnosisOptions
        /// </summary>
        public static ParameterAddress P1_4623_0_0 => new ParameterAddress("DiagnosisOptions", 1, 4623, 0, 0);

        /// <summary>
        /// Identifier: P1_4624_0_0
        /// Type: DiagnosisLevel
        /// </summary>
        public static ParameterAddress P1_4624_0_0 => new ParameterAddress("DiagnosisLevel", 1, 4624, 0, 0);

        /// <summary>
        /// Identifier: P1_4625_0_0
        /// Type: DiagnosisOptions
        /// </summary>
        public static ParameterAddress P1_4625_0_0 => new ParameterAddress("DiagnosisOptions", 1, 4625, 0, 0);

        /// <summary>
        /// Identifier: P1_4626_0_0
        /// Type: FLOAT32
        /// </summary>
        public static ParameterAddress P1_4626_0_0 => new ParameterAddress("FLOAT32", 1, 4626, 0, 0);

        /// <summary>
        /// Identifier: P1_4627_0_0
        /// Type: FLOAT32
        /// </summary>
        public static ParameterAddress P1_4627_0_0 => new ParameterAddress("FLOAT32", 1, 4627, 0, 0);

        /// <summary>
        /// Identifier: P1_4628_0_0
        /// Type: BOOL
        /// </summary>
        public static ParameterAddress P1_4628_0_0 => new ParameterAddress("BOOL", 1, 4628, 0, 0);

        /// <summary>
        /// Identifier: P1_4629_0_0
        /// Type: SINT64
        /// </summary>
        public static ParameterAddress P1_4629_0_0 => new ParameterAddress("SINT64", 1, 4629, 0, 0);

        /// <summary>
        /// Identifier: P1_4630_0_0
        /// Type: SINT64
        /// </summary>
        public static ParameterAddress P1_4630_0_0 => new ParameterAddress("SINT64", 1, 4630, 0, 0);

        /// <summary>
        /// Identifier: P1_4631_0_0
        /// Type: BOOL
        /// </summary>
        public static ParameterAddress P1_4631_0_0 => new ParameterAddress("BOOL", 1, 4631, 0, 0);

        /// <summary>
        /// Identifier: P1_4632_0_0
        /// Type: DiagnosisLevel
        /// </summary>
        public static ParameterAddress P1_4632_0_0 => new ParameterAddress("DiagnosisLevel", 1, 4632, 0, 0);

        /// <summary>
        /// Identifier: P1_4633_0_0
        /// Type: DiagnosisOptions
        /// </summary>
        public static ParameterAddress P1_4633_0_0 => new ParameterAddress("DiagnosisOptions", 1, 4633, 0, 0);

        /// <summary>
        /// Identifier: P1_4634_0_0
        /// Type: DiagnosisLevel
        /// </summary>
        public static ParameterAddress P1_4634_0_0 => new ParameterAddress("DiagnosisLevel", 1, 4634, 0, 0);

        /// <summary>
        /// Identifier: P1_4635_0_0
        /// Type: DiagnosisOptions
        /// </summary>
        public static ParameterAddress P1_4635_0_0 => new ParameterAddress("DiagnosisOptions", 1, 4635, 0, 0);

        /// <summary>
        /// Identifier: P1_4636_0_0
        /// Type: DiagnosisLevel
        /// </summary>
        public static ParameterAddress P1_4636_0_0 => new ParameterAddress("DiagnosisLevel", 1, 4636, 0, 0);

        /// <summary>
        /// Identifier: P1_4637_0_0
        /// Type: DiagnosisOptions
        /// </summary>
        public static ParameterAddress P1_4637_0_0 => new ParameterAddress("DiagnosisOptions", 1, 4637, 0, 0);

        /// <summary>
        /// Identifier: P1_4638_0_0
        /// Type: DiagnosisLevel
        /// </summary>
        public static ParameterAddress P1_4638_0_0 => new ParameterAddress("DiagnosisLevel", 1, 4638, 0, 0);

        /// <summary>
        /// Identifier: P1_4639_0_0
        /// Type: DiagnosisOptions
        /// </summary>
        public static ParameterAddress P1_4639_0_0 => new ParameterAddress("DiagnosisOptions", 1, 4639, 0, 0);

        /// <summary>
        /// Identifier: P1_4640_0_0
        /// Type: DiagnosisLevel
        /// </summary>
        public static ParameterAddress P1_4640_0_0 => new ParameterAddress("DiagnosisLevel", 1, 4640, 0, 0);

        /// <summary>
        /// Identifier: P1_4641_0_0
        /// Type: DiagnosisOptions
        /// </summary>
        public static ParameterAddress P1_4641_0_0 => new ParameterAddress("DiagnosisOptions", 1, 4641, 0, 0);

        /// <summary>
        /// Identifier: P1_4642_0_0
        /// Type: FLOAT32
        /// </summary>
        public static ParameterAddress P1_4642_0_0 => new ParameterAddress("FLOAT32", 1, 4642, 0, 0);

        /// <summary>
        /// Identifier: P1_4643_0_0
        /// Type: FLOAT32
        /// </summary>
        public static ParameterAddress P1_4643_0_0 => new ParameterAddress("FLOAT32", 1, 4643, 0, 0);

        /// <summary>
        /// Identifier: P1_4644_0_0
        /// Type: FLOAT32
        /// </summary>
        public static ParameterAddress P1_4644_0_0 => new ParameterAddress("FLOAT32", 1, 4644, 0, 0);

        /// <summary>
        /// Identifier: P1_4645_0_0
        /// Type: DiagnosisLevel
        /// </summary>
        public static ParameterAddress P1_4645_0_0 => new ParameterAddress("DiagnosisLevel", 1, 4645, 0, 0);

        /// <summary>
        /// Identifier: P1_4646_0_0
        /// Type: DiagnosisOptions
        /// </summary>
        public static ParameterAddress P1_4646_0_0 => new ParameterAddress("DiagnosisOptions", 1, 4646, 0, 0);

        /// <summary>
        /// Identifier: P1_4660_0_0
        /// Type: FLOAT32
        /// </summary>
        public static ParameterAddress P1_4660_0_0 => new ParameterAddress("FLOAT32", 1, 4660, 0, 0);

        /// <summary>
        /// Identifier: P1_4661_0_0
        /// Type: DiagnosisLevel
        /// </summary>
        public static ParameterAddress P1_4661_0_0 => new ParameterAddress("DiagnosisLevel", 1, 4661, 0, 0);

        /// <summary>
        /// Identifier: P1_4662_0_0
        /// Type: DiagnosisOptions
        /// </summary>
        public static ParameterAddress P1_4662_0_0 => new ParameterAddress("DiagnosisOptions", 1, 4662, 0, 0);

        /// <summary>
        /// Identifier: P1_4663_0_0
        /// Type: FLOAT32
        /// </summary>
        public static ParameterAddress P1_4663_0_0 => new ParameterAddress("FLOAT32", 1, 4663, 0, 0);

        /// <summary>
        /// Identifier: P1_4664_0_0
        /// Type: FLOAT32
        /// </summary>
        public static ParameterAddress P1_4664_0_0 => new ParameterAddress("FLOAT32", 1, 4664, 0, 0);

        /// <summary>
        /// Identifier: P1_4665_0_0
        /// Type: FLOAT32
        /// </summary>
        public static ParameterAddress P1_4665_0_0 => new ParameterAddress("FLOAT32", 1, 4665, 0, 0);

        /// <summary>
        /// Identifier: P1_4666_0_0
        /// Type: FLOAT32
        /// </summary>
        public static ParameterAddress P1_4666_0_0 => new ParameterAddress("FLOAT32", 1, 4666, 0, 0);

        /// <summary>
        /// Identifier: P1_4667_0_0
        /// Type: FLOAT32
        /// </summary>
        public static ParameterAddress P1_4667_0_0 => new ParameterAddress("FLOAT32", 1, 4667, 0, 0);

        /// <summary>
        /// Identifier: P1_4668_0_0
        /// Type: FLOAT32
        /// </summary>
        public static ParameterAddress P1_4668_0_0 => new ParameterAddress("FLOAT32", 1, 4668, 0, 0);

        /// <summary>
        /// Identifier: P1_4669_0_0
        /// Type: DiagnosisLevel
        /// </summary>
        public static ParameterAddress P1_4669_0_0 => new ParameterAddress("DiagnosisLevel", 1, 4669, 0, 0);

        /// <summary>
        /// Identifier: P1_4670_0_0
        /// Type: DiagnosisOptions
        /// </summary>
        public static ParameterAddress P1_4670_0_0 => new ParameterAddress("DiagnosisOptions", 1, 4670, 0, 0);

        /// <summary>
        /// Identifier: P1_4671_0_0
        /// Type: DiagnosisLevel
        /// </summary>
        public static ParameterAddress P1_4671_0_0 => new ParameterAddress("DiagnosisLevel", 1, 4671, 0, 0);

        /// <summary>
        /// Identifier: P1_4672_0_0
        /// Type: DiagnosisOptions
        /// </summary>
        public static ParameterAddress P1_4672_0_0 => new ParameterAddress("DiagnosisOptions", 1, 4672, 0, 0);

        /// <summary>
        /// Identifier: P1_4675_0_0
        /// Type: BOOL
        /// </summary>
        public static ParameterAddress P1_4675_0_0 => new ParameterAddress("BOOL", 1, 4675, 0, 0);

        /// <summary>
        /// Identifier: P1_4676_0_0
        /// Type: DiagnosisLevel
        /// </summary>
        public static ParameterAddress P1_4676_0_0 => new ParameterAddress("DiagnosisLevel", 1, 4676, 0, 0);

        /// <summary>
        /// Identifier: P1_4677_0_0
        /// Type: DiagnosisOptions
        /// </summary>
        public static ParameterAddress P1_4677_0_0 => new ParameterAddress("DiagnosisOptions", 1, 4677, 0, 0);

        /// <summary>
        /// Identifier: P1_4678_0_0
        /// Type: DiagnosisLevel
        /// </summary>
        public static ParameterAddress P1_4678_0_0 => new ParameterAddress("DiagnosisLevel", 1, 4678, 0, 0);
    }
}
