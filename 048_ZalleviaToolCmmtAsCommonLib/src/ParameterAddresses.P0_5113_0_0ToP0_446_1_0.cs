/*
 * Exposes a fixed set of parameter addresses as static read-only properties, each building a
 * ParameterAddress from a type-name string and four integers. Every getter is expression-bodied,
 * so each read constructs a fresh ParameterAddress instead of returning a cached one, and any
 * comparison between two reads depends on whatever equality ParameterAddress itself defines. Each
 * property name repeats its four integer arguments in order, joined by underscores, and the first
 * and last integers are 0 throughout this file. The properties share no state and need no call
 * order.
 */
namespace Zallevia.Tool.CmmtAs.CommonLib
{
    using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

    public static partial class ParameterAddresses
    {
        /// <summary>
        /// Worked example of the naming: P0_5113_0_0 passes 0, 5113, 0, 0 with the type string
        /// "BOOL". Nothing in the code checks that a name and its arguments agree, so an edit must
        /// change both together.
        /// </summary>
        public static ParameterAddress P0_5113_0_0 => new ParameterAddress("BOOL", 0, 5113, 0, 0);

        /// <summary>
        /// The type string is not limited to primitive names such as FLOAT32 or UINT32; entries
        /// like this one pass a named type such as DiagnosisOptions, and the constructor receives
        /// it as written.
        /// </summary>
        public static ParameterAddress P0_5180_0_0 => new ParameterAddress("DiagnosisOptions", 0, 5180, 0, 0);

        public static ParameterAddress P0_28140_0_0 => new ParameterAddress("FLOAT32", 0, 28140, 0, 0);

        public static ParameterAddress P0_28150_0_0 => new ParameterAddress("FLOAT32", 0, 28150, 0, 0);

        public static ParameterAddress P0_28151_0_0 => new ParameterAddress("FLOAT32", 0, 28151, 0, 0);

        public static ParameterAddress P0_28152_0_0 => new ParameterAddress("FLOAT32", 0, 28152, 0, 0);

        public static ParameterAddress P0_1423_0_0 => new ParameterAddress("FLOAT32", 0, 1423, 0, 0);

        public static ParameterAddress P0_571_0_0 => new ParameterAddress("UINT32", 0, 571, 0, 0);

        /// <summary>
        /// From 5700 through 5727 the type string alternates: even numbers use DiagnosisLevel and
        /// odd numbers use DiagnosisOptions. That makes fourteen pairs, from 5700/5701 to
        /// 5726/5727.
        /// </summary>
        public static ParameterAddress P0_5700_0_0 => new ParameterAddress("DiagnosisLevel", 0, 5700, 0, 0);

        public static ParameterAddress P0_5701_0_0 => new ParameterAddress("DiagnosisOptions", 0, 5701, 0, 0);

        public static ParameterAddress P0_5702_0_0 => new ParameterAddress("DiagnosisLevel", 0, 5702, 0, 0);

        public static ParameterAddress P0_5703_0_0 => new ParameterAddress("DiagnosisOptions", 0, 5703, 0, 0);

        public static ParameterAddress P0_5704_0_0 => new ParameterAddress("DiagnosisLevel", 0, 5704, 0, 0);

        public static ParameterAddress P0_5705_0_0 => new ParameterAddress("DiagnosisOptions", 0, 5705, 0, 0);

        public static ParameterAddress P0_5706_0_0 => new ParameterAddress("DiagnosisLevel", 0, 5706, 0, 0);

        public static ParameterAddress P0_5707_0_0 => new ParameterAddress("DiagnosisOptions", 0, 5707, 0, 0);

        public static ParameterAddress P0_5708_0_0 => new ParameterAddress("DiagnosisLevel", 0, 5708, 0, 0);

        public static ParameterAddress P0_5709_0_0 => new ParameterAddress("DiagnosisOptions", 0, 5709, 0, 0);

        public static ParameterAddress P0_5710_0_0 => new ParameterAddress("DiagnosisLevel", 0, 5710, 0, 0);

        public static ParameterAddress P0_5711_0_0 => new ParameterAddress("DiagnosisOptions", 0, 5711, 0, 0);

        public static ParameterAddress P0_5712_0_0 => new ParameterAddress("DiagnosisLevel", 0, 5712, 0, 0);

        public static ParameterAddress P0_5713_0_0 => new ParameterAddress("DiagnosisOptions", 0, 5713, 0, 0);

        public static ParameterAddress P0_5714_0_0 => new ParameterAddress("DiagnosisLevel", 0, 5714, 0, 0);

        public static ParameterAddress P0_5715_0_0 => new ParameterAddress("DiagnosisOptions", 0, 5715, 0, 0);

        public static ParameterAddress P0_5716_0_0 => new ParameterAddress("DiagnosisLevel", 0, 5716, 0, 0);

        public static ParameterAddress P0_5717_0_0 => new ParameterAddress("DiagnosisOptions", 0, 5717, 0, 0);

