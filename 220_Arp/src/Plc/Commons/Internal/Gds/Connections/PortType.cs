namespace Arp.Plc.Commons.Internal.Gds.Connections {

	using global::System;
	using global::Arp.Base.Rsc.Commons.Services;

	/// <summary>
	/// Explicit values from 0 to 3.
	/// </summary>
	[Ignore]
	public enum PortType : Int32
	{
		None = 0,
		/// <summary>
		/// the port is located on a task
		/// </summary>
		Task = 1,
		/// <summary>
		/// the port is located on a io-port
		/// </summary>
		Io = 2,
		/// <summary>
		/// the port is located on a component
		/// </summary>
		Component = 3
	}
}
