/*
 * Exposes a fixed table of parameter addresses as static read-only properties, each building a
 * ParameterAddress from a type-name string and four integers. No state is shared: every property
 * is expression-bodied, so each read runs the constructor again and hands back a new value rather
 * than a cached one. Callers read a property by name, and no call order is needed. Each property
 * name spells out its integer arguments in order, so P0_4416_1_0 is built with 0, 4416, 1 and 0.
 */
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.CmmtAs.DeviceDescription
{
    public static partial class ParameterAddresses
    {
        /// <summary>
        /// Entries from here through P0_4434_1_0 come in pairs. The two members of a pair share the
        /// type string and the second integer, and their third integer is 0 for one and 1 for the
        /// other. When adding or renaming one member of a pair, keep its partner and both names in
        /// step.
        /// </summary>
        public static ParameterAddress P0_4416_0_0 => new ParameterAddress("FLOAT32", 0, 4416, 0, 0);
        public static ParameterAddress P0_4416_1_0 => new ParameterAddress("FLOAT32", 0, 4416, 1, 0);
        public static ParameterAddress P0_4417_0_0 => new ParameterAddress("FLOAT32", 0, 4417, 0, 0);
        public static ParameterAddress P0_4417_1_0 => new ParameterAddress("FLOAT32", 0, 4417, 1, 0);
        public static ParameterAddress P0_4418_0_0 => new ParameterAddress("UINT32", 0, 4418, 0, 0);
        public static ParameterAddress P0_4418_1_0 => new ParameterAddress("UINT32", 0, 4418, 1, 0);
        public static ParameterAddress P0_4419_0_0 => new ParameterAddress("FLOAT32", 0, 4419, 0, 0);
        public static ParameterAddress P0_4419_1_0 => new ParameterAddress("FLOAT32", 0, 4419, 1, 0);
        public static ParameterAddress P0_4420_0_0 => new ParameterAddress("FLOAT32", 0, 4420, 0, 0);
        public static ParameterAddress P0_4420_1_0 => new ParameterAddress("FLOAT32", 0, 4420, 1, 0);
        /// <summary>
        /// The first argument is not always a primitive-looking name such as FLOAT32 or UINT32;
        /// here it is EncoderStates. Because it is a plain string literal, a misspelling still
        /// compiles and only surfaces wherever the string is later interpreted.
        /// </summary>
        public static ParameterAddress P0_4426_0_0 => new ParameterAddress("EncoderStates", 0, 4426, 0, 0);
        public static ParameterAddress P0_4426_1_0 => new ParameterAddress("EncoderStates", 0, 4426, 1, 0);
        /// <summary>
        /// QuadratureEncoderFilterTime is another named type string, paired like its neighbours
        /// with third integer 0 and 1.
        /// </summary>
        public static ParameterAddress P0_4427_0_0 => new ParameterAddress("QuadratureEncoderFilterTime", 0, 4427, 0, 0);
        public static ParameterAddress P0_4427_1_0 => new ParameterAddress("QuadratureEncoderFilterTime", 0, 4427, 1, 0);
        public static ParameterAddress P0_4428_0_0 => new ParameterAddress("FLOAT32", 0, 4428, 0, 0);
        public static ParameterAddress P0_4428_1_0 => new ParameterAddress("FLOAT32", 0, 4428, 1, 0);
        public static ParameterAddress P0_4429_0_0 => new ParameterAddress("UINT32", 0, 4429, 0, 0);
        public static ParameterAddress P0_4429_1_0 => new ParameterAddress("UINT32", 0, 4429, 1, 0);
        public static ParameterAddress P0_4430_0_0 => new ParameterAddress("FLOAT32", 0, 4430, 0, 0);
        public static ParameterAddress P0_4430_1_0 => new ParameterAddress("FLOAT32", 0, 4430, 1, 0);
        public static ParameterAddress P0_4431_0_0 => new ParameterAddress("FLOAT32", 0, 4431, 0, 0);
        public static ParameterAddress P0_4431_1_0 => new ParameterAddress("FLOAT32", 0, 4431, 1, 0);
        public static ParameterAddress P0_4432_0_0 => new ParameterAddress("FLOAT32", 0, 4432, 0, 0);
        public static ParameterAddress P0_4432_1_0 => new ParameterAddress("FLOAT32", 0, 4432, 1, 0);
        /// <summary>
        /// DiagnosisLevel and DiagnosisOptions sit side by side on consecutive numbers, 4433 and
        /// 4434, each again as a 0/1 pair.
        /// </summary>
        public static ParameterAddress P0_4433_0_0 => new ParameterAddress("DiagnosisLevel", 0, 4433, 0, 0);
        public static ParameterAddress P0_4433_1_0 => new ParameterAddress("DiagnosisLevel", 0, 4433, 1, 0);
        public static ParameterAddress P0_4434_0_0 => new ParameterAddress("DiagnosisOptions", 0, 4434, 0, 0);
        public static ParameterAddress P0_4434_1_0 => new ParameterAddress("DiagnosisOptions", 0, 4434, 1, 0);
        /// <summary>
        /// From here until the P0_5500 group, the third and fourth integers are 0 for every entry,
        /// so each number in this run has a single address. This block of ten runs from 4710 to
        /// 4719 and is all UINT32.
        /// </summary>
        public static ParameterAddress P0_4710_0_0 => new ParameterAddress("UINT32", 0, 4710, 0, 0);
        public static ParameterAddress P0_4711_0_0 => new ParameterAddress("UINT32", 0, 4711, 0, 0);
        public static ParameterAddress P0_4712_0_0 => new ParameterAddress("UINT32", 0, 4712, 0, 0);
        public static ParameterAddress P0_4713_0_0 => new ParameterAddress("UINT32", 0, 4713, 0, 0);
        public static ParameterAddress P0_4714_0_0 => new ParameterAddress("UINT32", 0, 4714, 0, 0);
        public static ParameterAddress P0_4715_0_0 => new ParameterAddress("UINT32", 0, 4715, 0, 0);
        public static ParameterAddress P0_4716_0_0 => new ParameterAddress("UINT32", 0, 4716, 0, 0);
        public static ParameterAddress P0_4717_0_0 => new ParameterAddress("UINT32", 0, 4717, 0, 0);
        public static ParameterAddress P0_4718_0_0 => new ParameterAddress("UINT32", 0, 4718, 0, 0);
        public static ParameterAddress P0_4719_0_0 => new ParameterAddress("UINT32", 0, 4719, 0, 0);
        /// <summary>
        /// The 48xx entries mix BOOL, UINT32 and FLOAT32, so check the type string on each line
        /// rather than inferring it from its neighbours.
        /// </summary>
        public static ParameterAddress P0_4801_0_0 => new ParameterAddress("BOOL", 0, 4801, 0, 0);
        public static ParameterAddress P0_4802_0_0 => new ParameterAddress("BOOL", 0, 4802, 0, 0);
        public static ParameterAddress P0_4803_0_0 => new ParameterAddress("UINT32", 0, 4803, 0, 0);
        public static ParameterAddress P0_4811_0_0 => new ParameterAddress("FLOAT32", 0, 4811, 0, 0);
        public static ParameterAddress P0_4812_0_0 => new ParameterAddress("FLOAT32", 0, 4812, 0, 0);
        public static ParameterAddress P0_4813_0_0 => new ParameterAddress("FLOAT32", 0, 4813, 0, 0);
        public static ParameterAddress P0_4814_0_0 => new ParameterAddress("FLOAT32", 0, 4814, 0, 0);
        /// <summary>
        /// DcLinkPrechargeState is the only named type in the 48xx block; every other entry there
        /// uses a primitive-looking type string.
        /// </summary>
        public static ParameterAddress P0_4815_0_0 => new ParameterAddress("DcLinkPrechargeState", 0, 4815, 0, 0);
        public static ParameterAddress P0_4816_0_0 => new ParameterAddress("BOOL", 0, 4816, 0, 0);
        public static ParameterAddress P0_4817_0_0 => new ParameterAddress("FLOAT32", 0, 4817, 0, 0);
        /// <summary>
        /// The diagnosis entries here do not follow one fixed order: 4861/4862 and 4865/4866 put
        /// Level before Options, while 4881/4882 put Options first, and 4890 stands alone with
        /// DiagnosisOptions.
        /// </summary>
        public static ParameterAddress P0_4861_0_0 => new ParameterAddress("DiagnosisLevel", 0, 4861, 0, 0);
        public static ParameterAddress P0_4862_0_0 => new ParameterAddress("DiagnosisOptions", 0, 4862, 0, 0);
        public static ParameterAddress P0_4865_0_0 => new ParameterAddress("DiagnosisLevel", 0, 4865, 0, 0);
        public static ParameterAddress P0_4866_0_0 => new ParameterAddress("DiagnosisOptions", 0, 4866, 0, 0);
        public static ParameterAddress P0_4881_0_0 => new ParameterAddress("DiagnosisOptions", 0, 4881, 0, 0);
        public static ParameterAddress P0_4882_0_0 => new ParameterAddress("DiagnosisLevel", 0, 4882, 0, 0);
        public static ParameterAddress P0_4890_0_0 => new ParameterAddress("DiagnosisOptions", 0, 4890, 0, 0);
        /// <summary>
        /// The numbers 4990, 4992 and 4995 are not consecutive, and each property name must match
        /// its own number exactly, since callers reach entries only by name.
        /// </summary>
        public static ParameterAddress P0_4990_0_0 => new ParameterAddress("FLOAT32", 0, 4990, 0, 0);
        public static ParameterAddress P0_4992_0_0 => new ParameterAddress("FLOAT32", 0, 4992, 0, 0);
        public static ParameterAddress P0_4995_0_0 => new ParameterAddress("BOOL", 0, 4995, 0, 0);
        /// <summary>
        /// 5111/5112 is a Level/Options pair. It is followed by a BOOL at 5113 and by 5180, which
        /// has only an Options entry.
        /// </summary>
        public static ParameterAddress P0_5111_0_0 => new ParameterAddress("DiagnosisLevel", 0, 5111, 0, 0);
        public static ParameterAddress P0_5112_0_0 => new ParameterAddress("DiagnosisOptions", 0, 5112, 0, 0);
        public static ParameterAddress P0_5113_0_0 => new ParameterAddress("BOOL", 0, 5113, 0, 0);
        public static ParameterAddress P0_5180_0_0 => new ParameterAddress("DiagnosisOptions", 0, 5180, 0, 0);
        /// <summary>
        /// From 5214 through 5229 the type strings alternate strictly: even numbers are
        /// DiagnosisLevel and odd numbers are DiagnosisOptions, giving eight level/options pairs.
        /// </summary>
        public static ParameterAddress P0_5214_0_0 => new ParameterAddress("DiagnosisLevel", 0, 5214, 0, 0);
        public static ParameterAddress P0_5215_0_0 => new ParameterAddress("DiagnosisOptions", 0, 5215, 0, 0);
        public static ParameterAddress P0_5216_0_0 => new ParameterAddress("DiagnosisLevel", 0, 5216, 0, 0);
        public static ParameterAddress P0_5217_0_0 => new ParameterAddress("DiagnosisOptions", 0, 5217, 0, 0);
        public static ParameterAddress P0_5218_0_0 => new ParameterAddress("DiagnosisLevel", 0, 5218, 0, 0);
        public static ParameterAddress P0_5219_0_0 => new ParameterAddress("DiagnosisOptions", 0, 5219, 0, 0);
        public static ParameterAddress P0_5220_0_0 => new ParameterAddress("DiagnosisLevel", 0, 5220, 0, 0);
        public static ParameterAddress P0_5221_0_0 => new ParameterAddress("DiagnosisOptions", 0, 5221, 0, 0);
        public static ParameterAddress P0_5222_0_0 => new ParameterAddress("DiagnosisLevel", 0, 5222, 0, 0);
        public static ParameterAddress P0_5223_0_0 => new ParameterAddress("DiagnosisOptions", 0, 5223, 0, 0);
        public static ParameterAddress P0_5224_0_0 => new ParameterAddress("DiagnosisLevel", 0, 5224, 0, 0);
        public static ParameterAddress P0_5225_0_0 => new ParameterAddress("DiagnosisOptions", 0, 5225, 0, 0);
        public static ParameterAddress P0_5226_0_0 => new ParameterAddress("DiagnosisLevel", 0, 5226, 0, 0);
        public static ParameterAddress P0_5227_0_0 => new ParameterAddress("DiagnosisOptions", 0, 5227, 0, 0);
        public static ParameterAddress P0_5228_0_0 => new ParameterAddress("DiagnosisLevel", 0, 5228, 0, 0);
        public static ParameterAddress P0_5229_0_0 => new ParameterAddress("DiagnosisOptions", 0, 5229, 0, 0);
        /// <summary>
        /// Eight UINT32 addresses on consecutive numbers 5230 to 5237 follow directly after the
        /// last diagnosis pair.
        /// </summary>
        public static ParameterAddress P0_5230_0_0 => new ParameterAddress("UINT32", 0, 5230, 0, 0);
        public static ParameterAddress P0_5231_0_0 => new ParameterAddress("UINT32", 0, 5231, 0, 0);
        public static ParameterAddress P0_5232_0_0 => new ParameterAddress("UINT32", 0, 5232, 0, 0);
        public static ParameterAddress P0_5233_0_0 => new ParameterAddress("UINT32", 0, 5233, 0, 0);
        public static ParameterAddress P0_5234_0_0 => new ParameterAddress("UINT32", 0, 5234, 0, 0);
        public static ParameterAddress P0_5235_0_0 => new ParameterAddress("UINT32", 0, 5235, 0, 0);
        public static ParameterAddress P0_5236_0_0 => new ParameterAddress("UINT32", 0, 5236, 0, 0);
        public static ParameterAddress P0_5237_0_0 => new ParameterAddress("UINT32", 0, 5237, 0, 0);
        /// <summary>
        /// Eight BOOL addresses share number 5500 and third integer 0, and they differ only in the
        /// fourth integer, which counts 0 through 7; for example, P0_5500_0_3 passes 0, 5500, 0, 3.
        /// Here the fourth argument varies while the third stays fixed, the reverse of the 0/1
        /// pairs near the top.
        /// </summary>
        public static ParameterAddress P0_5500_0_0 => new ParameterAddress("BOOL", 0, 5500, 0, 0);
        public static ParameterAddress P0_5500_0_1 => new ParameterAddress("BOOL", 0, 5500, 0, 1);
        public static ParameterAddress P0_5500_0_2 => new ParameterAddress("BOOL", 0, 5500, 0, 2);
        public static ParameterAddress P0_5500_0_3 => new ParameterAddress("BOOL", 0, 5500, 0, 3);
        public static ParameterAddress P0_5500_0_4 => new ParameterAddress("BOOL", 0, 5500, 0, 4);
        public static ParameterAddress P0_5500_0_5 => new ParameterAddress("BOOL", 0, 5500, 0, 5);
        public static ParameterAddress P0_5500_0_6 => new ParameterAddress("BOOL", 0, 5500, 0, 6);
        public static ParameterAddress P0_5500_0_7 => new ParameterAddress("BOOL", 0, 5500, 0, 7);
        /// <summary>
        /// Three UINT16 addresses under 5501 use the same scheme, with fourth integer 0, 1 and 2.
        /// </summary>
        public static ParameterAddress P0_5501_0_0 => new ParameterAddress("UINT16", 0, 5501, 0, 0);
        public static ParameterAddress P0_5501_0_1 => new ParameterAddress("UINT16", 0, 5501, 0, 1);
        public static ParameterAddress P0_5501_0_2 => new ParameterAddress("UINT16", 0, 5501, 0, 2);
    }
}
