/*
 * Provides a fixed catalogue of read-only static ParameterAddress properties, each built from a
 * type label string and four integers. Because the class is static, callers use
 * ParameterAddresses.Name without creating any object. The entries cover second number 1834 at
 * last numbers 44 to 127, all labelled FLOAT32, and second number 1835 at last numbers 0 to 12,
 * all labelled RecordTableDataFieldUnion. Every entry passes 1 as its first number and 0 as its
 * third. The using directive brings ParameterAddress into scope from the XMLHandler data
 * namespace.
 */
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.CmmtAs.DeviceDescription
{
    public static partial class ParameterAddresses
    {
        /// <summary>
        /// Each property is expression-bodied, so every read runs the constructor again and returns
        /// a newly built ParameterAddress rather than one stored value. Code that keeps the result
        /// should hold its own reference instead of rereading the property. The name spells out the
        /// four numeric arguments in order after the P, separated by underscores: P1_1834_0_44
        /// gives 1, 1834, 0 and 44. The compiler does not tie the name to the arguments, so any
        /// edit must change both together, or the name will point at a different address.
        /// </summary>
        public static ParameterAddress P1_1834_0_44 => new ParameterAddress("FLOAT32", 1, 1834, 0, 44);
        public static ParameterAddress P1_1834_0_45 => new ParameterAddress("FLOAT32", 1, 1834, 0, 45);
        public static ParameterAddress P1_1834_0_46 => new ParameterAddress("FLOAT32", 1, 1834, 0, 46);
        public static ParameterAddress P1_1834_0_47 => new ParameterAddress("FLOAT32", 1, 1834, 0, 47);
        public static ParameterAddress P1_1834_0_48 => new ParameterAddress("FLOAT32", 1, 1834, 0, 48);
        public static ParameterAddress P1_1834_0_49 => new ParameterAddress("FLOAT32", 1, 1834, 0, 49);
        public static ParameterAddress P1_1834_0_50 => new ParameterAddress("FLOAT32", 1, 1834, 0, 50);
        public static ParameterAddress P1_1834_0_51 => new ParameterAddress("FLOAT32", 1, 1834, 0, 51);
        public static ParameterAddress P1_1834_0_52 => new ParameterAddress("FLOAT32", 1, 1834, 0, 52);
        public static ParameterAddress P1_1834_0_53 => new ParameterAddress("FLOAT32", 1, 1834, 0, 53);
        public static ParameterAddress P1_1834_0_54 => new ParameterAddress("FLOAT32", 1, 1834, 0, 54);
        public static ParameterAddress P1_1834_0_55 => new ParameterAddress("FLOAT32", 1, 1834, 0, 55);
        public static ParameterAddress P1_1834_0_56 => new ParameterAddress("FLOAT32", 1, 1834, 0, 56);
        public static ParameterAddress P1_1834_0_57 => new ParameterAddress("FLOAT32", 1, 1834, 0, 57);
        public static ParameterAddress P1_1834_0_58 => new ParameterAddress("FLOAT32", 1, 1834, 0, 58);
        public static ParameterAddress P1_1834_0_59 => new ParameterAddress("FLOAT32", 1, 1834, 0, 59);
        public static ParameterAddress P1_1834_0_60 => new ParameterAddress("FLOAT32", 1, 1834, 0, 60);
        public static ParameterAddress P1_1834_0_61 => new ParameterAddress("FLOAT32", 1, 1834, 0, 61);
        public static ParameterAddress P1_1834_0_62 => new ParameterAddress("FLOAT32", 1, 1834, 0, 62);
        public static ParameterAddress P1_1834_0_63 => new ParameterAddress("FLOAT32", 1, 1834, 0, 63);
        public static ParameterAddress P1_1834_0_64 => new ParameterAddress("FLOAT32", 1, 1834, 0, 64);
        public static ParameterAddress P1_1834_0_65 => new ParameterAddress("FLOAT32", 1, 1834, 0, 65);
        /// <summary>
        /// The same pattern continues to 127 without gaps, with one property per last number. Each
        /// step raises both the name suffix and the last argument by one. A repeated name fails to
        /// compile, but a skipped number or a mismatched argument compiles without any warning.
        /// </summary>
        public static ParameterAddress P1_1834_0_66 => new ParameterAddress("FLOAT32", 1, 1834, 0, 66);
        public static ParameterAddress P1_1834_0_67 => new ParameterAddress("FLOAT32", 1, 1834, 0, 67);
        public static ParameterAddress P1_1834_0_68 => new ParameterAddress("FLOAT32", 1, 1834, 0, 68);
        public static ParameterAddress P1_1834_0_69 => new ParameterAddress("FLOAT32", 1, 1834, 0, 69);
        public static ParameterAddress P1_1834_0_70 => new ParameterAddress("FLOAT32", 1, 1834, 0, 70);
        public static ParameterAddress P1_1834_0_71 => new ParameterAddress("FLOAT32", 1, 1834, 0, 71);
        public static ParameterAddress P1_1834_0_72 => new ParameterAddress("FLOAT32", 1, 1834, 0, 72);
        public static ParameterAddress P1_1834_0_73 => new ParameterAddress("FLOAT32", 1, 1834, 0, 73);
        public static ParameterAddress P1_1834_0_74 => new ParameterAddress("FLOAT32", 1, 1834, 0, 74);
        public static ParameterAddress P1_1834_0_75 => new ParameterAddress("FLOAT32", 1, 1834, 0, 75);
        public static ParameterAddress P1_1834_0_76 => new ParameterAddress("FLOAT32", 1, 1834, 0, 76);
        public static ParameterAddress P1_1834_0_77 => new ParameterAddress("FLOAT32", 1, 1834, 0, 77);
        public static ParameterAddress P1_1834_0_78 => new ParameterAddress("FLOAT32", 1, 1834, 0, 78);
        public static ParameterAddress P1_1834_0_79 => new ParameterAddress("FLOAT32", 1, 1834, 0, 79);
        public static ParameterAddress P1_1834_0_80 => new ParameterAddress("FLOAT32", 1, 1834, 0, 80);
        public static ParameterAddress P1_1834_0_81 => new ParameterAddress("FLOAT32", 1, 1834, 0, 81);
        public static ParameterAddress P1_1834_0_82 => new ParameterAddress("FLOAT32", 1, 1834, 0, 82);
        public static ParameterAddress P1_1834_0_83 => new ParameterAddress("FLOAT32", 1, 1834, 0, 83);
        public static ParameterAddress P1_1834_0_84 => new ParameterAddress("FLOAT32", 1, 1834, 0, 84);
        public static ParameterAddress P1_1834_0_85 => new ParameterAddress("FLOAT32", 1, 1834, 0, 85);
        public static ParameterAddress P1_1834_0_86 => new ParameterAddress("FLOAT32", 1, 1834, 0, 86);
        public static ParameterAddress P1_1834_0_87 => new ParameterAddress("FLOAT32", 1, 1834, 0, 87);
        public static ParameterAddress P1_1834_0_88 => new ParameterAddress("FLOAT32", 1, 1834, 0, 88);
        public static ParameterAddress P1_1834_0_89 => new ParameterAddress("FLOAT32", 1, 1834, 0, 89);
        public static ParameterAddress P1_1834_0_90 => new ParameterAddress("FLOAT32", 1, 1834, 0, 90);
        public static ParameterAddress P1_1834_0_91 => new ParameterAddress("FLOAT32", 1, 1834, 0, 91);
        public static ParameterAddress P1_1834_0_92 => new ParameterAddress("FLOAT32", 1, 1834, 0, 92);
        public static ParameterAddress P1_1834_0_93 => new ParameterAddress("FLOAT32", 1, 1834, 0, 93);
        public static ParameterAddress P1_1834_0_94 => new ParameterAddress("FLOAT32", 1, 1834, 0, 94);
        public static ParameterAddress P1_1834_0_95 => new ParameterAddress("FLOAT32", 1, 1834, 0, 95);
        public static ParameterAddress P1_1834_0_96 => new ParameterAddress("FLOAT32", 1, 1834, 0, 96);
        public static ParameterAddress P1_1834_0_97 => new ParameterAddress("FLOAT32", 1, 1834, 0, 97);
        public static ParameterAddress P1_1834_0_98 => new ParameterAddress("FLOAT32", 1, 1834, 0, 98);
        public static ParameterAddress P1_1834_0_99 => new ParameterAddress("FLOAT32", 1, 1834, 0, 99);
        /// <summary>
        /// Names use the plain decimal number with no padding, so P1_1834_0_100 follows
        /// P1_1834_0_99 in the source. An alphabetical sort of the member names would instead put
        /// 100 before 44, because the character 1 sorts before 4.
        /// </summary>
        public static ParameterAddress P1_1834_0_100 => new ParameterAddress("FLOAT32", 1, 1834, 0, 100);
        public static ParameterAddress P1_1834_0_101 => new ParameterAddress("FLOAT32", 1, 1834, 0, 101);
        public static ParameterAddress P1_1834_0_102 => new ParameterAddress("FLOAT32", 1, 1834, 0, 102);
        public static ParameterAddress P1_1834_0_103 => new ParameterAddress("FLOAT32", 1, 1834, 0, 103);
        public static ParameterAddress P1_1834_0_104 => new ParameterAddress("FLOAT32", 1, 1834, 0, 104);
        public static ParameterAddress P1_1834_0_105 => new ParameterAddress("FLOAT32", 1, 1834, 0, 105);
        public static ParameterAddress P1_1834_0_106 => new ParameterAddress("FLOAT32", 1, 1834, 0, 106);
        public static ParameterAddress P1_1834_0_107 => new ParameterAddress("FLOAT32", 1, 1834, 0, 107);
        public static ParameterAddress P1_1834_0_108 => new ParameterAddress("FLOAT32", 1, 1834, 0, 108);
        public static ParameterAddress P1_1834_0_109 => new ParameterAddress("FLOAT32", 1, 1834, 0, 109);
        public static ParameterAddress P1_1834_0_110 => new ParameterAddress("FLOAT32", 1, 1834, 0, 110);
        public static ParameterAddress P1_1834_0_111 => new ParameterAddress("FLOAT32", 1, 1834, 0, 111);
        public static ParameterAddress P1_1834_0_112 => new ParameterAddress("FLOAT32", 1, 1834, 0, 112);
        public static ParameterAddress P1_1834_0_113 => new ParameterAddress("FLOAT32", 1, 1834, 0, 113);
        public static ParameterAddress P1_1834_0_114 => new ParameterAddress("FLOAT32", 1, 1834, 0, 114);
        public static ParameterAddress P1_1834_0_115 => new ParameterAddress("FLOAT32", 1, 1834, 0, 115);
        public static ParameterAddress P1_1834_0_116 => new ParameterAddress("FLOAT32", 1, 1834, 0, 116);
        public static ParameterAddress P1_1834_0_117 => new ParameterAddress("FLOAT32", 1, 1834, 0, 117);
        public static ParameterAddress P1_1834_0_118 => new ParameterAddress("FLOAT32", 1, 1834, 0, 118);
        public static ParameterAddress P1_1834_0_119 => new ParameterAddress("FLOAT32", 1, 1834, 0, 119);
        public static ParameterAddress P1_1834_0_120 => new ParameterAddress("FLOAT32", 1, 1834, 0, 120);
        public static ParameterAddress P1_1834_0_121 => new ParameterAddress("FLOAT32", 1, 1834, 0, 121);
        public static ParameterAddress P1_1834_0_122 => new ParameterAddress("FLOAT32", 1, 1834, 0, 122);
        public static ParameterAddress P1_1834_0_123 => new ParameterAddress("FLOAT32", 1, 1834, 0, 123);
        public static ParameterAddress P1_1834_0_124 => new ParameterAddress("FLOAT32", 1, 1834, 0, 124);
        public static ParameterAddress P1_1834_0_125 => new ParameterAddress("FLOAT32", 1, 1834, 0, 125);
        public static ParameterAddress P1_1834_0_126 => new ParameterAddress("FLOAT32", 1, 1834, 0, 126);
        /// <summary>
        /// This is the last FLOAT32 entry. The 1834 run ends at 127, which gives 84 properties in
        /// total, since 127 minus 44 plus 1 is 84.
        /// </summary>
        public static ParameterAddress P1_1834_0_127 => new ParameterAddress("FLOAT32", 1, 1834, 0, 127);
        /// <summary>
        /// From here the type label becomes RecordTableDataFieldUnion, the second number steps to
        /// 1835 and the last number restarts at 0. The label is passed as a plain string, so the
        /// compiler does not catch a typo in it, and the misspelt text is handed to
        /// ParameterAddress as written.
        /// </summary>
        public static ParameterAddress P1_1835_0_0 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1835, 0, 0);
        public static ParameterAddress P1_1835_0_1 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1835, 0, 1);
        public static ParameterAddress P1_1835_0_2 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1835, 0, 2);
        public static ParameterAddress P1_1835_0_3 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1835, 0, 3);
        public static ParameterAddress P1_1835_0_4 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1835, 0, 4);
        /// <summary>
        /// Each of these passes the same first three arguments as its neighbours and differs only
        /// in the last one, which matches its name suffix. For example, P1_1835_0_5 yields
        /// "RecordTableDataFieldUnion", 1, 1835, 0, 5.
        /// </summary>
        public static ParameterAddress P1_1835_0_5 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1835, 0, 5);
        public static ParameterAddress P1_1835_0_6 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1835, 0, 6);
        public static ParameterAddress P1_1835_0_7 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1835, 0, 7);
        public static ParameterAddress P1_1835_0_8 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1835, 0, 8);
        public static ParameterAddress P1_1835_0_9 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1835, 0, 9);
        public static ParameterAddress P1_1835_0_10 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1835, 0, 10);
        public static ParameterAddress P1_1835_0_11 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1835, 0, 11);
        /// <summary>
        /// This closes the 1835 run at 12, giving 13 properties for last numbers 0 through 12. Any
        /// added entry should keep the same name-to-argument order and the same type label for this
        /// second number.
        /// </summary>
        public static ParameterAddress P1_1835_0_12 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1835, 0, 12);
    }
}
