/*
 * Supplies a fixed run of named ParameterAddress values, whose type comes from the using directive
 * on this line, as static read-only properties of a static class. Each property passes the same
 * string, then 1, a third number, 0 and an index to the constructor. The index climbs by one from
 * 70 to 127 with third number 526790, then restarts at 0 and runs to 34 with 526791, giving 93
 * properties in all. Nothing is stored: each body is an expression that builds a new object when
 * read, so properties share no state and may be read in any order.
 */
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.CmmtAs.CommonLib
{
    /// <summary>
    /// Parameter Addresses
    /// </summary>
    public static partial class ParameterAddresses
    {
        /// <summary>
        /// Because the property body uses =&gt;, every read runs the constructor again and hands
        /// back a new ParameterAddress. Code that uses one address many times can keep it in a
        /// local to avoid repeated construction. The name spells out the four numeric arguments in
        /// order, separated by underscores: P1_526790_0_70 passes 1, 526790, 0 and 70.
        /// </summary>
        public static ParameterAddress P1_526790_0_70 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526790, 0, 70); 
        /// <summary>
        /// The first argument is the same literal in all 93 entries, and the second and fourth are
        /// always 1 and 0. Only the third and fifth arguments tell entries apart, so an edit to the
        /// shared values has to be repeated on every line.
        /// </summary>
        public static ParameterAddress P1_526790_0_71 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526790, 0, 71); 
        public static ParameterAddress P1_526790_0_72 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526790, 0, 72); 
        public static ParameterAddress P1_526790_0_73 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526790, 0, 73); 
        public static ParameterAddress P1_526790_0_74 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526790, 0, 74); 
        public static ParameterAddress P1_526790_0_75 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526790, 0, 75); 
        public static ParameterAddress P1_526790_0_76 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526790, 0, 76); 
        public static ParameterAddress P1_526790_0_77 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526790, 0, 77); 
        public static ParameterAddress P1_526790_0_78 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526790, 0, 78); 
        /// <summary>
        /// The compiler does not check that a name matches its arguments. If P1_526790_0_79 passed
        /// some other index, callers would silently get a different address under a familiar name.
        /// Name and arguments must be changed together.
        /// </summary>
        public static ParameterAddress P1_526790_0_79 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526790, 0, 79); 
        public static ParameterAddress P1_526790_0_80 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526790, 0, 80); 
        public static ParameterAddress P1_526790_0_81 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526790, 0, 81); 
        public static ParameterAddress P1_526790_0_82 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526790, 0, 82); 
        public static ParameterAddress P1_526790_0_83 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526790, 0, 83); 
        public static ParameterAddress P1_526790_0_84 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526790, 0, 84); 
        public static ParameterAddress P1_526790_0_85 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526790, 0, 85); 
        public static ParameterAddress P1_526790_0_86 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526790, 0, 86); 
        public static ParameterAddress P1_526790_0_87 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526790, 0, 87); 
        public static ParameterAddress P1_526790_0_88 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526790, 0, 88); 
        /// <summary>
        /// Each entry is independent, so one line can be edited or removed without touching its
        /// neighbours. Removing a property breaks any caller that names it at compile time, not at
        /// run time.
        /// </summary>
        public static ParameterAddress P1_526790_0_89 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526790, 0, 89); 
        public static ParameterAddress P1_526790_0_90 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526790, 0, 90); 
        public static ParameterAddress P1_526790_0_91 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526790, 0, 91); 
        public static ParameterAddress P1_526790_0_92 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526790, 0, 92); 
        public static ParameterAddress P1_526790_0_93 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526790, 0, 93); 
        public static ParameterAddress P1_526790_0_94 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526790, 0, 94); 
        public static ParameterAddress P1_526790_0_95 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526790, 0, 95); 
        public static ParameterAddress P1_526790_0_96 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526790, 0, 96); 
        public static ParameterAddress P1_526790_0_97 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526790, 0, 97); 
        public static ParameterAddress P1_526790_0_98 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526790, 0, 98); 
        public static ParameterAddress P1_526790_0_99 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526790, 0, 99); 
        /// <summary>
        /// From here the index has three digits. The name simply grows to P1_526790_0_100 and is
        /// not zero-padded, so sorting property names as text puts 100 before 70 rather than
        /// following numeric order.
        /// </summary>
        public static ParameterAddress P1_526790_0_100 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526790, 0, 100); 
        public static ParameterAddress P1_526790_0_101 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526790, 0, 101); 
        public static ParameterAddress P1_526790_0_102 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526790, 0, 102); 
        public static ParameterAddress P1_526790_0_103 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526790, 0, 103); 
        public static ParameterAddress P1_526790_0_104 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526790, 0, 104); 
        public static ParameterAddress P1_526790_0_105 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526790, 0, 105); 
        public static ParameterAddress P1_526790_0_106 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526790, 0, 106); 
        public static ParameterAddress P1_526790_0_107 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526790, 0, 107); 
        public static ParameterAddress P1_526790_0_108 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526790, 0, 108); 
        /// <summary>
        /// ParameterAddresses is a static class, so it cannot be instantiated. Every entry is read
        /// as ParameterAddresses.P1_526790_0_109 without creating any object first.
        /// </summary>
        public static ParameterAddress P1_526790_0_109 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526790, 0, 109); 
        public static ParameterAddress P1_526790_0_110 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526790, 0, 110); 
        public static ParameterAddress P1_526790_0_111 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526790, 0, 111); 
        public static ParameterAddress P1_526790_0_112 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526790, 0, 112); 
        public static ParameterAddress P1_526790_0_113 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526790, 0, 113); 
        public static ParameterAddress P1_526790_0_114 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526790, 0, 114); 
        public static ParameterAddress P1_526790_0_115 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526790, 0, 115); 
        public static ParameterAddress P1_526790_0_116 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526790, 0, 116); 
        public static ParameterAddress P1_526790_0_117 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526790, 0, 117); 
        public static ParameterAddress P1_526790_0_118 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526790, 0, 118); 
        /// <summary>
        /// Reads are independent and touch no shared field. Any number of threads can read these
        /// properties at once without ordering between them, each getting its own new instance.
        /// </summary>
        public static ParameterAddress P1_526790_0_119 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526790, 0, 119); 
        public static ParameterAddress P1_526790_0_120 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526790, 0, 120); 
        public static ParameterAddress P1_526790_0_121 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526790, 0, 121); 
        public static ParameterAddress P1_526790_0_122 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526790, 0, 122); 
        public static ParameterAddress P1_526790_0_123 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526790, 0, 123); 
        public static ParameterAddress P1_526790_0_124 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526790, 0, 124); 
        public static ParameterAddress P1_526790_0_125 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526790, 0, 125); 
        public static ParameterAddress P1_526790_0_126 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526790, 0, 126); 
        /// <summary>
        /// This is the last entry with third argument 526790. The fifth argument reaches 127 here,
        /// which covers the 58 values from 70 through 127.
        /// </summary>
        public static ParameterAddress P1_526790_0_127 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526790, 0, 127); 
        /// <summary>
        /// The third argument steps from 526790 to 526791 and the fifth restarts at 0. An index
        /// such as 0 therefore means nothing alone; only the pair of third and fifth arguments
        /// picks out an entry, and the name carries both.
        /// </summary>
        public static ParameterAddress P1_526791_0_0 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526791, 0, 0); 
        public static ParameterAddress P1_526791_0_1 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526791, 0, 1); 
        public static ParameterAddress P1_526791_0_2 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526791, 0, 2); 
        public static ParameterAddress P1_526791_0_3 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526791, 0, 3); 
        public static ParameterAddress P1_526791_0_4 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526791, 0, 4); 
        public static ParameterAddress P1_526791_0_5 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526791, 0, 5); 
        public static ParameterAddress P1_526791_0_6 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526791, 0, 6); 
        public static ParameterAddress P1_526791_0_7 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526791, 0, 7); 
        public static ParameterAddress P1_526791_0_8 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526791, 0, 8); 
        public static ParameterAddress P1_526791_0_9 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526791, 0, 9); 
        public static ParameterAddress P1_526791_0_10 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526791, 0, 10); 
        /// <summary>
        /// Each property has only an expression-bodied getter, so an assignment such as
        /// ParameterAddresses.P1_526791_0_11 = x does not compile. The values can change only by
        /// editing this source.
        /// </summary>
        public static ParameterAddress P1_526791_0_11 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526791, 0, 11); 
        public static ParameterAddress P1_526791_0_12 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526791, 0, 12); 
        public static ParameterAddress P1_526791_0_13 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526791, 0, 13); 
        public static ParameterAddress P1_526791_0_14 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526791, 0, 14); 
        public static ParameterAddress P1_526791_0_15 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526791, 0, 15); 
        public static ParameterAddress P1_526791_0_16 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526791, 0, 16); 
        public static ParameterAddress P1_526791_0_17 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526791, 0, 17); 
        public static ParameterAddress P1_526791_0_18 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526791, 0, 18); 
        public static ParameterAddress P1_526791_0_19 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526791, 0, 19); 
        public static ParameterAddress P1_526791_0_20 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526791, 0, 20); 
        /// <summary>
        /// The pattern is unchanged under 526791: the fifth argument is the number after the last
        /// underscore. P1_526791_0_21 passes 21, and the next line passes 22.
        /// </summary>
        public static ParameterAddress P1_526791_0_21 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526791, 0, 21); 
        public static ParameterAddress P1_526791_0_22 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526791, 0, 22); 
        public static ParameterAddress P1_526791_0_23 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526791, 0, 23); 
        public static ParameterAddress P1_526791_0_24 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526791, 0, 24); 
        public static ParameterAddress P1_526791_0_25 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526791, 0, 25); 
        public static ParameterAddress P1_526791_0_26 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526791, 0, 26); 
        public static ParameterAddress P1_526791_0_27 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526791, 0, 27); 
        public static ParameterAddress P1_526791_0_28 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526791, 0, 28); 
        public static ParameterAddress P1_526791_0_29 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526791, 0, 29); 
        public static ParameterAddress P1_526791_0_30 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526791, 0, 30); 
        public static ParameterAddress P1_526791_0_31 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526791, 0, 31); 
        public static ParameterAddress P1_526791_0_32 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526791, 0, 32); 
        public static ParameterAddress P1_526791_0_33 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526791, 0, 33); 
        /// <summary>
        /// This entry ends the run with fifth argument 34, giving 35 entries for 526791 and 93 in
        /// total with the 58 above. A further index would be added as a new property named by the
        /// same pattern. Because the class is partial, the compiler merges every declaration of
        /// ParameterAddresses in this namespace into one class, so such a name must not already
        /// exist in any of them.
        /// </summary>
        public static ParameterAddress P1_526791_0_34 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526791, 0, 34); 
    }
}
