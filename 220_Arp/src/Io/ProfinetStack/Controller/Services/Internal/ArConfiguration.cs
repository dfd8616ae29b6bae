/*
 * Two ushort settings, the reduction ratio and the data hold factor, passed to
 * IArControlService.ReConfigureAll.
 */
namespace Arp.Io.ProfinetStack.Controller.Services.Internal {

	using global::System;
	using global::System.Runtime.InteropServices;

	[StructLayout ( LayoutKind.Sequential )]
	unsafe public partial struct ArConfiguration
	{
		public ushort ReductionRatio;
		public ushort DataHoldFactor;
	}
}
