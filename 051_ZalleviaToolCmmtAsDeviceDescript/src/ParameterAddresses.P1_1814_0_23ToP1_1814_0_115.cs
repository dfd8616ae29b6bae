/*
 * Defines 93 read-only static properties on ParameterAddresses, named P1_1814_0_23 through
 * P1_1814_0_115, one per final value from 23 to 115. Each builds a ParameterAddress from the text
 * "RecordTableDataFieldUnion", then the numbers 1, 1814 and 0, then that final value. The
 * properties keep no shared state: each getter is expression-bodied, so every read runs the
 * ParameterAddress constructor again instead of handing back a stored value. Each name spells out
 * the four numeric arguments in order, split by underscores after the leading P, so the name alone
 * tells which address a caller gets. No property refers to another, so there is no required order
 * of reads.
 */
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.CmmtAs.DeviceDescription
{
    public static partial class ParameterAddresses
    {
        /// <summary>
        /// This is the first entry of the run. Reading ParameterAddresses.P1_1814_0_23 passes
        /// ("RecordTableDataFieldUnion", 1, 1814, 0, 23) to the constructor. Because the arrow
        /// makes this a getter rather than a field initializer, two reads give two separately
        /// constructed values, so any code comparing them depends on how ParameterAddress defines
        /// equality.
        /// </summary>
        public static ParameterAddress P1_1814_0_23 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1814, 0, 23);
        /// <summary>
        /// From here on, each property's last argument is exactly one more than in the entry above,
        /// and the string and the first three numbers stay the same. The number at the end of the
        /// name always equals that last argument, and callers find an address by that match.
        /// </summary>
        public static ParameterAddress P1_1814_0_24 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1814, 0, 24);
        public static ParameterAddress P1_1814_0_25 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1814, 0, 25);
        public static ParameterAddress P1_1814_0_26 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1814, 0, 26);
        public static ParameterAddress P1_1814_0_27 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1814, 0, 27);
        public static ParameterAddress P1_1814_0_28 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1814, 0, 28);
        public static ParameterAddress P1_1814_0_29 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1814, 0, 29);
        public static ParameterAddress P1_1814_0_30 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1814, 0, 30);
        public static ParameterAddress P1_1814_0_31 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1814, 0, 31);
        public static ParameterAddress P1_1814_0_32 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1814, 0, 32);
        public static ParameterAddress P1_1814_0_33 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1814, 0, 33);
        public static ParameterAddress P1_1814_0_34 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1814, 0, 34);
        public static ParameterAddress P1_1814_0_35 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1814, 0, 35);
        public static ParameterAddress P1_1814_0_36 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1814, 0, 36);
        public static ParameterAddress P1_1814_0_37 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1814, 0, 37);
        public static ParameterAddress P1_1814_0_38 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1814, 0, 38);
        public static ParameterAddress P1_1814_0_39 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1814, 0, 39);
        public static ParameterAddress P1_1814_0_40 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1814, 0, 40);
        public static ParameterAddress P1_1814_0_41 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1814, 0, 41);
        public static ParameterAddress P1_1814_0_42 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1814, 0, 42);
        public static ParameterAddress P1_1814_0_43 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1814, 0, 43);
        public static ParameterAddress P1_1814_0_44 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1814, 0, 44);
        public static ParameterAddress P1_1814_0_45 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1814, 0, 45);
        public static ParameterAddress P1_1814_0_46 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1814, 0, 46);
        public static ParameterAddress P1_1814_0_47 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1814, 0, 47);
        public static ParameterAddress P1_1814_0_48 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1814, 0, 48);
        public static ParameterAddress P1_1814_0_49 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1814, 0, 49);
        public static ParameterAddress P1_1814_0_50 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1814, 0, 50);
        public static ParameterAddress P1_1814_0_51 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1814, 0, 51);
        public static ParameterAddress P1_1814_0_52 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1814, 0, 52);
        public static ParameterAddress P1_1814_0_53 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1814, 0, 53);
        public static ParameterAddress P1_1814_0_54 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1814, 0, 54);
        /// <summary>
        /// The fifth argument is the only part that changes from entry to entry. P1_1814_0_55
        /// differs from P1_1814_0_54 only in passing 55 instead of 54. Changing an entry's constant
        /// without renaming it, or the reverse, breaks the name-to-value match that holds for every
        /// other entry.
        /// </summary>
        public static ParameterAddress P1_1814_0_55 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1814, 0, 55);
        public static ParameterAddress P1_1814_0_56 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1814, 0, 56);
        public static ParameterAddress P1_1814_0_57 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1814, 0, 57);
        public static ParameterAddress P1_1814_0_58 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1814, 0, 58);
        public static ParameterAddress P1_1814_0_59 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1814, 0, 59);
        public static ParameterAddress P1_1814_0_60 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1814, 0, 60);
        public static ParameterAddress P1_1814_0_61 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1814, 0, 61);
        public static ParameterAddress P1_1814_0_62 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1814, 0, 62);
        public static ParameterAddress P1_1814_0_63 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1814, 0, 63);
        public static ParameterAddress P1_1814_0_64 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1814, 0, 64);
        public static ParameterAddress P1_1814_0_65 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1814, 0, 65);
        public static ParameterAddress P1_1814_0_66 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1814, 0, 66);
        public static ParameterAddress P1_1814_0_67 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1814, 0, 67);
        public static ParameterAddress P1_1814_0_68 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1814, 0, 68);
        public static ParameterAddress P1_1814_0_69 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1814, 0, 69);
        /// <summary>
        /// Each getter builds its value on demand. A caller that reads one of these inside a loop
        /// therefore runs the constructor on every pass, while storing the result in a local once
        /// keeps a single value.
        /// </summary>
        public static ParameterAddress P1_1814_0_70 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1814, 0, 70);
        public static ParameterAddress P1_1814_0_71 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1814, 0, 71);
        public static ParameterAddress P1_1814_0_72 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1814, 0, 72);
        public static ParameterAddress P1_1814_0_73 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1814, 0, 73);
        public static ParameterAddress P1_1814_0_74 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1814, 0, 74);
        public static ParameterAddress P1_1814_0_75 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1814, 0, 75);
        public static ParameterAddress P1_1814_0_76 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1814, 0, 76);
        public static ParameterAddress P1_1814_0_77 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1814, 0, 77);
        public static ParameterAddress P1_1814_0_78 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1814, 0, 78);
        public static ParameterAddress P1_1814_0_79 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1814, 0, 79);
        public static ParameterAddress P1_1814_0_80 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1814, 0, 80);
        public static ParameterAddress P1_1814_0_81 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1814, 0, 81);
        public static ParameterAddress P1_1814_0_82 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1814, 0, 82);
        public static ParameterAddress P1_1814_0_83 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1814, 0, 83);
        public static ParameterAddress P1_1814_0_84 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1814, 0, 84);
        /// <summary>
        /// The fifth argument can be worked out from the position in the run. P1_1814_0_85 is 85 −
        /// 23 = 62 entries after the first one, and every entry in between has a value one higher
        /// than the entry before it.
        /// </summary>
        public static ParameterAddress P1_1814_0_85 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1814, 0, 85);
        public static ParameterAddress P1_1814_0_86 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1814, 0, 86);
        public static ParameterAddress P1_1814_0_87 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1814, 0, 87);
        public static ParameterAddress P1_1814_0_88 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1814, 0, 88);
        public static ParameterAddress P1_1814_0_89 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1814, 0, 89);
        public static ParameterAddress P1_1814_0_90 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1814, 0, 90);
        public static ParameterAddress P1_1814_0_91 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1814, 0, 91);
        public static ParameterAddress P1_1814_0_92 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1814, 0, 92);
        public static ParameterAddress P1_1814_0_93 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1814, 0, 93);
        public static ParameterAddress P1_1814_0_94 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1814, 0, 94);
        public static ParameterAddress P1_1814_0_95 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1814, 0, 95);
        public static ParameterAddress P1_1814_0_96 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1814, 0, 96);
        public static ParameterAddress P1_1814_0_97 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1814, 0, 97);
        public static ParameterAddress P1_1814_0_98 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1814, 0, 98);
        public static ParameterAddress P1_1814_0_99 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1814, 0, 99);
        /// <summary>
        /// The suffix goes to three digits here with no zero padding. The names are therefore
        /// ordered by numeric value, not as text. An ordinal string sort would put P1_1814_0_100
        /// ahead of P1_1814_0_23, because the character 1 sorts before 2.
        /// </summary>
        public static ParameterAddress P1_1814_0_100 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1814, 0, 100);
        public static ParameterAddress P1_1814_0_101 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1814, 0, 101);
        public static ParameterAddress P1_1814_0_102 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1814, 0, 102);
        public static ParameterAddress P1_1814_0_103 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1814, 0, 103);
        public static ParameterAddress P1_1814_0_104 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1814, 0, 104);
        public static ParameterAddress P1_1814_0_105 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1814, 0, 105);
        public static ParameterAddress P1_1814_0_106 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1814, 0, 106);
        public static ParameterAddress P1_1814_0_107 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1814, 0, 107);
        public static ParameterAddress P1_1814_0_108 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1814, 0, 108);
        public static ParameterAddress P1_1814_0_109 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1814, 0, 109);
        public static ParameterAddress P1_1814_0_110 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1814, 0, 110);
        public static ParameterAddress P1_1814_0_111 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1814, 0, 111);
        public static ParameterAddress P1_1814_0_112 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1814, 0, 112);
        public static ParameterAddress P1_1814_0_113 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1814, 0, 113);
        public static ParameterAddress P1_1814_0_114 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1814, 0, 114);
        /// <summary>
        /// This is the last entry, with fifth argument 115. The run covers 115 − 23 + 1 = 93 values
        /// with no gaps and no repeats, one property for each value from P1_1814_0_23 through this
        /// one.
        /// </summary>
        public static ParameterAddress P1_1814_0_115 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1814, 0, 115);
    }
}
