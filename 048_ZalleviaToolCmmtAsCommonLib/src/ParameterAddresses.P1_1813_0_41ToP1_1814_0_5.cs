/*
 * Provides a fixed set of ParameterAddress values through static read-only properties, with no
 * fields, parameters or other logic. Every getter passes the same string,
 * "RecordTableDataFieldUnion", followed by four integers that repeat the digits in the property's
 * own name. The first and third integers are 1 and 0 throughout. The second is 1813 for the first
 * run of properties and 1814 for the last six, while the fourth counts from 41 up to 127 under
 * 1813, then restarts at 0 and goes up to 5 under 1814. The getters share no state, so callers may
 * read them in any order and as often as they like.
 */
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.CmmtAs.CommonLib
{
    public static partial class ParameterAddresses
    {
        /// <summary>
        /// The name P1_1813_0_41 splits at its underscores into 1, 1813, 0 and 41, which are
        /// exactly the four integers passed after the string, in the same order. Every property
        /// below keeps this match, so the arguments can be read straight from the name.
        /// </summary>
        public static ParameterAddress P1_1813_0_41
        {
            // There is a getter and no setter, so callers cannot replace the address, and the
            // value comes from the getter body rather than from a backing field.
            get
            {
                // A new ParameterAddress is constructed each time this getter runs, so reading
                // P1_1813_0_41 twice gives two separately built values. Whether those two compare
                // equal depends on how ParameterAddress defines equality, not on this class.
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 1813, 0, 41);
            }
        }

        /// <summary>
        /// Only the final integer changes from the previous property: 41 becomes 42 while 1, 1813
        /// and 0 stay the same, and this one-step change repeats down the whole 1813 run.
        /// </summary>
        public static ParameterAddress P1_1813_0_42
        {
            get
            {
                // This is the same string as every other entry, so changing it here alone would
                // make this address differ from its neighbours in more than its final integer.
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 1813, 0, 42);
            }
        }

        public static ParameterAddress P1_1813_0_43
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 1813, 0, 43);
            }
        }

        public static ParameterAddress P1_1813_0_44
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 1813, 0, 44);
            }
        }

        public static ParameterAddress P1_1813_0_45
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 1813, 0, 45);
            }
        }

        /// <summary>
        /// Counting from the first entry, the fourth argument is 41 plus the entry's zero-based
        /// position in the 1813 run: P1_1813_0_46 is at position 5, and 41 + 5 = 46.
        /// </summary>
        public static ParameterAddress P1_1813_0_46
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 1813, 0, 46);
            }
        }

        public static ParameterAddress P1_1813_0_47
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 1813, 0, 47);
            }
        }

        public static ParameterAddress P1_1813_0_48
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 1813, 0, 48);
            }
        }

        public static ParameterAddress P1_1813_0_49
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 1813, 0, 49);
            }
        }

        /// <summary>
        /// P1_1813_0_50 is the tenth property, so its final argument 50 is 41 + 9, and its name
        /// still ends in the same number it passes.
        /// </summary>
        public static ParameterAddress P1_1813_0_50
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 1813, 0, 50);
            }
        }

        public static ParameterAddress P1_1813_0_51
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 1813, 0, 51);
            }
        }

        public static ParameterAddress P1_1813_0_52
        {
            get
            {
                // The values run through without gaps: 52 follows 51 and precedes 53, so any entry
                // can be checked against its neighbours by this one-step pattern.
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 1813, 0, 52);
            }
        }

        public static ParameterAddress P1_1813_0_53
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 1813, 0, 53);
            }
        }

        public static ParameterAddress P1_1813_0_54
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 1813, 0, 54);
            }
        }

        public static ParameterAddress P1_1813_0_55
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 1813, 0, 55);
            }
        }

        public static ParameterAddress P1_1813_0_56
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 1813, 0, 56);
            }
        }

        public static ParameterAddress P1_1813_0_57
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 1813, 0, 57);
            }
        }

        public static ParameterAddress P1_1813_0_58
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 1813, 0, 58);
            }
        }

        public static ParameterAddress P1_1813_0_59
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 1813, 0, 59);
            }
        }

        /// <summary>
        /// P1_1813_0_60 sits at zero-based position 19 (60 − 41), which means twenty properties, 41
        /// through 60, come up to and including this one.
        /// </summary>
        public static ParameterAddress P1_1813_0_60
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 1813, 0, 60);
            }
        }

        public static ParameterAddress P1_1813_0_61
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 1813, 0, 61);
            }
        }

        public static ParameterAddress P1_1813_0_62
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 1813, 0, 62);
            }
        }

        public static ParameterAddress P1_1813_0_63
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 1813, 0, 63);
            }
        }

        public static ParameterAddress P1_1813_0_64
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 1813, 0, 64);
            }
        }

        /// <summary>
        /// P1_1813_0_65 is the 25th entry, since 65 − 41 + 1 = 25; the same sum gives the one-based
        /// position of any 1813 property from its last number.
        /// </summary>
        public static ParameterAddress P1_1813_0_65
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 1813, 0, 65);
            }
        }

        public static ParameterAddress P1_1813_0_66
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 1813, 0, 66);
            }
        }

        public static ParameterAddress P1_1813_0_67
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 1813, 0, 67);
            }
        }

        public static ParameterAddress P1_1813_0_68
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 1813, 0, 68);
            }
        }

        public static ParameterAddress P1_1813_0_69
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 1813, 0, 69);
            }
        }

        public static ParameterAddress P1_1813_0_70
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 1813, 0, 70);
            }
        }

        public static ParameterAddress P1_1813_0_71
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 1813, 0, 71);
            }
        }

        public static ParameterAddress P1_1813_0_72
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 1813, 0, 72);
            }
        }

        public static ParameterAddress P1_1813_0_73
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 1813, 0, 73);
            }
        }

        public static ParameterAddress P1_1813_0_74
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 1813, 0, 74);
            }
        }

        public static ParameterAddress P1_1813_0_75
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 1813, 0, 75);
            }
        }

        public static ParameterAddress P1_1813_0_76
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 1813, 0, 76);
            }
        }

        public static ParameterAddress P1_1813_0_77
        {
            get
            {
                // Reading this property has no effect on any other, so P1_1813_0_77 does not
                // depend on P1_1813_0_76 having been read first.
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 1813, 0, 77);
            }
        }

        public static ParameterAddress P1_1813_0_78
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 1813, 0, 78);
            }
        }

        public static ParameterAddress P1_1813_0_79
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 1813, 0, 79);
            }
        }

        public static ParameterAddress P1_1813_0_80
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 1813, 0, 80);
            }
        }

        public static ParameterAddress P1_1813_0_81
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 1813, 0, 81);
            }
        }

        public static ParameterAddress P1_1813_0_82
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 1813, 0, 82);
            }
        }

        public static ParameterAddress P1_1813_0_83
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 1813, 0, 83);
            }
        }

        public static ParameterAddress P1_1813_0_84
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 1813, 0, 84);
            }
        }

        public static ParameterAddress P1_1813_0_85
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 1813, 0, 85);
            }
        }

        public static ParameterAddress P1_1813_0_86
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 1813, 0, 86);
            }
        }

        public static ParameterAddress P1_1813_0_87
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 1813, 0, 87);
            }
        }

        public static ParameterAddress P1_1813_0_88
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 1813, 0, 88);
            }
        }

        public static ParameterAddress P1_1813_0_89
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 1813, 0, 89);
            }
        }

        /// <summary>
        /// P1_1813_0_90 has zero-based position 90 − 41 = 49, so fifty properties of the 1813 run
        /// precede or include it.
        /// </summary>
        public static ParameterAddress P1_1813_0_90
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 1813, 0, 90);
            }
        }

        public static ParameterAddress P1_1813_0_91
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 1813, 0, 91);
            }
        }

        public static ParameterAddress P1_1813_0_92
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 1813, 0, 92);
            }
        }

        public static ParameterAddress P1_1813_0_93
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 1813, 0, 93);
            }
        }

        public static ParameterAddress P1_1813_0_94
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 1813, 0, 94);
            }
        }

        public static ParameterAddress P1_1813_0_95
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 1813, 0, 95);
            }
        }

        public static ParameterAddress P1_1813_0_96
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 1813, 0, 96);
            }
        }

        public static ParameterAddress P1_1813_0_97
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 1813, 0, 97);
            }
        }

        public static ParameterAddress P1_1813_0_98
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 1813, 0, 98);
            }
        }

        public static ParameterAddress P1_1813_0_99
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 1813, 0, 99);
            }
        }

        /// <summary>
        /// P1_1813_0_100 is the first entry whose final argument needs three digits. The name
        /// simply grows to match, with no zero padding in either the name or the integer.
        /// </summary>
        public static ParameterAddress P1_1813_0_100
        {
            get
            {
                // The literal 100 is passed as written, and both names and literals carry no
                // leading zeros, so the first entry is P1_1813_0_41 and not P1_1813_0_041.
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 1813, 0, 100);
            }
        }

        public static ParameterAddress P1_1813_0_101
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 1813, 0, 101);
            }
        }

        public static ParameterAddress P1_1813_0_102
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 1813, 0, 102);
            }
        }

        public static ParameterAddress P1_1813_0_103
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 1813, 0, 103);
            }
        }

        public static ParameterAddress P1_1813_0_104
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 1813, 0, 104);
            }
        }

        public static ParameterAddress P1_1813_0_105
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 1813, 0, 105);
            }
        }

        public static ParameterAddress P1_1813_0_106
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 1813, 0, 106);
            }
        }

        public static ParameterAddress P1_1813_0_107
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 1813, 0, 107);
            }
        }

        public static ParameterAddress P1_1813_0_108
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 1813, 0, 108);
            }
        }

        public static ParameterAddress P1_1813_0_109
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 1813, 0, 109);
            }
        }

        /// <summary>
        /// Entries are ordered by their final argument, ascending, so the property for a given
        /// value can be found by counting on from 41.
        /// </summary>
        public static ParameterAddress P1_1813_0_110
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 1813, 0, 110);
            }
        }

        public static ParameterAddress P1_1813_0_111
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 1813, 0, 111);
            }
        }

        public static ParameterAddress P1_1813_0_112
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 1813, 0, 112);
            }
        }

        public static ParameterAddress P1_1813_0_113
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 1813, 0, 113);
            }
        }

        public static ParameterAddress P1_1813_0_114
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 1813, 0, 114);
            }
        }

        /// <summary>
        /// Adding or removing an entry inside the run leaves every other address unchanged, because
        /// each property hard-codes its own five arguments instead of computing them from an index.
        /// </summary>
        public static ParameterAddress P1_1813_0_115
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 1813, 0, 115);
            }
        }

        public static ParameterAddress P1_1813_0_116
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 1813, 0, 116);
            }
        }

        public static ParameterAddress P1_1813_0_117
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 1813, 0, 117);
            }
        }

        public static ParameterAddress P1_1813_0_118
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 1813, 0, 118);
            }
        }

        public static ParameterAddress P1_1813_0_119
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 1813, 0, 119);
            }
        }

        public static ParameterAddress P1_1813_0_120
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 1813, 0, 120);
            }
        }

        public static ParameterAddress P1_1813_0_121
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 1813, 0, 121);
            }
        }

        public static ParameterAddress P1_1813_0_122
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 1813, 0, 122);
            }
        }

        public static ParameterAddress P1_1813_0_123
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 1813, 0, 123);
            }
        }

        public static ParameterAddress P1_1813_0_124
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 1813, 0, 124);
            }
        }

        public static ParameterAddress P1_1813_0_125
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 1813, 0, 125);
            }
        }

        public static ParameterAddress P1_1813_0_126
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 1813, 0, 126);
            }
        }

        /// <summary>
        /// P1_1813_0_127 is the last entry with 1813 as its second argument, so the run from 41 to
        /// 127 inclusive holds 127 − 41 + 1 = 87 properties.
        /// </summary>
        public static ParameterAddress P1_1813_0_127
        {
            get
            {
                // After this getter the second argument moves to 1814 and the fourth starts over
                // at 0, so within this class the fourth value under 1813 stops at 127.
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 1813, 0, 127);
            }
        }

        /// <summary>
        /// This is the first of the 1814 entries: P1_1814_0_0 splits into 1, 1814, 0 and 0, so the
        /// third and fourth integers are both zero here. The string and the first integer are the
        /// same as in the 1813 run.
        /// </summary>
        public static ParameterAddress P1_1814_0_0
        {
            get
            {
                // This address is built on every read like the others. Nothing ties it to
                // P1_1813_0_127 except the order in which the properties appear in the class.
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 1814, 0, 0);
            }
        }

        public static ParameterAddress P1_1814_0_1
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 1814, 0, 1);
            }
        }

        public static ParameterAddress P1_1814_0_2
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 1814, 0, 2);
            }
        }

        public static ParameterAddress P1_1814_0_3
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 1814, 0, 3);
            }
        }

        /// <summary>
        /// The 1814 run advances by one in the last position just as the 1813 run does, going 0, 1,
        /// 2, 3, 4 and then 5.
        /// </summary>
        public static ParameterAddress P1_1814_0_4
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 1814, 0, 4);
            }
        }

        /// <summary>
        /// This is the last property of the class: P1_1814_0_5 gives 1, 1814, 0 and 5. That makes
        /// six 1814 entries (0 to 5 inclusive) and 87 + 6 = 93 properties in total.
        /// </summary>
        public static ParameterAddress P1_1814_0_5
        {
            get
            {
                // Like every getter here, this one has no branches and no input of its own, so any
                // check on its five arguments can only happen inside the ParameterAddress
                // constructor.
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 1814, 0, 5);
            }
        }
    }
}
