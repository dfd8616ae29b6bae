namespace Zallevia.Engp.Contract.Services.Sys
{
	/// <summary>
	///     Represents the GetBufferSize service result.
	/// </summary>
	public struct GetBufferSizeResult
	{
		/// <summary>
		///     See <see cref="EngpMethodReturnCodes"/>.
		/// </summary>
		public ushort ReturnCode { get; set; }

		/// <summary>
		///     The maximum amount of bytes that can be transferred with a single EngpMethod invocation.
		/// </summary>
		public uint BufferSize { get; set; }

		/// <summary>
		///     Specifies the EngpStandard version supported by the EngineeringserverType gateway DeviceType.
		/// </summary>
		public EngpVersion EngpVersion { get; set; }
	}
}
