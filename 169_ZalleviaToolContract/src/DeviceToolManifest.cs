 #region using

using System;
using JetBrains.Annotations;
using Zallevia.Plugin.Contract.Annotations;

#endregion

namespace Zallevia.Tool.Contract
{
	/// <summary>
	/// Implementation for all device tools.
	/// 
	/// log4net logger name parts:
	///   'device' plus globally unique tool guid
	/// 
	/// IConfiguration ids:
	///   ToolGuid
	/// </summary>
	[PublicAPI]
	[SpecificPluginManifest]
	public abstract class DeviceToolManifest : ToolManifest
	{
		/// <summary>
		/// Checks whether the tool data supports the device typecode or not
		/// </summary>
		/// <param name="typecode"></param>
		/// <returns></returns>
		[Obsolete("Maintains is not used anymore by the Suite. Using catalog items instead.")]
		public abstract bool Maintains(string typecode);
	}
}
