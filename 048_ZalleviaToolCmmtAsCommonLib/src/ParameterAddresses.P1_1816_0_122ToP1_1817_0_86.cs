/*
 * Supplies a fixed, gapless run of named ParameterAddress values, all built with the same text tag
 * "RecordTableDataFieldUnion", whose property names spell out the four numbers passed to the
 * constructor. Each property is a getter that builds a new value every time it is read. Nothing is
 * cached or stored, so the properties share no state and can be read in any order and from any
 * thread without setup. The run holds 93 entries: six with 1816 as the second number and last
 * numbers 122 to 127, then 87 with 1817 and last numbers 0 to 86.
 */
namespace Zallevia.Tool.CmmtAs.CommonLib
{
    using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

    public static partial class ParameterAddresses
    {
        /// <summary>
        /// The name maps one-to-one onto the arguments: P1_1816_0_122 splits into 1, 1816, 0 and
        /// 122, which follow the string in that same order. Nothing checks that a name and its
        /// arguments agree, so any edit must change both together. Because the getter builds a
        /// fresh value on each read, two reads of one property give two separately built values.
        /// Code that compares them depends on how ParameterAddress defines equality.
        /// </summary>
        public static ParameterAddress P1_1816_0_122 { get => new ParameterAddress("RecordTableDataFieldUnion", 1, 1816, 0, 122); }

        public static ParameterAddress P1_1816_0_123 { get => new ParameterAddress("RecordTableDataFieldUnion", 1, 1816, 0, 123); }

        public static ParameterAddress P1_1816_0_124 { get => new ParameterAddress("RecordTableDataFieldUnion", 1, 1816, 0, 124); }

        public static ParameterAddress P1_1816_0_125 { get => new ParameterAddress("RecordTableDataFieldUnion", 1, 1816, 0, 125); }

        public static ParameterAddress P1_1816_0_126 { get => new ParameterAddress("RecordTableDataFieldUnion", 1, 1816, 0, 126); }

        /// <summary>
        /// This is the last entry with 1816, and 127 is the highest last number used with it. The
        /// next property moves the second number to 1817 and starts the last number again at 0. The
        /// leading 1 and the 0 stay the same across that change.
        /// </summary>
        public static ParameterAddress P1_1816_0_127 { get => new ParameterAddress("RecordTableDataFieldUnion", 1, 1816, 0, 127); }

        /// <summary>
        /// This starts the 1817 group. From here down, the last number rises by exactly one per
        /// property with no gaps or repeats. For example, the entry at index k in this group,
        /// counting from 0, passes k as its last argument.
        /// </summary>
        public static ParameterAddress P1_1817_0_0 { get => new ParameterAddress("RecordTableDataFieldUnion", 1, 1817, 0, 0); }

        public static ParameterAddress P1_1817_0_1 { get => new ParameterAddress("RecordTableDataFieldUnion", 1, 1817, 0, 1); }

        public static ParameterAddress P1_1817_0_2 { get => new ParameterAddress("RecordTableDataFieldUnion", 1, 1817, 0, 2); }

        public static ParameterAddress P1_1817_0_3 { get => new ParameterAddress("RecordTableDataFieldUnion", 1, 1817, 0, 3); }

        public static ParameterAddress P1_1817_0_4 { get => new ParameterAddress("RecordTableDataFieldUnion", 1, 1817, 0, 4); }

        public static ParameterAddress P1_1817_0_5 { get => new ParameterAddress("RecordTableDataFieldUnion", 1, 1817, 0, 5); }

        public static ParameterAddress P1_1817_0_6 { get => new ParameterAddress("RecordTableDataFieldUnion", 1, 1817, 0, 6); }

        public static ParameterAddress P1_1817_0_7 { get => new ParameterAddress("RecordTableDataFieldUnion", 1, 1817, 0, 7); }

        public static ParameterAddress P1_1817_0_8 { get => new ParameterAddress("RecordTableDataFieldUnion", 1, 1817, 0, 8); }

        public static ParameterAddress P1_1817_0_9 { get => new ParameterAddress("RecordTableDataFieldUnion", 1, 1817, 0, 9); }

