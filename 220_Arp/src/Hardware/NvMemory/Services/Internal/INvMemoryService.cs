/*
 * Service with two numbered calls: Initialize takes a size and returns an NvMemoryData, and
 * Deinitialize takes and returns nothing.
 */
namespace Arp.Hardware.NvMemory.Services.Internal {

	using global::System;
	using global::Arp.Base.Rsc.Commons.Services;

	[RscService ( "Arp" )]
	unsafe public interface INvMemoryService
	{
		[RscMethod ( 1 )]
		NvMemoryData Initialize ( uint size );
		[RscMethod ( 2 )]
		void Deinitialize ( );
	}
}
