/*
 * Defines a fixed run of named, read-only ParameterAddress values in a static class, so callers
 * can refer to a parameter by a property name instead of repeating its constructor arguments. Each
 * property passes a type-name string and four integers to the ParameterAddress constructor, and
 * its name is "P" followed by those four integers joined with underscores, in the same order. The
 * entries form two runs: 88 "MMJobType" entries at 1, 1810, 0 with the last number going from 40
 * to 127, then 11 "SINT32" entries at 1, 1811, 0 with the last number going from 0 to 10.
 */
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.CmmtAs.CommonLib
{
    public static partial class ParameterAddresses
    {
        /// <summary>
        /// The property is expression-bodied, so every read runs the constructor again and yields a
        /// new ParameterAddress; nothing is cached between reads. The name maps onto the arguments
        /// in order: P1_1810_0_40 gives 1, 1810, 0 and 40, with "MMJobType" passed ahead of them as
        /// the type string.
        /// </summary>
        public static ParameterAddress P1_1810_0_40 => new ParameterAddress("MMJobType", 1, 1810, 0, 40);

        public static ParameterAddress P1_1810_0_41 => new ParameterAddress("MMJobType", 1, 1810, 0, 41);

        public static ParameterAddress P1_1810_0_42 => new ParameterAddress("MMJobType", 1, 1810, 0, 42);

        public static ParameterAddress P1_1810_0_43 => new ParameterAddress("MMJobType", 1, 1810, 0, 43);

        public static ParameterAddress P1_1810_0_44 => new ParameterAddress("MMJobType", 1, 1810, 0, 44);

        public static ParameterAddress P1_1810_0_45 => new ParameterAddress("MMJobType", 1, 1810, 0, 45);

        public static ParameterAddress P1_1810_0_46 => new ParameterAddress("MMJobType", 1, 1810, 0, 46);

        public static ParameterAddress P1_1810_0_47 => new ParameterAddress("MMJobType", 1, 1810, 0, 47);

        public static ParameterAddress P1_1810_0_48 => new ParameterAddress("MMJobType", 1, 1810, 0, 48);

        public static ParameterAddress P1_1810_0_49 => new ParameterAddress("MMJobType", 1, 1810, 0, 49);

        /// <summary>
        /// Within this run only the last constructor argument changes, rising by exactly one per
        /// property; the string and the first three integers stay "MMJobType", 1, 1810 and 0.
        /// </summary>
        public static ParameterAddress P1_1810_0_50 => new ParameterAddress("MMJobType", 1, 1810, 0, 50);

        public static ParameterAddress P1_1810_0_51 => new ParameterAddress("MMJobType", 1, 1810, 0, 51);

        public static ParameterAddress P1_1810_0_52 => new ParameterAddress("MMJobType", 1, 1810, 0, 52);

        public static ParameterAddress P1_1810_0_53 => new ParameterAddress("MMJobType", 1, 1810, 0, 53);

        public static ParameterAddress P1_1810_0_54 => new ParameterAddress("MMJobType", 1, 1810, 0, 54);

        public static ParameterAddress P1_1810_0_55 => new ParameterAddress("MMJobType", 1, 1810, 0, 55);

        public static ParameterAddress P1_1810_0_56 => new ParameterAddress("MMJobType", 1, 1810, 0, 56);

        public static ParameterAddress P1_1810_0_57 => new ParameterAddress("MMJobType", 1, 1810, 0, 57);

        public static ParameterAddress P1_1810_0_58 => new ParameterAddress("MMJobType", 1, 1810, 0, 58);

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

        public static ParameterAddress P1_1810_0_69 => new ParameterAddress("MMJobType", 1, 1810, 0, 69);

        /// <summary>
        /// Worked example of the naming rule: reading P1_1810_0_70 splits the name at its
        /// underscores into 1, 1810, 0 and 70, and those are exactly the four integers passed after
        /// "MMJobType". A caller that builds the address from these parts gets the same arguments
        /// as the property.
        /// </summary>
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

        /// <summary>
        /// Once the last number reaches three digits, the name simply grows longer, as in
        /// P1_1810_0_100; the same four-part split still recovers the arguments 1, 1810, 0, 100.
        /// </summary>
        public static ParameterAddress P1_1810_0_86 => new ParameterAddress("MMJobType", 1, 1810, 0, 86);

        public static ParameterAddress P1_1810_0_87 => new ParameterAddress("MMJobType", 1, 1810, 0, 87);

        public static ParameterAddress P1_1810_0_88 => new ParameterAddress("MMJobType", 1, 1810, 0, 88);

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
        /// The run has no gaps, so any last number from 40 through 127 has a matching property; a
        /// value outside that range has none under this prefix.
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

        public static ParameterAddress P1_1810_0_120 => new ParameterAddress("MMJobType", 1, 1810, 0, 120);

        public static ParameterAddress P1_1810_0_121 => new ParameterAddress("MMJobType", 1, 1810, 0, 121);

        public static ParameterAddress P1_1810_0_122 => new ParameterAddress("MMJobType", 1, 1810, 0, 122);

        public static ParameterAddress P1_1810_0_123 => new ParameterAddress("MMJobType", 1, 1810, 0, 123);

        public static ParameterAddress P1_1810_0_124 => new ParameterAddress("MMJobType", 1, 1810, 0, 124);

        public static ParameterAddress P1_1810_0_125 => new ParameterAddress("MMJobType", 1, 1810, 0, 125);

        public static ParameterAddress P1_1810_0_126 => new ParameterAddress("MMJobType", 1, 1810, 0, 126);

        /// <summary>
        /// Closes the "MMJobType" run at 127. That makes 88 entries in this run: 127 minus 40, plus
        /// one.
        /// </summary>
        public static ParameterAddress P1_1810_0_127 => new ParameterAddress("MMJobType", 1, 1810, 0, 127);

        /// <summary>
        /// Starts the second run. Here the type string changes to "SINT32" and the second integer
        /// moves from 1810 to 1811, while the first and third integers stay at 1 and 0. The last
        /// integer restarts at 0, so P1_1811_0_0 and P1_1810_0_40 differ in both the type string
        /// and the 1810/1811 argument.
        /// </summary>
        public static ParameterAddress P1_1811_0_0 => new ParameterAddress("SINT32", 1, 1811, 0, 0);

        public static ParameterAddress P1_1811_0_1 => new ParameterAddress("SINT32", 1, 1811, 0, 1);

        public static ParameterAddress P1_1811_0_2 => new ParameterAddress("SINT32", 1, 1811, 0, 2);

        public static ParameterAddress P1_1811_0_3 => new ParameterAddress("SINT32", 1, 1811, 0, 3);

        public static ParameterAddress P1_1811_0_4 => new ParameterAddress("SINT32", 1, 1811, 0, 4);

        /// <summary>
        /// As in the first run, only the final argument steps by one per entry; P1_1811_0_5, for
        /// example, passes "SINT32", 1, 1811, 0 and 5.
        /// </summary>
        public static ParameterAddress P1_1811_0_5 => new ParameterAddress("SINT32", 1, 1811, 0, 5);

        public static ParameterAddress P1_1811_0_6 => new ParameterAddress("SINT32", 1, 1811, 0, 6);

        public static ParameterAddress P1_1811_0_7 => new ParameterAddress("SINT32", 1, 1811, 0, 7);

        public static ParameterAddress P1_1811_0_8 => new ParameterAddress("SINT32", 1, 1811, 0, 8);

        public static ParameterAddress P1_1811_0_9 => new ParameterAddress("SINT32", 1, 1811, 0, 9);

        /// <summary>
        /// Closes the "SINT32" run at 10, giving 11 entries from 0 through 10. Across both runs
        /// each property's name and constructor arguments agree part for part, so a new entry added
        /// in this pattern needs its name suffix and its final argument kept equal.
        /// </summary>
        public static ParameterAddress P1_1811_0_10 => new ParameterAddress("SINT32", 1, 1811, 0, 10);
    }
}
