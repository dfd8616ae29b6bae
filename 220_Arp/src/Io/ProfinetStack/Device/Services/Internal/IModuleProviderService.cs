/*
 * Component service for record reads and writes through request and response structs, for connect,
 * application-ready and abort callbacks keyed by a ushort AR id, and for IM0 and IM4 reads.
 */
namespace Arp.Io.ProfinetStack.Device.Services.Internal {

	using global::System;
	using global::System.Collections.Generic;
	using global::Arp.Base.Rsc.Commons.Services;
	using global::Arp.Io.ProfinetStack.System.Internal.Commons;

	[RscComponentService]
	unsafe public partial interface IModuleProviderService
	{
		[RscMethod ( 1 )]
		ReadResponse ReadRecord ( ReadRequest request );
		[RscMethod ( 2 )]
		WriteResponse WriteRecord ( WriteRequest request );
		/// <summary>
		/// OnConnect receives the expected submodules and OnApplicationReady receives the valid
		/// ones, each as a RelatedSubmodule array.
		/// </summary>
		[RscMethod ( 3 )]
		void OnConnect ( ushort arid, RelatedSubmodule[] expectedSubmodules );
		[RscMethod ( 4 )]
		void OnApplicationReady ( ushort arid, RelatedSubmodule[] validSubmodules );
		[RscMethod ( 5 )]
		void OnAbort ( ushort arid );
		[RscMethod ( 6 )]
		bool TryReadIM0Data ( SubmoduleAddress address, out IM0Data outIM0Data );
		[RscMethod ( 7 )]
		bool TryReadIM4Data ( SubmoduleAddress address, out IM4Data outIM4Data );
	}
}