        public static ParameterAddress P0_5718_0_0 => new ParameterAddress("DiagnosisLevel", 0, 5718, 0, 0);

        public static ParameterAddress P0_5719_0_0 => new ParameterAddress("DiagnosisOptions", 0, 5719, 0, 0);

        public static ParameterAddress P0_5720_0_0 => new ParameterAddress("DiagnosisLevel", 0, 5720, 0, 0);

        public static ParameterAddress P0_5721_0_0 => new ParameterAddress("DiagnosisOptions", 0, 5721, 0, 0);

        public static ParameterAddress P0_5722_0_0 => new ParameterAddress("DiagnosisLevel", 0, 5722, 0, 0);

        public static ParameterAddress P0_5723_0_0 => new ParameterAddress("DiagnosisOptions", 0, 5723, 0, 0);

        public static ParameterAddress P0_5724_0_0 => new ParameterAddress("DiagnosisLevel", 0, 5724, 0, 0);

        public static ParameterAddress P0_5725_0_0 => new ParameterAddress("DiagnosisOptions", 0, 5725, 0, 0);

        public static ParameterAddress P0_5726_0_0 => new ParameterAddress("DiagnosisLevel", 0, 5726, 0, 0);

        public static ParameterAddress P0_5727_0_0 => new ParameterAddress("DiagnosisOptions", 0, 5727, 0, 0);

        /// <summary>
        /// These three entries break the alternation: 5728 uses PmState, and 5729 and 5730 both use
        /// PmLoadedParameterset.
        /// </summary>
        public static ParameterAddress P0_5728_0_0 => new ParameterAddress("PmState", 0, 5728, 0, 0);

        public static ParameterAddress P0_5729_0_0 => new ParameterAddress("PmLoadedParameterset", 0, 5729, 0, 0);

        public static ParameterAddress P0_5730_0_0 => new ParameterAddress("PmLoadedParameterset", 0, 5730, 0, 0);

        /// <summary>
        /// The names run from 470 to 479 and then jump to 4710 through 4719, not 480. The number in
        /// each name is exactly the second integer passed, so P0_4710_0_0 passes 4710.
        /// </summary>
        public static ParameterAddress P0_470_0_0 => new ParameterAddress("UINT32", 0, 470, 0, 0);

        public static ParameterAddress P0_471_0_0 => new ParameterAddress("UINT32", 0, 471, 0, 0);

        public static ParameterAddress P0_472_0_0 => new ParameterAddress("UINT32", 0, 472, 0, 0);

        public static ParameterAddress P0_473_0_0 => new ParameterAddress("UINT32", 0, 473, 0, 0);

        public static ParameterAddress P0_474_0_0 => new ParameterAddress("UINT32", 0, 474, 0, 0);

        public static ParameterAddress P0_475_0_0 => new ParameterAddress("UINT32", 0, 475, 0, 0);

        public static ParameterAddress P0_476_0_0 => new ParameterAddress("UINT32", 0, 476, 0, 0);

        public static ParameterAddress P0_477_0_0 => new ParameterAddress("UINT32", 0, 477, 0, 0);

        public static ParameterAddress P0_478_0_0 => new ParameterAddress("UINT32", 0, 478, 0, 0);

        public static ParameterAddress P0_479_0_0 => new ParameterAddress("UINT32", 0, 479, 0, 0);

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
        /// 650 through 657 use FLOAT32, while 658 and 659 switch to BOOL. Changing a type string
        /// here changes only the string handed to the constructor; the address numbers stay the
        /// same.
        /// </summary>
        public static ParameterAddress P0_650_0_0 => new ParameterAddress("FLOAT32", 0, 650, 0, 0);

        public static ParameterAddress P0_651_0_0 => new ParameterAddress("FLOAT32", 0, 651, 0, 0);

        public static ParameterAddress P0_652_0_0 => new ParameterAddress("FLOAT32", 0, 652, 0, 0);

        public static ParameterAddress P0_653_0_0 => new ParameterAddress("FLOAT32", 0, 653, 0, 0);

        public static ParameterAddress P0_654_0_0 => new ParameterAddress("FLOAT32", 0, 654, 0, 0);

        public static ParameterAddress P0_655_0_0 => new ParameterAddress("FLOAT32", 0, 655, 0, 0);

        public static ParameterAddress P0_656_0_0 => new ParameterAddress("FLOAT32", 0, 656, 0, 0);

        public static ParameterAddress P0_657_0_0 => new ParameterAddress("FLOAT32", 0, 657, 0, 0);

        public static ParameterAddress P0_658_0_0 => new ParameterAddress("BOOL", 0, 658, 0, 0);

        public static ParameterAddress P0_659_0_0 => new ParameterAddress("BOOL", 0, 659, 0, 0);

