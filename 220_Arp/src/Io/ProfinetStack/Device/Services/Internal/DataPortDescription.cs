/*
 * Describes one data port for AddInDataPort and AddOutDataPort: a name bounded at 512, a uint
 * offset, a base DataType and an array size.
 */
namespace Arp.Io.ProfinetStack.Device.Services.Internal {

	using global::System;
	using global::System.Runtime.InteropServices;
	using global::Arp.Plc.Meta.Commons;
	using global::Arp.Base.Rsc.Commons.Services;

	[StructLayout ( LayoutKind.Sequential )]
	unsafe public partial struct DataPortDescription
	{
		[MaxStringSize ( 512 )]
		public string Name;
		public uint DataOffset;
		public DataType BaseDataType;
		public uint ArraySize;
	}
}
