/*
 * ushort reset kinds numbered 1 to 4; no member is zero, so a default value matches none of them.
 */
namespace Arp.Hardware.OsControl.Services.Internal {

	using global::System;

	public enum FactoryResetType : ushort
	{
		FactoryResetType1 = 1,
		FactoryResetType2 = 2,
		FactoryResetMReset = 3,
		LastFactoryResetType = 4,
	}
}
