using System;
using Zallevia.Common.Contract;
using Zallevia.CoDeSys.Contract.Parameter;

namespace Zallevia.CoDeSys.Contract
{
    /// <summary>
    /// The CDS device instance.
    /// </summary>
    public interface ICdsDeviceObject : ICdsObject, ICast
    {
        /// <summary>
        /// Gets a value indicating whether this is a can bus device
        /// </summary>
        bool IsCanBus { get; }

        /// <summary>
        /// Gets a value indicating whether this is a can open manager
        /// </summary>
        bool IsCanOpenManager { get; }

        /// <summary>
        /// Gets the device identification.
        /// </summary>
        DeviceIdentification GetDeviceIdentification();

        /// <summary>
        /// Gets the device information.
        /// </summary>
        DeviceInfo GetDeviceInfo();

        /// <summary>
        /// Gets all connector interface names.
        /// </summary>
        string[] GetConnectorInterfaces();

        /// <summary>
        /// Gets the host parameter set.
        /// </summary>
        /// <param name="connectorInterface">The connector interface.</param>
        IResult<ICdsParameterSet> GetHostParameterSet(string connectorInterface);

        /// <summary>
        /// Gets a list of device that are allowed to be plugged to the given connector.
        /// May be filtered by the optional parameters.
        /// </summary>
        /// <param name="connectorInterface">The connector interface.</param>
        /// <param name="filterType">Type of the filter.</param>
        /// <param name="filterId">The filter identifier.</param>
        /// <param name="filterVersion">The filter version.</param>
        Result<DeviceIdentification[]> GetAllowOnlyDevices(
            string connectorInterface,
            int? filterType = null,
            string filterId = null,
            string filterVersion = null);
    }
}
