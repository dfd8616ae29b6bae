/*
 * Exposes a fixed run of ParameterAddress values as static read-only properties, and each read
 * builds one from the same pattern: the text "RecordTableDataFieldUnion", then 1, then 526790 or
 * 526791, then 0, then a final index. No state is kept between reads and no property calls
 * another, so the properties can be read in any order. Each property name is a leading P followed
 * by the four numeric arguments in order, joined by underscores. The final index rises by one per
 * property: 93 through 127 under 526790, then 0 through 57 under 526791.
 */
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.CmmtAs.DeviceDescription
{
    public static partial class ParameterAddresses
    { 
        /// <summary>
        /// The property is expression-bodied, so every read runs the constructor again and returns
        /// a new object. Two reads of P1_526790_0_93 therefore give two distinct instances, and
        /// changing one cannot change what a later read returns. The name repeats the arguments 1,
        /// 526790, 0 and 93.
        /// </summary>
        public static ParameterAddress P1_526790_0_93 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526790, 0, 93);
		
		/// <summary>
		/// Only the last argument changes from the previous entry, 94 instead of 93. The string and
		/// the first three numbers are the same in every entry under 526790.
		/// </summary>
		public static ParameterAddress P1_526790_0_94 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526790, 0, 94);
		
		public static ParameterAddress P1_526790_0_95 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526790, 0, 95);
		
		public static ParameterAddress P1_526790_0_96 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526790, 0, 96);
		
		public static ParameterAddress P1_526790_0_97 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526790, 0, 97);
		
		public static ParameterAddress P1_526790_0_98 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526790, 0, 98);
		
		public static ParameterAddress P1_526790_0_99 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526790, 0, 99);
		
		/// <summary>
		/// The last argument reaches three digits here. Entries stay in numeric order of that
		/// argument, which is the order to follow when inserting a new one.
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
		/// Nothing stores the built value in a field, so each read passes the arguments to the
		/// ParameterAddress constructor again.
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
		/// Every property repeats the same string literal rather than reading one shared constant.
		/// Changing that text means editing each constructor call separately.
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
		/// 127 is the highest last argument used with 526790. The next property starts again at 0
		/// and raises the third argument by one, so 526790 with 127 is followed by 526791 with 0.
		/// </summary>
		public static ParameterAddress P1_526790_0_127 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526790, 0, 127);
		
		/// <summary>
		/// Only the third and fifth arguments differ from the previous entry: 526790 becomes 526791
		/// and 127 becomes 0, while the string, 1 and 0 stay the same.
		/// </summary>
		public static ParameterAddress P1_526791_0_0 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526791, 0, 0);
		
		/// <summary>
		/// Under 526791 the last argument again rises by exactly one per property. The number at
		/// the end of the name must be kept equal to the fifth argument when editing, because the
		/// compiler does not check that they match.
		/// </summary>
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
		/// No other member here refers to this property, so removing or renaming it affects only
		/// callers that name it directly.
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
		
		public static ParameterAddress P1_526791_0_34 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526791, 0, 34);
		
		public static ParameterAddress P1_526791_0_35 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526791, 0, 35);
		
		public static ParameterAddress P1_526791_0_36 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526791, 0, 36);
		
		public static ParameterAddress P1_526791_0_37 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526791, 0, 37);
		
		public static ParameterAddress P1_526791_0_38 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526791, 0, 38);
		
		public static ParameterAddress P1_526791_0_39 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526791, 0, 39);
		
		public static ParameterAddress P1_526791_0_40 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526791, 0, 40);
		
		/// <summary>
		/// These are static members of a static class, so they are reached as
		/// ParameterAddresses.P1_526791_0_41 with no instance. Nothing here caches the result, so a
		/// caller that needs the same object more than once has to keep the value it read.
		/// </summary>
		public static ParameterAddress P1_526791_0_41 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526791, 0, 41);
		
		public static ParameterAddress P1_526791_0_42 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526791, 0, 42);
		
		public static ParameterAddress P1_526791_0_43 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526791, 0, 43);
		
		public static ParameterAddress P1_526791_0_44 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526791, 0, 44);
		
		public static ParameterAddress P1_526791_0_45 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526791, 0, 45);
		
		public static ParameterAddress P1_526791_0_46 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526791, 0, 46);
		
		public static ParameterAddress P1_526791_0_47 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526791, 0, 47);
		
		public static ParameterAddress P1_526791_0_48 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526791, 0, 48);
		
		public static ParameterAddress P1_526791_0_49 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526791, 0, 49);
		
		public static ParameterAddress P1_526791_0_50 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526791, 0, 50);
		
		public static ParameterAddress P1_526791_0_51 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526791, 0, 51);
		
		public static ParameterAddress P1_526791_0_52 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526791, 0, 52);
		
		public static ParameterAddress P1_526791_0_53 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526791, 0, 53);
		
		public static ParameterAddress P1_526791_0_54 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526791, 0, 54);
		
		public static ParameterAddress P1_526791_0_55 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526791, 0, 55);
		
		public static ParameterAddress P1_526791_0_56 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526791, 0, 56);
		
		/// <summary>
		/// This is the last entry in the run. Under 526791 the last argument covers 0 through 57,
		/// which is 58 properties, added to the 35 under 526790 for 93 in all.
		/// </summary>
		public static ParameterAddress P1_526791_0_57 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526791, 0, 57);
		
    }
}
