/*
 * Defines a fixed run of named ParameterAddress values, each a static read-only property that
 * builds a new ParameterAddress from the label text "RecordTableDataFieldUnion" and four integers.
 * The first integer is always 1 and the third always 0. The second is 1813 for the first seventy
 * properties and 1814 for the last twenty-three. The fourth climbs by one from 58 to 127, then
 * restarts and climbs from 0 to 22. Callers read a property by name, such as
 * ParameterAddresses.P1_1814_0_5, and pass the resulting object on. No state is shared and no call
 * order matters, because every getter stands alone.
 */
namespace Zallevia.Tool.CmmtAs.DeviceDescription
{
    using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

    public static partial class ParameterAddresses
    {
        /// <summary>
        /// Each property name spells out its four integer arguments in order after the leading P,
        /// separated by underscores, so P1_1813_0_58 constructs (1, 1813, 0, 58). The compiler does
        /// not check this match, so a new entry must keep its name and its arguments in step, or a
        /// lookup by name will reach the wrong address.
        /// </summary>
        public static ParameterAddress P1_1813_0_58 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1813, 0, 58);

        /// <summary>
        /// Because these are expression-bodied properties rather than fields, every read runs the
        /// constructor again and returns a fresh object. Two reads of P1_1813_0_59 are separate
        /// constructions, so comparing them by reference would report them as different unless
        /// ParameterAddress defines its own equality.
        /// </summary>
        public static ParameterAddress P1_1813_0_59 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1813, 0, 59);

        public static ParameterAddress P1_1813_0_60 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1813, 0, 60);

        public static ParameterAddress P1_1813_0_61 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1813, 0, 61);

        public static ParameterAddress P1_1813_0_62 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1813, 0, 62);

        public static ParameterAddress P1_1813_0_63 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1813, 0, 63);

        /// <summary>
        /// The entries are listed in ascending order of the fourth argument, one step at a time
        /// with no gaps, so a missing or duplicated value shows as a break in the step of one. Here
        /// 64 follows 63 and precedes 65.
        /// </summary>
        public static ParameterAddress P1_1813_0_64 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1813, 0, 64);

        public static ParameterAddress P1_1813_0_65 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1813, 0, 65);

        public static ParameterAddress P1_1813_0_66 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1813, 0, 66);

        public static ParameterAddress P1_1813_0_67 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1813, 0, 67);

        public static ParameterAddress P1_1813_0_68 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1813, 0, 68);

        public static ParameterAddress P1_1813_0_69 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1813, 0, 69);

        public static ParameterAddress P1_1813_0_70 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1813, 0, 70);

        public static ParameterAddress P1_1813_0_71 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1813, 0, 71);

        public static ParameterAddress P1_1813_0_72 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1813, 0, 72);

        public static ParameterAddress P1_1813_0_73 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1813, 0, 73);

        /// <summary>
        /// The label string is identical in every entry of this run, and only the integers
        /// distinguish one address from the next. Changing the text in this one entry would set it
        /// apart from all its neighbours.
        /// </summary>
        public static ParameterAddress P1_1813_0_74 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1813, 0, 74);

        public static ParameterAddress P1_1813_0_75 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1813, 0, 75);

        public static ParameterAddress P1_1813_0_76 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1813, 0, 76);

        public static ParameterAddress P1_1813_0_77 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1813, 0, 77);

        public static ParameterAddress P1_1813_0_78 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1813, 0, 78);

        public static ParameterAddress P1_1813_0_79 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1813, 0, 79);

        public static ParameterAddress P1_1813_0_80 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1813, 0, 80);

        public static ParameterAddress P1_1813_0_81 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1813, 0, 81);

        public static ParameterAddress P1_1813_0_82 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1813, 0, 82);

        public static ParameterAddress P1_1813_0_83 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1813, 0, 83);

        /// <summary>
        /// Duplicate property names would not compile, but duplicate argument tuples under
        /// different names would. Before adding an entry, check that its four integers do not
        /// already appear, for example that no second property already builds (1, 1813, 0, 84).
        /// </summary>
        public static ParameterAddress P1_1813_0_84 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1813, 0, 84);

        public static ParameterAddress P1_1813_0_85 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1813, 0, 85);

        public static ParameterAddress P1_1813_0_86 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1813, 0, 86);

        public static ParameterAddress P1_1813_0_87 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1813, 0, 87);

        public static ParameterAddress P1_1813_0_88 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1813, 0, 88);

        public static ParameterAddress P1_1813_0_89 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1813, 0, 89);

        public static ParameterAddress P1_1813_0_90 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1813, 0, 90);

        public static ParameterAddress P1_1813_0_91 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1813, 0, 91);

        public static ParameterAddress P1_1813_0_92 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1813, 0, 92);

        public static ParameterAddress P1_1813_0_93 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1813, 0, 93);

        public static ParameterAddress P1_1813_0_94 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1813, 0, 94);

        public static ParameterAddress P1_1813_0_95 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1813, 0, 95);

        public static ParameterAddress P1_1813_0_96 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1813, 0, 96);

        public static ParameterAddress P1_1813_0_97 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1813, 0, 97);

        public static ParameterAddress P1_1813_0_98 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1813, 0, 98);

        public static ParameterAddress P1_1813_0_99 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1813, 0, 99);

        /// <summary>
        /// From here the fourth argument has three digits, so the names grow longer, as in
        /// P1_1813_0_100. The mapping from name to arguments is unchanged, and the values still
        /// rise by one.
        /// </summary>
        public static ParameterAddress P1_1813_0_100 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1813, 0, 100);

        public static ParameterAddress P1_1813_0_101 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1813, 0, 101);

        public static ParameterAddress P1_1813_0_102 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1813, 0, 102);

        public static ParameterAddress P1_1813_0_103 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1813, 0, 103);

        public static ParameterAddress P1_1813_0_104 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1813, 0, 104);

        public static ParameterAddress P1_1813_0_105 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1813, 0, 105);

        public static ParameterAddress P1_1813_0_106 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1813, 0, 106);

        public static ParameterAddress P1_1813_0_107 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1813, 0, 107);

        public static ParameterAddress P1_1813_0_108 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1813, 0, 108);

        public static ParameterAddress P1_1813_0_109 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1813, 0, 109);

        public static ParameterAddress P1_1813_0_110 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1813, 0, 110);

        public static ParameterAddress P1_1813_0_111 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1813, 0, 111);

        public static ParameterAddress P1_1813_0_112 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1813, 0, 112);

        public static ParameterAddress P1_1813_0_113 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1813, 0, 113);

        public static ParameterAddress P1_1813_0_114 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1813, 0, 114);

        public static ParameterAddress P1_1813_0_115 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1813, 0, 115);

        public static ParameterAddress P1_1813_0_116 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1813, 0, 116);

        public static ParameterAddress P1_1813_0_117 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1813, 0, 117);

        public static ParameterAddress P1_1813_0_118 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1813, 0, 118);

        public static ParameterAddress P1_1813_0_119 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1813, 0, 119);

        public static ParameterAddress P1_1813_0_120 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1813, 0, 120);

        public static ParameterAddress P1_1813_0_121 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1813, 0, 121);

        public static ParameterAddress P1_1813_0_122 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1813, 0, 122);

        public static ParameterAddress P1_1813_0_123 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1813, 0, 123);

        public static ParameterAddress P1_1813_0_124 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1813, 0, 124);

        public static ParameterAddress P1_1813_0_125 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1813, 0, 125);

        public static ParameterAddress P1_1813_0_126 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1813, 0, 126);

        /// <summary>
        /// This is the last entry with 1813 as the second argument. P1_1813_0_127 builds (1, 1813,
        /// 0, 127), and the seventy entries under 1813 cover 58 through 127 inclusive.
        /// </summary>
        public static ParameterAddress P1_1813_0_127 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1813, 0, 127);

        /// <summary>
        /// Here the second argument moves to 1814 and the fourth restarts at 0, so P1_1814_0_0
        /// builds (1, 1814, 0, 0). The list is therefore ordered by the second integer first and by
        /// the fourth within it.
        /// </summary>
        public static ParameterAddress P1_1814_0_0 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1814, 0, 0);

        public static ParameterAddress P1_1814_0_1 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1814, 0, 1);

        public static ParameterAddress P1_1814_0_2 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1814, 0, 2);

        public static ParameterAddress P1_1814_0_3 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1814, 0, 3);

        public static ParameterAddress P1_1814_0_4 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1814, 0, 4);

        public static ParameterAddress P1_1814_0_5 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1814, 0, 5);

        public static ParameterAddress P1_1814_0_6 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1814, 0, 6);

        public static ParameterAddress P1_1814_0_7 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1814, 0, 7);

        public static ParameterAddress P1_1814_0_8 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1814, 0, 8);

        public static ParameterAddress P1_1814_0_9 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1814, 0, 9);

        public static ParameterAddress P1_1814_0_10 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1814, 0, 10);

        /// <summary>
        /// Each getter takes no input and does no checking of its own. Any validation of the
        /// integers, and any exception for a value the type rejects, can come only from the
        /// ParameterAddress constructor.
        /// </summary>
        public static ParameterAddress P1_1814_0_11 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1814, 0, 11);

        public static ParameterAddress P1_1814_0_12 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1814, 0, 12);

        public static ParameterAddress P1_1814_0_13 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1814, 0, 13);

        public static ParameterAddress P1_1814_0_14 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1814, 0, 14);

        public static ParameterAddress P1_1814_0_15 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1814, 0, 15);

        public static ParameterAddress P1_1814_0_16 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1814, 0, 16);

        public static ParameterAddress P1_1814_0_17 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1814, 0, 17);

        public static ParameterAddress P1_1814_0_18 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1814, 0, 18);

        public static ParameterAddress P1_1814_0_19 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1814, 0, 19);

        public static ParameterAddress P1_1814_0_20 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1814, 0, 20);

        public static ParameterAddress P1_1814_0_21 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1814, 0, 21);

        /// <summary>
        /// The last entry builds (1, 1814, 0, 22), ending the twenty-three entries under 1814 that
        /// cover 0 through 22 inclusive. An entry appended after it would take 23 as its fourth
        /// argument to keep the sequence unbroken.
        /// </summary>
        public static ParameterAddress P1_1814_0_22 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1814, 0, 22);
    }
}
