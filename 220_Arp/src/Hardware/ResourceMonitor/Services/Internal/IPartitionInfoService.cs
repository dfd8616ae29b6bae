/*
 * Partition queries keyed by the Partition enum: presence, total, free and used sizes as ulong,
 * the used share as a byte percentage, and a combined PartitionData.
 */
namespace Arp.Hardware.ResourceMonitor.Services.Internal {

	using global::System;
	using global::Arp.Base.Rsc.Commons.Services;

	[RscService ( "Arp" )]
	unsafe public interface IPartitionInfoService
	{
		[RscMethod ( 1 )]
		bool HasPartition ( Partition partition );
		[RscMethod ( 2 )]
		ulong GetPartitionSize ( Partition partition );
		[RscMethod ( 3 )]
		ulong GetFreePartitionSize ( Partition partition );
		[RscMethod ( 4 )]
		ulong GetUsedPartitionSize ( Partition partition );
		[RscMethod ( 5 )]
		byte GetUsedPartitionSizePercent ( Partition partition );
		/// <summary>
		/// Returns the total and free sizes together in one call instead of two separate ones.
		/// </summary>
		[RscMethod ( 6 )]
		PartitionData GetPartitionData ( Partition partition );
	}
}
