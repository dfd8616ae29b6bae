/*
 * Exposes a fixed run of parameter addresses as static read-only properties. Each one is built
 * from the same string "RecordTableDataFieldUnion", the constant 1, a second number of 1815 or
 * 1816, the constant 0 and a final index. The final index rises by one per property: 64 through
 * 127 with 1815, then 0 through 28 with 1816. There are 93 properties in all. No state is shared
 * between them and no call order matters, because each getter only calls the ParameterAddress
 * constructor when it is read.
 */
using Zallevia.Tool.XMLHandler.XMLInterpreterBase;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.CmmtAs.CommonLib
{
    public static partial class ParameterAddresses
    {
        /// <summary>
        /// Each property name spells out its four numeric constructor arguments in order after the
        /// letter P, joined by underscores, so P1_1815_0_64 passes 1, 1815, 0, 64. The "=&gt;" body
        /// runs on every read, so each access constructs the ParameterAddress again instead of
        /// returning a stored object. When editing an entry, keep the name and the arguments in
        /// step by hand, since nothing in the code checks that they agree.
        /// </summary>
        public static ParameterAddress P1_1815_0_64 => 
            new ParameterAddress("RecordTableDataFieldUnion", 1, 1815, 0, 64);
        public static ParameterAddress P1_1815_0_65 => 
            new ParameterAddress("RecordTableDataFieldUnion", 1, 1815, 0, 65);
        public static ParameterAddress P1_1815_0_66 => 
            new ParameterAddress("RecordTableDataFieldUnion", 1, 1815, 0, 66);
        public static ParameterAddress P1_1815_0_67 => 
            new ParameterAddress("RecordTableDataFieldUnion", 1, 1815, 0, 67);
        public static ParameterAddress P1_1815_0_68 => 
            new ParameterAddress("RecordTableDataFieldUnion", 1, 1815, 0, 68);
        public static ParameterAddress P1_1815_0_69 => 
            new ParameterAddress("RecordTableDataFieldUnion", 1, 1815, 0, 69);
        public static ParameterAddress P1_1815_0_70 => 
            new ParameterAddress("RecordTableDataFieldUnion", 1, 1815, 0, 70);
        public static ParameterAddress P1_1815_0_71 => 
            new ParameterAddress("RecordTableDataFieldUnion", 1, 1815, 0, 71);
        public static ParameterAddress P1_1815_0_72 => 
            new ParameterAddress("RecordTableDataFieldUnion", 1, 1815, 0, 72);
        public static ParameterAddress P1_1815_0_73 => 
            new ParameterAddress("RecordTableDataFieldUnion", 1, 1815, 0, 73);
        public static ParameterAddress P1_1815_0_74 => 
            new ParameterAddress("RecordTableDataFieldUnion", 1, 1815, 0, 74);
        public static ParameterAddress P1_1815_0_75 => 
            new ParameterAddress("RecordTableDataFieldUnion", 1, 1815, 0, 75);
        public static ParameterAddress P1_1815_0_76 => 
            new ParameterAddress("RecordTableDataFieldUnion", 1, 1815, 0, 76);
        public static ParameterAddress P1_1815_0_77 => 
            new ParameterAddress("RecordTableDataFieldUnion", 1, 1815, 0, 77);
        public static ParameterAddress P1_1815_0_78 => 
            new ParameterAddress("RecordTableDataFieldUnion", 1, 1815, 0, 78);
        public static ParameterAddress P1_1815_0_79 => 
            new ParameterAddress("RecordTableDataFieldUnion", 1, 1815, 0, 79);
        /// <summary>
        /// Entries are listed by ascending final index with no gaps or repeats. The position of a
        /// property in the list therefore follows from its index: this one, index 80, is the
        /// seventeenth entry.
        /// </summary>
        public static ParameterAddress P1_1815_0_80 => 
            new ParameterAddress("RecordTableDataFieldUnion", 1, 1815, 0, 80);
        public static ParameterAddress P1_1815_0_81 => 
            new ParameterAddress("RecordTableDataFieldUnion", 1, 1815, 0, 81);
        public static ParameterAddress P1_1815_0_82 => 
            new ParameterAddress("RecordTableDataFieldUnion", 1, 1815, 0, 82);
        public static ParameterAddress P1_1815_0_83 => 
            new ParameterAddress("RecordTableDataFieldUnion", 1, 1815, 0, 83);
        public static ParameterAddress P1_1815_0_84 => 
            new ParameterAddress("RecordTableDataFieldUnion", 1, 1815, 0, 84);
        public static ParameterAddress P1_1815_0_85 => 
            new ParameterAddress("RecordTableDataFieldUnion", 1, 1815, 0, 85);
        public static ParameterAddress P1_1815_0_86 => 
            new ParameterAddress("RecordTableDataFieldUnion", 1, 1815, 0, 86);
        public static ParameterAddress P1_1815_0_87 => 
            new ParameterAddress("RecordTableDataFieldUnion", 1, 1815, 0, 87);
        public static ParameterAddress P1_1815_0_88 => 
            new ParameterAddress("RecordTableDataFieldUnion", 1, 1815, 0, 88);
        public static ParameterAddress P1_1815_0_89 => 
            new ParameterAddress("RecordTableDataFieldUnion", 1, 1815, 0, 89);
        public static ParameterAddress P1_1815_0_90 => 
            new ParameterAddress("RecordTableDataFieldUnion", 1, 1815, 0, 90);
        public static ParameterAddress P1_1815_0_91 => 
            new ParameterAddress("RecordTableDataFieldUnion", 1, 1815, 0, 91);
        public static ParameterAddress P1_1815_0_92 => 
            new ParameterAddress("RecordTableDataFieldUnion", 1, 1815, 0, 92);
        public static ParameterAddress P1_1815_0_93 => 
            new ParameterAddress("RecordTableDataFieldUnion", 1, 1815, 0, 93);
        public static ParameterAddress P1_1815_0_94 => 
            new ParameterAddress("RecordTableDataFieldUnion", 1, 1815, 0, 94);
        public static ParameterAddress P1_1815_0_95 => 
            new ParameterAddress("RecordTableDataFieldUnion", 1, 1815, 0, 95);
        /// <summary>
        /// Index 96 sits halfway through the 1815 stretch, which runs from 64 to 127 inclusive and
        /// so holds 64 entries, all with the same first three numbers and string.
        /// </summary>
        public static ParameterAddress P1_1815_0_96 => 
            new ParameterAddress("RecordTableDataFieldUnion", 1, 1815, 0, 96);
        public static ParameterAddress P1_1815_0_97 => 
            new ParameterAddress("RecordTableDataFieldUnion", 1, 1815, 0, 97);
        public static ParameterAddress P1_1815_0_98 => 
            new ParameterAddress("RecordTableDataFieldUnion", 1, 1815, 0, 98);
        public static ParameterAddress P1_1815_0_99 => 
            new ParameterAddress("RecordTableDataFieldUnion", 1, 1815, 0, 99);
        public static ParameterAddress P1_1815_0_100 => 
            new ParameterAddress("RecordTableDataFieldUnion", 1, 1815, 0, 100);
        public static ParameterAddress P1_1815_0_101 => 
            new ParameterAddress("RecordTableDataFieldUnion", 1, 1815, 0, 101);
        public static ParameterAddress P1_1815_0_102 => 
            new ParameterAddress("RecordTableDataFieldUnion", 1, 1815, 0, 102);
        public static ParameterAddress P1_1815_0_103 => 
            new ParameterAddress("RecordTableDataFieldUnion", 1, 1815, 0, 103);
        public static ParameterAddress P1_1815_0_104 => 
            new ParameterAddress("RecordTableDataFieldUnion", 1, 1815, 0, 104);
        public static ParameterAddress P1_1815_0_105 => 
            new ParameterAddress("RecordTableDataFieldUnion", 1, 1815, 0, 105);
        public static ParameterAddress P1_1815_0_106 => 
            new ParameterAddress("RecordTableDataFieldUnion", 1, 1815, 0, 106);
        public static ParameterAddress P1_1815_0_107 => 
            new ParameterAddress("RecordTableDataFieldUnion", 1, 1815, 0, 107);
        public static ParameterAddress P1_1815_0_108 => 
            new ParameterAddress("RecordTableDataFieldUnion", 1, 1815, 0, 108);
        public static ParameterAddress P1_1815_0_109 => 
            new ParameterAddress("RecordTableDataFieldUnion", 1, 1815, 0, 109);
        public static ParameterAddress P1_1815_0_110 => 
            new ParameterAddress("RecordTableDataFieldUnion", 1, 1815, 0, 110);
        public static ParameterAddress P1_1815_0_111 => 
            new ParameterAddress("RecordTableDataFieldUnion", 1, 1815, 0, 111);
        /// <summary>
        /// The string "RecordTableDataFieldUnion" is repeated literally in every entry rather than
        /// taken from one shared constant. Changing it means editing all 93 constructor calls the
        /// same way, or entries will silently disagree.
        /// </summary>
        public static ParameterAddress P1_1815_0_112 => 
            new ParameterAddress("RecordTableDataFieldUnion", 1, 1815, 0, 112);
        public static ParameterAddress P1_1815_0_113 => 
            new ParameterAddress("RecordTableDataFieldUnion", 1, 1815, 0, 113);
        public static ParameterAddress P1_1815_0_114 => 
            new ParameterAddress("RecordTableDataFieldUnion", 1, 1815, 0, 114);
        public static ParameterAddress P1_1815_0_115 => 
            new ParameterAddress("RecordTableDataFieldUnion", 1, 1815, 0, 115);
        public static ParameterAddress P1_1815_0_116 => 
            new ParameterAddress("RecordTableDataFieldUnion", 1, 1815, 0, 116);
        public static ParameterAddress P1_1815_0_117 => 
            new ParameterAddress("RecordTableDataFieldUnion", 1, 1815, 0, 117);
        public static ParameterAddress P1_1815_0_118 => 
            new ParameterAddress("RecordTableDataFieldUnion", 1, 1815, 0, 118);
        public static ParameterAddress P1_1815_0_119 => 
            new ParameterAddress("RecordTableDataFieldUnion", 1, 1815, 0, 119);
        public static ParameterAddress P1_1815_0_120 => 
            new ParameterAddress("RecordTableDataFieldUnion", 1, 1815, 0, 120);
        public static ParameterAddress P1_1815_0_121 => 
            new ParameterAddress("RecordTableDataFieldUnion", 1, 1815, 0, 121);
        public static ParameterAddress P1_1815_0_122 => 
            new ParameterAddress("RecordTableDataFieldUnion", 1, 1815, 0, 122);
        public static ParameterAddress P1_1815_0_123 => 
            new ParameterAddress("RecordTableDataFieldUnion", 1, 1815, 0, 123);
        public static ParameterAddress P1_1815_0_124 => 
            new ParameterAddress("RecordTableDataFieldUnion", 1, 1815, 0, 124);
        public static ParameterAddress P1_1815_0_125 => 
            new ParameterAddress("RecordTableDataFieldUnion", 1, 1815, 0, 125);
        public static ParameterAddress P1_1815_0_126 => 
            new ParameterAddress("RecordTableDataFieldUnion", 1, 1815, 0, 126);
        /// <summary>
        /// Index 127 is the highest final value used with 1815. The next property does not continue
        /// to 128 but restarts the final index at 0 under 1816.
        /// </summary>
        public static ParameterAddress P1_1815_0_127 => 
            new ParameterAddress("RecordTableDataFieldUnion", 1, 1815, 0, 127);
        /// <summary>
        /// P1_1816_0_0 passes 1, 1816, 0, 0. The string and the first and third numbers match every
        /// 1815 entry, so only the second and last arguments tell the two groups apart.
        /// </summary>
        public static ParameterAddress P1_1816_0_0 => 
            new ParameterAddress("RecordTableDataFieldUnion", 1, 1816, 0, 0);
        public static ParameterAddress P1_1816_0_1 => 
            new ParameterAddress("RecordTableDataFieldUnion", 1, 1816, 0, 1);
        public static ParameterAddress P1_1816_0_2 => 
            new ParameterAddress("RecordTableDataFieldUnion", 1, 1816, 0, 2);
        public static ParameterAddress P1_1816_0_3 => 
            new ParameterAddress("RecordTableDataFieldUnion", 1, 1816, 0, 3);
        public static ParameterAddress P1_1816_0_4 => 
            new ParameterAddress("RecordTableDataFieldUnion", 1, 1816, 0, 4);
        public static ParameterAddress P1_1816_0_5 => 
            new ParameterAddress("RecordTableDataFieldUnion", 1, 1816, 0, 5);
        public static ParameterAddress P1_1816_0_6 => 
            new ParameterAddress("RecordTableDataFieldUnion", 1, 1816, 0, 6);
        public static ParameterAddress P1_1816_0_7 => 
            new ParameterAddress("RecordTableDataFieldUnion", 1, 1816, 0, 7);
        public static ParameterAddress P1_1816_0_8 => 
            new ParameterAddress("RecordTableDataFieldUnion", 1, 1816, 0, 8);
        public static ParameterAddress P1_1816_0_9 => 
            new ParameterAddress("RecordTableDataFieldUnion", 1, 1816, 0, 9);
        public static ParameterAddress P1_1816_0_10 => 
            new ParameterAddress("RecordTableDataFieldUnion", 1, 1816, 0, 10);
        public static ParameterAddress P1_1816_0_11 => 
            new ParameterAddress("RecordTableDataFieldUnion", 1, 1816, 0, 11);
        public static ParameterAddress P1_1816_0_12 => 
            new ParameterAddress("RecordTableDataFieldUnion", 1, 1816, 0, 12);
        public static ParameterAddress P1_1816_0_13 => 
            new ParameterAddress("RecordTableDataFieldUnion", 1, 1816, 0, 13);
        public static ParameterAddress P1_1816_0_14 => 
            new ParameterAddress("RecordTableDataFieldUnion", 1, 1816, 0, 14);
        /// <summary>
        /// Within the 1816 group the final index again climbs by exactly one per entry. This
        /// property's index of 15 makes it the sixteenth 1816 entry, counting from 0.
        /// </summary>
        public static ParameterAddress P1_1816_0_15 => 
            new ParameterAddress("RecordTableDataFieldUnion", 1, 1816, 0, 15);
        public static ParameterAddress P1_1816_0_16 => 
            new ParameterAddress("RecordTableDataFieldUnion", 1, 1816, 0, 16);
        public static ParameterAddress P1_1816_0_17 => 
            new ParameterAddress("RecordTableDataFieldUnion", 1, 1816, 0, 17);
        public static ParameterAddress P1_1816_0_18 => 
            new ParameterAddress("RecordTableDataFieldUnion", 1, 1816, 0, 18);
        public static ParameterAddress P1_1816_0_19 => 
            new ParameterAddress("RecordTableDataFieldUnion", 1, 1816, 0, 19);
        public static ParameterAddress P1_1816_0_20 => 
            new ParameterAddress("RecordTableDataFieldUnion", 1, 1816, 0, 20);
        public static ParameterAddress P1_1816_0_21 => 
            new ParameterAddress("RecordTableDataFieldUnion", 1, 1816, 0, 21);
        public static ParameterAddress P1_1816_0_22 => 
            new ParameterAddress("RecordTableDataFieldUnion", 1, 1816, 0, 22);
        public static ParameterAddress P1_1816_0_23 => 
            new ParameterAddress("RecordTableDataFieldUnion", 1, 1816, 0, 23);
        public static ParameterAddress P1_1816_0_24 => 
            new ParameterAddress("RecordTableDataFieldUnion", 1, 1816, 0, 24);
        public static ParameterAddress P1_1816_0_25 => 
            new ParameterAddress("RecordTableDataFieldUnion", 1, 1816, 0, 25);
        public static ParameterAddress P1_1816_0_26 => 
            new ParameterAddress("RecordTableDataFieldUnion", 1, 1816, 0, 26);
        public static ParameterAddress P1_1816_0_27 => 
            new ParameterAddress("RecordTableDataFieldUnion", 1, 1816, 0, 27);
        /// <summary>
        /// Index 28 is the last entry, giving 29 properties for 1816 (0 through 28). A new address
        /// in this series would follow the same shape: the next one would be P1_1816_0_29 with
        /// final argument 29.
        /// </summary>
        public static ParameterAddress P1_1816_0_28 => 
            new ParameterAddress("RecordTableDataFieldUnion", 1, 1816, 0, 28);
    }
}
