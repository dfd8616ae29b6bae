namespace Zallevia.Engp.Contract.Services
{
	/// <summary>
	///     Basic and generic value type that shall be used whenever a progress reporting is performed in the EngpMethodService-Contract API.
	/// </summary>
	public struct BasicProgressData
	{
		/// <summary>
		///     An optional progress percentage.
		/// </summary>
		public byte? Percentage { get; set; }

		/// <summary>
		///     An optional progress message.
		/// </summary>
		public string? Message { get; set; }
	}
}
