namespace Zallevia.Engp.Contract.Services.File
{
	/// <summary>
	///     Represents the GetFileServiceType service result.
	/// </summary>
	public struct GetFileServiceTypeResult
	{
		/// <summary>
		///     See <see cref="EngpMethodReturnCodes"/>.
		/// </summary>
		public ushort ReturnCode { get; set; }

		/// <summary>
		///     Bit mask showing all file server profiles supported by a web server.
		///     See also <see cref="FileAccess"/>.
		/// </summary>
		public ushort FileServiceProfile { get; set; }
	}
}
