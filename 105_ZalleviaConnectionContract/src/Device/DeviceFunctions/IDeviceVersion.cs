using System.Collections.Generic;
using System.Threading.Tasks;

namespace Zallevia.Connection.Contract.Device.DeviceFunctions
{
	/// <summary>
	/// See <see cref="IDeviceFunction"/>
	/// </summary>
	public interface IDeviceVersion : IDeviceFunction
	{
		/// <summary>
		/// Get version of device
		/// </summary>
		/// <returns>Version</returns>
		Task<Dictionary<string, string>> GetDeviceVersionAsync();
	}
}