        public static ParameterAddress P1_1817_0_10 { get => new ParameterAddress("RecordTableDataFieldUnion", 1, 1817, 0, 10); }

        public static ParameterAddress P1_1817_0_11 { get => new ParameterAddress("RecordTableDataFieldUnion", 1, 1817, 0, 11); }

        public static ParameterAddress P1_1817_0_12 { get => new ParameterAddress("RecordTableDataFieldUnion", 1, 1817, 0, 12); }

        public static ParameterAddress P1_1817_0_13 { get => new ParameterAddress("RecordTableDataFieldUnion", 1, 1817, 0, 13); }

        public static ParameterAddress P1_1817_0_14 { get => new ParameterAddress("RecordTableDataFieldUnion", 1, 1817, 0, 14); }

        public static ParameterAddress P1_1817_0_15 { get => new ParameterAddress("RecordTableDataFieldUnion", 1, 1817, 0, 15); }

        public static ParameterAddress P1_1817_0_16 { get => new ParameterAddress("RecordTableDataFieldUnion", 1, 1817, 0, 16); }

        public static ParameterAddress P1_1817_0_17 { get => new ParameterAddress("RecordTableDataFieldUnion", 1, 1817, 0, 17); }

        public static ParameterAddress P1_1817_0_18 { get => new ParameterAddress("RecordTableDataFieldUnion", 1, 1817, 0, 18); }

        public static ParameterAddress P1_1817_0_19 { get => new ParameterAddress("RecordTableDataFieldUnion", 1, 1817, 0, 19); }

        public static ParameterAddress P1_1817_0_20 { get => new ParameterAddress("RecordTableDataFieldUnion", 1, 1817, 0, 20); }

        public static ParameterAddress P1_1817_0_21 { get => new ParameterAddress("RecordTableDataFieldUnion", 1, 1817, 0, 21); }

        public static ParameterAddress P1_1817_0_22 { get => new ParameterAddress("RecordTableDataFieldUnion", 1, 1817, 0, 22); }

        public static ParameterAddress P1_1817_0_23 { get => new ParameterAddress("RecordTableDataFieldUnion", 1, 1817, 0, 23); }

        public static ParameterAddress P1_1817_0_24 { get => new ParameterAddress("RecordTableDataFieldUnion", 1, 1817, 0, 24); }

        public static ParameterAddress P1_1817_0_25 { get => new ParameterAddress("RecordTableDataFieldUnion", 1, 1817, 0, 25); }

        public static ParameterAddress P1_1817_0_26 { get => new ParameterAddress("RecordTableDataFieldUnion", 1, 1817, 0, 26); }

        public static ParameterAddress P1_1817_0_27 { get => new ParameterAddress("RecordTableDataFieldUnion", 1, 1817, 0, 27); }

        public static ParameterAddress P1_1817_0_28 { get => new ParameterAddress("RecordTableDataFieldUnion", 1, 1817, 0, 28); }

        public static ParameterAddress P1_1817_0_29 { get => new ParameterAddress("RecordTableDataFieldUnion", 1, 1817, 0, 29); }

        public static ParameterAddress P1_1817_0_30 { get => new ParameterAddress("RecordTableDataFieldUnion", 1, 1817, 0, 30); }

        public static ParameterAddress P1_1817_0_31 { get => new ParameterAddress("RecordTableDataFieldUnion", 1, 1817, 0, 31); }

        public static ParameterAddress P1_1817_0_32 { get => new ParameterAddress("RecordTableDataFieldUnion", 1, 1817, 0, 32); }

        public static ParameterAddress P1_1817_0_33 { get => new ParameterAddress("RecordTableDataFieldUnion", 1, 1817, 0, 33); }

        public static ParameterAddress P1_1817_0_34 { get => new ParameterAddress("RecordTableDataFieldUnion", 1, 1817, 0, 34); }

        public static ParameterAddress P1_1817_0_35 { get => new ParameterAddress("RecordTableDataFieldUnion", 1, 1817, 0, 35); }

        public static ParameterAddress P1_1817_0_36 { get => new ParameterAddress("RecordTableDataFieldUnion", 1, 1817, 0, 36); }

        public static ParameterAddress P1_1817_0_37 { get => new ParameterAddress("RecordTableDataFieldUnion", 1, 1817, 0, 37); }

