/*
 * Declares a fixed table of ParameterAddress values, one read-only static property per address,
 * each built from a type-name string and four integers. The property name repeats the four
 * integers in constructor order, joined by underscores after "P", so P1_8130_0_0 maps to (1, 8130,
 * 0, 0) with type "SINT64". The properties share no state and need no call order, and each read
 * constructs a new instance. Neighbouring properties often form runs that differ only in the last
 * integer, such as the run for 1239 with 0 to 36.
 */
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.CmmtAs.CommonLib
{
	public static partial class ParameterAddresses
	{
		/// <summary>
		/// Each property is expression-bodied, so every read runs the constructor again and returns
		/// a fresh object rather than a stored one. Callers that cache or compare results should
		/// not rely on two reads giving the same reference, and editing an argument here changes
		/// every later read at once, with nothing to reset.
		/// </summary>
		public static ParameterAddress P1_1235_0_33 => new ParameterAddress("CHAR", 1, 1235, 0, 33);

		public static ParameterAddress P1_1235_0_34 => new ParameterAddress("CHAR", 1, 1235, 0, 34);

		public static ParameterAddress P1_1235_0_35 => new ParameterAddress("CHAR", 1, 1235, 0, 35);

		public static ParameterAddress P1_1235_0_36 => new ParameterAddress("CHAR", 1, 1235, 0, 36);

		/// <summary>
		/// The type string switches from "CHAR" to "UINT32" here. The string is passed through as
		/// an ordinary literal, so a misspelt type name still compiles and is only noticed by
		/// whatever reads ParameterAddress later.
		/// </summary>
		public static ParameterAddress P1_1236_0_0 => new ParameterAddress("UINT32", 1, 1236, 0, 0);

		public static ParameterAddress P1_1237_0_0 => new ParameterAddress("UINT32", 1, 1237, 0, 0);

		public static ParameterAddress P1_1238_0_0 => new ParameterAddress("UINT32", 1, 1238, 0, 0);

		/// <summary>
		/// The 1239 run gives 37 addresses that share every argument except the last, which counts
		/// 0 to 36 in step with the name suffix. For example, P1_1239_0_17 passes 17. When
		/// extending or trimming the run, the name suffix and the last argument must be changed
		/// together, or the name stops matching the address it returns.
		/// </summary>
		public static ParameterAddress P1_1239_0_0 => new ParameterAddress("CHAR", 1, 1239, 0, 0);

		public static ParameterAddress P1_1239_0_1 => new ParameterAddress("CHAR", 1, 1239, 0, 1);

		public static ParameterAddress P1_1239_0_2 => new ParameterAddress("CHAR", 1, 1239, 0, 2);

		public static ParameterAddress P1_1239_0_3 => new ParameterAddress("CHAR", 1, 1239, 0, 3);

		public static ParameterAddress P1_1239_0_4 => new ParameterAddress("CHAR", 1, 1239, 0, 4);

		public static ParameterAddress P1_1239_0_5 => new ParameterAddress("CHAR", 1, 1239, 0, 5);

		public static ParameterAddress P1_1239_0_6 => new ParameterAddress("CHAR", 1, 1239, 0, 6);

		public static ParameterAddress P1_1239_0_7 => new ParameterAddress("CHAR", 1, 1239, 0, 7);

		public static ParameterAddress P1_1239_0_8 => new ParameterAddress("CHAR", 1, 1239, 0, 8);

		public static ParameterAddress P1_1239_0_9 => new ParameterAddress("CHAR", 1, 1239, 0, 9);

		public static ParameterAddress P1_1239_0_10 => new ParameterAddress("CHAR", 1, 1239, 0, 10);

		public static ParameterAddress P1_1239_0_11 => new ParameterAddress("CHAR", 1, 1239, 0, 11);

		public static ParameterAddress P1_1239_0_12 => new ParameterAddress("CHAR", 1, 1239, 0, 12);

		public static ParameterAddress P1_1239_0_13 => new ParameterAddress("CHAR", 1, 1239, 0, 13);

		public static ParameterAddress P1_1239_0_14 => new ParameterAddress("CHAR", 1, 1239, 0, 14);

		public static ParameterAddress P1_1239_0_15 => new ParameterAddress("CHAR", 1, 1239, 0, 15);

		public static ParameterAddress P1_1239_0_16 => new ParameterAddress("CHAR", 1, 1239, 0, 16);

		public static ParameterAddress P1_1239_0_17 => new ParameterAddress("CHAR", 1, 1239, 0, 17);

		public static ParameterAddress P1_1239_0_18 => new ParameterAddress("CHAR", 1, 1239, 0, 18);

		public static ParameterAddress P1_1239_0_19 => new ParameterAddress("CHAR", 1, 1239, 0, 19);

		public static ParameterAddress P1_1239_0_20 => new ParameterAddress("CHAR", 1, 1239, 0, 20);

		public static ParameterAddress P1_1239_0_21 => new ParameterAddress("CHAR", 1, 1239, 0, 21);

		public static ParameterAddress P1_1239_0_22 => new ParameterAddress("CHAR", 1, 1239, 0, 22);

		public static ParameterAddress P1_1239_0_23 => new ParameterAddress("CHAR", 1, 1239, 0, 23);

		public static ParameterAddress P1_1239_0_24 => new ParameterAddress("CHAR", 1, 1239, 0, 24);

		public static ParameterAddress P1_1239_0_25 => new ParameterAddress("CHAR", 1, 1239, 0, 25);

		public static ParameterAddress P1_1239_0_26 => new ParameterAddress("CHAR", 1, 1239, 0, 26);

		public static ParameterAddress P1_1239_0_27 => new ParameterAddress("CHAR", 1, 1239, 0, 27);

		public static ParameterAddress P1_1239_0_28 => new ParameterAddress("CHAR", 1, 1239, 0, 28);

		public static ParameterAddress P1_1239_0_29 => new ParameterAddress("CHAR", 1, 1239, 0, 29);

		public static ParameterAddress P1_1239_0_30 => new ParameterAddress("CHAR", 1, 1239, 0, 30);

		public static ParameterAddress P1_1239_0_31 => new ParameterAddress("CHAR", 1, 1239, 0, 31);

		public static ParameterAddress P1_1239_0_32 => new ParameterAddress("CHAR", 1, 1239, 0, 32);

		public static ParameterAddress P1_1239_0_33 => new ParameterAddress("CHAR", 1, 1239, 0, 33);

		public static ParameterAddress P1_1239_0_34 => new ParameterAddress("CHAR", 1, 1239, 0, 34);

		public static ParameterAddress P1_1239_0_35 => new ParameterAddress("CHAR", 1, 1239, 0, 35);

		public static ParameterAddress P1_1239_0_36 => new ParameterAddress("CHAR", 1, 1239, 0, 36);

		/// <summary>
		/// The four addresses 1240 to 1243 are single "UINT32" entries whose last two integers are
		/// both 0, unlike the indexed CHAR run above.
		/// </summary>
		public static ParameterAddress P1_1240_0_0 => new ParameterAddress("UINT32", 1, 1240, 0, 0);

		public static ParameterAddress P1_1241_0_0 => new ParameterAddress("UINT32", 1, 1241, 0, 0);

		public static ParameterAddress P1_1242_0_0 => new ParameterAddress("UINT32", 1, 1242, 0, 0);

		public static ParameterAddress P1_1243_0_0 => new ParameterAddress("UINT32", 1, 1243, 0, 0);

		/// <summary>
		/// Declaration order does not follow the second integer: after 1243 the table continues at
		/// 20. Each property is looked up by its own name, so reordering or inserting members does
		/// not change any returned address.
		/// </summary>
		public static ParameterAddress P1_20_0_0 => new ParameterAddress("FLOAT32", 1, 20, 0, 0);

		public static ParameterAddress P1_21_0_0 => new ParameterAddress("FLOAT32", 1, 21, 0, 0);

		public static ParameterAddress P1_22_0_0 => new ParameterAddress("FLOAT32", 1, 22, 0, 0);

		public static ParameterAddress P1_23_0_0 => new ParameterAddress("FLOAT32", 1, 23, 0, 0);

		/// <summary>
		/// The type string can also be a non-primitive-style name such as "BMStatus". It is handled
		/// exactly like "UINT32" or "CHAR", as plain text given to the constructor.
		/// </summary>
		public static ParameterAddress P1_24_0_0 => new ParameterAddress("BMStatus", 1, 24, 0, 0);

		public static ParameterAddress P1_25_0_0 => new ParameterAddress("BMStatus", 1, 25, 0, 0);

		public static ParameterAddress P1_26_0_0 => new ParameterAddress("BMStatus", 1, 26, 0, 0);

		public static ParameterAddress P1_27_0_0 => new ParameterAddress("BOOL", 1, 27, 0, 0);

		public static ParameterAddress P1_29_0_0 => new ParameterAddress("BMSelector", 1, 29, 0, 0);

		/// <summary>
		/// Seven-digit second integers appear in full in the name, so 1128052 yields
		/// P1_1128052_0_0. Shortening the name would break the name-to-arguments pattern that lets
		/// readers find an address by its numbers.
		/// </summary>
		public static ParameterAddress P1_1128052_0_0 => new ParameterAddress("UINT32", 1, 1128052, 0, 0);

		public static ParameterAddress P1_1128054_0_0 => new ParameterAddress("UINT32", 1, 1128054, 0, 0);

		public static ParameterAddress P1_1128055_0_0 => new ParameterAddress("UINT32", 1, 1128055, 0, 0);

		public static ParameterAddress P1_1128056_0_0 => new ParameterAddress("UINT32", 1, 1128056, 0, 0);

		/// <summary>
		/// The type changes from "UINT32" to "UINT16" for 1128057, 1128060 and 1128061. The second
		/// integers in this group are not consecutive.
		/// </summary>
		public static ParameterAddress P1_1128057_0_0 => new ParameterAddress("UINT16", 1, 1128057, 0, 0);

		public static ParameterAddress P1_1128060_0_0 => new ParameterAddress("UINT16", 1, 1128060, 0, 0);

		public static ParameterAddress P1_1128061_0_0 => new ParameterAddress("UINT16", 1, 1128061, 0, 0);

		public static ParameterAddress P1_730_0_0 => new ParameterAddress("UINT16", 1, 730, 0, 0);

		public static ParameterAddress P1_731_0_0 => new ParameterAddress("UINT16", 1, 731, 0, 0);

		/// <summary>
		/// Two addresses, 732 and 733, share the type string "C4smOpm". Either both should be
		/// edited together or each separately with care, since nothing links them besides the
		/// literal.
		/// </summary>
		public static ParameterAddress P1_732_0_0 => new ParameterAddress("C4smOpm", 1, 732, 0, 0);

		public static ParameterAddress P1_733_0_0 => new ParameterAddress("C4smOpm", 1, 733, 0, 0);

		public static ParameterAddress P1_734_0_0 => new ParameterAddress("UINT32", 1, 734, 0, 0);

		/// <summary>
		/// 735 uses "C4smState", while 736 to 738 share "C4smSubState". The same "C4smSubState"
		/// string is used again further down for 526782 and 11280055.
		/// </summary>
		public static ParameterAddress P1_735_0_0 => new ParameterAddress("C4smState", 1, 735, 0, 0);

		public static ParameterAddress P1_736_0_0 => new ParameterAddress("C4smSubState", 1, 736, 0, 0);

		public static ParameterAddress P1_737_0_0 => new ParameterAddress("C4smSubState", 1, 737, 0, 0);

		public static ParameterAddress P1_738_0_0 => new ParameterAddress("C4smSubState", 1, 738, 0, 0);

		public static ParameterAddress P1_12234_0_0 => new ParameterAddress("SINT08", 1, 12234, 0, 0);

		public static ParameterAddress P1_12235_0_0 => new ParameterAddress("SINT08", 1, 12235, 0, 0);

		/// <summary>
		/// "DiagnosisLevel" and "DiagnosisOptions" are distinct type strings, each used by exactly
		/// one address in this table.
		/// </summary>
		public static ParameterAddress P1_12236_0_0 => new ParameterAddress("DiagnosisLevel", 1, 12236, 0, 0);

		public static ParameterAddress P1_12237_0_0 => new ParameterAddress("DiagnosisOptions", 1, 12237, 0, 0);

		public static ParameterAddress P1_526782_0_0 => new ParameterAddress("C4smSubState", 1, 526782, 0, 0);

		/// <summary>
		/// 11280055 has eight digits and is different from 1128055 above, which is P1_1128055_0_0
		/// with type "UINT32". The two names differ by a single digit, so choosing the wrong one
		/// still compiles and silently returns a different address and type.
		/// </summary>
		public static ParameterAddress P1_11280055_0_0 => new ParameterAddress("C4smSubState", 1, 11280055, 0, 0);

		public static ParameterAddress P1_8111_0_0 => new ParameterAddress("FLOAT32", 1, 8111, 0, 0);

		public static ParameterAddress P1_8118_0_0 => new ParameterAddress("UINT08", 1, 8118, 0, 0);

		/// <summary>
		/// The 8119 run gives 17 "SINT08" addresses with the last integer running 0 to 16, matching
		/// the name suffix in the same way as the 1239 run.
		/// </summary>
		public static ParameterAddress P1_8119_0_0 => new ParameterAddress("SINT08", 1, 8119, 0, 0);

		public static ParameterAddress P1_8119_0_1 => new ParameterAddress("SINT08", 1, 8119, 0, 1);

		public static ParameterAddress P1_8119_0_2 => new ParameterAddress("SINT08", 1, 8119, 0, 2);

		public static ParameterAddress P1_8119_0_3 => new ParameterAddress("SINT08", 1, 8119, 0, 3);

		public static ParameterAddress P1_8119_0_4 => new ParameterAddress("SINT08", 1, 8119, 0, 4);

		public static ParameterAddress P1_8119_0_5 => new ParameterAddress("SINT08", 1, 8119, 0, 5);

		public static ParameterAddress P1_8119_0_6 => new ParameterAddress("SINT08", 1, 8119, 0, 6);

		public static ParameterAddress P1_8119_0_7 => new ParameterAddress("SINT08", 1, 8119, 0, 7);

		public static ParameterAddress P1_8119_0_8 => new ParameterAddress("SINT08", 1, 8119, 0, 8);

		public static ParameterAddress P1_8119_0_9 => new ParameterAddress("SINT08", 1, 8119, 0, 9);

		public static ParameterAddress P1_8119_0_10 => new ParameterAddress("SINT08", 1, 8119, 0, 10);

		public static ParameterAddress P1_8119_0_11 => new ParameterAddress("SINT08", 1, 8119, 0, 11);

		public static ParameterAddress P1_8119_0_12 => new ParameterAddress("SINT08", 1, 8119, 0, 12);

		public static ParameterAddress P1_8119_0_13 => new ParameterAddress("SINT08", 1, 8119, 0, 13);

		public static ParameterAddress P1_8119_0_14 => new ParameterAddress("SINT08", 1, 8119, 0, 14);

		public static ParameterAddress P1_8119_0_15 => new ParameterAddress("SINT08", 1, 8119, 0, 15);

		public static ParameterAddress P1_8119_0_16 => new ParameterAddress("SINT08", 1, 8119, 0, 16);

		/// <summary>
		/// The table ends with a single "SINT64" entry. Across every property here, the second
		/// constructor argument is 1 and the fourth is 0, and only the third and fifth integers and
		/// the type string vary.
		/// </summary>
		public static ParameterAddress P1_8130_0_0 => new ParameterAddress("SINT64", 1, 8130, 0, 0);
	}
}
