/*
 * Exposes a run of static read-only properties. Each one returns a newly built ParameterAddress
 * whose constructor gets the type string "SINT32", the numbers 1, 1811 and 0, and a final number
 * that runs from 29 to 127 in steps of one. Callers read a property by name and pass the resulting
 * address on. Nothing here is stored or shared between reads, so there is no state to keep
 * consistent and no call order to follow. The alias declared here only shortens the qualified path
 * used in every property's type and constructor call.
 */
using XMLInterpreterBase = Zallevia.Tool.XMLHandler.XMLInterpreterBase;

namespace Zallevia.Tool.CmmtAs.DeviceDescription
{
    /// <summary>
    /// Parameter addresses to subindices.
    /// DO NOT ADD, CHANGE OR REMOVE ANYTHING IN HERE!
    /// </summary>
    public static partial class ParameterAddresses
    {
        /// <summary>
        /// The property is expression-bodied, so each read runs the constructor again and yields a
        /// new object. Code that caches the value or compares two reads by reference gets two
        /// distinct instances. The name spells out the four numeric arguments in order, here 1,
        /// 1811, 0 and 29. Throughout this listing the part after the last underscore equals the
        /// final constructor argument.
        /// </summary>
        public static XMLInterpreterBase.Data.ParameterAddress P1_1811_0_29 => new XMLInterpreterBase.Data.ParameterAddress("SINT32", 1, 1811, 0, 29);
        /// <summary>
        /// From here on, each line raises only the final argument by one. P1_1811_0_30 passes 30,
        /// while the string and the first three numbers stay "SINT32", 1, 1811 and 0. A reader can
        /// therefore check any entry by comparing its name suffix with its last literal.
        /// </summary>
        public static XMLInterpreterBase.Data.ParameterAddress P1_1811_0_30 => new XMLInterpreterBase.Data.ParameterAddress("SINT32", 1, 1811, 0, 30);
        public static XMLInterpreterBase.Data.ParameterAddress P1_1811_0_31 => new XMLInterpreterBase.Data.ParameterAddress("SINT32", 1, 1811, 0, 31);
        public static XMLInterpreterBase.Data.ParameterAddress P1_1811_0_32 => new XMLInterpreterBase.Data.ParameterAddress("SINT32", 1, 1811, 0, 32);
        public static XMLInterpreterBase.Data.ParameterAddress P1_1811_0_33 => new XMLInterpreterBase.Data.ParameterAddress("SINT32", 1, 1811, 0, 33);
        public static XMLInterpreterBase.Data.ParameterAddress P1_1811_0_34 => new XMLInterpreterBase.Data.ParameterAddress("SINT32", 1, 1811, 0, 34);
        public static XMLInterpreterBase.Data.ParameterAddress P1_1811_0_35 => new XMLInterpreterBase.Data.ParameterAddress("SINT32", 1, 1811, 0, 35);
        public static XMLInterpreterBase.Data.ParameterAddress P1_1811_0_36 => new XMLInterpreterBase.Data.ParameterAddress("SINT32", 1, 1811, 0, 36);
        public static XMLInterpreterBase.Data.ParameterAddress P1_1811_0_37 => new XMLInterpreterBase.Data.ParameterAddress("SINT32", 1, 1811, 0, 37);
        public static XMLInterpreterBase.Data.ParameterAddress P1_1811_0_38 => new XMLInterpreterBase.Data.ParameterAddress("SINT32", 1, 1811, 0, 38);
        public static XMLInterpreterBase.Data.ParameterAddress P1_1811_0_39 => new XMLInterpreterBase.Data.ParameterAddress("SINT32", 1, 1811, 0, 39);
        public static XMLInterpreterBase.Data.ParameterAddress P1_1811_0_40 => new XMLInterpreterBase.Data.ParameterAddress("SINT32", 1, 1811, 0, 40);
        public static XMLInterpreterBase.Data.ParameterAddress P1_1811_0_41 => new XMLInterpreterBase.Data.ParameterAddress("SINT32", 1, 1811, 0, 41);
        public static XMLInterpreterBase.Data.ParameterAddress P1_1811_0_42 => new XMLInterpreterBase.Data.ParameterAddress("SINT32", 1, 1811, 0, 42);
        public static XMLInterpreterBase.Data.ParameterAddress P1_1811_0_43 => new XMLInterpreterBase.Data.ParameterAddress("SINT32", 1, 1811, 0, 43);
        public static XMLInterpreterBase.Data.ParameterAddress P1_1811_0_44 => new XMLInterpreterBase.Data.ParameterAddress("SINT32", 1, 1811, 0, 44);
        public static XMLInterpreterBase.Data.ParameterAddress P1_1811_0_45 => new XMLInterpreterBase.Data.ParameterAddress("SINT32", 1, 1811, 0, 45);
        public static XMLInterpreterBase.Data.ParameterAddress P1_1811_0_46 => new XMLInterpreterBase.Data.ParameterAddress("SINT32", 1, 1811, 0, 46);
        /// <summary>
        /// The step pattern holds here too: 47 follows 46 with no skipped or repeated value. Adding
        /// an entry out of order or changing a single literal would break the one-to-one match
        /// between name and arguments that the rest of the listing keeps.
        /// </summary>
        public static XMLInterpreterBase.Data.ParameterAddress P1_1811_0_47 => new XMLInterpreterBase.Data.ParameterAddress("SINT32", 1, 1811, 0, 47);
        public static XMLInterpreterBase.Data.ParameterAddress P1_1811_0_48 => new XMLInterpreterBase.Data.ParameterAddress("SINT32", 1, 1811, 0, 48);
        public static XMLInterpreterBase.Data.ParameterAddress P1_1811_0_49 => new XMLInterpreterBase.Data.ParameterAddress("SINT32", 1, 1811, 0, 49);
        public static XMLInterpreterBase.Data.ParameterAddress P1_1811_0_50 => new XMLInterpreterBase.Data.ParameterAddress("SINT32", 1, 1811, 0, 50);
        public static XMLInterpreterBase.Data.ParameterAddress P1_1811_0_51 => new XMLInterpreterBase.Data.ParameterAddress("SINT32", 1, 1811, 0, 51);
        public static XMLInterpreterBase.Data.ParameterAddress P1_1811_0_52 => new XMLInterpreterBase.Data.ParameterAddress("SINT32", 1, 1811, 0, 52);
        public static XMLInterpreterBase.Data.ParameterAddress P1_1811_0_53 => new XMLInterpreterBase.Data.ParameterAddress("SINT32", 1, 1811, 0, 53);
        public static XMLInterpreterBase.Data.ParameterAddress P1_1811_0_54 => new XMLInterpreterBase.Data.ParameterAddress("SINT32", 1, 1811, 0, 54);
        public static XMLInterpreterBase.Data.ParameterAddress P1_1811_0_55 => new XMLInterpreterBase.Data.ParameterAddress("SINT32", 1, 1811, 0, 55);
        public static XMLInterpreterBase.Data.ParameterAddress P1_1811_0_56 => new XMLInterpreterBase.Data.ParameterAddress("SINT32", 1, 1811, 0, 56);
        public static XMLInterpreterBase.Data.ParameterAddress P1_1811_0_57 => new XMLInterpreterBase.Data.ParameterAddress("SINT32", 1, 1811, 0, 57);
        public static XMLInterpreterBase.Data.ParameterAddress P1_1811_0_58 => new XMLInterpreterBase.Data.ParameterAddress("SINT32", 1, 1811, 0, 58);
        public static XMLInterpreterBase.Data.ParameterAddress P1_1811_0_59 => new XMLInterpreterBase.Data.ParameterAddress("SINT32", 1, 1811, 0, 59);
        public static XMLInterpreterBase.Data.ParameterAddress P1_1811_0_60 => new XMLInterpreterBase.Data.ParameterAddress("SINT32", 1, 1811, 0, 60);
        public static XMLInterpreterBase.Data.ParameterAddress P1_1811_0_61 => new XMLInterpreterBase.Data.ParameterAddress("SINT32", 1, 1811, 0, 61);
        public static XMLInterpreterBase.Data.ParameterAddress P1_1811_0_62 => new XMLInterpreterBase.Data.ParameterAddress("SINT32", 1, 1811, 0, 62);
        public static XMLInterpreterBase.Data.ParameterAddress P1_1811_0_63 => new XMLInterpreterBase.Data.ParameterAddress("SINT32", 1, 1811, 0, 63);
        public static XMLInterpreterBase.Data.ParameterAddress P1_1811_0_64 => new XMLInterpreterBase.Data.ParameterAddress("SINT32", 1, 1811, 0, 64);
        public static XMLInterpreterBase.Data.ParameterAddress P1_1811_0_65 => new XMLInterpreterBase.Data.ParameterAddress("SINT32", 1, 1811, 0, 65);
        public static XMLInterpreterBase.Data.ParameterAddress P1_1811_0_66 => new XMLInterpreterBase.Data.ParameterAddress("SINT32", 1, 1811, 0, 66);
        public static XMLInterpreterBase.Data.ParameterAddress P1_1811_0_67 => new XMLInterpreterBase.Data.ParameterAddress("SINT32", 1, 1811, 0, 67);
        public static XMLInterpreterBase.Data.ParameterAddress P1_1811_0_68 => new XMLInterpreterBase.Data.ParameterAddress("SINT32", 1, 1811, 0, 68);
        public static XMLInterpreterBase.Data.ParameterAddress P1_1811_0_69 => new XMLInterpreterBase.Data.ParameterAddress("SINT32", 1, 1811, 0, 69);
        public static XMLInterpreterBase.Data.ParameterAddress P1_1811_0_70 => new XMLInterpreterBase.Data.ParameterAddress("SINT32", 1, 1811, 0, 70);
        public static XMLInterpreterBase.Data.ParameterAddress P1_1811_0_71 => new XMLInterpreterBase.Data.ParameterAddress("SINT32", 1, 1811, 0, 71);
        public static XMLInterpreterBase.Data.ParameterAddress P1_1811_0_72 => new XMLInterpreterBase.Data.ParameterAddress("SINT32", 1, 1811, 0, 72);
        public static XMLInterpreterBase.Data.ParameterAddress P1_1811_0_73 => new XMLInterpreterBase.Data.ParameterAddress("SINT32", 1, 1811, 0, 73);
        public static XMLInterpreterBase.Data.ParameterAddress P1_1811_0_74 => new XMLInterpreterBase.Data.ParameterAddress("SINT32", 1, 1811, 0, 74);
        public static XMLInterpreterBase.Data.ParameterAddress P1_1811_0_75 => new XMLInterpreterBase.Data.ParameterAddress("SINT32", 1, 1811, 0, 75);
        public static XMLInterpreterBase.Data.ParameterAddress P1_1811_0_76 => new XMLInterpreterBase.Data.ParameterAddress("SINT32", 1, 1811, 0, 76);
        /// <summary>
        /// Like its neighbours, this differs from the line above only in the name suffix and the
        /// final argument, 77 instead of 76. The type string is "SINT32" on every line, so every
        /// address built in this class carries that same type.
        /// </summary>
        public static XMLInterpreterBase.Data.ParameterAddress P1_1811_0_77 => new XMLInterpreterBase.Data.ParameterAddress("SINT32", 1, 1811, 0, 77);
        public static XMLInterpreterBase.Data.ParameterAddress P1_1811_0_78 => new XMLInterpreterBase.Data.ParameterAddress("SINT32", 1, 1811, 0, 78);
        public static XMLInterpreterBase.Data.ParameterAddress P1_1811_0_79 => new XMLInterpreterBase.Data.ParameterAddress("SINT32", 1, 1811, 0, 79);
        public static XMLInterpreterBase.Data.ParameterAddress P1_1811_0_80 => new XMLInterpreterBase.Data.ParameterAddress("SINT32", 1, 1811, 0, 80);
        public static XMLInterpreterBase.Data.ParameterAddress P1_1811_0_81 => new XMLInterpreterBase.Data.ParameterAddress("SINT32", 1, 1811, 0, 81);
        public static XMLInterpreterBase.Data.ParameterAddress P1_1811_0_82 => new XMLInterpreterBase.Data.ParameterAddress("SINT32", 1, 1811, 0, 82);
        public static XMLInterpreterBase.Data.ParameterAddress P1_1811_0_83 => new XMLInterpreterBase.Data.ParameterAddress("SINT32", 1, 1811, 0, 83);
        public static XMLInterpreterBase.Data.ParameterAddress P1_1811_0_84 => new XMLInterpreterBase.Data.ParameterAddress("SINT32", 1, 1811, 0, 84);
        public static XMLInterpreterBase.Data.ParameterAddress P1_1811_0_85 => new XMLInterpreterBase.Data.ParameterAddress("SINT32", 1, 1811, 0, 85);
        public static XMLInterpreterBase.Data.ParameterAddress P1_1811_0_86 => new XMLInterpreterBase.Data.ParameterAddress("SINT32", 1, 1811, 0, 86);
        public static XMLInterpreterBase.Data.ParameterAddress P1_1811_0_87 => new XMLInterpreterBase.Data.ParameterAddress("SINT32", 1, 1811, 0, 87);
        public static XMLInterpreterBase.Data.ParameterAddress P1_1811_0_88 => new XMLInterpreterBase.Data.ParameterAddress("SINT32", 1, 1811, 0, 88);
        public static XMLInterpreterBase.Data.ParameterAddress P1_1811_0_89 => new XMLInterpreterBase.Data.ParameterAddress("SINT32", 1, 1811, 0, 89);
        public static XMLInterpreterBase.Data.ParameterAddress P1_1811_0_90 => new XMLInterpreterBase.Data.ParameterAddress("SINT32", 1, 1811, 0, 90);
        public static XMLInterpreterBase.Data.ParameterAddress P1_1811_0_91 => new XMLInterpreterBase.Data.ParameterAddress("SINT32", 1, 1811, 0, 91);
        public static XMLInterpreterBase.Data.ParameterAddress P1_1811_0_92 => new XMLInterpreterBase.Data.ParameterAddress("SINT32", 1, 1811, 0, 92);
        public static XMLInterpreterBase.Data.ParameterAddress P1_1811_0_93 => new XMLInterpreterBase.Data.ParameterAddress("SINT32", 1, 1811, 0, 93);
        public static XMLInterpreterBase.Data.ParameterAddress P1_1811_0_94 => new XMLInterpreterBase.Data.ParameterAddress("SINT32", 1, 1811, 0, 94);
        public static XMLInterpreterBase.Data.ParameterAddress P1_1811_0_95 => new XMLInterpreterBase.Data.ParameterAddress("SINT32", 1, 1811, 0, 95);
        public static XMLInterpreterBase.Data.ParameterAddress P1_1811_0_96 => new XMLInterpreterBase.Data.ParameterAddress("SINT32", 1, 1811, 0, 96);
        public static XMLInterpreterBase.Data.ParameterAddress P1_1811_0_97 => new XMLInterpreterBase.Data.ParameterAddress("SINT32", 1, 1811, 0, 97);
        public static XMLInterpreterBase.Data.ParameterAddress P1_1811_0_98 => new XMLInterpreterBase.Data.ParameterAddress("SINT32", 1, 1811, 0, 98);
        public static XMLInterpreterBase.Data.ParameterAddress P1_1811_0_99 => new XMLInterpreterBase.Data.ParameterAddress("SINT32", 1, 1811, 0, 99);
        /// <summary>
        /// The suffix reaches three digits here, at 100. Only the name length and the literal
        /// change. Names are not zero-padded, so this one is P1_1811_0_100, and it matches the
        /// argument 100 exactly.
        /// </summary>
        public static XMLInterpreterBase.Data.ParameterAddress P1_1811_0_100 => new XMLInterpreterBase.Data.ParameterAddress("SINT32", 1, 1811, 0, 100);
        public static XMLInterpreterBase.Data.ParameterAddress P1_1811_0_101 => new XMLInterpreterBase.Data.ParameterAddress("SINT32", 1, 1811, 0, 101);
        public static XMLInterpreterBase.Data.ParameterAddress P1_1811_0_102 => new XMLInterpreterBase.Data.ParameterAddress("SINT32", 1, 1811, 0, 102);
        public static XMLInterpreterBase.Data.ParameterAddress P1_1811_0_103 => new XMLInterpreterBase.Data.ParameterAddress("SINT32", 1, 1811, 0, 103);
        public static XMLInterpreterBase.Data.ParameterAddress P1_1811_0_104 => new XMLInterpreterBase.Data.ParameterAddress("SINT32", 1, 1811, 0, 104);
        public static XMLInterpreterBase.Data.ParameterAddress P1_1811_0_105 => new XMLInterpreterBase.Data.ParameterAddress("SINT32", 1, 1811, 0, 105);
        public static XMLInterpreterBase.Data.ParameterAddress P1_1811_0_106 => new XMLInterpreterBase.Data.ParameterAddress("SINT32", 1, 1811, 0, 106);
        public static XMLInterpreterBase.Data.ParameterAddress P1_1811_0_107 => new XMLInterpreterBase.Data.ParameterAddress("SINT32", 1, 1811, 0, 107);
        public static XMLInterpreterBase.Data.ParameterAddress P1_1811_0_108 => new XMLInterpreterBase.Data.ParameterAddress("SINT32", 1, 1811, 0, 108);
        public static XMLInterpreterBase.Data.ParameterAddress P1_1811_0_109 => new XMLInterpreterBase.Data.ParameterAddress("SINT32", 1, 1811, 0, 109);
        public static XMLInterpreterBase.Data.ParameterAddress P1_1811_0_110 => new XMLInterpreterBase.Data.ParameterAddress("SINT32", 1, 1811, 0, 110);
        public static XMLInterpreterBase.Data.ParameterAddress P1_1811_0_111 => new XMLInterpreterBase.Data.ParameterAddress("SINT32", 1, 1811, 0, 111);
        public static XMLInterpreterBase.Data.ParameterAddress P1_1811_0_112 => new XMLInterpreterBase.Data.ParameterAddress("SINT32", 1, 1811, 0, 112);
        public static XMLInterpreterBase.Data.ParameterAddress P1_1811_0_113 => new XMLInterpreterBase.Data.ParameterAddress("SINT32", 1, 1811, 0, 113);
        public static XMLInterpreterBase.Data.ParameterAddress P1_1811_0_114 => new XMLInterpreterBase.Data.ParameterAddress("SINT32", 1, 1811, 0, 114);
        public static XMLInterpreterBase.Data.ParameterAddress P1_1811_0_115 => new XMLInterpreterBase.Data.ParameterAddress("SINT32", 1, 1811, 0, 115);
        public static XMLInterpreterBase.Data.ParameterAddress P1_1811_0_116 => new XMLInterpreterBase.Data.ParameterAddress("SINT32", 1, 1811, 0, 116);
        /// <summary>
        /// The entry at 117 keeps the same form. Every property has the same declared type and
        /// differs only in the final argument, so any two of them can be swapped where a caller
        /// expects a ParameterAddress.
        /// </summary>
        public static XMLInterpreterBase.Data.ParameterAddress P1_1811_0_117 => new XMLInterpreterBase.Data.ParameterAddress("SINT32", 1, 1811, 0, 117);
        public static XMLInterpreterBase.Data.ParameterAddress P1_1811_0_118 => new XMLInterpreterBase.Data.ParameterAddress("SINT32", 1, 1811, 0, 118);
        public static XMLInterpreterBase.Data.ParameterAddress P1_1811_0_119 => new XMLInterpreterBase.Data.ParameterAddress("SINT32", 1, 1811, 0, 119);
        public static XMLInterpreterBase.Data.ParameterAddress P1_1811_0_120 => new XMLInterpreterBase.Data.ParameterAddress("SINT32", 1, 1811, 0, 120);
        public static XMLInterpreterBase.Data.ParameterAddress P1_1811_0_121 => new XMLInterpreterBase.Data.ParameterAddress("SINT32", 1, 1811, 0, 121);
        public static XMLInterpreterBase.Data.ParameterAddress P1_1811_0_122 => new XMLInterpreterBase.Data.ParameterAddress("SINT32", 1, 1811, 0, 122);
        public static XMLInterpreterBase.Data.ParameterAddress P1_1811_0_123 => new XMLInterpreterBase.Data.ParameterAddress("SINT32", 1, 1811, 0, 123);
        public static XMLInterpreterBase.Data.ParameterAddress P1_1811_0_124 => new XMLInterpreterBase.Data.ParameterAddress("SINT32", 1, 1811, 0, 124);
        public static XMLInterpreterBase.Data.ParameterAddress P1_1811_0_125 => new XMLInterpreterBase.Data.ParameterAddress("SINT32", 1, 1811, 0, 125);
        public static XMLInterpreterBase.Data.ParameterAddress P1_1811_0_126 => new XMLInterpreterBase.Data.ParameterAddress("SINT32", 1, 1811, 0, 126);
        /// <summary>
        /// This is the last entry of the contiguous range. The 99 properties cover final arguments
        /// 29 through 127, one per value, with no gaps or duplicates. 127 is the highest final
        /// argument passed in this listing.
        /// </summary>
        public static XMLInterpreterBase.Data.ParameterAddress P1_1811_0_127 => new XMLInterpreterBase.Data.ParameterAddress("SINT32", 1, 1811, 0, 127);
    }
}
