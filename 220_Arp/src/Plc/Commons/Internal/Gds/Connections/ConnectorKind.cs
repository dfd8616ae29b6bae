namespace Arp.Plc.Commons.Internal.Gds.Connections {

	using global::System;
	using global::Arp.Base.Rsc.Commons.Services;

	[Ignore]
	public enum ConnectorKind : Int32
	{
		/// <summary>
		/// Each member is one more than the previous, giving 1, 2, 3 and 4.
		/// </summary>
		None = 0,
		/// <summary>
		///  Variable to var connection
		/// </summary>
		VariableToVariable = 1,
		/// <summary>
		///  Variable to buffer connection
		/// </summary>
		VariableToBuffer = 1 + VariableToVariable,
		/// <summary>
		///  buffer to var connection
		/// </summary>
		BufferToVariable = 1 + VariableToBuffer,
		/// <summary>
		///  buffer to buffer connection
		/// </summary>
		BufferToBuffer = 1 + BufferToVariable
	}
}
