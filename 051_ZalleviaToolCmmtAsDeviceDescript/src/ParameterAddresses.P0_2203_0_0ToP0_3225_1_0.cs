/*
 * Exposes a fixed table of parameter addresses as static read-only properties, each built from a
 * data-type name string and four integers passed to the ParameterAddress constructor. Every
 * property is expression-bodied, so each read runs the constructor again and hands back a newly
 * built value rather than a cached one. The class is static and partial, so these members belong
 * to the one ParameterAddresses type and callers reach them by name without creating anything. No
 * property reads another or any shared field, so the order in which they are used does not matter.
 */
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.CmmtAs.DeviceDescription
{
	/// <summary>
	/// Provides parameter addresses for easier use in plugins.
	/// </summary>
	public static partial class ParameterAddresses
	{
		/// <summary>
		/// The property name repeats the four integer arguments in order, joined by underscores
		/// after a leading P, so P0_2203_0_0 passes 0, 2203, 0, 0. Nothing in the code ties the
		/// name to the arguments, so both must be changed together when an entry is edited or
		/// added. In every entry of this file the first and last integers are 0 and only the second
		/// and third vary.
		/// </summary>
		public static ParameterAddress P0_2203_0_0 => new ParameterAddress("UINT16", 0, 2203, 0, 0);

		/// <summary>
		/// The first argument switches here from UINT16 to CHAR; the type string is set for each
		/// entry on its own and does not follow from the number or its neighbours.
		/// </summary>
		public static ParameterAddress P0_2204_0_0 => new ParameterAddress("CHAR", 0, 2204, 0, 0);

		public static ParameterAddress P0_2205_0_0 => new ParameterAddress("UINT16", 0, 2205, 0, 0);

		public static ParameterAddress P0_2206_0_0 => new ParameterAddress("UINT16", 0, 2206, 0, 0);

		public static ParameterAddress P0_2207_0_0 => new ParameterAddress("UINT16", 0, 2207, 0, 0);

		public static ParameterAddress P0_2208_0_0 => new ParameterAddress("CHAR", 0, 2208, 0, 0);

		public static ParameterAddress P0_2209_0_0 => new ParameterAddress("UINT16", 0, 2209, 0, 0);

		/// <summary>
		/// The second integer is not contiguous: 2210 and 2211 have no property, so the sequence
		/// jumps from 2209 to 2212.
		/// </summary>
		public static ParameterAddress P0_2212_0_0 => new ParameterAddress("UINT16", 0, 2212, 0, 0);

		public static ParameterAddress P0_2213_0_0 => new ParameterAddress("CHAR", 0, 2213, 0, 0);

		public static ParameterAddress P0_2214_0_0 => new ParameterAddress("UINT16", 0, 2214, 0, 0);

		/// <summary>
		/// From here through 2552 every entry uses FLOAT32, in two runs, 2540 to 2543 and 2550 to
		/// 2552, with 2544 to 2549 absent.
		/// </summary>
		public static ParameterAddress P0_2540_0_0 => new ParameterAddress("FLOAT32", 0, 2540, 0, 0);

		public static ParameterAddress P0_2541_0_0 => new ParameterAddress("FLOAT32", 0, 2541, 0, 0);

		public static ParameterAddress P0_2542_0_0 => new ParameterAddress("FLOAT32", 0, 2542, 0, 0);

		public static ParameterAddress P0_2543_0_0 => new ParameterAddress("FLOAT32", 0, 2543, 0, 0);

		public static ParameterAddress P0_2550_0_0 => new ParameterAddress("FLOAT32", 0, 2550, 0, 0);

		public static ParameterAddress P0_2551_0_0 => new ParameterAddress("FLOAT32", 0, 2551, 0, 0);

		public static ParameterAddress P0_2552_0_0 => new ParameterAddress("FLOAT32", 0, 2552, 0, 0);

		/// <summary>
		/// 3030 and 3031 use CHAR and UINT16 again, breaking the FLOAT32 run just before them.
		/// </summary>
		public static ParameterAddress P0_3030_0_0 => new ParameterAddress("CHAR", 0, 3030, 0, 0);

		public static ParameterAddress P0_3031_0_0 => new ParameterAddress("UINT16", 0, 3031, 0, 0);

		/// <summary>
		/// This entry and the next differ only in the third integer, 0 versus 1, and both carry the
		/// type string DiagnosisOptions, which unlike the other type strings in this file is not
		/// written in upper case.
		/// </summary>
		public static ParameterAddress P0_3100_0_0 => new ParameterAddress("DiagnosisOptions", 0, 3100, 0, 0);

		public static ParameterAddress P0_3100_1_0 => new ParameterAddress("DiagnosisOptions", 0, 3100, 1, 0);

		/// <summary>
		/// Between 3112 and 3187 FLOAT32 and SINT32 are mixed; for instance 3112 is FLOAT32 while
		/// 3113 is SINT32, so the type string of each entry has to be checked rather than copied
		/// from the one above.
		/// </summary>
		public static ParameterAddress P0_3112_0_0 => new ParameterAddress("FLOAT32", 0, 3112, 0, 0);

		public static ParameterAddress P0_3113_0_0 => new ParameterAddress("SINT32", 0, 3113, 0, 0);

		public static ParameterAddress P0_3117_0_0 => new ParameterAddress("FLOAT32", 0, 3117, 0, 0);

		public static ParameterAddress P0_3118_0_0 => new ParameterAddress("SINT32", 0, 3118, 0, 0);

		public static ParameterAddress P0_3122_0_0 => new ParameterAddress("FLOAT32", 0, 3122, 0, 0);

		public static ParameterAddress P0_3123_0_0 => new ParameterAddress("SINT32", 0, 3123, 0, 0);

		public static ParameterAddress P0_3127_0_0 => new ParameterAddress("FLOAT32", 0, 3127, 0, 0);

		public static ParameterAddress P0_3130_0_0 => new ParameterAddress("FLOAT32", 0, 3130, 0, 0);

		public static ParameterAddress P0_3131_0_0 => new ParameterAddress("FLOAT32", 0, 3131, 0, 0);

		public static ParameterAddress P0_3132_0_0 => new ParameterAddress("FLOAT32", 0, 3132, 0, 0);

		public static ParameterAddress P0_3133_0_0 => new ParameterAddress("SINT32", 0, 3133, 0, 0);

		public static ParameterAddress P0_3134_0_0 => new ParameterAddress("FLOAT32", 0, 3134, 0, 0);

		public static ParameterAddress P0_3135_0_0 => new ParameterAddress("FLOAT32", 0, 3135, 0, 0);

		public static ParameterAddress P0_3136_0_0 => new ParameterAddress("FLOAT32", 0, 3136, 0, 0);

		public static ParameterAddress P0_3137_0_0 => new ParameterAddress("FLOAT32", 0, 3137, 0, 0);

		public static ParameterAddress P0_3138_0_0 => new ParameterAddress("SINT32", 0, 3138, 0, 0);

		public static ParameterAddress P0_3139_0_0 => new ParameterAddress("FLOAT32", 0, 3139, 0, 0);

		public static ParameterAddress P0_3140_0_0 => new ParameterAddress("FLOAT32", 0, 3140, 0, 0);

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

		public static ParameterAddress P0_3180_0_0 => new ParameterAddress("FLOAT32", 0, 3180, 0, 0);

		public static ParameterAddress P0_3181_0_0 => new ParameterAddress("FLOAT32", 0, 3181, 0, 0);

		public static ParameterAddress P0_3182_0_0 => new ParameterAddress("FLOAT32", 0, 3182, 0, 0);

		public static ParameterAddress P0_3183_0_0 => new ParameterAddress("FLOAT32", 0, 3183, 0, 0);

		public static ParameterAddress P0_3184_0_0 => new ParameterAddress("FLOAT32", 0, 3184, 0, 0);

		public static ParameterAddress P0_3185_0_0 => new ParameterAddress("FLOAT32", 0, 3185, 0, 0);

		public static ParameterAddress P0_3186_0_0 => new ParameterAddress("SINT32", 0, 3186, 0, 0);

		public static ParameterAddress P0_3187_0_0 => new ParameterAddress("FLOAT32", 0, 3187, 0, 0);

		/// <summary>
		/// From 3210 on, most second integers appear three times with third integer 0, 1 and 2;
		/// P0_3210_1_0, for example, passes ("UINT32", 0, 3210, 1, 0). Each variant is its own
		/// property, so selecting one by a computed third integer means constructing
		/// ParameterAddress directly instead.
		/// </summary>
		public static ParameterAddress P0_3210_0_0 => new ParameterAddress("UINT32", 0, 3210, 0, 0);

		public static ParameterAddress P0_3210_1_0 => new ParameterAddress("UINT32", 0, 3210, 1, 0);

		public static ParameterAddress P0_3210_2_0 => new ParameterAddress("UINT32", 0, 3210, 2, 0);

		public static ParameterAddress P0_3211_0_0 => new ParameterAddress("UINT32", 0, 3211, 0, 0);

		public static ParameterAddress P0_3211_1_0 => new ParameterAddress("UINT32", 0, 3211, 1, 0);

		public static ParameterAddress P0_3211_2_0 => new ParameterAddress("UINT32", 0, 3211, 2, 0);

		/// <summary>
		/// The type string changes to BOOL for 3212 through 3214, each again with third integers 0,
		/// 1 and 2.
		/// </summary>
		public static ParameterAddress P0_3212_0_0 => new ParameterAddress("BOOL", 0, 3212, 0, 0);

		public static ParameterAddress P0_3212_1_0 => new ParameterAddress("BOOL", 0, 3212, 1, 0);

		public static ParameterAddress P0_3212_2_0 => new ParameterAddress("BOOL", 0, 3212, 2, 0);

		public static ParameterAddress P0_3213_0_0 => new ParameterAddress("BOOL", 0, 3213, 0, 0);

		public static ParameterAddress P0_3213_1_0 => new ParameterAddress("BOOL", 0, 3213, 1, 0);

		public static ParameterAddress P0_3213_2_0 => new ParameterAddress("BOOL", 0, 3213, 2, 0);

		public static ParameterAddress P0_3214_0_0 => new ParameterAddress("BOOL", 0, 3214, 0, 0);

		public static ParameterAddress P0_3214_1_0 => new ParameterAddress("BOOL", 0, 3214, 1, 0);

		public static ParameterAddress P0_3214_2_0 => new ParameterAddress("BOOL", 0, 3214, 2, 0);

		/// <summary>
		/// 3215 to 3217 return to UINT32 and keep the same three-variant pattern as 3210 and 3211.
		/// </summary>
		public static ParameterAddress P0_3215_0_0 => new ParameterAddress("UINT32", 0, 3215, 0, 0);

		public static ParameterAddress P0_3215_1_0 => new ParameterAddress("UINT32", 0, 3215, 1, 0);

		public static ParameterAddress P0_3215_2_0 => new ParameterAddress("UINT32", 0, 3215, 2, 0);

		public static ParameterAddress P0_3216_0_0 => new ParameterAddress("UINT32", 0, 3216, 0, 0);

		public static ParameterAddress P0_3216_1_0 => new ParameterAddress("UINT32", 0, 3216, 1, 0);

		public static ParameterAddress P0_3216_2_0 => new ParameterAddress("UINT32", 0, 3216, 2, 0);

		public static ParameterAddress P0_3217_0_0 => new ParameterAddress("UINT32", 0, 3217, 0, 0);

		public static ParameterAddress P0_3217_1_0 => new ParameterAddress("UINT32", 0, 3217, 1, 0);

		public static ParameterAddress P0_3217_2_0 => new ParameterAddress("UINT32", 0, 3217, 2, 0);

		/// <summary>
		/// 3218 is skipped; 3219 through 3224 use SINT64 for all three third-integer variants,
		/// except that 3222 has no property at all.
		/// </summary>
		public static ParameterAddress P0_3219_0_0 => new ParameterAddress("SINT64", 0, 3219, 0, 0);

		public static ParameterAddress P0_3219_1_0 => new ParameterAddress("SINT64", 0, 3219, 1, 0);

		public static ParameterAddress P0_3219_2_0 => new ParameterAddress("SINT64", 0, 3219, 2, 0);

		public static ParameterAddress P0_3220_0_0 => new ParameterAddress("SINT64", 0, 3220, 0, 0);

		public static ParameterAddress P0_3220_1_0 => new ParameterAddress("SINT64", 0, 3220, 1, 0);

		public static ParameterAddress P0_3220_2_0 => new ParameterAddress("SINT64", 0, 3220, 2, 0);

		public static ParameterAddress P0_3221_0_0 => new ParameterAddress("SINT64", 0, 3221, 0, 0);

		public static ParameterAddress P0_3221_1_0 => new ParameterAddress("SINT64", 0, 3221, 1, 0);

		public static ParameterAddress P0_3221_2_0 => new ParameterAddress("SINT64", 0, 3221, 2, 0);

		public static ParameterAddress P0_3223_0_0 => new ParameterAddress("SINT64", 0, 3223, 0, 0);

		public static ParameterAddress P0_3223_1_0 => new ParameterAddress("SINT64", 0, 3223, 1, 0);

		public static ParameterAddress P0_3223_2_0 => new ParameterAddress("SINT64", 0, 3223, 2, 0);

		public static ParameterAddress P0_3224_0_0 => new ParameterAddress("SINT64", 0, 3224, 0, 0);

		public static ParameterAddress P0_3224_1_0 => new ParameterAddress("SINT64", 0, 3224, 1, 0);

		public static ParameterAddress P0_3224_2_0 => new ParameterAddress("SINT64", 0, 3224, 2, 0);

		/// <summary>
		/// The final group, 3225, has only third integers 0 and 1 rather than 0, 1 and 2 like the
		/// groups before it, so there is no P0_3225_2_0 to reference.
		/// </summary>
		public static ParameterAddress P0_3225_0_0 => new ParameterAddress("BOOL", 0, 3225, 0, 0);

		public static ParameterAddress P0_3225_1_0 => new ParameterAddress("BOOL", 0, 3225, 1, 0);
	}
}
