/*
 * Supplies ninety-eight named ParameterAddress values as static read-only properties of the static
 * ParameterAddresses class, each built from a type string and four integers. Every property is
 * expression-bodied, so each read runs the constructor again and returns a newly built value
 * rather than a stored one. The entries form two consecutive runs. The first uses "SINT32" with
 * 1833 and a last index of 74 through 127. The second uses "FLOAT32" with 1834 and a last index of
 * 0 through 43. The first and third numbers stay at 1 and 0 throughout, and there is no shared
 * state or required order of access.
 */
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.CmmtAs.DeviceDescription
{
    public static partial class ParameterAddresses
    {
        /// <summary>
        /// Each property name spells its four numeric arguments in order, after the letter P and
        /// joined by underscores. So P1_1833_0_74 passes 1, 1833, 0 and 74 together with "SINT32".
        /// Keeping the name and the arguments in step is the rule a new entry must follow, because
        /// nothing in the code checks that they agree.
        /// </summary>
        public static ParameterAddress P1_1833_0_74 => new ParameterAddress("SINT32", 1, 1833, 0, 74);
        public static ParameterAddress P1_1833_0_75 => new ParameterAddress("SINT32", 1, 1833, 0, 75);
        public static ParameterAddress P1_1833_0_76 => new ParameterAddress("SINT32", 1, 1833, 0, 76);
        public static ParameterAddress P1_1833_0_77 => new ParameterAddress("SINT32", 1, 1833, 0, 77);
        public static ParameterAddress P1_1833_0_78 => new ParameterAddress("SINT32", 1, 1833, 0, 78);
        public static ParameterAddress P1_1833_0_79 => new ParameterAddress("SINT32", 1, 1833, 0, 79);
        public static ParameterAddress P1_1833_0_80 => new ParameterAddress("SINT32", 1, 1833, 0, 80);
        public static ParameterAddress P1_1833_0_81 => new ParameterAddress("SINT32", 1, 1833, 0, 81);
        public static ParameterAddress P1_1833_0_82 => new ParameterAddress("SINT32", 1, 1833, 0, 82);
        public static ParameterAddress P1_1833_0_83 => new ParameterAddress("SINT32", 1, 1833, 0, 83);
        public static ParameterAddress P1_1833_0_84 => new ParameterAddress("SINT32", 1, 1833, 0, 84);
        public static ParameterAddress P1_1833_0_85 => new ParameterAddress("SINT32", 1, 1833, 0, 85);
        /// <summary>
        /// Because the getter runs the constructor on each access, any work or allocation done by
        /// the ParameterAddress constructor is repeated on every read. Code that reads one entry
        /// such as P1_1833_0_86 many times in a loop can hold the result in a local variable
        /// instead.
        /// </summary>
        public static ParameterAddress P1_1833_0_86 => new ParameterAddress("SINT32", 1, 1833, 0, 86);
        public static ParameterAddress P1_1833_0_87 => new ParameterAddress("SINT32", 1, 1833, 0, 87);
        public static ParameterAddress P1_1833_0_88 => new ParameterAddress("SINT32", 1, 1833, 0, 88);
        public static ParameterAddress P1_1833_0_89 => new ParameterAddress("SINT32", 1, 1833, 0, 89);
        public static ParameterAddress P1_1833_0_90 => new ParameterAddress("SINT32", 1, 1833, 0, 90);
        public static ParameterAddress P1_1833_0_91 => new ParameterAddress("SINT32", 1, 1833, 0, 91);
        public static ParameterAddress P1_1833_0_92 => new ParameterAddress("SINT32", 1, 1833, 0, 92);
        public static ParameterAddress P1_1833_0_93 => new ParameterAddress("SINT32", 1, 1833, 0, 93);
        public static ParameterAddress P1_1833_0_94 => new ParameterAddress("SINT32", 1, 1833, 0, 94);
        public static ParameterAddress P1_1833_0_95 => new ParameterAddress("SINT32", 1, 1833, 0, 95);
        public static ParameterAddress P1_1833_0_96 => new ParameterAddress("SINT32", 1, 1833, 0, 96);
        public static ParameterAddress P1_1833_0_97 => new ParameterAddress("SINT32", 1, 1833, 0, 97);
        public static ParameterAddress P1_1833_0_98 => new ParameterAddress("SINT32", 1, 1833, 0, 98);
        public static ParameterAddress P1_1833_0_99 => new ParameterAddress("SINT32", 1, 1833, 0, 99);
        /// <summary>
        /// Names carry the last number without zero padding, so P1_1833_0_100 follows P1_1833_0_99.
        /// Sorting the property names as text therefore does not follow numeric order:
        /// "P1_1833_0_100" sorts before "P1_1833_0_74".
        /// </summary>
        public static ParameterAddress P1_1833_0_100 => new ParameterAddress("SINT32", 1, 1833, 0, 100);
        public static ParameterAddress P1_1833_0_101 => new ParameterAddress("SINT32", 1, 1833, 0, 101);
        public static ParameterAddress P1_1833_0_102 => new ParameterAddress("SINT32", 1, 1833, 0, 102);
        public static ParameterAddress P1_1833_0_103 => new ParameterAddress("SINT32", 1, 1833, 0, 103);
        public static ParameterAddress P1_1833_0_104 => new ParameterAddress("SINT32", 1, 1833, 0, 104);
        public static ParameterAddress P1_1833_0_105 => new ParameterAddress("SINT32", 1, 1833, 0, 105);
        public static ParameterAddress P1_1833_0_106 => new ParameterAddress("SINT32", 1, 1833, 0, 106);
        public static ParameterAddress P1_1833_0_107 => new ParameterAddress("SINT32", 1, 1833, 0, 107);
        public static ParameterAddress P1_1833_0_108 => new ParameterAddress("SINT32", 1, 1833, 0, 108);
        public static ParameterAddress P1_1833_0_109 => new ParameterAddress("SINT32", 1, 1833, 0, 109);
        public static ParameterAddress P1_1833_0_110 => new ParameterAddress("SINT32", 1, 1833, 0, 110);
        public static ParameterAddress P1_1833_0_111 => new ParameterAddress("SINT32", 1, 1833, 0, 111);
        public static ParameterAddress P1_1833_0_112 => new ParameterAddress("SINT32", 1, 1833, 0, 112);
        /// <summary>
        /// Within this run only the final argument changes, rising by one per line. For example,
        /// P1_1833_0_113 passes 113 and is the 40th entry counting from 74 (113 − 74 + 1 = 40).
        /// </summary>
        public static ParameterAddress P1_1833_0_113 => new ParameterAddress("SINT32", 1, 1833, 0, 113);
        public static ParameterAddress P1_1833_0_114 => new ParameterAddress("SINT32", 1, 1833, 0, 114);
        public static ParameterAddress P1_1833_0_115 => new ParameterAddress("SINT32", 1, 1833, 0, 115);
        public static ParameterAddress P1_1833_0_116 => new ParameterAddress("SINT32", 1, 1833, 0, 116);
        public static ParameterAddress P1_1833_0_117 => new ParameterAddress("SINT32", 1, 1833, 0, 117);
        public static ParameterAddress P1_1833_0_118 => new ParameterAddress("SINT32", 1, 1833, 0, 118);
        public static ParameterAddress P1_1833_0_119 => new ParameterAddress("SINT32", 1, 1833, 0, 119);
        public static ParameterAddress P1_1833_0_120 => new ParameterAddress("SINT32", 1, 1833, 0, 120);
        public static ParameterAddress P1_1833_0_121 => new ParameterAddress("SINT32", 1, 1833, 0, 121);
        public static ParameterAddress P1_1833_0_122 => new ParameterAddress("SINT32", 1, 1833, 0, 122);
        public static ParameterAddress P1_1833_0_123 => new ParameterAddress("SINT32", 1, 1833, 0, 123);
        public static ParameterAddress P1_1833_0_124 => new ParameterAddress("SINT32", 1, 1833, 0, 124);
        public static ParameterAddress P1_1833_0_125 => new ParameterAddress("SINT32", 1, 1833, 0, 125);
        public static ParameterAddress P1_1833_0_126 => new ParameterAddress("SINT32", 1, 1833, 0, 126);
        /// <summary>
        /// P1_1833_0_127 closes the "SINT32" run at index 127, so this run holds 127 − 74 + 1 = 54
        /// entries.
        /// </summary>
        public static ParameterAddress P1_1833_0_127 => new ParameterAddress("SINT32", 1, 1833, 0, 127);
        /// <summary>
        /// Both the second number and the type string change at this line. From here on the entries
        /// pass 1834 and "FLOAT32", and the last index restarts at 0. The switch therefore falls
        /// exactly between P1_1833_0_127 and P1_1834_0_0, and an entry inserted near that boundary
        /// must take the type string of the group its second number belongs to.
        /// </summary>
        public static ParameterAddress P1_1834_0_0 => new ParameterAddress("FLOAT32", 1, 1834, 0, 0);
        public static ParameterAddress P1_1834_0_1 => new ParameterAddress("FLOAT32", 1, 1834, 0, 1);
        public static ParameterAddress P1_1834_0_2 => new ParameterAddress("FLOAT32", 1, 1834, 0, 2);
        public static ParameterAddress P1_1834_0_3 => new ParameterAddress("FLOAT32", 1, 1834, 0, 3);
        public static ParameterAddress P1_1834_0_4 => new ParameterAddress("FLOAT32", 1, 1834, 0, 4);
        /// <summary>
        /// As a worked case, P1_1834_0_5 makes the constructor call with "FLOAT32", 1, 1834, 0 and
        /// 5. Throughout this list the type string follows the second number, so an entry added
        /// under 1834 takes "FLOAT32" to match its neighbours.
        /// </summary>
        public static ParameterAddress P1_1834_0_5 => new ParameterAddress("FLOAT32", 1, 1834, 0, 5);
        public static ParameterAddress P1_1834_0_6 => new ParameterAddress("FLOAT32", 1, 1834, 0, 6);
        public static ParameterAddress P1_1834_0_7 => new ParameterAddress("FLOAT32", 1, 1834, 0, 7);
        public static ParameterAddress P1_1834_0_8 => new ParameterAddress("FLOAT32", 1, 1834, 0, 8);
        public static ParameterAddress P1_1834_0_9 => new ParameterAddress("FLOAT32", 1, 1834, 0, 9);
        public static ParameterAddress P1_1834_0_10 => new ParameterAddress("FLOAT32", 1, 1834, 0, 10);
        public static ParameterAddress P1_1834_0_11 => new ParameterAddress("FLOAT32", 1, 1834, 0, 11);
        public static ParameterAddress P1_1834_0_12 => new ParameterAddress("FLOAT32", 1, 1834, 0, 12);
        public static ParameterAddress P1_1834_0_13 => new ParameterAddress("FLOAT32", 1, 1834, 0, 13);
        public static ParameterAddress P1_1834_0_14 => new ParameterAddress("FLOAT32", 1, 1834, 0, 14);
        public static ParameterAddress P1_1834_0_15 => new ParameterAddress("FLOAT32", 1, 1834, 0, 15);
        public static ParameterAddress P1_1834_0_16 => new ParameterAddress("FLOAT32", 1, 1834, 0, 16);
        public static ParameterAddress P1_1834_0_17 => new ParameterAddress("FLOAT32", 1, 1834, 0, 17);
        public static ParameterAddress P1_1834_0_18 => new ParameterAddress("FLOAT32", 1, 1834, 0, 18);
        public static ParameterAddress P1_1834_0_19 => new ParameterAddress("FLOAT32", 1, 1834, 0, 19);
        public static ParameterAddress P1_1834_0_20 => new ParameterAddress("FLOAT32", 1, 1834, 0, 20);
        public static ParameterAddress P1_1834_0_21 => new ParameterAddress("FLOAT32", 1, 1834, 0, 21);
        /// <summary>
        /// The properties have no setter, so callers cannot replace an entry through this class. A
        /// different address has to be built by calling the ParameterAddress constructor directly
        /// with its own type string and four numbers.
        /// </summary>
        public static ParameterAddress P1_1834_0_22 => new ParameterAddress("FLOAT32", 1, 1834, 0, 22);
        public static ParameterAddress P1_1834_0_23 => new ParameterAddress("FLOAT32", 1, 1834, 0, 23);
        public static ParameterAddress P1_1834_0_24 => new ParameterAddress("FLOAT32", 1, 1834, 0, 24);
        public static ParameterAddress P1_1834_0_25 => new ParameterAddress("FLOAT32", 1, 1834, 0, 25);
        public static ParameterAddress P1_1834_0_26 => new ParameterAddress("FLOAT32", 1, 1834, 0, 26);
        public static ParameterAddress P1_1834_0_27 => new ParameterAddress("FLOAT32", 1, 1834, 0, 27);
        public static ParameterAddress P1_1834_0_28 => new ParameterAddress("FLOAT32", 1, 1834, 0, 28);
        public static ParameterAddress P1_1834_0_29 => new ParameterAddress("FLOAT32", 1, 1834, 0, 29);
        public static ParameterAddress P1_1834_0_30 => new ParameterAddress("FLOAT32", 1, 1834, 0, 30);
        public static ParameterAddress P1_1834_0_31 => new ParameterAddress("FLOAT32", 1, 1834, 0, 31);
        public static ParameterAddress P1_1834_0_32 => new ParameterAddress("FLOAT32", 1, 1834, 0, 32);
        public static ParameterAddress P1_1834_0_33 => new ParameterAddress("FLOAT32", 1, 1834, 0, 33);
        public static ParameterAddress P1_1834_0_34 => new ParameterAddress("FLOAT32", 1, 1834, 0, 34);
        public static ParameterAddress P1_1834_0_35 => new ParameterAddress("FLOAT32", 1, 1834, 0, 35);
        public static ParameterAddress P1_1834_0_36 => new ParameterAddress("FLOAT32", 1, 1834, 0, 36);
        public static ParameterAddress P1_1834_0_37 => new ParameterAddress("FLOAT32", 1, 1834, 0, 37);
        public static ParameterAddress P1_1834_0_38 => new ParameterAddress("FLOAT32", 1, 1834, 0, 38);
        public static ParameterAddress P1_1834_0_39 => new ParameterAddress("FLOAT32", 1, 1834, 0, 39);
        public static ParameterAddress P1_1834_0_40 => new ParameterAddress("FLOAT32", 1, 1834, 0, 40);
        public static ParameterAddress P1_1834_0_41 => new ParameterAddress("FLOAT32", 1, 1834, 0, 41);
        public static ParameterAddress P1_1834_0_42 => new ParameterAddress("FLOAT32", 1, 1834, 0, 42);
        /// <summary>
        /// P1_1834_0_43 is the last entry listed, which makes the "FLOAT32" run 43 − 0 + 1 = 44
        /// entries long and the whole list 54 + 44 = 98 properties.
        /// </summary>
        public static ParameterAddress P1_1834_0_43 => new ParameterAddress("FLOAT32", 1, 1834, 0, 43);
    }
}
