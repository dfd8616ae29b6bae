using System;
using Zallevia.CoDeSys.Contract.Parameter;

namespace Zallevia.CoDeSys.Contract
{
    /// <summary>
    /// Instance that provides a device repository for CDS.
    /// </summary>
    /// <remarks>
    /// This interface will be removed, use instead <see cref="ICdsDeviceRepository3"/>
    /// </remarks>
    public interface ICdsDeviceRepository2 : ICdsDeviceRepository
    {
        /// <summary>
        /// Return the host parameter set for a given device type, id and version
        /// A device other than a module will not have a host parameter set,
        /// an empty host parameter set will be returned then.
        /// </summary>
        /// <param name="id">The device.</param>
        /// <param name="moduleType">Type of the module.</param>
        /// <param name="moduleInstance">The module instance.</param>
        /// <returns>ICdsParameterSet.</returns>
        ICdsParameterSet GetHostParameterSet(DeviceIdentification id, int moduleType, int moduleInstance = 0);
    }
}
