/*
 * Defines a run of static read-only ParameterAddress properties that all pass the string
 * "RecordTableDataFieldUnion", 1 as the second argument and 0 as the fourth. Only the third and
 * fifth arguments vary. Each name spells out the numeric arguments in order as
 * P1_<third>_0_<fifth>, so a caller picks an address by name and gets those exact constructor
 * values. Under 526791 the fifth argument climbs from 58 to 127, then under 526792 it restarts at
 * 0 and climbs to 22. Nothing is cached: every read calls the constructor again.
 */
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.CmmtAs.DeviceDescription
{
    public static partial class ParameterAddresses
    {
        /// <summary>
        /// Expression-bodied, so each access evaluates the constructor again instead of returning a
        /// stored value. Code that reads the same property twice gets two separately constructed
        /// results, and comparing them depends on how ParameterAddress defines equality.
        /// </summary>
        public static ParameterAddress P1_526791_0_58 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526791, 0, 58);
        /// <summary>
        /// The name and the arguments must stay in step. If a constructor argument is edited
        /// without renaming the property, callers who select by name get a different address than
        /// the name claims, and nothing in this class checks the match.
        /// </summary>
        public static ParameterAddress P1_526791_0_59 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526791, 0, 59);
        public static ParameterAddress P1_526791_0_60 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526791, 0, 60);
        public static ParameterAddress P1_526791_0_61 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526791, 0, 61);
        public static ParameterAddress P1_526791_0_62 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526791, 0, 62);
        public static ParameterAddress P1_526791_0_63 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526791, 0, 63);
        public static ParameterAddress P1_526791_0_64 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526791, 0, 64);
        public static ParameterAddress P1_526791_0_65 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526791, 0, 65);
        public static ParameterAddress P1_526791_0_66 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526791, 0, 66);
        public static ParameterAddress P1_526791_0_67 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526791, 0, 67);
        public static ParameterAddress P1_526791_0_68 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526791, 0, 68);
        public static ParameterAddress P1_526791_0_69 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526791, 0, 69);
        /// <summary>
        /// Construction happens at each read rather than when the class is first used, so only the
        /// properties that are actually read ever build an address.
        /// </summary>
        public static ParameterAddress P1_526791_0_70 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526791, 0, 70);
        public static ParameterAddress P1_526791_0_71 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526791, 0, 71);
        public static ParameterAddress P1_526791_0_72 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526791, 0, 72);
        public static ParameterAddress P1_526791_0_73 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526791, 0, 73);
        public static ParameterAddress P1_526791_0_74 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526791, 0, 74);
        public static ParameterAddress P1_526791_0_75 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526791, 0, 75);
        public static ParameterAddress P1_526791_0_76 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526791, 0, 76);
        public static ParameterAddress P1_526791_0_77 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526791, 0, 77);
        public static ParameterAddress P1_526791_0_78 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526791, 0, 78);
        public static ParameterAddress P1_526791_0_79 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526791, 0, 79);
        /// <summary>
        /// Worked example of the naming rule: P1_526791_0_80 splits on underscores into 1, 526791,
        /// 0 and 80. These are exactly the four numeric arguments after the string, in the same
        /// order.
        /// </summary>
        public static ParameterAddress P1_526791_0_80 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526791, 0, 80);
        public static ParameterAddress P1_526791_0_81 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526791, 0, 81);
        public static ParameterAddress P1_526791_0_82 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526791, 0, 82);
        public static ParameterAddress P1_526791_0_83 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526791, 0, 83);
        public static ParameterAddress P1_526791_0_84 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526791, 0, 84);
        public static ParameterAddress P1_526791_0_85 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526791, 0, 85);
        public static ParameterAddress P1_526791_0_86 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526791, 0, 86);
        public static ParameterAddress P1_526791_0_87 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526791, 0, 87);
        public static ParameterAddress P1_526791_0_88 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526791, 0, 88);
        public static ParameterAddress P1_526791_0_89 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526791, 0, 89);
        /// <summary>
        /// To find the property for a given pair of numbers, substitute them into the name pattern.
        /// For third argument 526791 and fifth argument 90, that gives this property.
        /// </summary>
        public static ParameterAddress P1_526791_0_90 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526791, 0, 90);
        public static ParameterAddress P1_526791_0_91 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526791, 0, 91);
        public static ParameterAddress P1_526791_0_92 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526791, 0, 92);
        public static ParameterAddress P1_526791_0_93 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526791, 0, 93);
        public static ParameterAddress P1_526791_0_94 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526791, 0, 94);
        public static ParameterAddress P1_526791_0_95 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526791, 0, 95);
        public static ParameterAddress P1_526791_0_96 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526791, 0, 96);
        public static ParameterAddress P1_526791_0_97 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526791, 0, 97);
        public static ParameterAddress P1_526791_0_98 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526791, 0, 98);
        public static ParameterAddress P1_526791_0_99 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526791, 0, 99);
        /// <summary>
        /// From here the fifth argument has three digits, and names carry the plain decimal value
        /// with no zero padding. As a result, alphabetical order of names differs from numeric
        /// order: P1_526791_0_100 sorts before P1_526791_0_58.
        /// </summary>
        public static ParameterAddress P1_526791_0_100 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526791, 0, 100);
        public static ParameterAddress P1_526791_0_101 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526791, 0, 101);
        public static ParameterAddress P1_526791_0_102 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526791, 0, 102);
        public static ParameterAddress P1_526791_0_103 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526791, 0, 103);
        public static ParameterAddress P1_526791_0_104 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526791, 0, 104);
        public static ParameterAddress P1_526791_0_105 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526791, 0, 105);
        public static ParameterAddress P1_526791_0_106 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526791, 0, 106);
        public static ParameterAddress P1_526791_0_107 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526791, 0, 107);
        public static ParameterAddress P1_526791_0_108 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526791, 0, 108);
        public static ParameterAddress P1_526791_0_109 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526791, 0, 109);
        /// <summary>
        /// Within each block only the fifth argument changes, by one per line. A duplicated step
        /// would produce a repeated member name, which the compiler rejects within one class, while
        /// a skipped step would simply leave that name absent.
        /// </summary>
        public static ParameterAddress P1_526791_0_110 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526791, 0, 110);
        public static ParameterAddress P1_526791_0_111 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526791, 0, 111);
        public static ParameterAddress P1_526791_0_112 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526791, 0, 112);
        public static ParameterAddress P1_526791_0_113 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526791, 0, 113);
        public static ParameterAddress P1_526791_0_114 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526791, 0, 114);
        public static ParameterAddress P1_526791_0_115 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526791, 0, 115);
        public static ParameterAddress P1_526791_0_116 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526791, 0, 116);
        public static ParameterAddress P1_526791_0_117 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526791, 0, 117);
        public static ParameterAddress P1_526791_0_118 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526791, 0, 118);
        public static ParameterAddress P1_526791_0_119 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526791, 0, 119);
        public static ParameterAddress P1_526791_0_120 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526791, 0, 120);
        public static ParameterAddress P1_526791_0_121 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526791, 0, 121);
        public static ParameterAddress P1_526791_0_122 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526791, 0, 122);
        public static ParameterAddress P1_526791_0_123 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526791, 0, 123);
        public static ParameterAddress P1_526791_0_124 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526791, 0, 124);
        public static ParameterAddress P1_526791_0_125 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526791, 0, 125);
        public static ParameterAddress P1_526791_0_126 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526791, 0, 126);
        /// <summary>
        /// Last entry under 526791: the fifth argument stops at 127 here. The next line moves the
        /// third argument to 526792 instead of continuing to 128.
        /// </summary>
        public static ParameterAddress P1_526791_0_127 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526791, 0, 127);
        /// <summary>
        /// First entry under 526792, where the fifth argument restarts at 0 and the third argument
        /// is exactly one more than in the preceding block.
        /// </summary>
        public static ParameterAddress P1_526792_0_0 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526792, 0, 0);
        public static ParameterAddress P1_526792_0_1 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526792, 0, 1);
        public static ParameterAddress P1_526792_0_2 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526792, 0, 2);
        public static ParameterAddress P1_526792_0_3 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526792, 0, 3);
        public static ParameterAddress P1_526792_0_4 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526792, 0, 4);
        public static ParameterAddress P1_526792_0_5 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526792, 0, 5);
        public static ParameterAddress P1_526792_0_6 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526792, 0, 6);
        public static ParameterAddress P1_526792_0_7 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526792, 0, 7);
        public static ParameterAddress P1_526792_0_8 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526792, 0, 8);
        public static ParameterAddress P1_526792_0_9 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526792, 0, 9);
        /// <summary>
        /// Entries 0 through 22 under 526792 make 23 properties. Together with the 70 entries from
        /// 58 to 127 under 526791, that gives 93 properties in this class.
        /// </summary>
        public static ParameterAddress P1_526792_0_10 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526792, 0, 10);
        public static ParameterAddress P1_526792_0_11 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526792, 0, 11);
        public static ParameterAddress P1_526792_0_12 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526792, 0, 12);
        public static ParameterAddress P1_526792_0_13 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526792, 0, 13);
        public static ParameterAddress P1_526792_0_14 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526792, 0, 14);
        public static ParameterAddress P1_526792_0_15 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526792, 0, 15);
        public static ParameterAddress P1_526792_0_16 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526792, 0, 16);
        public static ParameterAddress P1_526792_0_17 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526792, 0, 17);
        public static ParameterAddress P1_526792_0_18 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526792, 0, 18);
        public static ParameterAddress P1_526792_0_19 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526792, 0, 19);
        public static ParameterAddress P1_526792_0_20 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526792, 0, 20);
        public static ParameterAddress P1_526792_0_21 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526792, 0, 21);
        /// <summary>
        /// Final property: the run under 526792 ends at 22. Extending it means writing each new
        /// property by hand in the same pattern, since nothing here generates these members from a
        /// range.
        /// </summary>
        public static ParameterAddress P1_526792_0_22 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526792, 0, 22);
    }
}
