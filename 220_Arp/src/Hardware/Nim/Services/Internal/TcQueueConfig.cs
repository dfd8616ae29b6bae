/*
 * One queue entry of QdiscParameters: a count and an offset, each one byte and so at most 255.
 */
namespace Arp.Hardware.Nim.Services.Internal {

	using global::System;
	using global::System.Runtime.InteropServices;

	[StructLayout ( LayoutKind.Sequential )]
	unsafe public struct TcQueueConfig
	{
		public byte count;
		public byte offset;
	}
}
