using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.CmmtAs.CommonLib
{
	/// <summary>
	/// Provides ParameterAddress instances for supported device parameters.
	/// </summary>
	/// <remarks>
	/// This static class exposes commonly used ParameterAddress definitions
	/// for querying and manipulating parameter values.
	/// It improves code readability and type safety by encapsulating
	/// frequently accessed parameter definitions.
	/// </remarks>
	public static partial class ParameterAddresses
	{
		#region P0_713 Properties

		/// <summary>
		/// ParameterAddress P0[713]_000.
		/// </summary>
		public static ParameterAddress P0_713_0_15 =>
			new ParameterAddress("CHAR", 0, 713, 0, 15);

		/// <summary>
		/// ParameterAddress P0[713]_000.
		/// </summary>
		public static ParameterAddress P0_713_0_16 =>
			new ParameterAddress("CHAR", 0, 713, 0, 16);

		/// <summary>
		/// ParameterAddress P0[713]_000.
		/// </summary>
		public static ParameterAddress P0_713_0_17 =>
			new ParameterAddress("CHAR", 0, 713, 0, 17);

		/// <summary>
		/// ParameterAddress P0[713]_000.
		/// </summary>
		public static ParameterAddress P0_713_0_18 =>
			new ParameterAddress("CHAR", 0, 713, 0, 18);

		/// <summary>
		/// ParameterAddress P0[713]_000.
		/// </summary>
		public static ParameterAddress P0_713_0_19 =>
			new ParameterAddress("CHAR", 0, 713, 0, 19);

		/// <summary>
		/// ParameterAddress P0[713]_001.
		/// </summary>
		public static ParameterAddress P0_713_1_0 =>
			new ParameterAddress("CHAR", 0, 713, 1, 0);

		/// <summary>
		/// ParameterAddress P0[713]_001.
		/// </summary>
		public static ParameterAddress P0_713_1_1 =>
			new ParameterAddress("CHAR", 0, 713, 1, 1);

		/// <summary>
		/// ParameterAddress P0[713]_001.
		/// </summary>
		public static ParameterAddress P0_713_1_2 =>
			new ParameterAddress("CHAR", 0, 713, 1, 2);

		/// <summary>
		/// ParameterAddress P0[713]_001.
		/// </summary>
		public static ParameterAddress P0_713_1_3 =>
			new ParameterAddress("CHAR", 0, 713, 1, 3);

		/// <summary>
		/// ParameterAddress P0[713]_001.
		/// </summary>
		public static ParameterAddress P0_713_1_4 =>
			new ParameterAddress("CHAR", 0, 713, 1, 4);

		/// <summary>
		/// ParameterAddress P0[713]_001.
		/// </summary>
		public static ParameterAddress P0_713_1_5 =>
			new ParameterAddress("CHAR", 0, 713, 1, 5);

		/// <summary>
		/// ParameterAddress P0[713]_001.
		/// </summary>
		public static ParameterAddress P0_713_1_6 =>
			new ParameterAddress("CHAR", 0, 713, 1, 6);

		/// <summary>
		/// ParameterAddress P0[713]_001.
		/// </summary>
		public static ParameterAddress P0_713_1_7 =>
			new ParameterAddress("CHAR", 0, 713, 1, 7);

		/// <summary>
		/// ParameterAddress P0[713]_001.
		/// </summary>
		public static ParameterAddress P0_713_1_8 =>
			new ParameterAddress("CHAR", 0, 713, 1, 8);

		/// <summary>
		/// ParameterAddress P0[713]_001.
		/// </summary>
		public static ParameterAddress P0_713_1_9 =>
			new ParameterAddress("CHAR", 0, 713, 1, 9);

		/// <summary>
		/// ParameterAddress P0[713]_001.
		/// </summary>
		public static ParameterAddress P0_713_1_10 =>
			new ParameterAddress("CHAR", 0, 713, 1, 10);

		/// <summary>
		/// ParameterAddress P0[713]_001.
		/// </summary>
		public static ParameterAddress P0_713_1_11 =>
			new ParameterAddress("CHAR", 0, 713, 1, 11);

		/// <summary>
		/// ParameterAddress P0[713]_001.
		/// </summary>
		public static ParameterAddress P0_713_1_12 =>
			new ParameterAddress("CHAR", 0, 713, 1, 12);

		/// <summary>
		/// ParameterAddress P0[713]_001.
		/// </summary>
		public static ParameterAddress P0_713_1_13 =>
			new ParameterAddress("CHAR", 0, 713, 1, 13);

		/// <summary>
		/// ParameterAddress P0[713]_001.
		/// </summary>
		public static ParameterAddress P0_713_1_14 =>
			new ParameterAddress("CHAR", 0, 713, 1, 14);

		/// <summary>
		/// ParameterAddress P0[713]_001.
		/// </summary>
		public static ParameterAddress P0_713_1_15 =>
			new ParameterAddress("CHAR", 0, 713, 1, 15);

		/// <summary>
		/// ParameterAddress P0[713]_001.
		/// </summary>
		public static ParameterAddress P0_713_1_16 =>
			new ParameterAddress("CHAR", 0, 713, 1, 16);

		/// <summary>
		/// ParameterAddress P0[713]_001.
		/// </summary>
		public static ParameterAddress P0_713_1_17 =>
			new ParameterAddress("CHAR", 0, 713, 1, 17);

		/// <summary>
		/// ParameterAddress P0[713]_001.
		/// </summary>
		public static ParameterAddress P0_713_1_18 =>
			new ParameterAddress("CHAR", 0, 713, 1, 18);

		/// <summary>
		/// ParameterAddress P0[713]_001.
		/// </summary>
		public static ParameterAddress P0_713_1_19 =>
			new ParameterAddress("CHAR", 0, 713, 1, 19);

		#endregion P0_713 Properties

		#region P0_717 Properties

		/// <summary>
		/// ParameterAddress P0[717]_000.
		/// </summary>
		public static ParameterAddress P0_717_0_0 =>
			new ParameterAddress("UINT32", 0, 717, 0, 0);

		/// <summary>
		/// ParameterAddress P0[717]_001.
		/// </summary>
		public static ParameterAddress P0_717_1_0 =>
			new ParameterAddress("UINT32", 0, 717, 1, 0);

		#endregion P0_717 Properties

		#region P0_7110 Properties

		/// <summary>
		/// ParameterAddress P0[7110]_000.
		/// </summary>
		public static ParameterAddress P0_7110_0_0 =>
			new ParameterAddress("FLOAT32", 0, 7110, 0, 0);

		/// <summary>
		/// ParameterAddress P0[7110]_001.
		/// </summary>
		public static ParameterAddress P0_7110_1_0 =>
			new ParameterAddress("FLOAT32", 0, 7110, 1, 0);

		#endregion P0_7110 Properties

		#region P0_7113 Properties

		/// <summary>
		/// ParameterAddress P0[7113]_000.
		/// </summary>
		public static ParameterAddress P0_7113_0_0 =>
			new ParameterAddress("BOOL", 0, 7113, 0, 0);

		/// <summary>
		/// ParameterAddress P0[7113]_001.
		/// </summary>
		public static ParameterAddress P0_7113_1_0 =>
			new ParameterAddress("BOOL", 0, 7113, 1, 0);

		#endregion P0_7113 Properties

		#region P0_7116 Properties

		/// <summary>
		/// ParameterAddress P0[7116]_000.
		/// </summary>
		public static ParameterAddress P0_7116_0_0 =>
			new ParameterAddress("FLOAT32", 0, 7116, 0, 0);

		/// <summary>
		/// ParameterAddress P0[7116]_001.
		/// </summary>
		public static ParameterAddress P0_7116_1_0 =>
			new ParameterAddress("FLOAT32", 0, 7116, 1, 0);

		#endregion P0_7116 Properties

		#region P0_7119 Properties

		/// <summary>
		/// ParameterAddress P0[7119]_000.
		/// </summary>
		public static ParameterAddress P0_7119_0_0 =>
			new ParameterAddress("FLOAT32", 0, 7119, 0, 0);

		/// <summary>
		/// ParameterAddress P0[7119]_001.
		/// </summary>
		public static ParameterAddress P0_7119_1_0 =>
			new ParameterAddress("FLOAT32", 0, 7119, 1, 0);

		#endregion P0_7119 Properties

		#region P0_7122 Properties

		/// <summary>
		/// ParameterAddress P0[7122]_000.
		/// </summary>
		public static ParameterAddress P0_7122_0_0 =>
			new ParameterAddress("FLOAT32", 0, 7122, 0, 0);

		/// <summary>
		/// ParameterAddress P0[7122]_001.
		/// </summary>
		public static ParameterAddress P0_7122_1_0 =>
			new ParameterAddress("FLOAT32", 0, 7122, 1, 0);

		#endregion P0_7122 Properties

		#region P0_7125 Properties

		/// <summary>
		/// ParameterAddress P0[7125]_000.
		/// </summary>
		public static ParameterAddress P0_7125_0_0 =>
			new ParameterAddress("FLOAT32", 0, 7125, 0, 0);

		/// <summary>
		/// ParameterAddress P0[7125]_001.
		/// </summary>
		public static ParameterAddress P0_7125_1_0 =>
			new ParameterAddress("FLOAT32", 0, 7125, 1, 0);

		#endregion P0_7125 Properties

		#region P0_7128 Properties

		/// <summary>
		/// ParameterAddress P0[7128]_000.
		/// </summary>
		public static ParameterAddress P0_7128_0_0 =>
			new ParameterAddress("FLOAT32", 0, 7128, 0, 0);

		/// <summary>
		/// ParameterAddress P0[7128]_001.
		/// </summary>
		public static ParameterAddress P0_7128_1_0 =>
			new ParameterAddress("FLOAT32", 0, 7128, 1, 0);

		#endregion P0_7128 Properties

		#region P0_7131 Properties

		/// <summary>
		/// ParameterAddress P0[7131]_000.
		/// </summary>
		public static ParameterAddress P0_7131_0_0 =>
			new ParameterAddress("FLOAT32", 0, 7131, 0, 0);

		/// <summary>
		/// ParameterAddress P0[7131]_001.
		/// </summary>
		public static ParameterAddress P0_7131_1_0 =>
			new ParameterAddress("FLOAT32", 0, 7131, 1, 0);

		#endregion P0_7131 Properties

		#region P0_7134 Properties

		/// <summary>
		/// ParameterAddress P0[7134]_000.
		/// </summary>
		public static ParameterAddress P0_7134_0_0 =>
			new ParameterAddress("FLOAT32", 0, 7134, 0, 0);

		/// <summary>
		/// ParameterAddress P0[7134]_001.
		/// </summary>
		public static ParameterAddress P0_7134_1_0 =>
			new ParameterAddress("FLOAT32", 0, 7134, 1, 0);

		#endregion P0_7134 Properties

		#region P0_7143 Properties

		/// <summary>
		/// ParameterAddress P0[7143]_000.
		/// </summary>
		public static ParameterAddress P0_7143_0_0 =>
			new ParameterAddress("FLOAT32", 0, 7143, 0, 0);

		/// <summary>
		/// ParameterAddress P0[7143]_001.
		/// </summary>
		public static ParameterAddress P0_7143_1_0 =>
			new ParameterAddress("FLOAT32", 0, 7143, 1, 0);

		#endregion P0_7143 Properties

		#region P0_7146 Properties

		/// <summary>
		/// ParameterAddress P0[7146]_000.
		/// </summary>
		public static ParameterAddress P0_7146_0_0 =>
			new ParameterAddress("FLOAT32", 0, 7146, 0, 0);

		/// <summary>
		/// ParameterAddress P0[7146]_001.
		/// </summary>
		public static ParameterAddress P0_7146_1_0 =>
			new ParameterAddress("FLOAT32", 0, 7146, 1, 0);

		#endregion P0_7146 Properties

		#region P0_7149 Properties

		/// <summary>
		/// ParameterAddress P0[7149]_000.
		/// </summary>
		public static ParameterAddress P0_7149_0_0 =>
			new ParameterAddress("FLOAT32", 0, 7149, 0, 0);

		/// <summary>
		/// ParameterAddress P0[7149]_001.
		/// </summary>
		public static ParameterAddress P0_7149_1_0 =>
			new ParameterAddress("FLOAT32", 0, 7149, 1, 0);

		#endregion P0_7149 Properties

		#region P0_7150 Properties

		/// <summary>
		/// ParameterAddress P0[7150]_000.
		/// </summary>
		public static ParameterAddress P0_7150_0_0 =>
			new ParameterAddress("CHAR", 0, 7150, 0, 0);

		/// <summary>
		/// ParameterAddress P0[7150]_000.
		/// </summary>
		public static ParameterAddress P0_7150_0_1 =>
			new ParameterAddress("CHAR", 0, 7150, 0, 1);

		/// <summary>
		/// ParameterAddress P0[7150]_001.
		/// </summary>
		public static ParameterAddress P0_7150_1_0 =>
			new ParameterAddress("CHAR", 0, 7150, 1, 0);

		/// <summary>
		/// ParameterAddress P0[7150]_001.
		/// </summary>
		public static ParameterAddress P0_7150_1_1 =>
			new ParameterAddress("CHAR", 0, 7150, 1, 1);

		#endregion P0_7150 Properties

		#region P0_7151 Properties

		/// <summary>
		/// ParameterAddress P0[7151]_000.
		/// </summary>
		public static ParameterAddress P0_7151_0_0 =>
			new ParameterAddress("UINT16", 0, 7151, 0, 0);

		/// <summary>
		/// ParameterAddress P0[7151]_001.
		/// </summary>
		public static ParameterAddress P0_7151_1_0 =>
			new ParameterAddress("UINT16", 0, 7151, 1, 0);

		#endregion P0_7151 Properties

		#region P0_7152 Properties

		/// <summary>
		/// ParameterAddress P0[7152]_000.
		/// </summary>
		public static ParameterAddress P0_7152_0_0 =>
			new ParameterAddress("TemperatureSensorType", 0, 7152, 0, 0);

		/// <summary>
		/// ParameterAddress P0[7152]_001.
		/// </summary>
		public static ParameterAddress P0_7152_1_0 =>
			new ParameterAddress("TemperatureSensorType", 0, 7152, 1, 0);

		#endregion P0_7152 Properties

		#region P0_7155 Properties

		/// <summary>
		/// ParameterAddress P0[7155]_000.
		/// </summary>
		public static ParameterAddress P0_7155_0_0 =>
			new ParameterAddress("FLOAT32", 0, 7155, 0, 0);

		/// <summary>
		/// ParameterAddress P0[7155]_000.
		/// </summary>
		public static ParameterAddress P0_7155_0_1 =>
			new ParameterAddress("FLOAT32", 0, 7155, 0, 1);

		/// <summary>
		/// ParameterAddress P0[7155]_001.
		/// </summary>
		public static ParameterAddress P0_7155_1_0 =>
			new ParameterAddress("FLOAT32", 0, 7155, 1, 0);

		/// <summary>
		/// ParameterAddress P0[7155]_001.
		/// </summary>
		public static ParameterAddress P0_7155_1_1 =>
			new ParameterAddress("FLOAT32", 0, 7155, 1, 1);

		#endregion P0_7155 Properties

		#region P0_7158 Properties

		/// <summary>
		/// ParameterAddress P0[7158]_000.
		/// </summary>
		public static ParameterAddress P0_7158_0_0 =>
			new ParameterAddress("BOOL", 0, 7158, 0, 0);

		/// <summary>
		/// ParameterAddress P0[7158]_001.
		/// </summary>
		public static ParameterAddress P0_7158_1_0 =>
			new ParameterAddress("BOOL", 0, 7158, 1, 0);

		#endregion P0_7158 Properties

		#region P0_7161 Properties

		/// <summary>
		/// ParameterAddress P0[7161]_000.
		/// </summary>
		public static ParameterAddress P0_7161_0_0 =>
			new ParameterAddress("FLOAT32", 0, 7161, 0, 0);

		/// <summary>
		/// ParameterAddress P0[7161]_001.
		/// </summary>
		public static ParameterAddress P0_7161_1_0 =>
			new ParameterAddress("FLOAT32", 0, 7161, 1, 0);

		#endregion P0_7161 Properties

		#region P0_7164 Properties

		/// <summary>
		/// ParameterAddress P0[7164]_000.
		/// </summary>
		public static ParameterAddress P0_7164_0_0 =>
			new ParameterAddress("FLOAT32", 0, 7164, 0, 0);

		/// <summary>
		/// ParameterAddress P0[7164]_001.
		/// </summary>
		public static ParameterAddress P0_7164_1_0 =>
			new ParameterAddress("FLOAT32", 0, 7164, 1, 0);

		#endregion P0_7164 Properties

		#region P0_7181 Properties

		/// <summary>
		/// ParameterAddress P0[7181]_000.
		/// </summary>
		public static ParameterAddress P0_7181_0_0 =>
			new ParameterAddress("FLOAT32", 0, 7181, 0, 0);

		/// <summary>
		/// ParameterAddress P0[7181]_001.
		/// </summary>
		public static ParameterAddress P0_7181_1_0 =>
			new ParameterAddress("FLOAT32", 0, 7181, 1, 0);

		#endregion P0_7181 Properties

		#region P0_7183 Properties

		/// <summary>
		/// ParameterAddress P0[7183]_000.
		/// </summary>
		public static ParameterAddress P0_7183_0_0 =>
			new ParameterAddress("UINT32", 0, 7183, 0, 0);

		/// <summary>
		/// ParameterAddress P0[7183]_001.
		/// </summary>
		public static ParameterAddress P0_7183_1_0 =>
			new ParameterAddress("UINT32", 0, 7183, 1, 0);

		#endregion P0_7183 Properties

		#region P0_7186 Properties

		/// <summary>
		/// ParameterAddress P0[7186]_000.
		/// </summary>
		public static ParameterAddress P0_7186_0_0 =>
			new ParameterAddress("CHAR", 0, 7186, 0, 0);

		/// <summary>
		/// ParameterAddress P0[7186]_000.
		/// </summary>
		public static ParameterAddress P0_7186_0_1 =>
			new ParameterAddress("CHAR", 0, 7186, 0, 1);

		/// <summary>
		/// ParameterAddress P0[7186]_001.
		/// </summary>
		public static ParameterAddress P0_7186_1_0 =>
			new ParameterAddress("CHAR", 0, 7186, 1, 0);

		/// <summary>
		/// ParameterAddress P0[7186]_001.
		/// </summary>
		public static ParameterAddress P0_7186_1_1 =>
			new ParameterAddress("CHAR", 0, 7186, 1, 1);

		#endregion P0_7186 Properties

		#region P0_7187 Properties

		/// <summary>
		/// ParameterAddress P0[7187]_000.
		/// </summary>
		public static ParameterAddress P0_7187_0_0 =>
			new ParameterAddress("UINT16", 0, 7187, 0, 0);

		/// <summary>
		/// ParameterAddress P0[7187]_001.
		/// </summary>
		public static ParameterAddress P0_7187_1_0 =>
			new ParameterAddress("UINT16", 0, 7187, 1, 0);

		#endregion P0_7187 Properties

		#region P0_7428 Properties

		/// <summary>
		/// ParameterAddress P0[7428]_000.
		/// </summary>
		public static ParameterAddress P0_7428_0_0 =>
			new ParameterAddress("FLOAT32", 0, 7428, 0, 0);

		/// <summary>
		/// ParameterAddress P0[7428]_001.
		/// </summary>
		public static ParameterAddress P0_7428_1_0 =>
			new ParameterAddress("FLOAT32", 0, 7428, 1, 0);

		#endregion P0_7428 Properties

		#region P0_7429 Properties

		/// <summary>
		/// ParameterAddress P0[7429]_000.
		/// </summary>
		public static ParameterAddress P0_7429_0_0 =>
			new ParameterAddress("FLOAT32", 0, 7429, 0, 0);

		/// <summary>
		/// ParameterAddress P0[7429]_001.
		/// </summary>
		public static ParameterAddress P0_7429_1_0 =>
			new ParameterAddress("FLOAT32", 0, 7429, 1, 0);

		#endregion P0_7429 Properties

		#region P0_7430 Properties

		/// <summary>
		/// ParameterAddress P0[7430]_000.
		/// </summary>
		public static ParameterAddress P0_7430_0_0 =>
			new ParameterAddress("MotorType", 0, 7430, 0, 0);

		/// <summary>
		/// ParameterAddress P0[7430]_001.
		/// </summary>
		public static ParameterAddress P0_7430_1_0 =>
			new ParameterAddress("MotorType", 0, 7430, 1, 0);

		#endregion P0_7430 Properties

		#region P0_54 Properties

		/// <summary>
		/// ParameterAddress P0[54]_000.
		/// </summary>
		public static ParameterAddress P0_54_0_0 =>
			new ParameterAddress("UINT32", 0, 54, 0, 0);

		#endregion P0_54 Properties

		#region P0_680 Properties

		/// <summary>
		/// ParameterAddress P0[680]_000.
		/// </summary>
		public static ParameterAddress P0_680_0_0 =>
			new ParameterAddress("MemoryStatus", 0, 680, 0, 0);

		#endregion P0_680 Properties

		#region P0_311 Properties

		/// <summary>
		/// ParameterAddress P0[311]_000.
		/// </summary>
		public static ParameterAddress P0_311_0_0 =>
			new ParameterAddress("FLOAT32", 0, 311, 0, 0);

		#endregion P0_311 Properties

		#region P0_312 Properties

		/// <summary>
		/// ParameterAddress P0[312]_000.
		/// </summary>
		public static ParameterAddress P0_312_0_0 =>
			new ParameterAddress("UINT32", 0, 312, 0, 0);

		#endregion P0_312 Properties

		#region P0_313 Properties

		/// <summary>
		/// ParameterAddress P0[313]_000.
		/// </summary>
		public static ParameterAddress P0_313_0_0 =>
			new ParameterAddress("UINT32", 0, 313, 0, 0);

		#endregion P0_313 Properties

		#region P0_317 Properties

		/// <summary>
		/// ParameterAddress P0[317]_000.
		/// </summary>
		public static ParameterAddress P0_317_0_0 =>
			new ParameterAddress("FLOAT32", 0, 317, 0, 0);

		#endregion P0_317 Properties

		#region P0_318 Properties

		/// <summary>
		/// ParameterAddress P0[318]_000.
		/// </summary>
		public static ParameterAddress P0_318_0_0 =>
			new ParameterAddress("SINT32", 0, 318, 0, 0);

		#endregion P0_318 Properties

		#region P0_3112 Properties

		/// <summary>
		/// ParameterAddress P0[3112]_000.
		/// </summary>
		public static ParameterAddress P0_3112_0_0 =>
			new ParameterAddress("FLOAT32", 0, 3112, 0, 0);

		#endregion P0_3112 Properties

		#region P0_3113 Properties

		/// <summary>
		/// ParameterAddress P0[3113]_000.
		/// </summary>
		public static ParameterAddress P0_3113_0_0 =>
			new ParameterAddress("SINT32", 0, 3113, 0, 0);

		#endregion P0_3113 Properties

		#region P0_3117 Properties

		/// <summary>
		/// ParameterAddress P0[3117]_000.
		/// </summary>
		public static ParameterAddress P0_3117_0_0 =>
			new ParameterAddress("FLOAT32", 0, 3117, 0, 0);

		#endregion P0_3117 Properties

		#region P0_3118 Properties

		/// <summary>
		/// ParameterAddress P0[3118]_000.
		/// </summary>
		public static ParameterAddress P0_3118_0_0 =>
			new ParameterAddress("SINT32", 0, 3118, 0, 0);

		#endregion P0_3118 Properties

		#region P0_3122 Properties

		/// <summary>
		/// ParameterAddress P0[3122]_000.
		/// </summary>
		public static ParameterAddress P0_3122_0_0 =>
			new ParameterAddress("FLOAT32", 0, 3122, 0, 0);

		#endregion P0_3122 Properties

		#region P0_3123 Properties

		/// <summary>
		/// ParameterAddress P0[3123]_000.
		/// </summary>
		public static ParameterAddress P0_3123_0_0 =>
			new ParameterAddress("SINT32", 0, 3123, 0, 0);

		#endregion P0_3123 Properties

		#region P0_3127 Properties

		/// <summary>
		/// ParameterAddress P0[3127]_000.
		/// </summary>
		public static ParameterAddress P0_3127_0_0 =>
			new ParameterAddress("FLOAT32", 0, 3127, 0, 0);

		#endregion P0_3127 Properties
	}
}
