/*
 * Sequential struct of a byte count, a 16-element byte map, a queue array and a trailing byte.
 */
namespace Arp.Hardware.Nim.Services.Internal {

	using global::System;
	using global::System.Runtime.InteropServices;
	using global::Arp.Base.Rsc.Commons.Services;

	[StructLayout ( LayoutKind.Sequential )]
	unsafe public struct QdiscParameters
	{
		public byte numberTc;
		[ArraySize ( 16 )]
		public byte[] map;
		/// <summary>
		/// Each entry is a TcQueueConfig count and offset pair.
		/// </summary>
		public TcQueueConfig[] queues;
		public byte hw;
	}
}
