/*
 * Supplies a run of named ParameterAddress values as static read-only properties. Every property
 * builds a new ParameterAddress from the same string label and four integers. The property name
 * repeats those integers in argument order, so P1_1812_0_93 stands for 1, 1812, 0 and 93. The
 * class holds no fields or shared state. Nothing here must be called in any set order, and a
 * caller only reads a property to get an address.
 */
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.CmmtAs.DeviceDescription
{
    /// <summary>
    /// Parameter addresses
    /// </summary>
    public static partial class ParameterAddresses
    {
        /// <summary>
        /// Each getter runs a new expression on every read, so two reads of the same property give
        /// two distinct objects. A reference comparison between them is therefore false. Nothing a
        /// caller does to the returned instance can reach the next read. The label and the second
        /// and fourth arguments, 1 and 0, stay the same in every property of this file.
        /// </summary>
        public static ParameterAddress P1_1812_0_93 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 1812, 0, 93); } }
        /// <summary>
        /// The last argument goes up by exactly one from the property above, 93 to 94, while the
        /// other arguments stay the same. Keep the name suffix and that last argument equal when
        /// editing, because the name is the only key a caller sees for the value it gets.
        /// </summary>
        public static ParameterAddress P1_1812_0_94 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 1812, 0, 94); } }
        public static ParameterAddress P1_1812_0_95 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 1812, 0, 95); } }
        public static ParameterAddress P1_1812_0_96 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 1812, 0, 96); } }
        public static ParameterAddress P1_1812_0_97 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 1812, 0, 97); } }
        public static ParameterAddress P1_1812_0_98 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 1812, 0, 98); } }
        public static ParameterAddress P1_1812_0_99 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 1812, 0, 99); } }
        public static ParameterAddress P1_1812_0_100 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 1812, 0, 100); } }
        public static ParameterAddress P1_1812_0_101 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 1812, 0, 101); } }
        /// <summary>
        /// At this point in the run the third argument is 1812 and the last is 102, matching the
        /// suffix _1812_0_102. An entry with the wrong suffix would still compile but would hand
        /// callers an address other than the one they named.
        /// </summary>
        public static ParameterAddress P1_1812_0_102 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 1812, 0, 102); } }
        public static ParameterAddress P1_1812_0_103 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 1812, 0, 103); } }
        public static ParameterAddress P1_1812_0_104 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 1812, 0, 104); } }
        public static ParameterAddress P1_1812_0_105 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 1812, 0, 105); } }
        public static ParameterAddress P1_1812_0_106 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 1812, 0, 106); } }
        public static ParameterAddress P1_1812_0_107 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 1812, 0, 107); } }
        public static ParameterAddress P1_1812_0_108 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 1812, 0, 108); } }
        public static ParameterAddress P1_1812_0_109 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 1812, 0, 109); } }
        public static ParameterAddress P1_1812_0_110 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 1812, 0, 110); } }
        public static ParameterAddress P1_1812_0_111 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 1812, 0, 111); } }
        /// <summary>
        /// A new property added to fill a gap must use a name that no other declaration of this
        /// partial class already uses. All partial declarations merge into one type, so a duplicate
        /// name stops compilation.
        /// </summary>
        public static ParameterAddress P1_1812_0_112 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 1812, 0, 112); } }
        public static ParameterAddress P1_1812_0_113 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 1812, 0, 113); } }
        public static ParameterAddress P1_1812_0_114 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 1812, 0, 114); } }
        public static ParameterAddress P1_1812_0_115 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 1812, 0, 115); } }
        public static ParameterAddress P1_1812_0_116 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 1812, 0, 116); } }
        public static ParameterAddress P1_1812_0_117 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 1812, 0, 117); } }
        public static ParameterAddress P1_1812_0_118 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 1812, 0, 118); } }
        public static ParameterAddress P1_1812_0_119 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 1812, 0, 119); } }
        public static ParameterAddress P1_1812_0_120 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 1812, 0, 120); } }
        public static ParameterAddress P1_1812_0_121 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 1812, 0, 121); } }
        public static ParameterAddress P1_1812_0_122 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 1812, 0, 122); } }
        public static ParameterAddress P1_1812_0_123 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 1812, 0, 123); } }
        public static ParameterAddress P1_1812_0_124 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 1812, 0, 124); } }
        public static ParameterAddress P1_1812_0_125 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 1812, 0, 125); } }
        public static ParameterAddress P1_1812_0_126 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 1812, 0, 126); } }
        /// <summary>
        /// This is the highest last argument under 1812 in this file, 127. The next property moves
        /// the third argument to 1813 and starts the last one again at 0.
        /// </summary>
        public static ParameterAddress P1_1812_0_127 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 1812, 0, 127); } }
        /// <summary>
        /// The first entry for 1813 resets the last argument to 0 while the label, the 1 and the 0
        /// stay unchanged. For example, the read after P1_1812_0_127 in this sequence is this one,
        /// giving arguments 1, 1813, 0 and 0.
        /// </summary>
        public static ParameterAddress P1_1813_0_0 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 1813, 0, 0); } }
        public static ParameterAddress P1_1813_0_1 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 1813, 0, 1); } }
        public static ParameterAddress P1_1813_0_2 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 1813, 0, 2); } }
        public static ParameterAddress P1_1813_0_3 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 1813, 0, 3); } }
        public static ParameterAddress P1_1813_0_4 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 1813, 0, 4); } }
        public static ParameterAddress P1_1813_0_5 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 1813, 0, 5); } }
        public static ParameterAddress P1_1813_0_6 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 1813, 0, 6); } }
        public static ParameterAddress P1_1813_0_7 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 1813, 0, 7); } }
        public static ParameterAddress P1_1813_0_8 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 1813, 0, 8); } }
        public static ParameterAddress P1_1813_0_9 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 1813, 0, 9); } }
        public static ParameterAddress P1_1813_0_10 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 1813, 0, 10); } }
        public static ParameterAddress P1_1813_0_11 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 1813, 0, 11); } }
        public static ParameterAddress P1_1813_0_12 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 1813, 0, 12); } }
        public static ParameterAddress P1_1813_0_13 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 1813, 0, 13); } }
        /// <summary>
        /// The last argument still follows the suffix one for one here, with P1_1813_0_14 passing
        /// 14. A reader can find any entry by its four numbers alone.
        /// </summary>
        public static ParameterAddress P1_1813_0_14 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 1813, 0, 14); } }
        public static ParameterAddress P1_1813_0_15 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 1813, 0, 15); } }
        public static ParameterAddress P1_1813_0_16 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 1813, 0, 16); } }
        public static ParameterAddress P1_1813_0_17 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 1813, 0, 17); } }
        public static ParameterAddress P1_1813_0_18 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 1813, 0, 18); } }
        public static ParameterAddress P1_1813_0_19 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 1813, 0, 19); } }
        public static ParameterAddress P1_1813_0_20 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 1813, 0, 20); } }
        public static ParameterAddress P1_1813_0_21 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 1813, 0, 21); } }
        public static ParameterAddress P1_1813_0_22 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 1813, 0, 22); } }
        public static ParameterAddress P1_1813_0_23 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 1813, 0, 23); } }
        public static ParameterAddress P1_1813_0_24 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 1813, 0, 24); } }
        public static ParameterAddress P1_1813_0_25 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 1813, 0, 25); } }
        public static ParameterAddress P1_1813_0_26 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 1813, 0, 26); } }
        public static ParameterAddress P1_1813_0_27 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 1813, 0, 27); } }
        public static ParameterAddress P1_1813_0_28 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 1813, 0, 28); } }
        /// <summary>
        /// Like every entry in this file, this getter takes no input and does no checking. The same
        /// fixed arguments are always passed to the ParameterAddress constructor, so it has no
        /// empty, null or out-of-range case of its own to handle.
        /// </summary>
        public static ParameterAddress P1_1813_0_29 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 1813, 0, 29); } }
        public static ParameterAddress P1_1813_0_30 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 1813, 0, 30); } }
        public static ParameterAddress P1_1813_0_31 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 1813, 0, 31); } }
        public static ParameterAddress P1_1813_0_32 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 1813, 0, 32); } }
        public static ParameterAddress P1_1813_0_33 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 1813, 0, 33); } }
        public static ParameterAddress P1_1813_0_34 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 1813, 0, 34); } }
        public static ParameterAddress P1_1813_0_35 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 1813, 0, 35); } }
        public static ParameterAddress P1_1813_0_36 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 1813, 0, 36); } }
        public static ParameterAddress P1_1813_0_37 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 1813, 0, 37); } }
        public static ParameterAddress P1_1813_0_38 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 1813, 0, 38); } }
        public static ParameterAddress P1_1813_0_39 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 1813, 0, 39); } }
        public static ParameterAddress P1_1813_0_40 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 1813, 0, 40); } }
        public static ParameterAddress P1_1813_0_41 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 1813, 0, 41); } }
        public static ParameterAddress P1_1813_0_42 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 1813, 0, 42); } }
        public static ParameterAddress P1_1813_0_43 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 1813, 0, 43); } }
        /// <summary>
        /// Reading this property costs one constructor call each time. A caller that compares or
        /// stores many addresses in a loop builds one new object per read unless it keeps the value
        /// it already got.
        /// </summary>
        public static ParameterAddress P1_1813_0_44 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 1813, 0, 44); } }
        public static ParameterAddress P1_1813_0_45 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 1813, 0, 45); } }
        public static ParameterAddress P1_1813_0_46 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 1813, 0, 46); } }
        public static ParameterAddress P1_1813_0_47 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 1813, 0, 47); } }
        public static ParameterAddress P1_1813_0_48 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 1813, 0, 48); } }
        public static ParameterAddress P1_1813_0_49 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 1813, 0, 49); } }
        public static ParameterAddress P1_1813_0_50 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 1813, 0, 50); } }
        public static ParameterAddress P1_1813_0_51 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 1813, 0, 51); } }
        public static ParameterAddress P1_1813_0_52 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 1813, 0, 52); } }
        public static ParameterAddress P1_1813_0_53 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 1813, 0, 53); } }
        public static ParameterAddress P1_1813_0_54 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 1813, 0, 54); } }
        public static ParameterAddress P1_1813_0_55 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 1813, 0, 55); } }
        public static ParameterAddress P1_1813_0_56 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 1813, 0, 56); } }
        /// <summary>
        /// This is the last entry in this file, with 1813 as the third argument and 57 as the last.
        /// Between P1_1812_0_93 and here the file declares 35 addresses under 1812 and 58 under
        /// 1813, 93 in all.
        /// </summary>
        public static ParameterAddress P1_1813_0_57 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 1813, 0, 57); } }
    }
}
