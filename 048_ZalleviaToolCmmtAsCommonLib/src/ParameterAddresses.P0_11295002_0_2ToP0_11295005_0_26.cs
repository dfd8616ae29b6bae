/*
 * Exposes a fixed table of ParameterAddress values as static read-only properties, each of which
 * builds and returns a new ParameterAddress from five constant arguments whenever it is read.
 * Callers reach an address by name instead of repeating the constructor arguments, and the name
 * spells out four of those arguments: P0_A_0_B stands for ("CHAR", 0, A, 0, B). No state is shared
 * between properties and no call order matters, since every getter is independent and reads no
 * field. The 98 properties here fall into four runs by third argument, 11295002 through 11295005,
 * each counting its last argument upward by one.
 */
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.CmmtAs.CommonLib
{
	public static partial class ParameterAddresses
	{
		/// <summary>
		/// Because the getter uses new on every access, reading P0_11295002_0_2 twice yields two
		/// separately constructed ParameterAddress values, so code that needs one shared instance
		/// must store the result itself rather than expect the property to cache it. Every entry in
		/// this file passes the same first argument "CHAR" and 0 for both the second and fourth
		/// arguments, so only the third and fifth vary. This first run, for 11295002, begins at a
		/// last argument of 2 instead of 0 and climbs to 32, giving 31 properties.
		/// </summary>
		public static ParameterAddress P0_11295002_0_2 { get => new ParameterAddress("CHAR", 0, 11295002, 0, 2); }
		public static ParameterAddress P0_11295002_0_3 { get => new ParameterAddress("CHAR", 0, 11295002, 0, 3); }
		public static ParameterAddress P0_11295002_0_4 { get => new ParameterAddress("CHAR", 0, 11295002, 0, 4); }
		public static ParameterAddress P0_11295002_0_5 { get => new ParameterAddress("CHAR", 0, 11295002, 0, 5); }
		public static ParameterAddress P0_11295002_0_6 { get => new ParameterAddress("CHAR", 0, 11295002, 0, 6); }
		public static ParameterAddress P0_11295002_0_7 { get => new ParameterAddress("CHAR", 0, 11295002, 0, 7); }
		public static ParameterAddress P0_11295002_0_8 { get => new ParameterAddress("CHAR", 0, 11295002, 0, 8); }
		public static ParameterAddress P0_11295002_0_9 { get => new ParameterAddress("CHAR", 0, 11295002, 0, 9); }
		public static ParameterAddress P0_11295002_0_10 { get => new ParameterAddress("CHAR", 0, 11295002, 0, 10); }
		public static ParameterAddress P0_11295002_0_11 { get => new ParameterAddress("CHAR", 0, 11295002, 0, 11); }
		public static ParameterAddress P0_11295002_0_12 { get => new ParameterAddress("CHAR", 0, 11295002, 0, 12); }
		public static ParameterAddress P0_11295002_0_13 { get => new ParameterAddress("CHAR", 0, 11295002, 0, 13); }
		public static ParameterAddress P0_11295002_0_14 { get => new ParameterAddress("CHAR", 0, 11295002, 0, 14); }
		public static ParameterAddress P0_11295002_0_15 { get => new ParameterAddress("CHAR", 0, 11295002, 0, 15); }
		public static ParameterAddress P0_11295002_0_16 { get => new ParameterAddress("CHAR", 0, 11295002, 0, 16); }
		public static ParameterAddress P0_11295002_0_17 { get => new ParameterAddress("CHAR", 0, 11295002, 0, 17); }
		public static ParameterAddress P0_11295002_0_18 { get => new ParameterAddress("CHAR", 0, 11295002, 0, 18); }
		public static ParameterAddress P0_11295002_0_19 { get => new ParameterAddress("CHAR", 0, 11295002, 0, 19); }
		public static ParameterAddress P0_11295002_0_20 { get => new ParameterAddress("CHAR", 0, 11295002, 0, 20); }
		public static ParameterAddress P0_11295002_0_21 { get => new ParameterAddress("CHAR", 0, 11295002, 0, 21); }
		public static ParameterAddress P0_11295002_0_22 { get => new ParameterAddress("CHAR", 0, 11295002, 0, 22); }
		public static ParameterAddress P0_11295002_0_23 { get => new ParameterAddress("CHAR", 0, 11295002, 0, 23); }
		public static ParameterAddress P0_11295002_0_24 { get => new ParameterAddress("CHAR", 0, 11295002, 0, 24); }
		public static ParameterAddress P0_11295002_0_25 { get => new ParameterAddress("CHAR", 0, 11295002, 0, 25); }
		/// <summary>
		/// From P0_11295002_0_27 to P0_11295002_0_32 the 11295002 run continues past 26, where the
		/// 11295005 run stops, so the four runs do not share a common length and a loop over
		/// indices cannot assume one upper bound for all of them.
		/// </summary>
		public static ParameterAddress P0_11295002_0_26 { get => new ParameterAddress("CHAR", 0, 11295002, 0, 26); }
		public static ParameterAddress P0_11295002_0_27 { get => new ParameterAddress("CHAR", 0, 11295002, 0, 27); }
		public static ParameterAddress P0_11295002_0_28 { get => new ParameterAddress("CHAR", 0, 11295002, 0, 28); }
		public static ParameterAddress P0_11295002_0_29 { get => new ParameterAddress("CHAR", 0, 11295002, 0, 29); }
		public static ParameterAddress P0_11295002_0_30 { get => new ParameterAddress("CHAR", 0, 11295002, 0, 30); }
		public static ParameterAddress P0_11295002_0_31 { get => new ParameterAddress("CHAR", 0, 11295002, 0, 31); }
		public static ParameterAddress P0_11295002_0_32 { get => new ParameterAddress("CHAR", 0, 11295002, 0, 32); }
		/// <summary>
		/// The run for 11295003 starts again at a last argument of 0 and ends at 22, for 23
		/// properties. The name is the only link between a property and its arguments, and nothing
		/// checks that P0_11295003_0_N actually passes N. When adding or editing an entry, the
		/// digits in the name and the constructor arguments must be changed together; otherwise a
		/// caller asking for one address silently receives another.
		/// </summary>
		public static ParameterAddress P0_11295003_0_0 { get => new ParameterAddress("CHAR", 0, 11295003, 0, 0); }
		public static ParameterAddress P0_11295003_0_1 { get => new ParameterAddress("CHAR", 0, 11295003, 0, 1); }
		public static ParameterAddress P0_11295003_0_2 { get => new ParameterAddress("CHAR", 0, 11295003, 0, 2); }
		public static ParameterAddress P0_11295003_0_3 { get => new ParameterAddress("CHAR", 0, 11295003, 0, 3); }
		public static ParameterAddress P0_11295003_0_4 { get => new ParameterAddress("CHAR", 0, 11295003, 0, 4); }
		public static ParameterAddress P0_11295003_0_5 { get => new ParameterAddress("CHAR", 0, 11295003, 0, 5); }
		public static ParameterAddress P0_11295003_0_6 { get => new ParameterAddress("CHAR", 0, 11295003, 0, 6); }
		public static ParameterAddress P0_11295003_0_7 { get => new ParameterAddress("CHAR", 0, 11295003, 0, 7); }
		public static ParameterAddress P0_11295003_0_8 { get => new ParameterAddress("CHAR", 0, 11295003, 0, 8); }
		public static ParameterAddress P0_11295003_0_9 { get => new ParameterAddress("CHAR", 0, 11295003, 0, 9); }
		public static ParameterAddress P0_11295003_0_10 { get => new ParameterAddress("CHAR", 0, 11295003, 0, 10); }
		public static ParameterAddress P0_11295003_0_11 { get => new ParameterAddress("CHAR", 0, 11295003, 0, 11); }
		public static ParameterAddress P0_11295003_0_12 { get => new ParameterAddress("CHAR", 0, 11295003, 0, 12); }
		public static ParameterAddress P0_11295003_0_13 { get => new ParameterAddress("CHAR", 0, 11295003, 0, 13); }
		public static ParameterAddress P0_11295003_0_14 { get => new ParameterAddress("CHAR", 0, 11295003, 0, 14); }
		public static ParameterAddress P0_11295003_0_15 { get => new ParameterAddress("CHAR", 0, 11295003, 0, 15); }
		public static ParameterAddress P0_11295003_0_16 { get => new ParameterAddress("CHAR", 0, 11295003, 0, 16); }
		public static ParameterAddress P0_11295003_0_17 { get => new ParameterAddress("CHAR", 0, 11295003, 0, 17); }
		public static ParameterAddress P0_11295003_0_18 { get => new ParameterAddress("CHAR", 0, 11295003, 0, 18); }
		public static ParameterAddress P0_11295003_0_19 { get => new ParameterAddress("CHAR", 0, 11295003, 0, 19); }
		public static ParameterAddress P0_11295003_0_20 { get => new ParameterAddress("CHAR", 0, 11295003, 0, 20); }
		public static ParameterAddress P0_11295003_0_21 { get => new ParameterAddress("CHAR", 0, 11295003, 0, 21); }
		public static ParameterAddress P0_11295003_0_22 { get => new ParameterAddress("CHAR", 0, 11295003, 0, 22); }
		/// <summary>
		/// The 11295004 run is the shortest here, covering last arguments 0 through 16 for 17
		/// properties. As in the other runs, neighbouring entries differ by exactly one in the last
		/// argument, so an entry such as P0_11295004_0_9 is found by taking the run's third
		/// argument and appending the index wanted. There is no gap in the sequence within this
		/// run.
		/// </summary>
		public static ParameterAddress P0_11295004_0_0 { get => new ParameterAddress("CHAR", 0, 11295004, 0, 0); }
		public static ParameterAddress P0_11295004_0_1 { get => new ParameterAddress("CHAR", 0, 11295004, 0, 1); }
		public static ParameterAddress P0_11295004_0_2 { get => new ParameterAddress("CHAR", 0, 11295004, 0, 2); }
		public static ParameterAddress P0_11295004_0_3 { get => new ParameterAddress("CHAR", 0, 11295004, 0, 3); }
		public static ParameterAddress P0_11295004_0_4 { get => new ParameterAddress("CHAR", 0, 11295004, 0, 4); }
		public static ParameterAddress P0_11295004_0_5 { get => new ParameterAddress("CHAR", 0, 11295004, 0, 5); }
		public static ParameterAddress P0_11295004_0_6 { get => new ParameterAddress("CHAR", 0, 11295004, 0, 6); }
		public static ParameterAddress P0_11295004_0_7 { get => new ParameterAddress("CHAR", 0, 11295004, 0, 7); }
		public static ParameterAddress P0_11295004_0_8 { get => new ParameterAddress("CHAR", 0, 11295004, 0, 8); }
		public static ParameterAddress P0_11295004_0_9 { get => new ParameterAddress("CHAR", 0, 11295004, 0, 9); }
		public static ParameterAddress P0_11295004_0_10 { get => new ParameterAddress("CHAR", 0, 11295004, 0, 10); }
		public static ParameterAddress P0_11295004_0_11 { get => new ParameterAddress("CHAR", 0, 11295004, 0, 11); }
		public static ParameterAddress P0_11295004_0_12 { get => new ParameterAddress("CHAR", 0, 11295004, 0, 12); }
		public static ParameterAddress P0_11295004_0_13 { get => new ParameterAddress("CHAR", 0, 11295004, 0, 13); }
		public static ParameterAddress P0_11295004_0_14 { get => new ParameterAddress("CHAR", 0, 11295004, 0, 14); }
		public static ParameterAddress P0_11295004_0_15 { get => new ParameterAddress("CHAR", 0, 11295004, 0, 15); }
		public static ParameterAddress P0_11295004_0_16 { get => new ParameterAddress("CHAR", 0, 11295004, 0, 16); }
		/// <summary>
		/// The 11295005 run again starts at 0 and reaches 26, for 27 properties. Because these are
		/// properties and not constants, none of them can serve as a switch case label or an
		/// attribute argument. A caller that wants to compare against one must read it at run time
		/// and rely on whatever comparison ParameterAddress itself provides.
		/// </summary>
		public static ParameterAddress P0_11295005_0_0 { get => new ParameterAddress("CHAR", 0, 11295005, 0, 0); }
		public static ParameterAddress P0_11295005_0_1 { get => new ParameterAddress("CHAR", 0, 11295005, 0, 1); }
		public static ParameterAddress P0_11295005_0_2 { get => new ParameterAddress("CHAR", 0, 11295005, 0, 2); }
		public static ParameterAddress P0_11295005_0_3 { get => new ParameterAddress("CHAR", 0, 11295005, 0, 3); }
		public static ParameterAddress P0_11295005_0_4 { get => new ParameterAddress("CHAR", 0, 11295005, 0, 4); }
		public static ParameterAddress P0_11295005_0_5 { get => new ParameterAddress("CHAR", 0, 11295005, 0, 5); }
		public static ParameterAddress P0_11295005_0_6 { get => new ParameterAddress("CHAR", 0, 11295005, 0, 6); }
		public static ParameterAddress P0_11295005_0_7 { get => new ParameterAddress("CHAR", 0, 11295005, 0, 7); }
		public static ParameterAddress P0_11295005_0_8 { get => new ParameterAddress("CHAR", 0, 11295005, 0, 8); }
		public static ParameterAddress P0_11295005_0_9 { get => new ParameterAddress("CHAR", 0, 11295005, 0, 9); }
		public static ParameterAddress P0_11295005_0_10 { get => new ParameterAddress("CHAR", 0, 11295005, 0, 10); }
		public static ParameterAddress P0_11295005_0_11 { get => new ParameterAddress("CHAR", 0, 11295005, 0, 11); }
		public static ParameterAddress P0_11295005_0_12 { get => new ParameterAddress("CHAR", 0, 11295005, 0, 12); }
		public static ParameterAddress P0_11295005_0_13 { get => new ParameterAddress("CHAR", 0, 11295005, 0, 13); }
		public static ParameterAddress P0_11295005_0_14 { get => new ParameterAddress("CHAR", 0, 11295005, 0, 14); }
		public static ParameterAddress P0_11295005_0_15 { get => new ParameterAddress("CHAR", 0, 11295005, 0, 15); }
		public static ParameterAddress P0_11295005_0_16 { get => new ParameterAddress("CHAR", 0, 11295005, 0, 16); }
		public static ParameterAddress P0_11295005_0_17 { get => new ParameterAddress("CHAR", 0, 11295005, 0, 17); }
		public static ParameterAddress P0_11295005_0_18 { get => new ParameterAddress("CHAR", 0, 11295005, 0, 18); }
		public static ParameterAddress P0_11295005_0_19 { get => new ParameterAddress("CHAR", 0, 11295005, 0, 19); }
		public static ParameterAddress P0_11295005_0_20 { get => new ParameterAddress("CHAR", 0, 11295005, 0, 20); }
		public static ParameterAddress P0_11295005_0_21 { get => new ParameterAddress("CHAR", 0, 11295005, 0, 21); }
		public static ParameterAddress P0_11295005_0_22 { get => new ParameterAddress("CHAR", 0, 11295005, 0, 22); }
		public static ParameterAddress P0_11295005_0_23 { get => new ParameterAddress("CHAR", 0, 11295005, 0, 23); }
		public static ParameterAddress P0_11295005_0_24 { get => new ParameterAddress("CHAR", 0, 11295005, 0, 24); }
		public static ParameterAddress P0_11295005_0_25 { get => new ParameterAddress("CHAR", 0, 11295005, 0, 25); }
		/// <summary>
		/// This last entry closes the table: the four runs together hold 31 + 23 + 17 + 27 = 98
		/// properties. The highest address defined here has third argument 11295005 and last
		/// argument 26, and no property in this class goes beyond it.
		/// </summary>
		public static ParameterAddress P0_11295005_0_26 { get => new ParameterAddress("CHAR", 0, 11295005, 0, 26); }
	}
}