        /// <summary>
        /// 4803 sits between the 65x and 651x groups. The order of the properties has no effect on
        /// their values, because each getter builds its own instance independently.
        /// </summary>
        public static ParameterAddress P0_4803_0_0 => new ParameterAddress("UINT32", 0, 4803, 0, 0);

        public static ParameterAddress P0_6510_0_0 => new ParameterAddress("FLOAT32", 0, 6510, 0, 0);

        public static ParameterAddress P0_6511_0_0 => new ParameterAddress("FLOAT32", 0, 6511, 0, 0);

        public static ParameterAddress P0_6512_0_0 => new ParameterAddress("FLOAT32", 0, 6512, 0, 0);

        /// <summary>
        /// In 6513 through 6518 the alternation is shifted compared with 5700 through 5727: odd
        /// numbers (6513, 6515, 6517) carry DiagnosisLevel and even numbers (6514, 6516, 6518)
        /// carry DiagnosisOptions. 600 and 601 below follow the same Level-then-Options order.
        /// </summary>
        public static ParameterAddress P0_6513_0_0 => new ParameterAddress("DiagnosisLevel", 0, 6513, 0, 0);

        public static ParameterAddress P0_6514_0_0 => new ParameterAddress("DiagnosisOptions", 0, 6514, 0, 0);

        public static ParameterAddress P0_6515_0_0 => new ParameterAddress("DiagnosisLevel", 0, 6515, 0, 0);

        public static ParameterAddress P0_6516_0_0 => new ParameterAddress("DiagnosisOptions", 0, 6516, 0, 0);

        public static ParameterAddress P0_6517_0_0 => new ParameterAddress("DiagnosisLevel", 0, 6517, 0, 0);

        public static ParameterAddress P0_6518_0_0 => new ParameterAddress("DiagnosisOptions", 0, 6518, 0, 0);

        public static ParameterAddress P0_600_0_0 => new ParameterAddress("DiagnosisLevel", 0, 600, 0, 0);

        public static ParameterAddress P0_601_0_0 => new ParameterAddress("DiagnosisOptions", 0, 601, 0, 0);

        public static ParameterAddress P0_602_0_0 => new ParameterAddress("UINT32", 0, 602, 0, 0);

        public static ParameterAddress P0_603_0_0 => new ParameterAddress("UINT32", 0, 603, 0, 0);

        public static ParameterAddress P0_604_0_0 => new ParameterAddress("UINT32", 0, 604, 0, 0);

        /// <summary>
        /// From here the third integer is used. Each number from 440 to 446 appears twice, once
        /// with 0 and once with 1 in that position, and the third segment of the name follows it;
        /// for example, P0_440_1_0 passes 0, 440, 1, 0. Both entries of each pair share the same
        /// type string.
        /// </summary>
        public static ParameterAddress P0_440_0_0 => new ParameterAddress("SINT64", 0, 440, 0, 0);

        public static ParameterAddress P0_440_1_0 => new ParameterAddress("SINT64", 0, 440, 1, 0);

        public static ParameterAddress P0_441_0_0 => new ParameterAddress("DiagnosisLevel", 0, 441, 0, 0);

        public static ParameterAddress P0_441_1_0 => new ParameterAddress("DiagnosisLevel", 0, 441, 1, 0);

        public static ParameterAddress P0_442_0_0 => new ParameterAddress("DiagnosisOptions", 0, 442, 0, 0);

        public static ParameterAddress P0_442_1_0 => new ParameterAddress("DiagnosisOptions", 0, 442, 1, 0);

        /// <summary>
        /// The pairs for 441 through 444 keep the level/options alternation: 441 and 443 use
        /// DiagnosisLevel, and 442 and 444 use DiagnosisOptions, for both third-integer values.
        /// </summary>
        public static ParameterAddress P0_443_0_0 => new ParameterAddress("DiagnosisLevel", 0, 443, 0, 0);

        public static ParameterAddress P0_443_1_0 => new ParameterAddress("DiagnosisLevel", 0, 443, 1, 0);

        public static ParameterAddress P0_444_0_0 => new ParameterAddress("DiagnosisOptions", 0, 444, 0, 0);

        public static ParameterAddress P0_444_1_0 => new ParameterAddress("DiagnosisOptions", 0, 444, 1, 0);

        public static ParameterAddress P0_445_0_0 => new ParameterAddress("UINT32", 0, 445, 0, 0);

        public static ParameterAddress P0_445_1_0 => new ParameterAddress("UINT32", 0, 445, 1, 0);

        public static ParameterAddress P0_446_0_0 => new ParameterAddress("UINT32", 0, 446, 0, 0);

        /// <summary>
        /// A new address follows the same shape: a property whose name mirrors its four integers.
        /// Because the getter allocates on every read, a caller that needs one instance across
        /// several uses should read it once into a local.
        /// </summary>
        public static ParameterAddress P0_446_1_0 => new ParameterAddress("UINT32", 0, 446, 1, 0);
    }
}
