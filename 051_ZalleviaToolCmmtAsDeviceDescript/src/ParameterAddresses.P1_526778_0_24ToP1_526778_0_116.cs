/*
 * Supplies a block of static, read-only properties, each of which builds a ParameterAddress from
 * the text "RecordTableDataFieldUnion", the fixed numbers 1, 526778 and 0, and a final number that
 * rises by one per property from 24 to 116. Each property name spells out the same four numbers
 * joined by underscores, so P1_526778_0_57 passes 1, 526778, 0 and 57. No state is shared between
 * the properties: every getter calls new on each read, so they can be read in any order and any
 * number of times.
 */
using Zallevia.Tool.XMLHandler.XMLInterpreterBase;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.CmmtAs.DeviceDescription
{
    public static partial class ParameterAddresses
    {
        /// <summary>
        /// First entry of the run, with final argument 24. Reading it twice produces two separate
        /// objects, so object.ReferenceEquals on the two results is false; a caller that needs one
        /// instance should keep a single read in a local. The empty initializer braces set no
        /// members, so the object holds only what the five constructor arguments give it.
        /// </summary>
        public static ParameterAddress P1_526778_0_24 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 526778, 0, 24) { }; } }
        /// <summary>
        /// The property has only a getter, so assigning to ParameterAddresses.P1_526778_0_25 is a
        /// compile error. The class is static, so code reaches it through the type name and never
        /// creates an instance.
        /// </summary>
        public static ParameterAddress P1_526778_0_25 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 526778, 0, 25) { }; } }
        public static ParameterAddress P1_526778_0_26 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 526778, 0, 26) { }; } }
        public static ParameterAddress P1_526778_0_27 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 526778, 0, 27) { }; } }
        public static ParameterAddress P1_526778_0_28 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 526778, 0, 28) { }; } }
        public static ParameterAddress P1_526778_0_29 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 526778, 0, 29) { }; } }
        public static ParameterAddress P1_526778_0_30 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 526778, 0, 30) { }; } }
        /// <summary>
        /// Each name must match its last argument, as the suffix 31 and the argument 31 do here.
        /// The compiler does not check this link, so an entry copied from a neighbour and only
        /// partly edited would still compile, with a name that points at a different final number.
        /// </summary>
        public static ParameterAddress P1_526778_0_31 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 526778, 0, 31) { }; } }
        public static ParameterAddress P1_526778_0_32 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 526778, 0, 32) { }; } }
        public static ParameterAddress P1_526778_0_33 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 526778, 0, 33) { }; } }
        public static ParameterAddress P1_526778_0_34 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 526778, 0, 34) { }; } }
        public static ParameterAddress P1_526778_0_35 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 526778, 0, 35) { }; } }
        public static ParameterAddress P1_526778_0_36 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 526778, 0, 36) { }; } }
        public static ParameterAddress P1_526778_0_37 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 526778, 0, 37) { }; } }
        public static ParameterAddress P1_526778_0_38 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 526778, 0, 38) { }; } }
        public static ParameterAddress P1_526778_0_39 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 526778, 0, 39) { }; } }
        /// <summary>
        /// The final number equals 24 plus the entry's position in the run, counted from zero. This
        /// is the seventeenth entry (position 16), so 24 + 16 = 40 is its last argument.
        /// </summary>
        public static ParameterAddress P1_526778_0_40 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 526778, 0, 40) { }; } }
        public static ParameterAddress P1_526778_0_41 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 526778, 0, 41) { }; } }
        public static ParameterAddress P1_526778_0_42 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 526778, 0, 42) { }; } }
        public static ParameterAddress P1_526778_0_43 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 526778, 0, 43) { }; } }
        public static ParameterAddress P1_526778_0_44 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 526778, 0, 44) { }; } }
        public static ParameterAddress P1_526778_0_45 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 526778, 0, 45) { }; } }
        public static ParameterAddress P1_526778_0_46 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 526778, 0, 46) { }; } }
        public static ParameterAddress P1_526778_0_47 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 526778, 0, 47) { }; } }
        /// <summary>
        /// The literal "RecordTableDataFieldUnion" is written out on every line, but C# interns
        /// string literals. Every entry therefore hands the constructor the same string instance
        /// rather than a new one on each read.
        /// </summary>
        public static ParameterAddress P1_526778_0_48 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 526778, 0, 48) { }; } }
        public static ParameterAddress P1_526778_0_49 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 526778, 0, 49) { }; } }
        public static ParameterAddress P1_526778_0_50 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 526778, 0, 50) { }; } }
        public static ParameterAddress P1_526778_0_51 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 526778, 0, 51) { }; } }
        public static ParameterAddress P1_526778_0_52 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 526778, 0, 52) { }; } }
        public static ParameterAddress P1_526778_0_53 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 526778, 0, 53) { }; } }
        public static ParameterAddress P1_526778_0_54 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 526778, 0, 54) { }; } }
        /// <summary>
        /// The first four constructor arguments are the same literal string and the same three
        /// numbers on every line, from the first entry to the last. No shared constant or helper
        /// feeds them, so changing any of them means editing all 93 entries.
        /// </summary>
        public static ParameterAddress P1_526778_0_55 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 526778, 0, 55) { }; } }
        public static ParameterAddress P1_526778_0_56 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 526778, 0, 56) { }; } }
        public static ParameterAddress P1_526778_0_57 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 526778, 0, 57) { }; } }
        public static ParameterAddress P1_526778_0_58 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 526778, 0, 58) { }; } }
        public static ParameterAddress P1_526778_0_59 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 526778, 0, 59) { }; } }
        public static ParameterAddress P1_526778_0_60 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 526778, 0, 60) { }; } }
        public static ParameterAddress P1_526778_0_61 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 526778, 0, 61) { }; } }
        public static ParameterAddress P1_526778_0_62 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 526778, 0, 62) { }; } }
        public static ParameterAddress P1_526778_0_63 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 526778, 0, 63) { }; } }
        public static ParameterAddress P1_526778_0_64 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 526778, 0, 64) { }; } }
        public static ParameterAddress P1_526778_0_65 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 526778, 0, 65) { }; } }
        public static ParameterAddress P1_526778_0_66 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 526778, 0, 66) { }; } }
        public static ParameterAddress P1_526778_0_67 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 526778, 0, 67) { }; } }
        public static ParameterAddress P1_526778_0_68 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 526778, 0, 68) { }; } }
        public static ParameterAddress P1_526778_0_69 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 526778, 0, 69) { }; } }
        /// <summary>
        /// No number between 24 and 116 is skipped, so a caller that walks that range finds a
        /// property for each value. The number here, 70, sits at position 46, since 24 + 46 = 70.
        /// </summary>
        public static ParameterAddress P1_526778_0_70 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 526778, 0, 70) { }; } }
        public static ParameterAddress P1_526778_0_71 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 526778, 0, 71) { }; } }
        public static ParameterAddress P1_526778_0_72 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 526778, 0, 72) { }; } }
        public static ParameterAddress P1_526778_0_73 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 526778, 0, 73) { }; } }
        public static ParameterAddress P1_526778_0_74 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 526778, 0, 74) { }; } }
        public static ParameterAddress P1_526778_0_75 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 526778, 0, 75) { }; } }
        public static ParameterAddress P1_526778_0_76 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 526778, 0, 76) { }; } }
        public static ParameterAddress P1_526778_0_77 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 526778, 0, 77) { }; } }
        /// <summary>
        /// No code reads the property names back: the constructor receives only its arguments.
        /// Renaming a property leaves the built ParameterAddress unchanged, while changing an
        /// argument changes the object even if the name stays the same.
        /// </summary>
        public static ParameterAddress P1_526778_0_78 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 526778, 0, 78) { }; } }
        public static ParameterAddress P1_526778_0_79 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 526778, 0, 79) { }; } }
        public static ParameterAddress P1_526778_0_80 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 526778, 0, 80) { }; } }
        public static ParameterAddress P1_526778_0_81 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 526778, 0, 81) { }; } }
        public static ParameterAddress P1_526778_0_82 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 526778, 0, 82) { }; } }
        public static ParameterAddress P1_526778_0_83 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 526778, 0, 83) { }; } }
        public static ParameterAddress P1_526778_0_84 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 526778, 0, 84) { }; } }
        public static ParameterAddress P1_526778_0_85 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 526778, 0, 85) { }; } }
        public static ParameterAddress P1_526778_0_86 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 526778, 0, 86) { }; } }
        public static ParameterAddress P1_526778_0_87 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 526778, 0, 87) { }; } }
        public static ParameterAddress P1_526778_0_88 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 526778, 0, 88) { }; } }
        public static ParameterAddress P1_526778_0_89 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 526778, 0, 89) { }; } }
        public static ParameterAddress P1_526778_0_90 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 526778, 0, 90) { }; } }
        /// <summary>
        /// Each read allocates, so a loop that touches this property on every pass creates a new
        /// ParameterAddress each time. For 1,000 passes that is 1,000 objects, where one read kept
        /// in a local would make only one.
        /// </summary>
        public static ParameterAddress P1_526778_0_91 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 526778, 0, 91) { }; } }
        public static ParameterAddress P1_526778_0_92 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 526778, 0, 92) { }; } }
        public static ParameterAddress P1_526778_0_93 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 526778, 0, 93) { }; } }
        public static ParameterAddress P1_526778_0_94 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 526778, 0, 94) { }; } }
        public static ParameterAddress P1_526778_0_95 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 526778, 0, 95) { }; } }
        public static ParameterAddress P1_526778_0_96 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 526778, 0, 96) { }; } }
        public static ParameterAddress P1_526778_0_97 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 526778, 0, 97) { }; } }
        public static ParameterAddress P1_526778_0_98 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 526778, 0, 98) { }; } }
        public static ParameterAddress P1_526778_0_99 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 526778, 0, 99) { }; } }
        /// <summary>
        /// At 100 the name gains a third digit. Sorting the property names as plain text therefore
        /// puts P1_526778_0_100 ahead of P1_526778_0_24, because the character 1 sorts before 2.
        /// Ordering by the final constructor argument instead keeps the numeric sequence 24, 25, up
        /// to 116.
        /// </summary>
        public static ParameterAddress P1_526778_0_100 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 526778, 0, 100) { }; } }
        public static ParameterAddress P1_526778_0_101 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 526778, 0, 101) { }; } }
        public static ParameterAddress P1_526778_0_102 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 526778, 0, 102) { }; } }
        public static ParameterAddress P1_526778_0_103 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 526778, 0, 103) { }; } }
        public static ParameterAddress P1_526778_0_104 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 526778, 0, 104) { }; } }
        public static ParameterAddress P1_526778_0_105 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 526778, 0, 105) { }; } }
        public static ParameterAddress P1_526778_0_106 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 526778, 0, 106) { }; } }
        public static ParameterAddress P1_526778_0_107 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 526778, 0, 107) { }; } }
        /// <summary>
        /// The fourth argument is 0 in every entry and only the fifth varies. Neighbouring entries
        /// such as this one (108) and the next (109) differ in nothing but that last value.
        /// </summary>
        public static ParameterAddress P1_526778_0_108 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 526778, 0, 108) { }; } }
        public static ParameterAddress P1_526778_0_109 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 526778, 0, 109) { }; } }
        public static ParameterAddress P1_526778_0_110 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 526778, 0, 110) { }; } }
        public static ParameterAddress P1_526778_0_111 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 526778, 0, 111) { }; } }
        public static ParameterAddress P1_526778_0_112 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 526778, 0, 112) { }; } }
        public static ParameterAddress P1_526778_0_113 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 526778, 0, 113) { }; } }
        public static ParameterAddress P1_526778_0_114 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 526778, 0, 114) { }; } }
        public static ParameterAddress P1_526778_0_115 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 526778, 0, 115) { }; } }
        /// <summary>
        /// Last entry of the run, with final argument 116. The range 24 to 116 inclusive gives 116
        /// − 24 + 1 = 93 properties, matching the 93 getter lines. An entry that extends the run by
        /// one would use 117 in both its name and its last argument.
        /// </summary>
        public static ParameterAddress P1_526778_0_116 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 526778, 0, 116) { }; } }
    }
}
