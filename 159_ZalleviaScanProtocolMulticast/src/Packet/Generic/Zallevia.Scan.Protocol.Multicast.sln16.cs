namespace Zallevia.Scan.Protocol.Multicast.Packet.Generic
{
	/// <summary>
	/// An enumeration of the possible error values of the GenericPacket class.
	/// </summary>
	public enum Errors
	{
		/// <summary>
		/// No error.
		/// </summary>
		NoError = 0,

		/// <summary>
		/// The command is unknown.
		/// </summary>
		CommandUnknown = -1,

		/// <summary>
		/// The command version is not supported.
		/// </summary>
		CommandVersionNotSupported = -2,

		/// <summary>
		/// The command was executed with errors.
		/// </summary>
		CommandFailed = -3,

		/// <summary>
		/// Missing segment index or invalid argument length.
		/// </summary>
		SegmentIndexMissing = -4,

		/// <summary>
		/// The net information structure is corrupt.
		/// </summary>
		NetInformationStructureCorrupt = -20,

		/// <summary>
		/// Password file not found.
		/// </summary>
		PasswordFileNotFound = -21,

		/// <summary>
		/// Password mismatch of the new and it's confirmation value.
		/// </summary>
		PasswordMismatch = -22,

		/// <summary>
		/// It is not possible to updated the persistent net information structure.
		/// </summary>
		UpdatingNetInformationNotPossible = -23,

		/// <summary>
		/// The identify structure is corrupt.
		/// </summary>
		IdentifyStructureCorrupt = -50
	}
}
