/*
 * Defines read-only static properties that each build a ParameterAddress from a string label and
 * four integers, with those integers spelled out in the property name in the same order. Each
 * getter is expression-bodied, so every read runs the constructor again instead of returning a
 * stored instance. The first integer is 1 and the third is 0 for every entry here. The entries run
 * through 1838 with the last integer going from 36 to 127 under MMBufferMode, then one entry each
 * for 1839 and 1840, then 1841 with 0 to 2 under MMComparatorType. Nothing is shared between the
 * properties, so they can be read in any order.
 */
namespace Zallevia.Tool.CmmtAs.DeviceDescription
{
    using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

    public static partial class ParameterAddresses
    {
        /// <summary>
        /// The property name is a P followed by the four integers joined by underscores, so
        /// P1_1838_0_36 reads back as 1, 1838, 0, 36, which are exactly the constructor's last four
        /// arguments. Name and arguments must stay in step, because a caller picks an entry by its
        /// name and gets whatever the arguments say.
        /// </summary>
        public static ParameterAddress P1_1838_0_36 => new ParameterAddress("MMBufferMode", 1, 1838, 0, 36);

        public static ParameterAddress P1_1838_0_37 => new ParameterAddress("MMBufferMode", 1, 1838, 0, 37);

        public static ParameterAddress P1_1838_0_38 => new ParameterAddress("MMBufferMode", 1, 1838, 0, 38);

        public static ParameterAddress P1_1838_0_39 => new ParameterAddress("MMBufferMode", 1, 1838, 0, 39);

        public static ParameterAddress P1_1838_0_40 => new ParameterAddress("MMBufferMode", 1, 1838, 0, 40);

        public static ParameterAddress P1_1838_0_41 => new ParameterAddress("MMBufferMode", 1, 1838, 0, 41);

        public static ParameterAddress P1_1838_0_42 => new ParameterAddress("MMBufferMode", 1, 1838, 0, 42);

        public static ParameterAddress P1_1838_0_43 => new ParameterAddress("MMBufferMode", 1, 1838, 0, 43);

        public static ParameterAddress P1_1838_0_44 => new ParameterAddress("MMBufferMode", 1, 1838, 0, 44);

        public static ParameterAddress P1_1838_0_45 => new ParameterAddress("MMBufferMode", 1, 1838, 0, 45);

        public static ParameterAddress P1_1838_0_46 => new ParameterAddress("MMBufferMode", 1, 1838, 0, 46);

        public static ParameterAddress P1_1838_0_47 => new ParameterAddress("MMBufferMode", 1, 1838, 0, 47);

        public static ParameterAddress P1_1838_0_48 => new ParameterAddress("MMBufferMode", 1, 1838, 0, 48);

        public static ParameterAddress P1_1838_0_49 => new ParameterAddress("MMBufferMode", 1, 1838, 0, 49);

        public static ParameterAddress P1_1838_0_50 => new ParameterAddress("MMBufferMode", 1, 1838, 0, 50);

        public static ParameterAddress P1_1838_0_51 => new ParameterAddress("MMBufferMode", 1, 1838, 0, 51);

        /// <summary>
        /// From here on, neighbouring entries differ only in the last argument, which rises by one
        /// per property. When a line is copied to add an entry, both the name suffix and that
        /// argument have to be changed together.
        /// </summary>
        public static ParameterAddress P1_1838_0_52 => new ParameterAddress("MMBufferMode", 1, 1838, 0, 52);

        public static ParameterAddress P1_1838_0_53 => new ParameterAddress("MMBufferMode", 1, 1838, 0, 53);

        public static ParameterAddress P1_1838_0_54 => new ParameterAddress("MMBufferMode", 1, 1838, 0, 54);

        public static ParameterAddress P1_1838_0_55 => new ParameterAddress("MMBufferMode", 1, 1838, 0, 55);

        public static ParameterAddress P1_1838_0_56 => new ParameterAddress("MMBufferMode", 1, 1838, 0, 56);

        public static ParameterAddress P1_1838_0_57 => new ParameterAddress("MMBufferMode", 1, 1838, 0, 57);

        public static ParameterAddress P1_1838_0_58 => new ParameterAddress("MMBufferMode", 1, 1838, 0, 58);

        public static ParameterAddress P1_1838_0_59 => new ParameterAddress("MMBufferMode", 1, 1838, 0, 59);

        public static ParameterAddress P1_1838_0_60 => new ParameterAddress("MMBufferMode", 1, 1838, 0, 60);

        public static ParameterAddress P1_1838_0_61 => new ParameterAddress("MMBufferMode", 1, 1838, 0, 61);

        public static ParameterAddress P1_1838_0_62 => new ParameterAddress("MMBufferMode", 1, 1838, 0, 62);

        public static ParameterAddress P1_1838_0_63 => new ParameterAddress("MMBufferMode", 1, 1838, 0, 63);

        public static ParameterAddress P1_1838_0_64 => new ParameterAddress("MMBufferMode", 1, 1838, 0, 64);

