/*
 * Supplies a fixed set of ParameterAddress values through static read-only properties, each built
 * by passing a type-name string and four integers to the ParameterAddress constructor. Nothing is
 * cached or shared between properties: each expression-bodied getter runs its constructor call
 * again on every read, so a caller that needs the same value twice should keep the first result
 * rather than read the property again. Each property name spells out the four integers in order,
 * so P1_942_0_0 passes 1, 942, 0, 0, and every entry shown keeps that match. The first integer is
 * 1 and the third is 0 in every entry.
 */
namespace Zallevia.Tool.CmmtAs.DeviceDescription
{
	using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

	public static partial class ParameterAddresses
	{
		/// <summary>
		/// The type string changes from one parameter number to the next, FLOAT32 here and at 916
		/// but UINT32 at 917, so code that reads one of these values must use the type passed for
		/// that entry rather than assume one for the whole range.
		/// </summary>
		public static ParameterAddress P1_915_0_0 { get => new ParameterAddress("FLOAT32", 1, 915, 0, 0); }
		public static ParameterAddress P1_916_0_0 { get => new ParameterAddress("FLOAT32", 1, 916, 0, 0); }
		public static ParameterAddress P1_917_0_0 { get => new ParameterAddress("UINT32", 1, 917, 0, 0); }
		public static ParameterAddress P1_940_0_0 { get => new ParameterAddress("FLOAT32", 1, 940, 0, 0); }
		/// <summary>
		/// MonitorStatus is passed where most entries use primitive names such as FLOAT32; being a
		/// plain string literal, its spelling is not checked at compile time, so a mistyped name
		/// would still build.
		/// </summary>
		public static ParameterAddress P1_941_0_0 { get => new ParameterAddress("MonitorStatus", 1, 941, 0, 0); }
		/// <summary>
		/// TemperatureSensorType is another non-primitive type string, used only by this entry in
		/// the list shown.
		/// </summary>
		public static ParameterAddress P1_942_0_0 { get => new ParameterAddress("TemperatureSensorType", 1, 942, 0, 0); }
		public static ParameterAddress P1_943_0_0 { get => new ParameterAddress("FLOAT32", 1, 943, 0, 0); }
		public static ParameterAddress P1_944_0_0 { get => new ParameterAddress("FLOAT32", 1, 944, 0, 0); }
		public static ParameterAddress P1_945_0_0 { get => new ParameterAddress("FLOAT32", 1, 945, 0, 0); }
		public static ParameterAddress P1_946_0_0 { get => new ParameterAddress("FLOAT32", 1, 946, 0, 0); }
		public static ParameterAddress P1_947_0_0 { get => new ParameterAddress("FLOAT32", 1, 947, 0, 0); }
		public static ParameterAddress P1_948_0_0 { get => new ParameterAddress("FLOAT32", 1, 948, 0, 0); }
		public static ParameterAddress P1_949_0_0 { get => new ParameterAddress("FLOAT32", 1, 949, 0, 0); }
		public static ParameterAddress P1_950_0_0 { get => new ParameterAddress("UINT32", 1, 950, 0, 0); }
		public static ParameterAddress P1_951_0_0 { get => new ParameterAddress("UINT32", 1, 951, 0, 0); }
		public static ParameterAddress P1_952_0_0 { get => new ParameterAddress("FLOAT32", 1, 952, 0, 0); }
		public static ParameterAddress P1_953_0_0 { get => new ParameterAddress("FLOAT32", 1, 953, 0, 0); }
		/// <summary>
		/// DiagnosisLevel and DiagnosisOptions, on 954 and 955, are two different type strings for
		/// neighbouring numbers, and 956 then switches to BOOL; each entry's string must be kept as
		/// it is, not copied from its neighbour.
		/// </summary>
		public static ParameterAddress P1_954_0_0 { get => new ParameterAddress("DiagnosisLevel", 1, 954, 0, 0); }
		public static ParameterAddress P1_955_0_0 { get => new ParameterAddress("DiagnosisOptions", 1, 955, 0, 0); }
		public static ParameterAddress P1_956_0_0 { get => new ParameterAddress("BOOL", 1, 956, 0, 0); }
		public static ParameterAddress P1_957_0_0 { get => new ParameterAddress("UINT32", 1, 957, 0, 0); }
		public static ParameterAddress P1_958_0_0 { get => new ParameterAddress("FLOAT32", 1, 958, 0, 0); }
		public static ParameterAddress P1_959_0_0 { get => new ParameterAddress("FLOAT32", 1, 959, 0, 0); }
		public static ParameterAddress P1_967_0_0 { get => new ParameterAddress("FLOAT32", 1, 967, 0, 0); }
		public static ParameterAddress P1_968_0_0 { get => new ParameterAddress("FLOAT32", 1, 968, 0, 0); }
		public static ParameterAddress P1_969_0_0 { get => new ParameterAddress("FLOAT32", 1, 969, 0, 0); }
		public static ParameterAddress P1_973_0_0 { get => new ParameterAddress("FLOAT32", 1, 973, 0, 0); }
		public static ParameterAddress P1_974_0_0 { get => new ParameterAddress("FLOAT32", 1, 974, 0, 0); }
		public static ParameterAddress P1_975_0_0 { get => new ParameterAddress("FLOAT32", 1, 975, 0, 0); }
		/// <summary>
		/// 976 begins a block of sixteen FLOAT32 entries whose last integer runs from 0 to 15, for
		/// example P1_976_0_9 passes 1, 976, 0, 9; renaming or adding one means changing the name
		/// and the last argument together, since nothing links the two in code.
		/// </summary>
		public static ParameterAddress P1_976_0_0 { get => new ParameterAddress("FLOAT32", 1, 976, 0, 0); }
		public static ParameterAddress P1_976_0_1 { get => new ParameterAddress("FLOAT32", 1, 976, 0, 1); }
		public static ParameterAddress P1_976_0_2 { get => new ParameterAddress("FLOAT32", 1, 976, 0, 2); }
		public static ParameterAddress P1_976_0_3 { get => new ParameterAddress("FLOAT32", 1, 976, 0, 3); }
		public static ParameterAddress P1_976_0_4 { get => new ParameterAddress("FLOAT32", 1, 976, 0, 4); }
		public static ParameterAddress P1_976_0_5 { get => new ParameterAddress("FLOAT32", 1, 976, 0, 5); }
		public static ParameterAddress P1_976_0_6 { get => new ParameterAddress("FLOAT32", 1, 976, 0, 6); }
		public static ParameterAddress P1_976_0_7 { get => new ParameterAddress("FLOAT32", 1, 976, 0, 7); }
		public static ParameterAddress P1_976_0_8 { get => new ParameterAddress("FLOAT32", 1, 976, 0, 8); }
		public static ParameterAddress P1_976_0_9 { get => new ParameterAddress("FLOAT32", 1, 976, 0, 9); }
		public static ParameterAddress P1_976_0_10 { get => new ParameterAddress("FLOAT32", 1, 976, 0, 10); }
		public static ParameterAddress P1_976_0_11 { get => new ParameterAddress("FLOAT32", 1, 976, 0, 11); }
		public static ParameterAddress P1_976_0_12 { get => new ParameterAddress("FLOAT32", 1, 976, 0, 12); }
		public static ParameterAddress P1_976_0_13 { get => new ParameterAddress("FLOAT32", 1, 976, 0, 13); }
		public static ParameterAddress P1_976_0_14 { get => new ParameterAddress("FLOAT32", 1, 976, 0, 14); }
		public static ParameterAddress P1_976_0_15 { get => new ParameterAddress("FLOAT32", 1, 976, 0, 15); }
		/// <summary>
		/// 977 repeats the 976 layout exactly: sixteen FLOAT32 entries with the last integer 0
		/// through 15, so any change made to one block's layout has to be matched here if the two
		/// are to stay alike.
		/// </summary>
		public static ParameterAddress P1_977_0_0 { get => new ParameterAddress("FLOAT32", 1, 977, 0, 0); }
		public static ParameterAddress P1_977_0_1 { get => new ParameterAddress("FLOAT32", 1, 977, 0, 1); }
		public static ParameterAddress P1_977_0_2 { get => new ParameterAddress("FLOAT32", 1, 977, 0, 2); }
		public static ParameterAddress P1_977_0_3 { get => new ParameterAddress("FLOAT32", 1, 977, 0, 3); }
		public static ParameterAddress P1_977_0_4 { get => new ParameterAddress("FLOAT32", 1, 977, 0, 4); }
		public static ParameterAddress P1_977_0_5 { get => new ParameterAddress("FLOAT32", 1, 977, 0, 5); }
		public static ParameterAddress P1_977_0_6 { get => new ParameterAddress("FLOAT32", 1, 977, 0, 6); }
		public static ParameterAddress P1_977_0_7 { get => new ParameterAddress("FLOAT32", 1, 977, 0, 7); }
		public static ParameterAddress P1_977_0_8 { get => new ParameterAddress("FLOAT32", 1, 977, 0, 8); }
		public static ParameterAddress P1_977_0_9 { get => new ParameterAddress("FLOAT32", 1, 977, 0, 9); }
		public static ParameterAddress P1_977_0_10 { get => new ParameterAddress("FLOAT32", 1, 977, 0, 10); }
		public static ParameterAddress P1_977_0_11 { get => new ParameterAddress("FLOAT32", 1, 977, 0, 11); }
		public static ParameterAddress P1_977_0_12 { get => new ParameterAddress("FLOAT32", 1, 977, 0, 12); }
		public static ParameterAddress P1_977_0_13 { get => new ParameterAddress("FLOAT32", 1, 977, 0, 13); }
		public static ParameterAddress P1_977_0_14 { get => new ParameterAddress("FLOAT32", 1, 977, 0, 14); }
		public static ParameterAddress P1_977_0_15 { get => new ParameterAddress("FLOAT32", 1, 977, 0, 15); }
		/// <summary>
		/// 978 stands alone with UINT32 and a last integer of 0, unlike the sixteen-entry blocks
		/// just above it.
		/// </summary>
		public static ParameterAddress P1_978_0_0 { get => new ParameterAddress("UINT32", 1, 978, 0, 0); }
		/// <summary>
		/// 991 has three BOOL entries with the last integer 0, 1 and 2, the only multi-entry group
		/// here whose type string is BOOL.
		/// </summary>
		public static ParameterAddress P1_991_0_0 { get => new ParameterAddress("BOOL", 1, 991, 0, 0); }
		public static ParameterAddress P1_991_0_1 { get => new ParameterAddress("BOOL", 1, 991, 0, 1); }
		public static ParameterAddress P1_991_0_2 { get => new ParameterAddress("BOOL", 1, 991, 0, 2); }
		/// <summary>
		/// From 992 through 999 each number has three FLOAT32 entries with the last integer 0, 1
		/// and 2, for example P1_993_0_2 passes 1, 993, 0, 2; the blank lines that start at 995
		/// only group these visually.
		/// </summary>
		public static ParameterAddress P1_992_0_0 { get => new ParameterAddress("FLOAT32", 1, 992, 0, 0); }
		public static ParameterAddress P1_992_0_1 { get => new ParameterAddress("FLOAT32", 1, 992, 0, 1); }
		public static ParameterAddress P1_992_0_2 { get => new ParameterAddress("FLOAT32", 1, 992, 0, 2); }
		public static ParameterAddress P1_993_0_0 { get => new ParameterAddress("FLOAT32", 1, 993, 0, 0); }
		public static ParameterAddress P1_993_0_1 { get => new ParameterAddress("FLOAT32", 1, 993, 0, 1); }
		public static ParameterAddress P1_993_0_2 { get => new ParameterAddress("FLOAT32", 1, 993, 0, 2); }
		public static ParameterAddress P1_994_0_0 { get => new ParameterAddress("FLOAT32", 1, 994, 0, 0); }
		public static ParameterAddress P1_994_0_1 { get => new ParameterAddress("FLOAT32", 1, 994, 0, 1); }
		public static ParameterAddress P1_994_0_2 { get => new ParameterAddress("FLOAT32", 1, 994, 0, 2); }
		
