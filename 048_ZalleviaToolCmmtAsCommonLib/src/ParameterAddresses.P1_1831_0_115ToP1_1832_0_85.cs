/*
 * Provides a fixed set of named ParameterAddress values. Each one is a static, get-only property
 * that builds a new instance from literal arguments every time it is read. The property name
 * spells out the four numeric constructor arguments in decimal, so P1_1831_0_115 yields (…,
 * 0x0001, 1831, 0x0000, 115). The entries form two contiguous runs. The first has thirteen entries
 * with 1831 as the third argument, last argument 115 through 127, and the string
 * "MMComparatorType". The second has eighty-six entries with 1832, last argument 0 through 85, and
 * "SINT32". The properties share no state, and they can be read in any order.
 */
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.CmmtAs.CommonLib
{
    static public partial class ParameterAddresses
    {
        /// <summary>
        /// This is the first entry of the 1831 run. The getter is an expression body that contains
        /// new, so every read constructs a separate object. A caller that changes what it received
        /// cannot affect what the next read of P1_1831_0_115 returns, and any caching is up to the
        /// caller.
        /// </summary>
        public static ParameterAddress P1_1831_0_115
        {
            // The argument order mirrors the name: the string, then 0x0001 (the leading 1 in the
            // name), 1831, 0x0000 (the 0), and 115. Hex literals are ordinary integer constants,
            // so 0x0001 and 1 are the same number; the name simply writes every part in decimal.
            get => new ParameterAddress("MMComparatorType", 0x0001, 1831, 0x0000, 115);
        }

        /// <summary>
        /// Each later entry in this run differs only in the last argument, which rises by one per
        /// property: 116 here, 117 next, and so on up to 127. Nothing ties a name to its arguments
        /// at compile time. When adding or editing an entry, change both together, or code reading
        /// the property gets an address other than the one its name spells.
        /// </summary>
        public static ParameterAddress P1_1831_0_116
        {
            get => new ParameterAddress("MMComparatorType", 0x0001, 1831, 0x0000, 116);
        }

        public static ParameterAddress P1_1831_0_117
        {
            get => new ParameterAddress("MMComparatorType", 0x0001, 1831, 0x0000, 117);
        }

        public static ParameterAddress P1_1831_0_118
        {
            get => new ParameterAddress("MMComparatorType", 0x0001, 1831, 0x0000, 118);
        }

        public static ParameterAddress P1_1831_0_119
        {
            get => new ParameterAddress("MMComparatorType", 0x0001, 1831, 0x0000, 119);
        }

        public static ParameterAddress P1_1831_0_120
        {
            get => new ParameterAddress("MMComparatorType", 0x0001, 1831, 0x0000, 120);
        }

        /// <summary>
        /// The property is static and needs no instance or setup, so any code with access to the
        /// class can read it at any time and in any order relative to the others.
        /// </summary>
        public static ParameterAddress P1_1831_0_121
        {
            get => new ParameterAddress("MMComparatorType", 0x0001, 1831, 0x0000, 121);
        }

        public static ParameterAddress P1_1831_0_122
        {
            get => new ParameterAddress("MMComparatorType", 0x0001, 1831, 0x0000, 122);
        }

        public static ParameterAddress P1_1831_0_123
        {
            get => new ParameterAddress("MMComparatorType", 0x0001, 1831, 0x0000, 123);
        }

        public static ParameterAddress P1_1831_0_124
        {
            get => new ParameterAddress("MMComparatorType", 0x0001, 1831, 0x0000, 124);
        }

        public static ParameterAddress P1_1831_0_125
        {
            get => new ParameterAddress("MMComparatorType", 0x0001, 1831, 0x0000, 125);
        }

        public static ParameterAddress P1_1831_0_126
        {
            get => new ParameterAddress("MMComparatorType", 0x0001, 1831, 0x0000, 126);
        }

        /// <summary>
        /// This is the last entry of the 1831 run. The range 115 through 127 inclusive is 127 − 115
        /// + 1 = 13 properties, and all of them share the "MMComparatorType" string, 0x0001 and
        /// 0x0000.
        /// </summary>
        public static ParameterAddress P1_1831_0_127
        {
            get => new ParameterAddress("MMComparatorType", 0x0001, 1831, 0x0000, 127);
        }

        /// <summary>
        /// The 1832 run starts here. The string argument switches to "SINT32" and the last argument
        /// restarts at 0, while 0x0001 and 0x0000 stay the same. So P1_1831_0_127 and P1_1832_0_0
        /// differ in three arguments at once, not just the final one.
        /// </summary>
        public static ParameterAddress P1_1832_0_0
        {
            // Traced: the name P1_1832_0_0 splits on underscores into 1, 1832, 0 and 0. These
            // match the four numeric arguments 0x0001, 1832, 0x0000 and 0 given here.
            get => new ParameterAddress("SINT32", 0x0001, 1832, 0x0000, 0);
        }

        public static ParameterAddress P1_1832_0_1
        {
            get => new ParameterAddress("SINT32", 0x0001, 1832, 0x0000, 1);
        }

        public static ParameterAddress P1_1832_0_2
        {
            get => new ParameterAddress("SINT32", 0x0001, 1832, 0x0000, 2);
        }

        public static ParameterAddress P1_1832_0_3
        {
            get => new ParameterAddress("SINT32", 0x0001, 1832, 0x0000, 3);
        }

        public static ParameterAddress P1_1832_0_4
        {
            get => new ParameterAddress("SINT32", 0x0001, 1832, 0x0000, 4);
        }

        public static ParameterAddress P1_1832_0_5
        {
            get => new ParameterAddress("SINT32", 0x0001, 1832, 0x0000, 5);
        }

        public static ParameterAddress P1_1832_0_6
        {
            get => new ParameterAddress("SINT32", 0x0001, 1832, 0x0000, 6);
        }

        public static ParameterAddress P1_1832_0_7
        {
            get => new ParameterAddress("SINT32", 0x0001, 1832, 0x0000, 7);
        }

        public static ParameterAddress P1_1832_0_8
        {
            get => new ParameterAddress("SINT32", 0x0001, 1832, 0x0000, 8);
        }

        public static ParameterAddress P1_1832_0_9
        {
            get => new ParameterAddress("SINT32", 0x0001, 1832, 0x0000, 9);
        }

        /// <summary>
        /// From P1_1832_0_10 onward the last number has two digits in the name, with no zero
        /// padding. Sorting the names as text therefore differs from sorting them by number; for
        /// example, P1_1832_0_10 sorts before P1_1832_0_2 in an ordinal string comparison.
        /// </summary>
        public static ParameterAddress P1_1832_0_10
        {
            get => new ParameterAddress("SINT32", 0x0001, 1832, 0x0000, 10);
        }

        public static ParameterAddress P1_1832_0_11
        {
            get => new ParameterAddress("SINT32", 0x0001, 1832, 0x0000, 11);
        }

        public static ParameterAddress P1_1832_0_12
        {
            get => new ParameterAddress("SINT32", 0x0001, 1832, 0x0000, 12);
        }

        public static ParameterAddress P1_1832_0_13
        {
            get => new ParameterAddress("SINT32", 0x0001, 1832, 0x0000, 13);
        }

        public static ParameterAddress P1_1832_0_14
        {
            get => new ParameterAddress("SINT32", 0x0001, 1832, 0x0000, 14);
        }

        public static ParameterAddress P1_1832_0_15
        {
            get => new ParameterAddress("SINT32", 0x0001, 1832, 0x0000, 15);
        }

        public static ParameterAddress P1_1832_0_16
        {
            get => new ParameterAddress("SINT32", 0x0001, 1832, 0x0000, 16);
        }

        public static ParameterAddress P1_1832_0_17
        {
            get => new ParameterAddress("SINT32", 0x0001, 1832, 0x0000, 17);
        }

        public static ParameterAddress P1_1832_0_18
        {
            get => new ParameterAddress("SINT32", 0x0001, 1832, 0x0000, 18);
        }

        public static ParameterAddress P1_1832_0_19
        {
            get => new ParameterAddress("SINT32", 0x0001, 1832, 0x0000, 19);
        }

        public static ParameterAddress P1_1832_0_20
        {
            get => new ParameterAddress("SINT32", 0x0001, 1832, 0x0000, 20);
        }

        public static ParameterAddress P1_1832_0_21
        {
            get => new ParameterAddress("SINT32", 0x0001, 1832, 0x0000, 21);
        }

        public static ParameterAddress P1_1832_0_22
        {
            get => new ParameterAddress("SINT32", 0x0001, 1832, 0x0000, 22);
        }

        public static ParameterAddress P1_1832_0_23
        {
            get => new ParameterAddress("SINT32", 0x0001, 1832, 0x0000, 23);
        }

        public static ParameterAddress P1_1832_0_24
        {
            get => new ParameterAddress("SINT32", 0x0001, 1832, 0x0000, 24);
        }

        public static ParameterAddress P1_1832_0_25
        {
            get => new ParameterAddress("SINT32", 0x0001, 1832, 0x0000, 25);
        }

        public static ParameterAddress P1_1832_0_26
        {
            get => new ParameterAddress("SINT32", 0x0001, 1832, 0x0000, 26);
        }

        public static ParameterAddress P1_1832_0_27
        {
            get => new ParameterAddress("SINT32", 0x0001, 1832, 0x0000, 27);
        }

        public static ParameterAddress P1_1832_0_28
        {
            get => new ParameterAddress("SINT32", 0x0001, 1832, 0x0000, 28);
        }

        public static ParameterAddress P1_1832_0_29
        {
            get => new ParameterAddress("SINT32", 0x0001, 1832, 0x0000, 29);
        }

        public static ParameterAddress P1_1832_0_30
        {
            get => new ParameterAddress("SINT32", 0x0001, 1832, 0x0000, 30);
        }

        public static ParameterAddress P1_1832_0_31
        {
            get => new ParameterAddress("SINT32", 0x0001, 1832, 0x0000, 31);
        }

        public static ParameterAddress P1_1832_0_32
        {
            get => new ParameterAddress("SINT32", 0x0001, 1832, 0x0000, 32);
        }

        public static ParameterAddress P1_1832_0_33
        {
            get => new ParameterAddress("SINT32", 0x0001, 1832, 0x0000, 33);
        }

        public static ParameterAddress P1_1832_0_34
        {
            get => new ParameterAddress("SINT32", 0x0001, 1832, 0x0000, 34);
        }

        /// <summary>
        /// Example from the middle of the run: P1_1832_0_35 yields ("SINT32", 0x0001, 1832, 0x0000,
        /// 35). Because this run starts at 0, the fifth argument is also the entry's position
        /// within the run.
        /// </summary>
        public static ParameterAddress P1_1832_0_35
        {
            get => new ParameterAddress("SINT32", 0x0001, 1832, 0x0000, 35);
        }

        public static ParameterAddress P1_1832_0_36
        {
            get => new ParameterAddress("SINT32", 0x0001, 1832, 0x0000, 36);
        }

        public static ParameterAddress P1_1832_0_37
        {
            get => new ParameterAddress("SINT32", 0x0001, 1832, 0x0000, 37);
        }

        public static ParameterAddress P1_1832_0_38
        {
            get => new ParameterAddress("SINT32", 0x0001, 1832, 0x0000, 38);
        }

        public static ParameterAddress P1_1832_0_39
        {
            get => new ParameterAddress("SINT32", 0x0001, 1832, 0x0000, 39);
        }

        public static ParameterAddress P1_1832_0_40
        {
            get => new ParameterAddress("SINT32", 0x0001, 1832, 0x0000, 40);
        }

        public static ParameterAddress P1_1832_0_41
        {
            get => new ParameterAddress("SINT32", 0x0001, 1832, 0x0000, 41);
        }

        public static ParameterAddress P1_1832_0_42
        {
            get => new ParameterAddress("SINT32", 0x0001, 1832, 0x0000, 42);
        }

        public static ParameterAddress P1_1832_0_43
        {
            get => new ParameterAddress("SINT32", 0x0001, 1832, 0x0000, 43);
        }

        public static ParameterAddress P1_1832_0_44
        {
            get => new ParameterAddress("SINT32", 0x0001, 1832, 0x0000, 44);
        }

        public static ParameterAddress P1_1832_0_45
        {
            // There is no setter, so an assignment such as ParameterAddresses.P1_1832_0_45 = x is
            // rejected at compile time. The only way to change what this property returns is to
            // edit its literal arguments here.
            get => new ParameterAddress("SINT32", 0x0001, 1832, 0x0000, 45);
        }

        public static ParameterAddress P1_1832_0_46
        {
            get => new ParameterAddress("SINT32", 0x0001, 1832, 0x0000, 46);
        }

        public static ParameterAddress P1_1832_0_47
        {
            get => new ParameterAddress("SINT32", 0x0001, 1832, 0x0000, 47);
        }

        public static ParameterAddress P1_1832_0_48
        {
            get => new ParameterAddress("SINT32", 0x0001, 1832, 0x0000, 48);
        }

        public static ParameterAddress P1_1832_0_49
        {
            get => new ParameterAddress("SINT32", 0x0001, 1832, 0x0000, 49);
        }

        public static ParameterAddress P1_1832_0_50
        {
            get => new ParameterAddress("SINT32", 0x0001, 1832, 0x0000, 50);
        }

        public static ParameterAddress P1_1832_0_51
        {
            get => new ParameterAddress("SINT32", 0x0001, 1832, 0x0000, 51);
        }

        public static ParameterAddress P1_1832_0_52
        {
            get => new ParameterAddress("SINT32", 0x0001, 1832, 0x0000, 52);
        }

        public static ParameterAddress P1_1832_0_53
        {
            get => new ParameterAddress("SINT32", 0x0001, 1832, 0x0000, 53);
        }

        public static ParameterAddress P1_1832_0_54
        {
            get => new ParameterAddress("SINT32", 0x0001, 1832, 0x0000, 54);
        }

        public static ParameterAddress P1_1832_0_55
        {
            get => new ParameterAddress("SINT32", 0x0001, 1832, 0x0000, 55);
        }

        public static ParameterAddress P1_1832_0_56
        {
            get => new ParameterAddress("SINT32", 0x0001, 1832, 0x0000, 56);
        }

        public static ParameterAddress P1_1832_0_57
        {
            get => new ParameterAddress("SINT32", 0x0001, 1832, 0x0000, 57);
        }

        public static ParameterAddress P1_1832_0_58
        {
            get => new ParameterAddress("SINT32", 0x0001, 1832, 0x0000, 58);
        }

        public static ParameterAddress P1_1832_0_59
        {
            get => new ParameterAddress("SINT32", 0x0001, 1832, 0x0000, 59);
        }

        /// <summary>
        /// Entries rise strictly by the last argument with no gaps between 0 and 85. Two properties
        /// with the same name cannot coexist in the class; that would not compile, even across
        /// separate partial declarations. A duplicated suffix must therefore show up as a build
        /// error rather than a silent override.
        /// </summary>
        public static ParameterAddress P1_1832_0_60
        {
            get => new ParameterAddress("SINT32", 0x0001, 1832, 0x0000, 60);
        }

        public static ParameterAddress P1_1832_0_61
        {
            get => new ParameterAddress("SINT32", 0x0001, 1832, 0x0000, 61);
        }

        public static ParameterAddress P1_1832_0_62
        {
            get => new ParameterAddress("SINT32", 0x0001, 1832, 0x0000, 62);
        }

        public static ParameterAddress P1_1832_0_63
        {
            get => new ParameterAddress("SINT32", 0x0001, 1832, 0x0000, 63);
        }

        public static ParameterAddress P1_1832_0_64
        {
            get => new ParameterAddress("SINT32", 0x0001, 1832, 0x0000, 64);
        }

        public static ParameterAddress P1_1832_0_65
        {
            get => new ParameterAddress("SINT32", 0x0001, 1832, 0x0000, 65);
        }

        public static ParameterAddress P1_1832_0_66
        {
            get => new ParameterAddress("SINT32", 0x0001, 1832, 0x0000, 66);
        }

        public static ParameterAddress P1_1832_0_67
        {
            get => new ParameterAddress("SINT32", 0x0001, 1832, 0x0000, 67);
        }

        public static ParameterAddress P1_1832_0_68
        {
            get => new ParameterAddress("SINT32", 0x0001, 1832, 0x0000, 68);
        }

        public static ParameterAddress P1_1832_0_69
        {
            get => new ParameterAddress("SINT32", 0x0001, 1832, 0x0000, 69);
        }

        public static ParameterAddress P1_1832_0_70
        {
            get => new ParameterAddress("SINT32", 0x0001, 1832, 0x0000, 70);
        }

        public static ParameterAddress P1_1832_0_71
        {
            get => new ParameterAddress("SINT32", 0x0001, 1832, 0x0000, 71);
        }

        public static ParameterAddress P1_1832_0_72
        {
            // Every numeric argument in this file is a non-negative literal. The largest is 1832,
            // and the last argument never exceeds 127.
            get => new ParameterAddress("SINT32", 0x0001, 1832, 0x0000, 72);
        }

        public static ParameterAddress P1_1832_0_73
        {
            get => new ParameterAddress("SINT32", 0x0001, 1832, 0x0000, 73);
        }

        public static ParameterAddress P1_1832_0_74
        {
            get => new ParameterAddress("SINT32", 0x0001, 1832, 0x0000, 74);
        }

        public static ParameterAddress P1_1832_0_75
        {
            get => new ParameterAddress("SINT32", 0x0001, 1832, 0x0000, 75);
        }

        public static ParameterAddress P1_1832_0_76
        {
            get => new ParameterAddress("SINT32", 0x0001, 1832, 0x0000, 76);
        }

        public static ParameterAddress P1_1832_0_77
        {
            get => new ParameterAddress("SINT32", 0x0001, 1832, 0x0000, 77);
        }

        public static ParameterAddress P1_1832_0_78
        {
            get => new ParameterAddress("SINT32", 0x0001, 1832, 0x0000, 78);
        }

        public static ParameterAddress P1_1832_0_79
        {
            get => new ParameterAddress("SINT32", 0x0001, 1832, 0x0000, 79);
        }

        public static ParameterAddress P1_1832_0_80
        {
            get => new ParameterAddress("SINT32", 0x0001, 1832, 0x0000, 80);
        }

        public static ParameterAddress P1_1832_0_81
        {
            get => new ParameterAddress("SINT32", 0x0001, 1832, 0x0000, 81);
        }

        public static ParameterAddress P1_1832_0_82
        {
            get => new ParameterAddress("SINT32", 0x0001, 1832, 0x0000, 82);
        }

        public static ParameterAddress P1_1832_0_83
        {
            get => new ParameterAddress("SINT32", 0x0001, 1832, 0x0000, 83);
        }

        public static ParameterAddress P1_1832_0_84
        {
            get => new ParameterAddress("SINT32", 0x0001, 1832, 0x0000, 84);
        }

        /// <summary>
        /// This is the last property in the file. The range 0 through 85 inclusive gives 86
        /// properties in the 1832 run, so the file defines 13 + 86 = 99 properties in total.
        /// </summary>
        public static ParameterAddress P1_1832_0_85
        {
            // The getter has the same shape as every other one here. The final argument 85 matches
            // the name's suffix, and the string, 0x0001, 1832 and 0x0000 are shared with the rest
            // of the 1832 run.
            get => new ParameterAddress("SINT32", 0x0001, 1832, 0x0000, 85);
        }
    }
}
