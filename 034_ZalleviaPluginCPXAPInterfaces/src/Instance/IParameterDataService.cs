using Zallevia.Plugin.CPX_AP.Interfaces.Common;
using System.Collections.Generic;

namespace Zallevia.Plugin.CPX_AP.Interfaces.Instance
{
    /// <summary>
    /// Service that provides access the parameter data of an instance.
    /// <see cref="IHasDeviceIdentification{TDeviceIdentification}.DeviceIdentification" />.
    /// </summary>
    public interface IParameterDataService : IHasDeviceIdentification<ushort>, System.IDisposable
    {
        /// <summary>
        /// Gets a certain parameter of an instance
        /// </summary>
        /// <param name="id">The meta information index id of the parameter.</param>
        /// <param name="instance">The meta information instance id of the parameter.</param>
        /// <returns>The requested <see cref="IParameterData"/></returns>
        IParameterData GetParameter(uint id, uint instance);

        /// <summary>
        /// Gets the startup parameters
        /// </summary>
        /// <returns>The requested startup parameters</returns>
        IEnumerable<IParameterData> GetStartupParameters();
    }
}