		public static ParameterAddress P1_995_0_0 { get => new ParameterAddress("FLOAT32", 1, 995, 0, 0); }
		public static ParameterAddress P1_995_0_1 { get => new ParameterAddress("FLOAT32", 1, 995, 0, 1); }
		public static ParameterAddress P1_995_0_2 { get => new ParameterAddress("FLOAT32", 1, 995, 0, 2); }
		
		public static ParameterAddress P1_996_0_0 { get => new ParameterAddress("FLOAT32", 1, 996, 0, 0); }
		public static ParameterAddress P1_996_0_1 { get => new ParameterAddress("FLOAT32", 1, 996, 0, 1); }
		public static ParameterAddress P1_996_0_2 { get => new ParameterAddress("FLOAT32", 1, 996, 0, 2); }
		
		public static ParameterAddress P1_997_0_0 { get => new ParameterAddress("FLOAT32", 1, 997, 0, 0); }
		public static ParameterAddress P1_997_0_1 { get => new ParameterAddress("FLOAT32", 1, 997, 0, 1); }
		public static ParameterAddress P1_997_0_2 { get => new ParameterAddress("FLOAT32", 1, 997, 0, 2); }
		
		public static ParameterAddress P1_998_0_0 { get => new ParameterAddress("FLOAT32", 1, 998, 0, 0); }
		public static ParameterAddress P1_998_0_1 { get => new ParameterAddress("FLOAT32", 1, 998, 0, 1); }
		public static ParameterAddress P1_998_0_2 { get => new ParameterAddress("FLOAT32", 1, 998, 0, 2); }
		
