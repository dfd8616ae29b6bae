namespace Zallevia.Tool.Drives.Interfaces.Logic
{
	/// <summary>
	/// The connection state of the tool.
	/// </summary>
	public enum ToolLogicOnlineState
	{
		/// <summary>State in which the Tool has no connection with a device</summary>
		Offline,

		/// <summary>
		/// Transitional state that lies between an established connection and Offline.
		/// </summary>
		Disconnecting,

		/// <summary>State where only the Connection is connected</summary>
		Online,

		/// <summary>State where the Connection and DataModel are connected</summary>
		FullyConnected,

		/// <summary>
		/// Transitional state before Online.
		/// </summary>
		Connecting
	}
}