        /// <summary>
        /// Because the getter is expression-bodied, reading P1_1838_0_65 twice produces two
        /// separate ParameterAddress objects built from identical arguments. Changing one of them
        /// cannot affect what a later read returns.
        /// </summary>
        public static ParameterAddress P1_1838_0_65 => new ParameterAddress("MMBufferMode", 1, 1838, 0, 65);

        public static ParameterAddress P1_1838_0_66 => new ParameterAddress("MMBufferMode", 1, 1838, 0, 66);

        public static ParameterAddress P1_1838_0_67 => new ParameterAddress("MMBufferMode", 1, 1838, 0, 67);

        public static ParameterAddress P1_1838_0_68 => new ParameterAddress("MMBufferMode", 1, 1838, 0, 68);

        public static ParameterAddress P1_1838_0_69 => new ParameterAddress("MMBufferMode", 1, 1838, 0, 69);

        public static ParameterAddress P1_1838_0_70 => new ParameterAddress("MMBufferMode", 1, 1838, 0, 70);

        public static ParameterAddress P1_1838_0_71 => new ParameterAddress("MMBufferMode", 1, 1838, 0, 71);

        public static ParameterAddress P1_1838_0_72 => new ParameterAddress("MMBufferMode", 1, 1838, 0, 72);

        public static ParameterAddress P1_1838_0_73 => new ParameterAddress("MMBufferMode", 1, 1838, 0, 73);

        public static ParameterAddress P1_1838_0_74 => new ParameterAddress("MMBufferMode", 1, 1838, 0, 74);

        public static ParameterAddress P1_1838_0_75 => new ParameterAddress("MMBufferMode", 1, 1838, 0, 75);

        public static ParameterAddress P1_1838_0_76 => new ParameterAddress("MMBufferMode", 1, 1838, 0, 76);

        public static ParameterAddress P1_1838_0_77 => new ParameterAddress("MMBufferMode", 1, 1838, 0, 77);

        public static ParameterAddress P1_1838_0_78 => new ParameterAddress("MMBufferMode", 1, 1838, 0, 78);

        public static ParameterAddress P1_1838_0_79 => new ParameterAddress("MMBufferMode", 1, 1838, 0, 79);

        public static ParameterAddress P1_1838_0_80 => new ParameterAddress("MMBufferMode", 1, 1838, 0, 80);

        public static ParameterAddress P1_1838_0_81 => new ParameterAddress("MMBufferMode", 1, 1838, 0, 81);

        public static ParameterAddress P1_1838_0_82 => new ParameterAddress("MMBufferMode", 1, 1838, 0, 82);

        public static ParameterAddress P1_1838_0_83 => new ParameterAddress("MMBufferMode", 1, 1838, 0, 83);

        public static ParameterAddress P1_1838_0_84 => new ParameterAddress("MMBufferMode", 1, 1838, 0, 84);

        public static ParameterAddress P1_1838_0_85 => new ParameterAddress("MMBufferMode", 1, 1838, 0, 85);

        public static ParameterAddress P1_1838_0_86 => new ParameterAddress("MMBufferMode", 1, 1838, 0, 86);

        public static ParameterAddress P1_1838_0_87 => new ParameterAddress("MMBufferMode", 1, 1838, 0, 87);

        public static ParameterAddress P1_1838_0_88 => new ParameterAddress("MMBufferMode", 1, 1838, 0, 88);

        public static ParameterAddress P1_1838_0_89 => new ParameterAddress("MMBufferMode", 1, 1838, 0, 89);

        public static ParameterAddress P1_1838_0_90 => new ParameterAddress("MMBufferMode", 1, 1838, 0, 90);

        public static ParameterAddress P1_1838_0_91 => new ParameterAddress("MMBufferMode", 1, 1838, 0, 91);

        public static ParameterAddress P1_1838_0_92 => new ParameterAddress("MMBufferMode", 1, 1838, 0, 92);

        public static ParameterAddress P1_1838_0_93 => new ParameterAddress("MMBufferMode", 1, 1838, 0, 93);

        public static ParameterAddress P1_1838_0_94 => new ParameterAddress("MMBufferMode", 1, 1838, 0, 94);

        public static ParameterAddress P1_1838_0_95 => new ParameterAddress("MMBufferMode", 1, 1838, 0, 95);

        public static ParameterAddress P1_1838_0_96 => new ParameterAddress("MMBufferMode", 1, 1838, 0, 96);

        public static ParameterAddress P1_1838_0_97 => new ParameterAddress("MMBufferMode", 1, 1838, 0, 97);

        public static ParameterAddress P1_1838_0_98 => new ParameterAddress("MMBufferMode", 1, 1838, 0, 98);

        public static ParameterAddress P1_1838_0_99 => new ParameterAddress("MMBufferMode", 1, 1838, 0, 99);

        /// <summary>
        /// The last number reaches three digits here with no zero padding. An ordinal sort of the
        /// property names therefore places P1_1838_0_100 before P1_1838_0_36, so ordering these
        /// entries numerically means parsing the suffix rather than comparing names as strings.
        /// </summary>
        public static ParameterAddress P1_1838_0_100 => new ParameterAddress("MMBufferMode", 1, 1838, 0, 100);

