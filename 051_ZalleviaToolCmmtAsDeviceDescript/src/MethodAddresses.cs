/*
 * Holds a fixed catalogue of three-part method addresses in two parallel forms: text constants
 * written as the letter M, then three numbers joined by dots, and static properties that build the
 * matching MethodAddress from the same three integers. "M0.30.1", for example, pairs with M0_30_1,
 * which returns new MethodAddress(0, 30, 1). Nothing links the two lists in code, and the class
 * keeps no state. Callers that hold a textual address can use the constants, and callers that need
 * the object can use the properties, with no call order required. The using directive brings in
 * the namespace that the MethodAddress type is taken from here.
 */
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.CmmtAs.DeviceDescription
{
	/// <summary>
	/// Static class, so it can't be instantiated or subclassed; its members are reached through the
	/// class name. Each text constant in the first region has a property in the second region with
	/// the same name minus the AddressString suffix, and the two regions list them in the same
	/// order. Adding an address means adding both members by hand and keeping the digits identical
	/// in the string and in the constructor arguments, since nothing checks that they agree.
	/// </summary>
	public static class MethodAddresses
	{
		#region Constants
		/// <summary>
		/// These are const fields, so the compiler copies each literal into every assembly that
		/// reads it. Changing a value here does not reach an already built caller until that caller
		/// is recompiled against the new value. The digits between the dots match the three
		/// constructor arguments of the property with the same stem, so this one pairs with new
		/// MethodAddress(0, 1, 0).
		/// </summary>
		public const string M0_1_0_AddressString = "M0.1.0";
		public const string M0_1000_0_AddressString = "M0.1000.0";
		public const string M0_1001_0_AddressString = "M0.1001.0";
		/// <summary>
		/// The list is ordered by comparing the strings character by character, not by numeric
		/// value. That is why "M0.10050.0" comes before "M0.100501.0", which comes before
		/// "M0.10301.0", and why "M0.1120.0" only appears after the whole 1033xx run. A new entry
		/// put in by this rule keeps the regions aligned. Sorting by number instead would move
		/// these lines but would not change what any member returns.
		/// </summary>
		public const string M0_10050_0_AddressString = "M0.10050.0";
		public const string M0_100501_0_AddressString = "M0.100501.0";
		public const string M0_10301_0_AddressString = "M0.10301.0";
		public const string M0_10320_0_AddressString = "M0.10320.0";
		public const string M0_103300_0_AddressString = "M0.103300.0";
		public const string M0_103301_0_AddressString = "M0.103301.0";
		public const string M0_103302_0_AddressString = "M0.103302.0";
		public const string M0_103303_0_AddressString = "M0.103303.0";
		public const string M0_103304_0_AddressString = "M0.103304.0";
		public const string M0_103307_0_AddressString = "M0.103307.0";
		public const string M0_103308_0_AddressString = "M0.103308.0";
		public const string M0_103310_0_AddressString = "M0.103310.0";
		public const string M0_103311_0_AddressString = "M0.103311.0";
		public const string M0_103312_0_AddressString = "M0.103312.0";
		public const string M0_103313_0_AddressString = "M0.103313.0";
		/// <summary>
		/// The 112x and 113x codes follow after every five- and six-digit code that starts with 10.
		/// Under the ordering used here, the character after "M0.11" or "M0.10" decides the place,
		/// not the count of digits.
		/// </summary>
		public const string M0_1120_0_AddressString = "M0.1120.0";
		public const string M0_1121_0_AddressString = "M0.1121.0";
		public const string M0_1122_0_AddressString = "M0.1122.0";
		public const string M0_1123_0_AddressString = "M0.1123.0";
		public const string M0_11241_0_AddressString = "M0.11241.0";
		public const string M0_11242_0_AddressString = "M0.11242.0";
		public const string M0_11243_0_AddressString = "M0.11243.0";
		public const string M0_11244_0_AddressString = "M0.11244.0";
		public const string M0_11245_0_AddressString = "M0.11245.0";
		public const string M0_11246_0_AddressString = "M0.11246.0";
		public const string M0_1130_0_AddressString = "M0.1130.0";
		public const string M0_1131_0_AddressString = "M0.1131.0";
		public const string M0_1132_0_AddressString = "M0.1132.0";
		public const string M0_1133_0_AddressString = "M0.1133.0";
		public const string M0_1134_0_AddressString = "M0.1134.0";
		public const string M0_1135_0_AddressString = "M0.1135.0";
		public const string M0_1136_0_AddressString = "M0.1136.0";
		/// <summary>
		/// "M0.13612.0" sits between "M0.1136.0" and "M0.160.0". In the text comparison, the
		/// character after "M0.1" decides first: 1 is less than 3 and 3 is less than 6, whatever
		/// the total length of the number.
		/// </summary>
		public const string M0_13612_0_AddressString = "M0.13612.0";
		public const string M0_160_0_AddressString = "M0.160.0";
		public const string M0_161_0_AddressString = "M0.161.0";
		public const string M0_167_0_AddressString = "M0.167.0";
		/// <summary>
		/// Single-digit middle numbers such as 2, 3 and 4 appear after 167 and before 23425 or 30.
		/// This shows again that the ordering is textual, and a reader scanning for a number must
		/// not expect numeric order.
		/// </summary>
		public const string M0_2_0_AddressString = "M0.2.0";
		public const string M0_23425_0_AddressString = "M0.23425.0";
		public const string M0_3_0_AddressString = "M0.3.0";
		public const string M0_30_0_AddressString = "M0.30.0";
		/// <summary>
		/// This is the only address in the M0 group whose last number is not zero. It shares its
		/// middle number 30 with the entry above, so the two strings differ only after the last
		/// dot. The same holds for the pair of properties built from them.
		/// </summary>
		public const string M0_30_1_AddressString = "M0.30.1";
		public const string M0_31_0_AddressString = "M0.31.0";
		public const string M0_34_0_AddressString = "M0.34.0";
		public const string M0_35_0_AddressString = "M0.35.0";
		public const string M0_4_0_AddressString = "M0.4.0";
		public const string M0_4700_0_AddressString = "M0.4700.0";
		public const string M0_55_0_AddressString = "M0.55.0";
		public const string M0_56_0_AddressString = "M0.56.0";
		public const string M0_568_0_AddressString = "M0.568.0";
		public const string M0_569_0_AddressString = "M0.569.0";
		public const string M0_570_0_AddressString = "M0.570.0";
		public const string M0_571_0_AddressString = "M0.571.0";
		public const string M0_573_0_AddressString = "M0.573.0";
		public const string M0_574_0_AddressString = "M0.574.0";
		public const string M0_680_0_AddressString = "M0.680.0";
		public const string M0_681_0_AddressString = "M0.681.0";
		public const string M0_682_0_AddressString = "M0.682.0";
		public const string M0_683_0_AddressString = "M0.683.0";
		public const string M0_684_0_AddressString = "M0.684.0";
		public const string M0_685_0_AddressString = "M0.685.0";
		public const string M0_686_0_AddressString = "M0.686.0";
		public const string M0_687_0_AddressString = "M0.687.0";
		public const string M0_688_0_AddressString = "M0.688.0";
		public const string M0_689_0_AddressString = "M0.689.0";
		public const string M0_690_0_AddressString = "M0.690.0";
		/// <summary>
		/// Each string must match its property's arguments exactly. The text form is not parsed or
		/// checked anywhere in this class, so a typo here would give a constant that disagrees with
		/// M0_77777_0 without any error.
		/// </summary>
		public const string M0_77777_0_AddressString = "M0.77777.0";
		public const string M0_9010_0_AddressString = "M0.9010.0";
		public const string M0_9011_0_AddressString = "M0.9011.0";
		public const string M0_9311_0_AddressString = "M0.9311.0";
		public const string M0_9312_0_AddressString = "M0.9312.0";
		public const string M0_9313_0_AddressString = "M0.9313.0";
		public const string M0_960_0_AddressString = "M0.960.0";
		/// <summary>
		/// Entries from here to the end of the constants start with M1 rather than M0, and the
		/// matching properties pass 1 as the first constructor argument. In both regions the first
		/// number is only ever 0 or 1.
		/// </summary>
		public const string M1_10101_0_AddressString = "M1.10101.0";
		public const string M1_10102_0_AddressString = "M1.10102.0";
		public const string M1_10105_0_AddressString = "M1.10105.0";
		public const string M1_10106_0_AddressString = "M1.10106.0";
		public const string M1_10107_0_AddressString = "M1.10107.0";
		public const string M1_10108_0_AddressString = "M1.10108.0";
		public const string M1_10109_0_AddressString = "M1.10109.0";
		public const string M1_10110_0_AddressString = "M1.10110.0";
		public const string M1_10111_0_AddressString = "M1.10111.0";
		public const string M1_10112_0_AddressString = "M1.10112.0";
		public const string M1_10113_0_AddressString = "M1.10113.0";
		public const string M1_10114_0_AddressString = "M1.10114.0";
		public const string M1_10115_0_AddressString = "M1.10115.0";
		public const string M1_10118_0_AddressString = "M1.10118.0";
		public const string M1_10119_0_AddressString = "M1.10119.0";
		public const string M1_10120_0_AddressString = "M1.10120.0";
		public const string M1_10121_0_AddressString = "M1.10121.0";
		public const string M1_10130_0_AddressString = "M1.10130.0";
		public const string M1_103305_0_AddressString = "M1.103305.0";
		public const string M1_103306_0_AddressString = "M1.103306.0";
		public const string M1_103314_0_AddressString = "M1.103314.0";
		public const string M1_103315_0_AddressString = "M1.103315.0";
		/// <summary>
		/// Like the M0.30 pair, these two addresses differ only in the last number, 0 versus 1. The
		/// properties M1_112738_0 and M1_112738_1 build (1, 112738, 0) and (1, 112738, 1).
		/// </summary>
		public const string M1_112738_0_AddressString = "M1.112738.0";
		public const string M1_112738_1_AddressString = "M1.112738.1";
		/// <summary>
		/// Another pair sharing the middle number 113038 and differing in the last number. It keeps
		/// the same textual place, before "M1.113100.0".
		/// </summary>
		public const string M1_113038_0_AddressString = "M1.113038.0";
		public const string M1_113038_1_AddressString = "M1.113038.1";
		public const string M1_113100_0_AddressString = "M1.113100.0";
		public const string M1_115_0_AddressString = "M1.115.0";
		public const string M1_308010_0_AddressString = "M1.308010.0";
		public const string M1_308011_0_AddressString = "M1.308011.0";
		public const string M1_308012_0_AddressString = "M1.308012.0";
		public const string M1_308014_0_AddressString = "M1.308014.0";
		public const string M1_64812_0_AddressString = "M1.64812.0";
		public const string M1_66104_0_AddressString = "M1.66104.0";
		public const string M1_840_0_AddressString = "M1.840.0";
		public const string M1_841_0_AddressString = "M1.841.0";
		public const string M1_85601_0_AddressString = "M1.85601.0";
		/// <summary>
		/// This is the last constant. It lines up with the last property, M1_860_0, so the two
		/// regions hold the same number of members.
		/// </summary>
		public const string M1_860_0_AddressString = "M1.860.0";
		#endregion

		#region Properties
		/// <summary>
		/// Each property is expression-bodied, so its getter runs the constructor again on every
		/// read rather than returning a value stored once. Two reads of the same property give two
		/// separately constructed MethodAddress values. Whether they compare equal depends on how
		/// MethodAddress defines equality, which this class does not set. Caching the result in a
		/// local avoids the repeated construction in tight loops.
		/// </summary>
		public static MethodAddress M0_1_0 => new MethodAddress(0, 1, 0);
		public static MethodAddress M0_1000_0 => new MethodAddress(0, 1000, 0);
		public static MethodAddress M0_1001_0 => new MethodAddress(0, 1001, 0);
		/// <summary>
		/// The arguments repeat the digits of the constant with the same stem, here 0, 10050 and 0
		/// from "M0.10050.0". Editing one without the other makes the text and object forms name
		/// different addresses.
		/// </summary>
		public static MethodAddress M0_10050_0 => new MethodAddress(0, 10050, 0);
		public static MethodAddress M0_100501_0 => new MethodAddress(0, 100501, 0);
		public static MethodAddress M0_10301_0 => new MethodAddress(0, 10301, 0);
		public static MethodAddress M0_10320_0 => new MethodAddress(0, 10320, 0);
		/// <summary>
		/// Six-digit middle numbers such as 103300 are passed as plain integer literals. Their size
		/// is limited only by the type of the MethodAddress constructor parameter. They are not
		/// checked or range-limited in this class.
		/// </summary>
		public static MethodAddress M0_103300_0 => new MethodAddress(0, 103300, 0);
		public static MethodAddress M0_103301_0 => new MethodAddress(0, 103301, 0);
		public static MethodAddress M0_103302_0 => new MethodAddress(0, 103302, 0);
		public static MethodAddress M0_103303_0 => new MethodAddress(0, 103303, 0);
		public static MethodAddress M0_103304_0 => new MethodAddress(0, 103304, 0);
		public static MethodAddress M0_103307_0 => new MethodAddress(0, 103307, 0);
		public static MethodAddress M0_103308_0 => new MethodAddress(0, 103308, 0);
		public static MethodAddress M0_103310_0 => new MethodAddress(0, 103310, 0);
		public static MethodAddress M0_103311_0 => new MethodAddress(0, 103311, 0);
		public static MethodAddress M0_103312_0 => new MethodAddress(0, 103312, 0);
		public static MethodAddress M0_103313_0 => new MethodAddress(0, 103313, 0);
		public static MethodAddress M0_1120_0 => new MethodAddress(0, 1120, 0);
		public static MethodAddress M0_1121_0 => new MethodAddress(0, 1121, 0);
		public static MethodAddress M0_1122_0 => new MethodAddress(0, 1122, 0);
		public static MethodAddress M0_1123_0 => new MethodAddress(0, 1123, 0);
		public static MethodAddress M0_11241_0 => new MethodAddress(0, 11241, 0);
		public static MethodAddress M0_11242_0 => new MethodAddress(0, 11242, 0);
		public static MethodAddress M0_11243_0 => new MethodAddress(0, 11243, 0);
		public static MethodAddress M0_11244_0 => new MethodAddress(0, 11244, 0);
		public static MethodAddress M0_11245_0 => new MethodAddress(0, 11245, 0);
		public static MethodAddress M0_11246_0 => new MethodAddress(0, 11246, 0);
		public static MethodAddress M0_1130_0 => new MethodAddress(0, 1130, 0);
		public static MethodAddress M0_1131_0 => new MethodAddress(0, 1131, 0);
		public static MethodAddress M0_1132_0 => new MethodAddress(0, 1132, 0);
		public static MethodAddress M0_1133_0 => new MethodAddress(0, 1133, 0);
		public static MethodAddress M0_1134_0 => new MethodAddress(0, 1134, 0);
		public static MethodAddress M0_1135_0 => new MethodAddress(0, 1135, 0);
		public static MethodAddress M0_1136_0 => new MethodAddress(0, 1136, 0);
		public static MethodAddress M0_13612_0 => new MethodAddress(0, 13612, 0);
		public static MethodAddress M0_160_0 => new MethodAddress(0, 160, 0);
		public static MethodAddress M0_161_0 => new MethodAddress(0, 161, 0);
		public static MethodAddress M0_167_0 => new MethodAddress(0, 167, 0);
		public static MethodAddress M0_2_0 => new MethodAddress(0, 2, 0);
		public static MethodAddress M0_23425_0 => new MethodAddress(0, 23425, 0);
		public static MethodAddress M0_3_0 => new MethodAddress(0, 3, 0);
		public static MethodAddress M0_30_0 => new MethodAddress(0, 30, 0);
		/// <summary>
		/// Builds (0, 30, 1), the one M0 property whose third argument is 1. Its sibling M0_30_0
		/// differs only there.
		/// </summary>
		public static MethodAddress M0_30_1 => new MethodAddress(0, 30, 1);
		public static MethodAddress M0_31_0 => new MethodAddress(0, 31, 0);
		public static MethodAddress M0_34_0 => new MethodAddress(0, 34, 0);
		public static MethodAddress M0_35_0 => new MethodAddress(0, 35, 0);
		public static MethodAddress M0_4_0 => new MethodAddress(0, 4, 0);
		public static MethodAddress M0_4700_0 => new MethodAddress(0, 4700, 0);
		public static MethodAddress M0_55_0 => new MethodAddress(0, 55, 0);
		public static MethodAddress M0_56_0 => new MethodAddress(0, 56, 0);
		public static MethodAddress M0_568_0 => new MethodAddress(0, 568, 0);
		public static MethodAddress M0_569_0 => new MethodAddress(0, 569, 0);
		public static MethodAddress M0_570_0 => new MethodAddress(0, 570, 0);
		public static MethodAddress M0_571_0 => new MethodAddress(0, 571, 0);
		public static MethodAddress M0_573_0 => new MethodAddress(0, 573, 0);
		public static MethodAddress M0_574_0 => new MethodAddress(0, 574, 0);
		public static MethodAddress M0_680_0 => new MethodAddress(0, 680, 0);
		public static MethodAddress M0_681_0 => new MethodAddress(0, 681, 0);
		public static MethodAddress M0_682_0 => new MethodAddress(0, 682, 0);
		public static MethodAddress M0_683_0 => new MethodAddress(0, 683, 0);
		public static MethodAddress M0_684_0 => new MethodAddress(0, 684, 0);
		public static MethodAddress M0_685_0 => new MethodAddress(0, 685, 0);
		public static MethodAddress M0_686_0 => new MethodAddress(0, 686, 0);
		public static MethodAddress M0_687_0 => new MethodAddress(0, 687, 0);
		public static MethodAddress M0_688_0 => new MethodAddress(0, 688, 0);
		public static MethodAddress M0_689_0 => new MethodAddress(0, 689, 0);
		public static MethodAddress M0_690_0 => new MethodAddress(0, 690, 0);
		/// <summary>
		/// Like every property, this returns a new instance from the literal arguments and reads no
		/// other member. Reordering the lines or inserting new properties does not change any
		/// returned value.
		/// </summary>
		public static MethodAddress M0_77777_0 => new MethodAddress(0, 77777, 0);
		public static MethodAddress M0_9010_0 => new MethodAddress(0, 9010, 0);
		public static MethodAddress M0_9011_0 => new MethodAddress(0, 9011, 0);
		public static MethodAddress M0_9311_0 => new MethodAddress(0, 9311, 0);
		public static MethodAddress M0_9312_0 => new MethodAddress(0, 9312, 0);
		public static MethodAddress M0_9313_0 => new MethodAddress(0, 9313, 0);
		public static MethodAddress M0_960_0 => new MethodAddress(0, 960, 0);
		/// <summary>
		/// Start of the properties whose first argument is 1. Each pairs with an M1 text constant
		/// and keeps the same textual ordering as the constants.
		/// </summary>
		public static MethodAddress M1_10101_0 => new MethodAddress(1, 10101, 0);
		public static MethodAddress M1_10102_0 => new MethodAddress(1, 10102, 0);
		public static MethodAddress M1_10105_0 => new MethodAddress(1, 10105, 0);
		public static MethodAddress M1_10106_0 => new MethodAddress(1, 10106, 0);
		public static MethodAddress M1_10107_0 => new MethodAddress(1, 10107, 0);
		public static MethodAddress M1_10108_0 => new MethodAddress(1, 10108, 0);
		public static MethodAddress M1_10109_0 => new MethodAddress(1, 10109, 0);
		public static MethodAddress M1_10110_0 => new MethodAddress(1, 10110, 0);
		public static MethodAddress M1_10111_0 => new MethodAddress(1, 10111, 0);
		public static MethodAddress M1_10112_0 => new MethodAddress(1, 10112, 0);
		public static MethodAddress M1_10113_0 => new MethodAddress(1, 10113, 0);
		public static MethodAddress M1_10114_0 => new MethodAddress(1, 10114, 0);
		public static MethodAddress M1_10115_0 => new MethodAddress(1, 10115, 0);
		public static MethodAddress M1_10118_0 => new MethodAddress(1, 10118, 0);
		public static MethodAddress M1_10119_0 => new MethodAddress(1, 10119, 0);
		public static MethodAddress M1_10120_0 => new MethodAddress(1, 10120, 0);
		public static MethodAddress M1_10121_0 => new MethodAddress(1, 10121, 0);
		public static MethodAddress M1_10130_0 => new MethodAddress(1, 10130, 0);
		public static MethodAddress M1_103305_0 => new MethodAddress(1, 103305, 0);
		public static MethodAddress M1_103306_0 => new MethodAddress(1, 103306, 0);
		public static MethodAddress M1_103314_0 => new MethodAddress(1, 103314, 0);
		public static MethodAddress M1_103315_0 => new MethodAddress(1, 103315, 0);
		public static MethodAddress M1_112738_0 => new MethodAddress(1, 112738, 0);
		/// <summary>
		/// Builds (1, 112738, 1), the second of the two entries that share the middle number
		/// 112738.
		/// </summary>
		public static MethodAddress M1_112738_1 => new MethodAddress(1, 112738, 1);
		public static MethodAddress M1_113038_0 => new MethodAddress(1, 113038, 0);
		/// <summary>
		/// Builds (1, 113038, 1), the partner of M1_113038_0 above. It differs only in the last
		/// argument.
		/// </summary>
		public static MethodAddress M1_113038_1 => new MethodAddress(1, 113038, 1);
		public static MethodAddress M1_113100_0 => new MethodAddress(1, 113100, 0);
		public static MethodAddress M1_115_0 => new MethodAddress(1, 115, 0);
		public static MethodAddress M1_308010_0 => new MethodAddress(1, 308010, 0);
		public static MethodAddress M1_308011_0 => new MethodAddress(1, 308011, 0);
		public static MethodAddress M1_308012_0 => new MethodAddress(1, 308012, 0);
		public static MethodAddress M1_308014_0 => new MethodAddress(1, 308014, 0);
		public static MethodAddress M1_64812_0 => new MethodAddress(1, 64812, 0);
		public static MethodAddress M1_66104_0 => new MethodAddress(1, 66104, 0);
		public static MethodAddress M1_840_0 => new MethodAddress(1, 840, 0);
		public static MethodAddress M1_841_0 => new MethodAddress(1, 841, 0);
		public static MethodAddress M1_85601_0 => new MethodAddress(1, 85601, 0);
		/// <summary>
		/// This is the last property and matches the last constant, "M1.860.0". Anything added
		/// after it should also get a constant after that line to keep the two regions in step.
		/// </summary>
		public static MethodAddress M1_860_0 => new MethodAddress(1, 860, 0);
		#endregion
	}
}
