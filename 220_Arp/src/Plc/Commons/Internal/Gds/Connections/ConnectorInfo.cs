/*
 * Describes a connection between a start port and an end port: names bounded at 512, the connector
 * kind, both port types, a swap kind and three flags.
 */
namespace Arp.Plc.Commons.Internal.Gds.Connections {

	using global::System;
	using global::System.Runtime.InteropServices;
	using global::Arp.Base.Rsc.Commons.Services;

	[Ignore]
	[StructLayout ( LayoutKind.Sequential )]
	unsafe public partial struct ConnectorInfo
	{
		[MaxStringSize ( 512 )]
		public string StartPortName;
		[MaxStringSize ( 512 )]
		public string EndPortName;
		/// <summary>
		/// Each enum here defaults to None (0) in a zeroed struct.
		/// </summary>
		public ConnectorKind ConnectorKind;
		public PortType StartPortType;
		public PortType EndPortType;
		public SwapKind SwapKind;
		public bool isSystem;
		public bool isOptional;
		public bool isRplc;
	}
}
