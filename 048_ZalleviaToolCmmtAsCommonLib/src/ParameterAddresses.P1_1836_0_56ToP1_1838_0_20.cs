/*
 * Supplies named ParameterAddress values for three consecutive groups of addresses. Each one is a
 * get-only static property that builds a new ParameterAddress from a type-name string and four
 * integers every time it is read. The property name is a P followed by the four integers joined by
 * underscores, so P1_1838_0_7 passes 1, 1838, 0 and 7. Within a group, the string and the first
 * three integers stay fixed, and only the last integer goes up by one per property. Nothing is
 * cached or shared between reads, and no call order is required.
 */
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.CmmtAs.CommonLib
{
    public static partial class ParameterAddresses
    {
        #region RecordTableDataFieldUnion Block

        /// <summary>
        /// Opens the RecordTableDataFieldUnion group. It runs under 1, 1836, 0 from last index 56
        /// up to 127, giving 72 properties. The run starts at 56 rather than 0, so the first
        /// property of this group is P1_1836_0_56.
        /// </summary>
        public static ParameterAddress P1_1836_0_56 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1836, 0, 56);

        /// <summary>
        /// The body uses =&gt; rather than an initializer, so each read calls the constructor
        /// again. Two reads of the same property therefore give two separate objects. Any check
        /// that relies on reference identity would treat them as different unless ParameterAddress
        /// defines its own equality.
        /// </summary>
        public static ParameterAddress P1_1836_0_57 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1836, 0, 57);

        /// <summary>
        /// These properties are static and have no backing field, so callers read them straight
        /// from the static class without any instance or setup step.
        /// </summary>
        public static ParameterAddress P1_1836_0_58 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1836, 0, 58);

        public static ParameterAddress P1_1836_0_59 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1836, 0, 59);

        public static ParameterAddress P1_1836_0_60 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1836, 0, 60);

        public static ParameterAddress P1_1836_0_61 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1836, 0, 61);

        public static ParameterAddress P1_1836_0_62 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1836, 0, 62);

        public static ParameterAddress P1_1836_0_63 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1836, 0, 63);

        public static ParameterAddress P1_1836_0_64 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1836, 0, 64);

        public static ParameterAddress P1_1836_0_65 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1836, 0, 65);

        public static ParameterAddress P1_1836_0_66 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1836, 0, 66);

        public static ParameterAddress P1_1836_0_67 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1836, 0, 67);

        public static ParameterAddress P1_1836_0_68 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1836, 0, 68);

        public static ParameterAddress P1_1836_0_69 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1836, 0, 69);

        public static ParameterAddress P1_1836_0_70 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1836, 0, 70);

        public static ParameterAddress P1_1836_0_71 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1836, 0, 71);

        public static ParameterAddress P1_1836_0_72 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1836, 0, 72);

        public static ParameterAddress P1_1836_0_73 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1836, 0, 73);

        public static ParameterAddress P1_1836_0_74 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1836, 0, 74);

        public static ParameterAddress P1_1836_0_75 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1836, 0, 75);

        public static ParameterAddress P1_1836_0_76 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1836, 0, 76);

        public static ParameterAddress P1_1836_0_77 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1836, 0, 77);

        public static ParameterAddress P1_1836_0_78 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1836, 0, 78);

        public static ParameterAddress P1_1836_0_79 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1836, 0, 79);

        public static ParameterAddress P1_1836_0_80 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1836, 0, 80);

        public static ParameterAddress P1_1836_0_81 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1836, 0, 81);

        public static ParameterAddress P1_1836_0_82 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1836, 0, 82);

        public static ParameterAddress P1_1836_0_83 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1836, 0, 83);

        public static ParameterAddress P1_1836_0_84 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1836, 0, 84);

        public static ParameterAddress P1_1836_0_85 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1836, 0, 85);

        public static ParameterAddress P1_1836_0_86 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1836, 0, 86);

        public static ParameterAddress P1_1836_0_87 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1836, 0, 87);

        public static ParameterAddress P1_1836_0_88 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1836, 0, 88);

        public static ParameterAddress P1_1836_0_89 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1836, 0, 89);

        public static ParameterAddress P1_1836_0_90 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1836, 0, 90);

        public static ParameterAddress P1_1836_0_91 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1836, 0, 91);

        public static ParameterAddress P1_1836_0_92 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1836, 0, 92);

        public static ParameterAddress P1_1836_0_93 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1836, 0, 93);

        public static ParameterAddress P1_1836_0_94 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1836, 0, 94);

        public static ParameterAddress P1_1836_0_95 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1836, 0, 95);

        public static ParameterAddress P1_1836_0_96 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1836, 0, 96);

        public static ParameterAddress P1_1836_0_97 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1836, 0, 97);

        public static ParameterAddress P1_1836_0_98 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1836, 0, 98);

        public static ParameterAddress P1_1836_0_99 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1836, 0, 99);

        /// <summary>
        /// From here the last number has three digits, and the property name simply grows with it.
        /// P1_1836_0_100 passes 100 unchanged, with no zero padding in either the name or the
        /// argument.
        /// </summary>
        public static ParameterAddress P1_1836_0_100 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1836, 0, 100);

        public static ParameterAddress P1_1836_0_101 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1836, 0, 101);

        public static ParameterAddress P1_1836_0_102 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1836, 0, 102);

        public static ParameterAddress P1_1836_0_103 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1836, 0, 103);

        public static ParameterAddress P1_1836_0_104 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1836, 0, 104);

        public static ParameterAddress P1_1836_0_105 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1836, 0, 105);

        /// <summary>
        /// Entries follow a strict ascending order of the last index with no gaps, which makes a
        /// skipped or repeated number easy to spot by reading the names. Two properties with the
        /// same name would not compile. Two different names that pass the same numbers would
        /// compile, though, so the name and the arguments must be kept in step by hand.
        /// </summary>
        public static ParameterAddress P1_1836_0_106 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1836, 0, 106);

        public static ParameterAddress P1_1836_0_107 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1836, 0, 107);

        public static ParameterAddress P1_1836_0_108 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1836, 0, 108);

        public static ParameterAddress P1_1836_0_109 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1836, 0, 109);

        public static ParameterAddress P1_1836_0_110 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1836, 0, 110);

        public static ParameterAddress P1_1836_0_111 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1836, 0, 111);

        public static ParameterAddress P1_1836_0_112 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1836, 0, 112);

        public static ParameterAddress P1_1836_0_113 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1836, 0, 113);

        public static ParameterAddress P1_1836_0_114 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1836, 0, 114);

        public static ParameterAddress P1_1836_0_115 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1836, 0, 115);

        public static ParameterAddress P1_1836_0_116 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1836, 0, 116);

        public static ParameterAddress P1_1836_0_117 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1836, 0, 117);

        public static ParameterAddress P1_1836_0_118 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1836, 0, 118);

        public static ParameterAddress P1_1836_0_119 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1836, 0, 119);

        public static ParameterAddress P1_1836_0_120 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1836, 0, 120);

        public static ParameterAddress P1_1836_0_121 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1836, 0, 121);

        public static ParameterAddress P1_1836_0_122 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1836, 0, 122);

        public static ParameterAddress P1_1836_0_123 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1836, 0, 123);

        public static ParameterAddress P1_1836_0_124 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1836, 0, 124);

        public static ParameterAddress P1_1836_0_125 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1836, 0, 125);

        public static ParameterAddress P1_1836_0_126 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1836, 0, 126);

        /// <summary>
        /// This is the last entry of the group. Index 127 closes the run that began at 56, so 127 −
        /// 56 + 1 = 72 properties. A further entry would repeat the same string and first three
        /// arguments and use 128 as the last index.
        /// </summary>
        public static ParameterAddress P1_1836_0_127 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1836, 0, 127);

        #endregion RecordTableDataFieldUnion Block

        #region SINT32 Block

        /// <summary>
        /// The SINT32 group holds a single address, 1, 1837, 0, 0, and sits between the two larger
        /// groups. Its string differs from both neighbours, so the type name changes from block to
        /// block even though the first argument stays 1 and the third stays 0 throughout.
        /// </summary>
        public static ParameterAddress P1_1837_0_0 => new ParameterAddress("SINT32", 1, 1837, 0, 0);

        #endregion SINT32 Block

        #region MMBufferMode Block

        /// <summary>
        /// The MMBufferMode group starts at last index 0 under 1, 1838, 0 and covers 0 through 20,
        /// which is 21 properties. Each entry repeats the same string literal, so renaming the type
        /// name means editing every line in the block.
        /// </summary>
        public static ParameterAddress P1_1838_0_0 => new ParameterAddress("MMBufferMode", 1, 1838, 0, 0);

        /// <summary>
        /// The region labels match the string each block passes as its first argument. When a
        /// block's type name changes, the region name and every constructor argument in that block
        /// need to change together to stay consistent.
        /// </summary>
        public static ParameterAddress P1_1838_0_1 => new ParameterAddress("MMBufferMode", 1, 1838, 0, 1);

        public static ParameterAddress P1_1838_0_2 => new ParameterAddress("MMBufferMode", 1, 1838, 0, 2);

        public static ParameterAddress P1_1838_0_3 => new ParameterAddress("MMBufferMode", 1, 1838, 0, 3);

        public static ParameterAddress P1_1838_0_4 => new ParameterAddress("MMBufferMode", 1, 1838, 0, 4);

        public static ParameterAddress P1_1838_0_5 => new ParameterAddress("MMBufferMode", 1, 1838, 0, 5);

        public static ParameterAddress P1_1838_0_6 => new ParameterAddress("MMBufferMode", 1, 1838, 0, 6);

        public static ParameterAddress P1_1838_0_7 => new ParameterAddress("MMBufferMode", 1, 1838, 0, 7);

        public static ParameterAddress P1_1838_0_8 => new ParameterAddress("MMBufferMode", 1, 1838, 0, 8);

        public static ParameterAddress P1_1838_0_9 => new ParameterAddress("MMBufferMode", 1, 1838, 0, 9);

        public static ParameterAddress P1_1838_0_10 => new ParameterAddress("MMBufferMode", 1, 1838, 0, 10);

        public static ParameterAddress P1_1838_0_11 => new ParameterAddress("MMBufferMode", 1, 1838, 0, 11);

        public static ParameterAddress P1_1838_0_12 => new ParameterAddress("MMBufferMode", 1, 1838, 0, 12);

        public static ParameterAddress P1_1838_0_13 => new ParameterAddress("MMBufferMode", 1, 1838, 0, 13);

        /// <summary>
        /// There is no stored value behind the property, so even reading it through reflection runs
        /// the constructor and yields a new object.
        /// </summary>
        public static ParameterAddress P1_1838_0_14 => new ParameterAddress("MMBufferMode", 1, 1838, 0, 14);

        public static ParameterAddress P1_1838_0_15 => new ParameterAddress("MMBufferMode", 1, 1838, 0, 15);

        public static ParameterAddress P1_1838_0_16 => new ParameterAddress("MMBufferMode", 1, 1838, 0, 16);

        public static ParameterAddress P1_1838_0_17 => new ParameterAddress("MMBufferMode", 1, 1838, 0, 17);

        public static ParameterAddress P1_1838_0_18 => new ParameterAddress("MMBufferMode", 1, 1838, 0, 18);

        public static ParameterAddress P1_1838_0_19 => new ParameterAddress("MMBufferMode", 1, 1838, 0, 19);

        /// <summary>
        /// This is the final MMBufferMode entry, index 20. The addresses end here, and the class
        /// closes right after this group.
        /// </summary>
        public static ParameterAddress P1_1838_0_20 => new ParameterAddress("MMBufferMode", 1, 1838, 0, 20);

        #endregion MMBufferMode Block
    }
}