        public static ParameterAddress P1_1838_0_101 => new ParameterAddress("MMBufferMode", 1, 1838, 0, 101);

        public static ParameterAddress P1_1838_0_102 => new ParameterAddress("MMBufferMode", 1, 1838, 0, 102);

        public static ParameterAddress P1_1838_0_103 => new ParameterAddress("MMBufferMode", 1, 1838, 0, 103);

        public static ParameterAddress P1_1838_0_104 => new ParameterAddress("MMBufferMode", 1, 1838, 0, 104);

        public static ParameterAddress P1_1838_0_105 => new ParameterAddress("MMBufferMode", 1, 1838, 0, 105);

        public static ParameterAddress P1_1838_0_106 => new ParameterAddress("MMBufferMode", 1, 1838, 0, 106);

        public static ParameterAddress P1_1838_0_107 => new ParameterAddress("MMBufferMode", 1, 1838, 0, 107);

        public static ParameterAddress P1_1838_0_108 => new ParameterAddress("MMBufferMode", 1, 1838, 0, 108);

        public static ParameterAddress P1_1838_0_109 => new ParameterAddress("MMBufferMode", 1, 1838, 0, 109);

        public static ParameterAddress P1_1838_0_110 => new ParameterAddress("MMBufferMode", 1, 1838, 0, 110);

        public static ParameterAddress P1_1838_0_111 => new ParameterAddress("MMBufferMode", 1, 1838, 0, 111);

        public static ParameterAddress P1_1838_0_112 => new ParameterAddress("MMBufferMode", 1, 1838, 0, 112);

        public static ParameterAddress P1_1838_0_113 => new ParameterAddress("MMBufferMode", 1, 1838, 0, 113);

        public static ParameterAddress P1_1838_0_114 => new ParameterAddress("MMBufferMode", 1, 1838, 0, 114);

        public static ParameterAddress P1_1838_0_115 => new ParameterAddress("MMBufferMode", 1, 1838, 0, 115);

        public static ParameterAddress P1_1838_0_116 => new ParameterAddress("MMBufferMode", 1, 1838, 0, 116);

        public static ParameterAddress P1_1838_0_117 => new ParameterAddress("MMBufferMode", 1, 1838, 0, 117);

        public static ParameterAddress P1_1838_0_118 => new ParameterAddress("MMBufferMode", 1, 1838, 0, 118);

        public static ParameterAddress P1_1838_0_119 => new ParameterAddress("MMBufferMode", 1, 1838, 0, 119);

        public static ParameterAddress P1_1838_0_120 => new ParameterAddress("MMBufferMode", 1, 1838, 0, 120);

        public static ParameterAddress P1_1838_0_121 => new ParameterAddress("MMBufferMode", 1, 1838, 0, 121);

        public static ParameterAddress P1_1838_0_122 => new ParameterAddress("MMBufferMode", 1, 1838, 0, 122);

        public static ParameterAddress P1_1838_0_123 => new ParameterAddress("MMBufferMode", 1, 1838, 0, 123);

        public static ParameterAddress P1_1838_0_124 => new ParameterAddress("MMBufferMode", 1, 1838, 0, 124);

        public static ParameterAddress P1_1838_0_125 => new ParameterAddress("MMBufferMode", 1, 1838, 0, 125);

        public static ParameterAddress P1_1838_0_126 => new ParameterAddress("MMBufferMode", 1, 1838, 0, 126);

        /// <summary>
        /// This closes the MMBufferMode run. Counting 36 through 127 inclusive gives 127 - 36 + 1 =
        /// 92 entries that all share 1, 1838 and 0 and differ only in the last argument.
        /// </summary>
        public static ParameterAddress P1_1838_0_127 => new ParameterAddress("MMBufferMode", 1, 1838, 0, 127);

        /// <summary>
        /// The third integer steps from 1838 to 1839, the last resets to 0 and the label changes to
        /// UINT32. This entry stands alone instead of opening a new run of consecutive last values.
        /// </summary>
        public static ParameterAddress P1_1839_0_0 => new ParameterAddress("UINT32", 1, 1839, 0, 0);

        /// <summary>
        /// This has the same single-entry shape as the one above, using 1840 with the label BOOL
        /// and a last argument of 0.
        /// </summary>
        public static ParameterAddress P1_1840_0_0 => new ParameterAddress("BOOL", 1, 1840, 0, 0);

        /// <summary>
        /// This opens the final run, 1841 under the label MMComparatorType, with the last argument
        /// counting up from 0 as in the 1838 run.
        /// </summary>
        public static ParameterAddress P1_1841_0_0 => new ParameterAddress("MMComparatorType", 1, 1841, 0, 0);

        public static ParameterAddress P1_1841_0_1 => new ParameterAddress("MMComparatorType", 1, 1841, 0, 1);

        /// <summary>
        /// This closes the run at 2, so the 1841 group holds three entries: 0, 1 and 2. A fourth
        /// would need a new property with suffix 3 and a matching last argument of 3.
        /// </summary>
        public static ParameterAddress P1_1841_0_2 => new ParameterAddress("MMComparatorType", 1, 1841, 0, 2);
    }
}