        public static ParameterAddress P1_1817_0_38 { get => new ParameterAddress("RecordTableDataFieldUnion", 1, 1817, 0, 38); }

        public static ParameterAddress P1_1817_0_39 { get => new ParameterAddress("RecordTableDataFieldUnion", 1, 1817, 0, 39); }

        /// <summary>
        /// This is a worked check of the pattern: P1_1817_0_40 passes 1, 1817, 0 and 40. It sits 40
        /// entries after P1_1817_0_0, so it is entry 41 of the 87 in this group.
        /// </summary>
        public static ParameterAddress P1_1817_0_40 { get => new ParameterAddress("RecordTableDataFieldUnion", 1, 1817, 0, 40); }

        public static ParameterAddress P1_1817_0_41 { get => new ParameterAddress("RecordTableDataFieldUnion", 1, 1817, 0, 41); }

        public static ParameterAddress P1_1817_0_42 { get => new ParameterAddress("RecordTableDataFieldUnion", 1, 1817, 0, 42); }

        public static ParameterAddress P1_1817_0_43 { get => new ParameterAddress("RecordTableDataFieldUnion", 1, 1817, 0, 43); }

        public static ParameterAddress P1_1817_0_44 { get => new ParameterAddress("RecordTableDataFieldUnion", 1, 1817, 0, 44); }

        public static ParameterAddress P1_1817_0_45 { get => new ParameterAddress("RecordTableDataFieldUnion", 1, 1817, 0, 45); }

        public static ParameterAddress P1_1817_0_46 { get => new ParameterAddress("RecordTableDataFieldUnion", 1, 1817, 0, 46); }

        public static ParameterAddress P1_1817_0_47 { get => new ParameterAddress("RecordTableDataFieldUnion", 1, 1817, 0, 47); }

        public static ParameterAddress P1_1817_0_48 { get => new ParameterAddress("RecordTableDataFieldUnion", 1, 1817, 0, 48); }

        public static ParameterAddress P1_1817_0_49 { get => new ParameterAddress("RecordTableDataFieldUnion", 1, 1817, 0, 49); }

        public static ParameterAddress P1_1817_0_50 { get => new ParameterAddress("RecordTableDataFieldUnion", 1, 1817, 0, 50); }

        public static ParameterAddress P1_1817_0_51 { get => new ParameterAddress("RecordTableDataFieldUnion", 1, 1817, 0, 51); }

        public static ParameterAddress P1_1817_0_52 { get => new ParameterAddress("RecordTableDataFieldUnion", 1, 1817, 0, 52); }

        public static ParameterAddress P1_1817_0_53 { get => new ParameterAddress("RecordTableDataFieldUnion", 1, 1817, 0, 53); }

        public static ParameterAddress P1_1817_0_54 { get => new ParameterAddress("RecordTableDataFieldUnion", 1, 1817, 0, 54); }

        public static ParameterAddress P1_1817_0_55 { get => new ParameterAddress("RecordTableDataFieldUnion", 1, 1817, 0, 55); }

        public static ParameterAddress P1_1817_0_56 { get => new ParameterAddress("RecordTableDataFieldUnion", 1, 1817, 0, 56); }

        public static ParameterAddress P1_1817_0_57 { get => new ParameterAddress("RecordTableDataFieldUnion", 1, 1817, 0, 57); }

        public static ParameterAddress P1_1817_0_58 { get => new ParameterAddress("RecordTableDataFieldUnion", 1, 1817, 0, 58); }

        public static ParameterAddress P1_1817_0_59 { get => new ParameterAddress("RecordTableDataFieldUnion", 1, 1817, 0, 59); }

        /// <summary>
        /// Every entry, this one included, passes the same leading 1 and the same 0 before the last
        /// number. Only the second and last numbers change anywhere in the run, so a new entry
        /// added to the run would normally keep those two fixed values.
        /// </summary>
        public static ParameterAddress P1_1817_0_60 { get => new ParameterAddress("RecordTableDataFieldUnion", 1, 1817, 0, 60); }

        public static ParameterAddress P1_1817_0_61 { get => new ParameterAddress("RecordTableDataFieldUnion", 1, 1817, 0, 61); }

