/*
 * Holds a table of fixed parameter addresses, each exposed as a static read-only property that
 * builds a ParameterAddress from a data type name followed by four integers. The property name
 * encodes those integers in order, so P0_33311_0_1 passes 0, 33311, 0 and 1. Every getter is
 * expression-bodied, so each read runs the constructor again and returns a new object rather than
 * a cached one. The class is partial, so these members join the other ParameterAddresses
 * declarations compiled into the same class.
 */
namespace Zallevia.Tool.CmmtAs.CommonLib
{
    using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

    /// <summary>
    /// Provides all parameter addresses used in the application.
    /// </summary>
    public static partial class ParameterAddresses
    {
		/// <summary>
		/// The pattern for every entry starts here: the first string names the value's data type,
		/// and the four integers repeat the digits of the property name in the same order. Because
		/// the getter runs on each access, two reads of P0_3132_0_0 return two separate objects, so
		/// code that compares them by reference will not see them as the same, and any change made
		/// to a returned object is not seen by the next read.
		/// </summary>
		public static ParameterAddress P0_3132_0_0 => new ParameterAddress("FLOAT32", 0, 3132, 0, 0);
		/// <summary>
		/// Addresses in this group alternate between FLOAT32 and SINT32 with no fixed stride. The
		/// type string is passed as written for each address, so changing the type of one entry
		/// does not affect its neighbours.
		/// </summary>
		public static ParameterAddress P0_3133_0_0 => new ParameterAddress("SINT32", 0, 3133, 0, 0);
		public static ParameterAddress P0_3137_0_0 => new ParameterAddress("FLOAT32", 0, 3137, 0, 0);
		public static ParameterAddress P0_3138_0_0 => new ParameterAddress("SINT32", 0, 3138, 0, 0);
		public static ParameterAddress P0_3142_0_0 => new ParameterAddress("FLOAT32", 0, 3142, 0, 0);
		public static ParameterAddress P0_3147_0_0 => new ParameterAddress("FLOAT32", 0, 3147, 0, 0);
		public static ParameterAddress P0_3148_0_0 => new ParameterAddress("SINT32", 0, 3148, 0, 0);
		public static ParameterAddress P0_3152_0_0 => new ParameterAddress("FLOAT32", 0, 3152, 0, 0);
		public static ParameterAddress P0_3157_0_0 => new ParameterAddress("FLOAT32", 0, 3157, 0, 0);
		public static ParameterAddress P0_3162_0_0 => new ParameterAddress("FLOAT32", 0, 3162, 0, 0);
		public static ParameterAddress P0_3167_0_0 => new ParameterAddress("FLOAT32", 0, 3167, 0, 0);
		public static ParameterAddress P0_3172_0_0 => new ParameterAddress("FLOAT32", 0, 3172, 0, 0);
		public static ParameterAddress P0_3173_0_0 => new ParameterAddress("SINT32", 0, 3173, 0, 0);
		public static ParameterAddress P0_3177_0_0 => new ParameterAddress("FLOAT32", 0, 3177, 0, 0);
		public static ParameterAddress P0_3178_0_0 => new ParameterAddress("SINT32", 0, 3178, 0, 0);
		/// <summary>
		/// From 3180 through 3187 the addresses are consecutive, and all are FLOAT32 except 3186,
		/// which is SINT32.
		/// </summary>
		public static ParameterAddress P0_3180_0_0 => new ParameterAddress("FLOAT32", 0, 3180, 0, 0);
		public static ParameterAddress P0_3181_0_0 => new ParameterAddress("FLOAT32", 0, 3181, 0, 0);
		public static ParameterAddress P0_3182_0_0 => new ParameterAddress("FLOAT32", 0, 3182, 0, 0);
		public static ParameterAddress P0_3183_0_0 => new ParameterAddress("FLOAT32", 0, 3183, 0, 0);
		public static ParameterAddress P0_3184_0_0 => new ParameterAddress("FLOAT32", 0, 3184, 0, 0);
		public static ParameterAddress P0_3185_0_0 => new ParameterAddress("FLOAT32", 0, 3185, 0, 0);
		public static ParameterAddress P0_3186_0_0 => new ParameterAddress("SINT32", 0, 3186, 0, 0);
		public static ParameterAddress P0_3187_0_0 => new ParameterAddress("FLOAT32", 0, 3187, 0, 0);
		/// <summary>
		/// Entries are listed in groups rather than sorted by number. Here the sequence jumps from
		/// 3187 to 3347, and later groups such as 3030 and 3130 fall between values already listed,
		/// so searching the file by name is more reliable than scanning it in order.
		/// </summary>
		public static ParameterAddress P0_3347_0_0 => new ParameterAddress("FLOAT32", 0, 3347, 0, 0);
		public static ParameterAddress P0_3352_0_0 => new ParameterAddress("FLOAT32", 0, 3352, 0, 0);
		public static ParameterAddress P0_3357_0_0 => new ParameterAddress("FLOAT32", 0, 3357, 0, 0);
		public static ParameterAddress P0_3367_0_0 => new ParameterAddress("FLOAT32", 0, 3367, 0, 0);
		public static ParameterAddress P0_3368_0_0 => new ParameterAddress("SINT32", 0, 3368, 0, 0);
		public static ParameterAddress P0_3372_0_0 => new ParameterAddress("FLOAT32", 0, 3372, 0, 0);
		public static ParameterAddress P0_3373_0_0 => new ParameterAddress("SINT32", 0, 3373, 0, 0);
		/// <summary>
		/// This entry and the next two are consecutive SINT32 addresses.
		/// </summary>
		public static ParameterAddress P0_31220_0_0 => new ParameterAddress("SINT32", 0, 31220, 0, 0);
		public static ParameterAddress P0_31221_0_0 => new ParameterAddress("SINT32", 0, 31221, 0, 0);
		public static ParameterAddress P0_31222_0_0 => new ParameterAddress("SINT32", 0, 31222, 0, 0);
		public static ParameterAddress P0_33310_0_0 => new ParameterAddress("FLOAT32", 0, 33310, 0, 0);
		/// <summary>
		/// This entry and the next share the number 33311 and differ only in the last integer, 0
		/// here and 1 next. The property name tracks that last integer, so a new sibling would be
		/// named P0_33311_0_2.
		/// </summary>
		public static ParameterAddress P0_33311_0_0 => new ParameterAddress("CHAR", 0, 33311, 0, 0);
		public static ParameterAddress P0_33311_0_1 => new ParameterAddress("CHAR", 0, 33311, 0, 1);
		public static ParameterAddress P0_33312_0_0 => new ParameterAddress("UINT16", 0, 33312, 0, 0);
		/// <summary>
		/// This is the same two-entry CHAR layout as 33311: the 0 and 1 variants of 3030, followed
		/// by a UINT16 at the next number, as with 33312.
		/// </summary>
		public static ParameterAddress P0_3030_0_0 => new ParameterAddress("CHAR", 0, 3030, 0, 0);
		public static ParameterAddress P0_3030_0_1 => new ParameterAddress("CHAR", 0, 3030, 0, 1);
		public static ParameterAddress P0_3031_0_0 => new ParameterAddress("UINT16", 0, 3031, 0, 0);
		/// <summary>
		/// These FLOAT32 addresses fill the gaps left in the first group, 3130, 3131, 3134 to 3136,
		/// 3139 and 3140. Together with the earlier lines they cover most numbers from 3130 to
		/// 3142.
		/// </summary>
		public static ParameterAddress P0_3130_0_0 => new ParameterAddress("FLOAT32", 0, 3130, 0, 0);
		public static ParameterAddress P0_3131_0_0 => new ParameterAddress("FLOAT32", 0, 3131, 0, 0);
		public static ParameterAddress P0_3134_0_0 => new ParameterAddress("FLOAT32", 0, 3134, 0, 0);
		public static ParameterAddress P0_3135_0_0 => new ParameterAddress("FLOAT32", 0, 3135, 0, 0);
		public static ParameterAddress P0_3136_0_0 => new ParameterAddress("FLOAT32", 0, 3136, 0, 0);
		public static ParameterAddress P0_3139_0_0 => new ParameterAddress("FLOAT32", 0, 3139, 0, 0);
		public static ParameterAddress P0_3140_0_0 => new ParameterAddress("FLOAT32", 0, 3140, 0, 0);
		/// <summary>
		/// The 1038xx block mixes more type names than any other group in the file: UINT32, SINT32,
		/// SINT64, BOOL, FLOAT32 and several non-primitive names.
		/// </summary>
		public static ParameterAddress P0_103800_0_0 => new ParameterAddress("UINT32", 0, 103800, 0, 0);
		public static ParameterAddress P0_103801_0_0 => new ParameterAddress("SINT32", 0, 103801, 0, 0);
		/// <summary>
		/// This is the only SINT64 entry in the file.
		/// </summary>
		public static ParameterAddress P0_103802_0_0 => new ParameterAddress("SINT64", 0, 103802, 0, 0);
		public static ParameterAddress P0_103803_0_0 => new ParameterAddress("UINT32", 0, 103803, 0, 0);
		public static ParameterAddress P0_103804_0_0 => new ParameterAddress("UINT32", 0, 103804, 0, 0);
		public static ParameterAddress P0_103805_0_0 => new ParameterAddress("BOOL", 0, 103805, 0, 0);
		public static ParameterAddress P0_103806_0_0 => new ParameterAddress("FLOAT32", 0, 103806, 0, 0);
		public static ParameterAddress P0_103807_0_0 => new ParameterAddress("FLOAT32", 0, 103807, 0, 0);
		/// <summary>
		/// From here on, some type strings are names such as DiagnosisLevel and DiagnosisOptions
		/// instead of primitive type names. They are passed through as plain strings like the
		/// others, so a spelling change here is not caught at compile time.
		/// </summary>
		public static ParameterAddress P0_103808_0_0 => new ParameterAddress("DiagnosisLevel", 0, 103808, 0, 0);
		public static ParameterAddress P0_103809_0_0 => new ParameterAddress("DiagnosisOptions", 0, 103809, 0, 0);
		public static ParameterAddress P0_103810_0_0 => new ParameterAddress("UINT32", 0, 103810, 0, 0);
		public static ParameterAddress P0_103811_0_0 => new ParameterAddress("FLOAT32", 0, 103811, 0, 0);
		public static ParameterAddress P0_103812_0_0 => new ParameterAddress("UINT32", 0, 103812, 0, 0);
		public static ParameterAddress P0_103815_0_0 => new ParameterAddress("FLOAT32", 0, 103815, 0, 0);
		public static ParameterAddress P0_103816_0_0 => new ParameterAddress("UINT32", 0, 103816, 0, 0);
		/// <summary>
		/// This is the only entry that uses the EncoderStates type name.
		/// </summary>
		public static ParameterAddress P0_103817_0_0 => new ParameterAddress("EncoderStates", 0, 103817, 0, 0);
		public static ParameterAddress P0_103818_0_0 => new ParameterAddress("BOOL", 0, 103818, 0, 0);
		public static ParameterAddress P0_103819_0_0 => new ParameterAddress("DiagnosisLevel", 0, 103819, 0, 0);
		public static ParameterAddress P0_103820_0_0 => new ParameterAddress("DiagnosisOptions", 0, 103820, 0, 0);
		public static ParameterAddress P0_103821_0_0 => new ParameterAddress("DiagnosisLevel", 0, 103821, 0, 0);
		public static ParameterAddress P0_103822_0_0 => new ParameterAddress("DiagnosisOptions", 0, 103822, 0, 0);
		public static ParameterAddress P0_103823_0_0 => new ParameterAddress("DiagnosisLevel", 0, 103823, 0, 0);
		public static ParameterAddress P0_103824_0_0 => new ParameterAddress("DiagnosisOptions", 0, 103824, 0, 0);
		/// <summary>
		/// Seven consecutive BOOL addresses run from 103825 to 103831.
		/// </summary>
		public static ParameterAddress P0_103825_0_0 => new ParameterAddress("BOOL", 0, 103825, 0, 0);
		public static ParameterAddress P0_103826_0_0 => new ParameterAddress("BOOL", 0, 103826, 0, 0);
		public static ParameterAddress P0_103827_0_0 => new ParameterAddress("BOOL", 0, 103827, 0, 0);
		public static ParameterAddress P0_103828_0_0 => new ParameterAddress("BOOL", 0, 103828, 0, 0);
		public static ParameterAddress P0_103829_0_0 => new ParameterAddress("BOOL", 0, 103829, 0, 0);
		public static ParameterAddress P0_103830_0_0 => new ParameterAddress("BOOL", 0, 103830, 0, 0);
		public static ParameterAddress P0_103831_0_0 => new ParameterAddress("BOOL", 0, 103831, 0, 0);
		public static ParameterAddress P0_103832_0_0 => new ParameterAddress("FLOAT32", 0, 103832, 0, 0);
		/// <summary>
		/// These six consecutive addresses, 490 to 495, are all FLOAT32.
		/// </summary>
		public static ParameterAddress P0_490_0_0 => new ParameterAddress("FLOAT32", 0, 490, 0, 0);
		public static ParameterAddress P0_491_0_0 => new ParameterAddress("FLOAT32", 0, 491, 0, 0);
		public static ParameterAddress P0_492_0_0 => new ParameterAddress("FLOAT32", 0, 492, 0, 0);
		public static ParameterAddress P0_493_0_0 => new ParameterAddress("FLOAT32", 0, 493, 0, 0);
		public static ParameterAddress P0_494_0_0 => new ParameterAddress("FLOAT32", 0, 494, 0, 0);
		public static ParameterAddress P0_495_0_0 => new ParameterAddress("FLOAT32", 0, 495, 0, 0);
		/// <summary>
		/// From here the addresses mostly come in pairs, a DiagnosisLevel at one number and a
		/// DiagnosisOptions at the next. Entry 519 is the exception, with no 520 partner listed
		/// after it.
		/// </summary>
		public static ParameterAddress P0_501_0_0 => new ParameterAddress("DiagnosisLevel", 0, 501, 0, 0);
		public static ParameterAddress P0_502_0_0 => new ParameterAddress("DiagnosisOptions", 0, 502, 0, 0);
		public static ParameterAddress P0_503_0_0 => new ParameterAddress("DiagnosisLevel", 0, 503, 0, 0);
		public static ParameterAddress P0_504_0_0 => new ParameterAddress("DiagnosisOptions", 0, 504, 0, 0);
		public static ParameterAddress P0_517_0_0 => new ParameterAddress("DiagnosisLevel", 0, 517, 0, 0);
		public static ParameterAddress P0_518_0_0 => new ParameterAddress("DiagnosisOptions", 0, 518, 0, 0);
		public static ParameterAddress P0_519_0_0 => new ParameterAddress("DiagnosisLevel", 0, 519, 0, 0);
		/// <summary>
		/// The same Level and Options pairing continues at 4865 and 4866.
		/// </summary>
		public static ParameterAddress P0_4865_0_0 => new ParameterAddress("DiagnosisLevel", 0, 4865, 0, 0);
		public static ParameterAddress P0_4866_0_0 => new ParameterAddress("DiagnosisOptions", 0, 4866, 0, 0);
		/// <summary>
		/// These three entries, 4990, 4992 and 4995, are not consecutive. Two are FLOAT32 and one
		/// is BOOL.
		/// </summary>
		public static ParameterAddress P0_4990_0_0 => new ParameterAddress("FLOAT32", 0, 4990, 0, 0);
		public static ParameterAddress P0_4992_0_0 => new ParameterAddress("FLOAT32", 0, 4992, 0, 0);
		public static ParameterAddress P0_4995_0_0 => new ParameterAddress("BOOL", 0, 4995, 0, 0);
		/// <summary>
		/// The file ends with the pair 5111 and 5112. This last property and P0_3132_0_0 at the top
		/// are the two names that make up the range in the file name.
		/// </summary>
		public static ParameterAddress P0_5111_0_0 => new ParameterAddress("DiagnosisLevel", 0, 5111, 0, 0);
		public static ParameterAddress P0_5112_0_0 => new ParameterAddress("DiagnosisOptions", 0, 5112, 0, 0);
	}
}
