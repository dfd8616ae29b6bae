/*
 * A SubmoduleAddress with its uint identifier, passed in arrays to OnConnect and
 * OnApplicationReady.
 */
namespace Arp.Io.ProfinetStack.Device.Services.Internal {

	using global::System;
	using global::System.Runtime.InteropServices;
	using global::Arp.Io.ProfinetStack.System.Internal.Commons;

	[StructLayout ( LayoutKind.Sequential )]
	unsafe public partial struct RelatedSubmodule
	{
		public SubmoduleAddress Address;
		public uint SubmoduleIdentifier;
	}
}