        public static ParameterAddress P1_1817_0_62 { get => new ParameterAddress("RecordTableDataFieldUnion", 1, 1817, 0, 62); }

        public static ParameterAddress P1_1817_0_63 { get => new ParameterAddress("RecordTableDataFieldUnion", 1, 1817, 0, 63); }

        public static ParameterAddress P1_1817_0_64 { get => new ParameterAddress("RecordTableDataFieldUnion", 1, 1817, 0, 64); }

        public static ParameterAddress P1_1817_0_65 { get => new ParameterAddress("RecordTableDataFieldUnion", 1, 1817, 0, 65); }

        public static ParameterAddress P1_1817_0_66 { get => new ParameterAddress("RecordTableDataFieldUnion", 1, 1817, 0, 66); }

        public static ParameterAddress P1_1817_0_67 { get => new ParameterAddress("RecordTableDataFieldUnion", 1, 1817, 0, 67); }

        public static ParameterAddress P1_1817_0_68 { get => new ParameterAddress("RecordTableDataFieldUnion", 1, 1817, 0, 68); }

        public static ParameterAddress P1_1817_0_69 { get => new ParameterAddress("RecordTableDataFieldUnion", 1, 1817, 0, 69); }

        public static ParameterAddress P1_1817_0_70 { get => new ParameterAddress("RecordTableDataFieldUnion", 1, 1817, 0, 70); }

        public static ParameterAddress P1_1817_0_71 { get => new ParameterAddress("RecordTableDataFieldUnion", 1, 1817, 0, 71); }

        public static ParameterAddress P1_1817_0_72 { get => new ParameterAddress("RecordTableDataFieldUnion", 1, 1817, 0, 72); }

        public static ParameterAddress P1_1817_0_73 { get => new ParameterAddress("RecordTableDataFieldUnion", 1, 1817, 0, 73); }

        public static ParameterAddress P1_1817_0_74 { get => new ParameterAddress("RecordTableDataFieldUnion", 1, 1817, 0, 74); }

        public static ParameterAddress P1_1817_0_75 { get => new ParameterAddress("RecordTableDataFieldUnion", 1, 1817, 0, 75); }

        public static ParameterAddress P1_1817_0_76 { get => new ParameterAddress("RecordTableDataFieldUnion", 1, 1817, 0, 76); }

        public static ParameterAddress P1_1817_0_77 { get => new ParameterAddress("RecordTableDataFieldUnion", 1, 1817, 0, 77); }

        public static ParameterAddress P1_1817_0_78 { get => new ParameterAddress("RecordTableDataFieldUnion", 1, 1817, 0, 78); }

        public static ParameterAddress P1_1817_0_79 { get => new ParameterAddress("RecordTableDataFieldUnion", 1, 1817, 0, 79); }

        public static ParameterAddress P1_1817_0_80 { get => new ParameterAddress("RecordTableDataFieldUnion", 1, 1817, 0, 80); }

        public static ParameterAddress P1_1817_0_81 { get => new ParameterAddress("RecordTableDataFieldUnion", 1, 1817, 0, 81); }

        public static ParameterAddress P1_1817_0_82 { get => new ParameterAddress("RecordTableDataFieldUnion", 1, 1817, 0, 82); }

        public static ParameterAddress P1_1817_0_83 { get => new ParameterAddress("RecordTableDataFieldUnion", 1, 1817, 0, 83); }

        public static ParameterAddress P1_1817_0_84 { get => new ParameterAddress("RecordTableDataFieldUnion", 1, 1817, 0, 84); }

        public static ParameterAddress P1_1817_0_85 { get => new ParameterAddress("RecordTableDataFieldUnion", 1, 1817, 0, 85); }

        /// <summary>
        /// This is the final entry of the run: the 1817 group ends at 86, giving 87 entries from 0
        /// to 86 inclusive. Adding 1817_0_87 or later would extend the same pattern, and it would
        /// need a new property that builds its value the same way.
        /// </summary>
        public static ParameterAddress P1_1817_0_86 { get => new ParameterAddress("RecordTableDataFieldUnion", 1, 1817, 0, 86); }
    }
}
