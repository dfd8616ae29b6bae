using System;

namespace Zallevia.Tool.Contract
{
	/// <summary>
	/// Contains the constants for identifying a host.
	/// </summary>
	public struct HostIdentifier
	{
		/// <summary>
		/// the host identifier for the plugin host.
		/// </summary>
		public static Guid HostInstanceGuid = new Guid("6D8312F6-E1D0-411B-BB03-308B4C7B9906");
	}
}