		public static ParameterAddress P1_999_0_0 { get => new ParameterAddress("FLOAT32", 1, 999, 0, 0); }
		public static ParameterAddress P1_999_0_1 { get => new ParameterAddress("FLOAT32", 1, 999, 0, 1); }
		public static ParameterAddress P1_999_0_2 { get => new ParameterAddress("FLOAT32", 1, 999, 0, 2); }
		/// <summary>
		/// SINT64 appears only on this entry, so it is the one value in the list passed a 64-bit
		/// signed type string rather than a 32-bit or named one.
		/// </summary>
		public static ParameterAddress P1_1140_0_0 { get => new ParameterAddress("SINT64", 1, 1140, 0, 0); }
		/// <summary>
		/// 1141 to 1145 return to single FLOAT32 entries with the last integer 0.
		/// </summary>
		public static ParameterAddress P1_1141_0_0 { get => new ParameterAddress("FLOAT32", 1, 1141, 0, 0); }
		public static ParameterAddress P1_1142_0_0 { get => new ParameterAddress("FLOAT32", 1, 1142, 0, 0); }
		public static ParameterAddress P1_1143_0_0 { get => new ParameterAddress("FLOAT32", 1, 1143, 0, 0); }
		public static ParameterAddress P1_1144_0_0 { get => new ParameterAddress("FLOAT32", 1, 1144, 0, 0); }
		public static ParameterAddress P1_1145_0_0 { get => new ParameterAddress("FLOAT32", 1, 1145, 0, 0); }
		/// <summary>
		/// 1146 and 1147 both pass the type string SynchInterpolationMode but differ in their
		/// second integer, so they yield two separate addresses.
		/// </summary>
		public static ParameterAddress P1_1146_0_0 { get => new ParameterAddress("SynchInterpolationMode", 1, 1146, 0, 0); }
		public static ParameterAddress P1_1147_0_0 { get => new ParameterAddress("SynchInterpolationMode", 1, 1147, 0, 0); }
		/// <summary>
		/// 1148 and 1149 end the list as UINT32 entries with the last integer 0, and 1149 is the
		/// highest number given here.
		/// </summary>
		public static ParameterAddress P1_1148_0_0 { get => new ParameterAddress("UINT32", 1, 1148, 0, 0); }
		public static ParameterAddress P1_1149_0_0 { get => new ParameterAddress("UINT32", 1, 1149, 0, 0); }
	}
}
