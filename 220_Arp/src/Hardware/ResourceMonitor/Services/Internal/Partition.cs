/*
 * uint partition ids 1 to 3; zero names no member.
 */
namespace Arp.Hardware.ResourceMonitor.Services.Internal {

	using global::System;

	public enum Partition : uint
	{
		UserPartition = 1,
		RamDisk1 = 2,
		LastPartition = 3,
	}
}
