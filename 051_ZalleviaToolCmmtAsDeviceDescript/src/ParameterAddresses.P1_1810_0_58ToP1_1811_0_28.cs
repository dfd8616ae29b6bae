/*
 * Provides a fixed table of parameter addresses as static read-only properties. Each getter calls
 * the ParameterAddress constructor with a type-name string and four integers. There are two runs:
 * entries tagged "MMJobType" with second integer 1810 and last integer 58 through 127, and entries
 * tagged "SINT32" with second integer 1811 and last integer 0 through 28. The getters read no
 * fields and keep no state, so they can be read in any order with no setup. Each property name
 * spells out the same four integers its getter passes, and callers rely on that to pick an address
 * by name.
 */
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.CmmtAs.DeviceDescription
{
    public static partial class ParameterAddresses
    {
        // PNU MMJobType parameter arrays
        public static ParameterAddress P1_1810_0_58 => new ParameterAddress("MMJobType", 1, 1810, 0, 58);
        /// <summary>
        /// Each entry differs from the one before it only in the last argument, which goes up by
        /// one per line; here 59 follows 58. The name suffix has to change with it, because nothing
        /// in the code checks that P1_1810_0_59 really passes 59.
        /// </summary>
        public static ParameterAddress P1_1810_0_59 => new ParameterAddress("MMJobType", 1, 1810, 0, 59);
        public static ParameterAddress P1_1810_0_60 => new ParameterAddress("MMJobType", 1, 1810, 0, 60);
        public static ParameterAddress P1_1810_0_61 => new ParameterAddress("MMJobType", 1, 1810, 0, 61);
        public static ParameterAddress P1_1810_0_62 => new ParameterAddress("MMJobType", 1, 1810, 0, 62);
        public static ParameterAddress P1_1810_0_63 => new ParameterAddress("MMJobType", 1, 1810, 0, 63);
        public static ParameterAddress P1_1810_0_64 => new ParameterAddress("MMJobType", 1, 1810, 0, 64);
        public static ParameterAddress P1_1810_0_65 => new ParameterAddress("MMJobType", 1, 1810, 0, 65);
        public static ParameterAddress P1_1810_0_66 => new ParameterAddress("MMJobType", 1, 1810, 0, 66);
        public static ParameterAddress P1_1810_0_67 => new ParameterAddress("MMJobType", 1, 1810, 0, 67);
        public static ParameterAddress P1_1810_0_68 => new ParameterAddress("MMJobType", 1, 1810, 0, 68);
        /// <summary>
        /// Because the getter is expression-bodied, reading P1_1810_0_69 twice runs the constructor
        /// twice. A change made to one returned value cannot carry over into the next read. A
        /// caller that needs a single shared instance has to keep the result itself.
        /// </summary>
        public static ParameterAddress P1_1810_0_69 => new ParameterAddress("MMJobType", 1, 1810, 0, 69);
        public static ParameterAddress P1_1810_0_70 => new ParameterAddress("MMJobType", 1, 1810, 0, 70);
        public static ParameterAddress P1_1810_0_71 => new ParameterAddress("MMJobType", 1, 1810, 0, 71);
        public static ParameterAddress P1_1810_0_72 => new ParameterAddress("MMJobType", 1, 1810, 0, 72);
        public static ParameterAddress P1_1810_0_73 => new ParameterAddress("MMJobType", 1, 1810, 0, 73);
        public static ParameterAddress P1_1810_0_74 => new ParameterAddress("MMJobType", 1, 1810, 0, 74);
        public static ParameterAddress P1_1810_0_75 => new ParameterAddress("MMJobType", 1, 1810, 0, 75);
        public static ParameterAddress P1_1810_0_76 => new ParameterAddress("MMJobType", 1, 1810, 0, 76);
        public static ParameterAddress P1_1810_0_77 => new ParameterAddress("MMJobType", 1, 1810, 0, 77);
        public static ParameterAddress P1_1810_0_78 => new ParameterAddress("MMJobType", 1, 1810, 0, 78);
        public static ParameterAddress P1_1810_0_79 => new ParameterAddress("MMJobType", 1, 1810, 0, 79);
        public static ParameterAddress P1_1810_0_80 => new ParameterAddress("MMJobType", 1, 1810, 0, 80);
        public static ParameterAddress P1_1810_0_81 => new ParameterAddress("MMJobType", 1, 1810, 0, 81);
        public static ParameterAddress P1_1810_0_82 => new ParameterAddress("MMJobType", 1, 1810, 0, 82);
        public static ParameterAddress P1_1810_0_83 => new ParameterAddress("MMJobType", 1, 1810, 0, 83);
        public static ParameterAddress P1_1810_0_84 => new ParameterAddress("MMJobType", 1, 1810, 0, 84);
        public static ParameterAddress P1_1810_0_85 => new ParameterAddress("MMJobType", 1, 1810, 0, 85);
        public static ParameterAddress P1_1810_0_86 => new ParameterAddress("MMJobType", 1, 1810, 0, 86);
        public static ParameterAddress P1_1810_0_87 => new ParameterAddress("MMJobType", 1, 1810, 0, 87);
        public static ParameterAddress P1_1810_0_88 => new ParameterAddress("MMJobType", 1, 1810, 0, 88);
        /// <summary>
        /// Reading P1_1810_0_89 gives the same result as writing new ParameterAddress("MMJobType",
        /// 1, 1810, 0, 89) at the call site. The first and third integers are 1 and 0 in every
        /// entry of both runs, so only the second and last integers vary.
        /// </summary>
        public static ParameterAddress P1_1810_0_89 => new ParameterAddress("MMJobType", 1, 1810, 0, 89);
        public static ParameterAddress P1_1810_0_90 => new ParameterAddress("MMJobType", 1, 1810, 0, 90);
        public static ParameterAddress P1_1810_0_91 => new ParameterAddress("MMJobType", 1, 1810, 0, 91);
        public static ParameterAddress P1_1810_0_92 => new ParameterAddress("MMJobType", 1, 1810, 0, 92);
        public static ParameterAddress P1_1810_0_93 => new ParameterAddress("MMJobType", 1, 1810, 0, 93);
        public static ParameterAddress P1_1810_0_94 => new ParameterAddress("MMJobType", 1, 1810, 0, 94);
        public static ParameterAddress P1_1810_0_95 => new ParameterAddress("MMJobType", 1, 1810, 0, 95);
        public static ParameterAddress P1_1810_0_96 => new ParameterAddress("MMJobType", 1, 1810, 0, 96);
        public static ParameterAddress P1_1810_0_97 => new ParameterAddress("MMJobType", 1, 1810, 0, 97);
        public static ParameterAddress P1_1810_0_98 => new ParameterAddress("MMJobType", 1, 1810, 0, 98);
        public static ParameterAddress P1_1810_0_99 => new ParameterAddress("MMJobType", 1, 1810, 0, 99);
        /// <summary>
        /// Names hold the index as plain decimal with no zero padding. In an alphabetical member
        /// list, P1_1810_0_100 therefore sorts before P1_1810_0_58, because '1' comes before '5',
        /// even though it comes later in the run. Look entries up by number, not by where they
        /// appear in such a list.
        /// </summary>
        public static ParameterAddress P1_1810_0_100 => new ParameterAddress("MMJobType", 1, 1810, 0, 100);
        public static ParameterAddress P1_1810_0_101 => new ParameterAddress("MMJobType", 1, 1810, 0, 101);
        public static ParameterAddress P1_1810_0_102 => new ParameterAddress("MMJobType", 1, 1810, 0, 102);
        public static ParameterAddress P1_1810_0_103 => new ParameterAddress("MMJobType", 1, 1810, 0, 103);
        public static ParameterAddress P1_1810_0_104 => new ParameterAddress("MMJobType", 1, 1810, 0, 104);
        public static ParameterAddress P1_1810_0_105 => new ParameterAddress("MMJobType", 1, 1810, 0, 105);
        public static ParameterAddress P1_1810_0_106 => new ParameterAddress("MMJobType", 1, 1810, 0, 106);
        public static ParameterAddress P1_1810_0_107 => new ParameterAddress("MMJobType", 1, 1810, 0, 107);
        public static ParameterAddress P1_1810_0_108 => new ParameterAddress("MMJobType", 1, 1810, 0, 108);
        public static ParameterAddress P1_1810_0_109 => new ParameterAddress("MMJobType", 1, 1810, 0, 109);
        public static ParameterAddress P1_1810_0_110 => new ParameterAddress("MMJobType", 1, 1810, 0, 110);
        public static ParameterAddress P1_1810_0_111 => new ParameterAddress("MMJobType", 1, 1810, 0, 111);
        public static ParameterAddress P1_1810_0_112 => new ParameterAddress("MMJobType", 1, 1810, 0, 112);
        public static ParameterAddress P1_1810_0_113 => new ParameterAddress("MMJobType", 1, 1810, 0, 113);
        public static ParameterAddress P1_1810_0_114 => new ParameterAddress("MMJobType", 1, 1810, 0, 114);
        public static ParameterAddress P1_1810_0_115 => new ParameterAddress("MMJobType", 1, 1810, 0, 115);
        public static ParameterAddress P1_1810_0_116 => new ParameterAddress("MMJobType", 1, 1810, 0, 116);
        public static ParameterAddress P1_1810_0_117 => new ParameterAddress("MMJobType", 1, 1810, 0, 117);
        public static ParameterAddress P1_1810_0_118 => new ParameterAddress("MMJobType", 1, 1810, 0, 118);
        public static ParameterAddress P1_1810_0_119 => new ParameterAddress("MMJobType", 1, 1810, 0, 119);
        /// <summary>
        /// Up to the end of this run the type string never changes. Every 1810 entry passes
        /// "MMJobType", so the string follows from the second integer and not from the index.
        /// </summary>
        public static ParameterAddress P1_1810_0_120 => new ParameterAddress("MMJobType", 1, 1810, 0, 120);
        public static ParameterAddress P1_1810_0_121 => new ParameterAddress("MMJobType", 1, 1810, 0, 121);
        public static ParameterAddress P1_1810_0_122 => new ParameterAddress("MMJobType", 1, 1810, 0, 122);
        public static ParameterAddress P1_1810_0_123 => new ParameterAddress("MMJobType", 1, 1810, 0, 123);
        public static ParameterAddress P1_1810_0_124 => new ParameterAddress("MMJobType", 1, 1810, 0, 124);
        public static ParameterAddress P1_1810_0_125 => new ParameterAddress("MMJobType", 1, 1810, 0, 125);
        public static ParameterAddress P1_1810_0_126 => new ParameterAddress("MMJobType", 1, 1810, 0, 126);
        /// <summary>
        /// The run ends at 127. Counting from 58, that is 127 - 58 + 1 = 70 properties, each one
        /// index apart with no gaps. An added entry that continues the run would be 128 with the
        /// same string and leading integers.
        /// </summary>
        public static ParameterAddress P1_1810_0_127 => new ParameterAddress("MMJobType", 1, 1810, 0, 127);

        // PNU SINT32 parameter arrays
        public static ParameterAddress P1_1811_0_0 => new ParameterAddress("SINT32", 1, 1811, 0, 0);
        /// <summary>
        /// From here the second integer is 1811 and the type string is "SINT32". The string is tied
        /// to that integer, so an entry added to this run must pass "SINT32" and not copy
        /// "MMJobType" from the run above.
        /// </summary>
        public static ParameterAddress P1_1811_0_1 => new ParameterAddress("SINT32", 1, 1811, 0, 1);
        public static ParameterAddress P1_1811_0_2 => new ParameterAddress("SINT32", 1, 1811, 0, 2);
        public static ParameterAddress P1_1811_0_3 => new ParameterAddress("SINT32", 1, 1811, 0, 3);
        public static ParameterAddress P1_1811_0_4 => new ParameterAddress("SINT32", 1, 1811, 0, 4);
        public static ParameterAddress P1_1811_0_5 => new ParameterAddress("SINT32", 1, 1811, 0, 5);
        public static ParameterAddress P1_1811_0_6 => new ParameterAddress("SINT32", 1, 1811, 0, 6);
        public static ParameterAddress P1_1811_0_7 => new ParameterAddress("SINT32", 1, 1811, 0, 7);
        public static ParameterAddress P1_1811_0_8 => new ParameterAddress("SINT32", 1, 1811, 0, 8);
        public static ParameterAddress P1_1811_0_9 => new ParameterAddress("SINT32", 1, 1811, 0, 9);
        /// <summary>
        /// Index 10 is the first two-digit entry in this run. As with the three-digit entries
        /// above, names are unpadded, so the name for any entry is the decimal index written
        /// directly after P1_1811_0_.
        /// </summary>
        public static ParameterAddress P1_1811_0_10 => new ParameterAddress("SINT32", 1, 1811, 0, 10);
        public static ParameterAddress P1_1811_0_11 => new ParameterAddress("SINT32", 1, 1811, 0, 11);
        public static ParameterAddress P1_1811_0_12 => new ParameterAddress("SINT32", 1, 1811, 0, 12);
        public static ParameterAddress P1_1811_0_13 => new ParameterAddress("SINT32", 1, 1811, 0, 13);
        public static ParameterAddress P1_1811_0_14 => new ParameterAddress("SINT32", 1, 1811, 0, 14);
        public static ParameterAddress P1_1811_0_15 => new ParameterAddress("SINT32", 1, 1811, 0, 15);
        public static ParameterAddress P1_1811_0_16 => new ParameterAddress("SINT32", 1, 1811, 0, 16);
        public static ParameterAddress P1_1811_0_17 => new ParameterAddress("SINT32", 1, 1811, 0, 17);
        public static ParameterAddress P1_1811_0_18 => new ParameterAddress("SINT32", 1, 1811, 0, 18);
        public static ParameterAddress P1_1811_0_19 => new ParameterAddress("SINT32", 1, 1811, 0, 19);
        public static ParameterAddress P1_1811_0_20 => new ParameterAddress("SINT32", 1, 1811, 0, 20);
        public static ParameterAddress P1_1811_0_21 => new ParameterAddress("SINT32", 1, 1811, 0, 21);
        public static ParameterAddress P1_1811_0_22 => new ParameterAddress("SINT32", 1, 1811, 0, 22);
        public static ParameterAddress P1_1811_0_23 => new ParameterAddress("SINT32", 1, 1811, 0, 23);
        public static ParameterAddress P1_1811_0_24 => new ParameterAddress("SINT32", 1, 1811, 0, 24);
        public static ParameterAddress P1_1811_0_25 => new ParameterAddress("SINT32", 1, 1811, 0, 25);
        public static ParameterAddress P1_1811_0_26 => new ParameterAddress("SINT32", 1, 1811, 0, 26);
        public static ParameterAddress P1_1811_0_27 => new ParameterAddress("SINT32", 1, 1811, 0, 27);
        /// <summary>
        /// This run stops at 28, giving 28 - 0 + 1 = 29 entries. It starts at 0, while the 1810 run
        /// starts at 58, so code that maps an index to one of these properties needs a separate
        /// range for each group: 0 to 28 for 1811 and 58 to 127 for 1810.
        /// </summary>
        public static ParameterAddress P1_1811_0_28 => new ParameterAddress("SINT32", 1, 1811, 0, 28);
    }
}
