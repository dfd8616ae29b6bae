namespace Arp.Io.ProfinetStack.Device.Services.Internal {

	using global::System;

	/// <summary>
	/// PROFINET IO:  qualifier (ChannelDiagnosis)
	/// </summary>
	public enum ChannelQualifier : uint
	{
		/// <summary>
		/// No reason
		/// </summary>
		Good = 0,
		/// <summary>
		/// Channel diagnostic “Maintenance required”
		/// </summary>
		MaintenanceRequired = 130944,
		/// <summary>
		/// Channel diagnostic “Maintenance demanded”
		/// </summary>
		MaintenanceDemanded = 134086656,
		/// <summary>
		/// Channel diagnostic “Maintenance fault”
		/// </summary>
		MaintenanceFault = 4160749568u,
		/// <summary>
		/// Qualifier3 to Qualifier31 are single bits from 8 up to 2147483648; the three maintenance
		/// values above are wider masks that overlap these bits.
		/// </summary>
		Qualifier3 = 8,
		Qualifier4 = 16,
		Qualifier5 = 32,
		Qualifier6 = 64,
		Qualifier7 = 128,
		Qualifier8 = 256,
		Qualifier9 = 512,
		Qualifier10 = 1024,
		Qualifier11 = 2048,
		Qualifier12 = 4096,
		Qualifier13 = 8192,
		Qualifier14 = 16384,
		Qualifier15 = 32768,
		Qualifier16 = 65536,
		Qualifier17 = 131072,
		Qualifier18 = 262144,
		Qualifier19 = 524288,
		Qualifier20 = 1048576,
		Qualifier21 = 2097152,
		Qualifier22 = 4194304,
		Qualifier23 = 8388608,
		Qualifier24 = 16777216,
		Qualifier25 = 33554432,
		Qualifier26 = 67108864,
		Qualifier27 = 134217728,
		Qualifier28 = 268435456,
		Qualifier29 = 536870912,
		Qualifier30 = 1073741824,
		/// <summary>
		/// This value needs the u suffix because it exceeds the int range.
		/// </summary>
		Qualifier31 = 2147483648u,
	}
}
