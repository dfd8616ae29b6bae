namespace Arp.Plc.Commons.Internal.Gds.Connections {

	using global::System;
	using global::Arp.Base.Rsc.Commons.Services;

	/// <summary>
	/// Zero means no swap.
	/// </summary>
	[Ignore]
	public enum SwapKind : Int32
	{
		None = 0,
		/// <summary>
		///  swap cycle start of outgoing port
		/// </summary>
		Start = 1,
		/// <summary>
		///  swap cycle end of incoming port
		/// </summary>
		End = 2
	}
}
