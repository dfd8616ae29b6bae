/*
 * Defines read-only static properties that each build a ParameterAddress from a type tag string
 * and four integers, with the third integer running from 710 to 713. Each property name encodes
 * its arguments: P0_A_B_C passes 0, A, B and C after the tag, so P0_711_1_31 builds ("CHAR", 0,
 * 711, 1, 31). Every entry uses the tag "CHAR" except the two 712 entries, which use "UINT32".
 * Each property is expression-bodied, so every read calls the constructor again. Nothing is cached
 * and the class keeps no state of its own, so reads need no particular order.
 */
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.CmmtAs.CommonLib
{
	public static partial class ParameterAddresses
	{

		/// <summary>
		/// The 710 entries with fourth argument 0 run only from last argument 10 through 14 here.
		/// That makes five entries before the fourth argument switches to 1.
		/// </summary>
		public static ParameterAddress P0_710_0_10 => new ParameterAddress("CHAR", 0, 710, 0, 10);

		/// <summary>
		/// Each read of a property like this one constructs a fresh ParameterAddress, so two reads
		/// are two separate constructions. A caller that needs one shared object must keep the
		/// returned reference itself.
		/// </summary>
		public static ParameterAddress P0_710_0_11 => new ParameterAddress("CHAR", 0, 710, 0, 11);

		public static ParameterAddress P0_710_0_12 => new ParameterAddress("CHAR", 0, 710, 0, 12);

		public static ParameterAddress P0_710_0_13 => new ParameterAddress("CHAR", 0, 710, 0, 13);

		public static ParameterAddress P0_710_0_14 => new ParameterAddress("CHAR", 0, 710, 0, 14);

		/// <summary>
		/// With fourth argument 1 the last argument restarts at 0 and runs to 14, giving fifteen
		/// entries, so 710 has twenty entries in all.
		/// </summary>
		public static ParameterAddress P0_710_1_0 => new ParameterAddress("CHAR", 0, 710, 1, 0);

		public static ParameterAddress P0_710_1_1 => new ParameterAddress("CHAR", 0, 710, 1, 1);

		public static ParameterAddress P0_710_1_2 => new ParameterAddress("CHAR", 0, 710, 1, 2);

		public static ParameterAddress P0_710_1_3 => new ParameterAddress("CHAR", 0, 710, 1, 3);

		public static ParameterAddress P0_710_1_4 => new ParameterAddress("CHAR", 0, 710, 1, 4);

		public static ParameterAddress P0_710_1_5 => new ParameterAddress("CHAR", 0, 710, 1, 5);

		public static ParameterAddress P0_710_1_6 => new ParameterAddress("CHAR", 0, 710, 1, 6);

		public static ParameterAddress P0_710_1_7 => new ParameterAddress("CHAR", 0, 710, 1, 7);

		public static ParameterAddress P0_710_1_8 => new ParameterAddress("CHAR", 0, 710, 1, 8);

		public static ParameterAddress P0_710_1_9 => new ParameterAddress("CHAR", 0, 710, 1, 9);

		public static ParameterAddress P0_710_1_10 => new ParameterAddress("CHAR", 0, 710, 1, 10);

		public static ParameterAddress P0_710_1_11 => new ParameterAddress("CHAR", 0, 710, 1, 11);

		public static ParameterAddress P0_710_1_12 => new ParameterAddress("CHAR", 0, 710, 1, 12);

		public static ParameterAddress P0_710_1_13 => new ParameterAddress("CHAR", 0, 710, 1, 13);

		/// <summary>
		/// Last 710 entry. The name and the argument list must stay in step, because callers pick
		/// an address by name and nothing checks that P0_710_1_14 really passes 710, 1 and 14.
		/// </summary>
		public static ParameterAddress P0_710_1_14 => new ParameterAddress("CHAR", 0, 710, 1, 14);


		/// <summary>
		/// 711 fills both values of the fourth argument, each with last argument 0 through 31. That
		/// is thirty-two entries per half and sixty-four in total, the largest group in the class.
		/// </summary>
		public static ParameterAddress P0_711_0_0 => new ParameterAddress("CHAR", 0, 711, 0, 0);

		public static ParameterAddress P0_711_0_1 => new ParameterAddress("CHAR", 0, 711, 0, 1);

		public static ParameterAddress P0_711_0_2 => new ParameterAddress("CHAR", 0, 711, 0, 2);

		public static ParameterAddress P0_711_0_3 => new ParameterAddress("CHAR", 0, 711, 0, 3);

		public static ParameterAddress P0_711_0_4 => new ParameterAddress("CHAR", 0, 711, 0, 4);

		public static ParameterAddress P0_711_0_5 => new ParameterAddress("CHAR", 0, 711, 0, 5);

		public static ParameterAddress P0_711_0_6 => new ParameterAddress("CHAR", 0, 711, 0, 6);

		public static ParameterAddress P0_711_0_7 => new ParameterAddress("CHAR", 0, 711, 0, 7);

		public static ParameterAddress P0_711_0_8 => new ParameterAddress("CHAR", 0, 711, 0, 8);

		public static ParameterAddress P0_711_0_9 => new ParameterAddress("CHAR", 0, 711, 0, 9);

		public static ParameterAddress P0_711_0_10 => new ParameterAddress("CHAR", 0, 711, 0, 10);

		public static ParameterAddress P0_711_0_11 => new ParameterAddress("CHAR", 0, 711, 0, 11);

		public static ParameterAddress P0_711_0_12 => new ParameterAddress("CHAR", 0, 711, 0, 12);

		public static ParameterAddress P0_711_0_13 => new ParameterAddress("CHAR", 0, 711, 0, 13);

		public static ParameterAddress P0_711_0_14 => new ParameterAddress("CHAR", 0, 711, 0, 14);

		public static ParameterAddress P0_711_0_15 => new ParameterAddress("CHAR", 0, 711, 0, 15);

		public static ParameterAddress P0_711_0_16 => new ParameterAddress("CHAR", 0, 711, 0, 16);

		public static ParameterAddress P0_711_0_17 => new ParameterAddress("CHAR", 0, 711, 0, 17);

		public static ParameterAddress P0_711_0_18 => new ParameterAddress("CHAR", 0, 711, 0, 18);

		public static ParameterAddress P0_711_0_19 => new ParameterAddress("CHAR", 0, 711, 0, 19);

		public static ParameterAddress P0_711_0_20 => new ParameterAddress("CHAR", 0, 711, 0, 20);

		public static ParameterAddress P0_711_0_21 => new ParameterAddress("CHAR", 0, 711, 0, 21);

		public static ParameterAddress P0_711_0_22 => new ParameterAddress("CHAR", 0, 711, 0, 22);

		public static ParameterAddress P0_711_0_23 => new ParameterAddress("CHAR", 0, 711, 0, 23);

		public static ParameterAddress P0_711_0_24 => new ParameterAddress("CHAR", 0, 711, 0, 24);

		public static ParameterAddress P0_711_0_25 => new ParameterAddress("CHAR", 0, 711, 0, 25);

		public static ParameterAddress P0_711_0_26 => new ParameterAddress("CHAR", 0, 711, 0, 26);

		public static ParameterAddress P0_711_0_27 => new ParameterAddress("CHAR", 0, 711, 0, 27);

		public static ParameterAddress P0_711_0_28 => new ParameterAddress("CHAR", 0, 711, 0, 28);

		public static ParameterAddress P0_711_0_29 => new ParameterAddress("CHAR", 0, 711, 0, 29);

		public static ParameterAddress P0_711_0_30 => new ParameterAddress("CHAR", 0, 711, 0, 30);

		public static ParameterAddress P0_711_0_31 => new ParameterAddress("CHAR", 0, 711, 0, 31);

		/// <summary>
		/// The second half of 711 mirrors the first, and only the fourth argument changes from 0 to
		/// 1. For example, P0_711_1_0 yields ("CHAR", 0, 711, 1, 0), while P0_711_0_0 yields
		/// ("CHAR", 0, 711, 0, 0).
		/// </summary>
		public static ParameterAddress P0_711_1_0 => new ParameterAddress("CHAR", 0, 711, 1, 0);

		public static ParameterAddress P0_711_1_1 => new ParameterAddress("CHAR", 0, 711, 1, 1);

		public static ParameterAddress P0_711_1_2 => new ParameterAddress("CHAR", 0, 711, 1, 2);

		public static ParameterAddress P0_711_1_3 => new ParameterAddress("CHAR", 0, 711, 1, 3);

		public static ParameterAddress P0_711_1_4 => new ParameterAddress("CHAR", 0, 711, 1, 4);

		public static ParameterAddress P0_711_1_5 => new ParameterAddress("CHAR", 0, 711, 1, 5);

		public static ParameterAddress P0_711_1_6 => new ParameterAddress("CHAR", 0, 711, 1, 6);

		public static ParameterAddress P0_711_1_7 => new ParameterAddress("CHAR", 0, 711, 1, 7);

		public static ParameterAddress P0_711_1_8 => new ParameterAddress("CHAR", 0, 711, 1, 8);

		public static ParameterAddress P0_711_1_9 => new ParameterAddress("CHAR", 0, 711, 1, 9);

		public static ParameterAddress P0_711_1_10 => new ParameterAddress("CHAR", 0, 711, 1, 10);

		public static ParameterAddress P0_711_1_11 => new ParameterAddress("CHAR", 0, 711, 1, 11);

		public static ParameterAddress P0_711_1_12 => new ParameterAddress("CHAR", 0, 711, 1, 12);

		public static ParameterAddress P0_711_1_13 => new ParameterAddress("CHAR", 0, 711, 1, 13);

		public static ParameterAddress P0_711_1_14 => new ParameterAddress("CHAR", 0, 711, 1, 14);

		public static ParameterAddress P0_711_1_15 => new ParameterAddress("CHAR", 0, 711, 1, 15);

		public static ParameterAddress P0_711_1_16 => new ParameterAddress("CHAR", 0, 711, 1, 16);

		public static ParameterAddress P0_711_1_17 => new ParameterAddress("CHAR", 0, 711, 1, 17);

		public static ParameterAddress P0_711_1_18 => new ParameterAddress("CHAR", 0, 711, 1, 18);

		public static ParameterAddress P0_711_1_19 => new ParameterAddress("CHAR", 0, 711, 1, 19);

		public static ParameterAddress P0_711_1_20 => new ParameterAddress("CHAR", 0, 711, 1, 20);

		public static ParameterAddress P0_711_1_21 => new ParameterAddress("CHAR", 0, 711, 1, 21);

		public static ParameterAddress P0_711_1_22 => new ParameterAddress("CHAR", 0, 711, 1, 22);

		public static ParameterAddress P0_711_1_23 => new ParameterAddress("CHAR", 0, 711, 1, 23);

		public static ParameterAddress P0_711_1_24 => new ParameterAddress("CHAR", 0, 711, 1, 24);

		public static ParameterAddress P0_711_1_25 => new ParameterAddress("CHAR", 0, 711, 1, 25);

		public static ParameterAddress P0_711_1_26 => new ParameterAddress("CHAR", 0, 711, 1, 26);

		public static ParameterAddress P0_711_1_27 => new ParameterAddress("CHAR", 0, 711, 1, 27);

		public static ParameterAddress P0_711_1_28 => new ParameterAddress("CHAR", 0, 711, 1, 28);

		public static ParameterAddress P0_711_1_29 => new ParameterAddress("CHAR", 0, 711, 1, 29);

		public static ParameterAddress P0_711_1_30 => new ParameterAddress("CHAR", 0, 711, 1, 30);

		/// <summary>
		/// 31 is the highest last argument used in this class. Adding an address beyond it means
		/// writing a new property that follows the same name-to-argument pattern.
		/// </summary>
		public static ParameterAddress P0_711_1_31 => new ParameterAddress("CHAR", 0, 711, 1, 31);


		/// <summary>
		/// These are the only entries with the tag "UINT32". Each fourth-argument value of 712 has
		/// just last argument 0, not a run of consecutive indices.
		/// </summary>
		public static ParameterAddress P0_712_0_0 => new ParameterAddress("UINT32", 0, 712, 0, 0);

		/// <summary>
		/// Identical to the entry above except that the fourth argument is 1.
		/// </summary>
		public static ParameterAddress P0_712_1_0 => new ParameterAddress("UINT32", 0, 712, 1, 0);


		/// <summary>
		/// 713 uses only fourth argument 0, with last argument 0 through 14, fifteen entries, and
		/// returns to the "CHAR" tag.
		/// </summary>
		public static ParameterAddress P0_713_0_0 => new ParameterAddress("CHAR", 0, 713, 0, 0);

		public static ParameterAddress P0_713_0_1 => new ParameterAddress("CHAR", 0, 713, 0, 1);

		public static ParameterAddress P0_713_0_2 => new ParameterAddress("CHAR", 0, 713, 0, 2);

		public static ParameterAddress P0_713_0_3 => new ParameterAddress("CHAR", 0, 713, 0, 3);

		public static ParameterAddress P0_713_0_4 => new ParameterAddress("CHAR", 0, 713, 0, 4);

		public static ParameterAddress P0_713_0_5 => new ParameterAddress("CHAR", 0, 713, 0, 5);

		public static ParameterAddress P0_713_0_6 => new ParameterAddress("CHAR", 0, 713, 0, 6);

		public static ParameterAddress P0_713_0_7 => new ParameterAddress("CHAR", 0, 713, 0, 7);

		public static ParameterAddress P0_713_0_8 => new ParameterAddress("CHAR", 0, 713, 0, 8);

		public static ParameterAddress P0_713_0_9 => new ParameterAddress("CHAR", 0, 713, 0, 9);

		public static ParameterAddress P0_713_0_10 => new ParameterAddress("CHAR", 0, 713, 0, 10);

		public static ParameterAddress P0_713_0_11 => new ParameterAddress("CHAR", 0, 713, 0, 11);

		public static ParameterAddress P0_713_0_12 => new ParameterAddress("CHAR", 0, 713, 0, 12);

		public static ParameterAddress P0_713_0_13 => new ParameterAddress("CHAR", 0, 713, 0, 13);

		/// <summary>
		/// Final property. The class defines 101 addresses in total: twenty for 710, sixty-four for
		/// 711, two for 712 and fifteen for 713.
		/// </summary>
		public static ParameterAddress P0_713_0_14 => new ParameterAddress("CHAR", 0, 713, 0, 14);
	}
}
