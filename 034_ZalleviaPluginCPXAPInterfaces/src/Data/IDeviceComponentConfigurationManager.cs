using Zallevia.ComponentData.Contract;
using Zallevia.Plugin.CPX_AP.Interfaces.Data.DeviceDescription;
using System;
using System.Collections.Generic;

namespace Zallevia.Plugin.CPX_AP.Interfaces.Data
{
    /// <summary>
    /// Interface for the device/component management class.
    /// </summary>
    public interface IDeviceComponentConfigurationManager
    {
        /// <summary>Gets the _engineering component device mapping.</summary>
        IReadOnlyDictionary<IEngineeringComponent, IApDevice> DeviceComponentMapping { get; }

        /// <summary>Occurs after a device has been added.</summary>
        /// <remarks>New virgin module MainEngineeringComponent is assigned to device.</remarks>
        event Action<IEngineeringComponent, IApDevice> DeviceAdded;

        /// <summary>Occurs after a device has been removed.</summary>
        /// <remarks>MainEngineeringComponent is still assigned to device.</remarks>
        event Action<IEngineeringComponent, IApDevice> DeviceRemoved;

        /// <summary>Occurs when a device has been moved.</summary>
        /// <remarks>MainEngineeringComponent is already assigned to device.</remarks>
        event Action<IEngineeringComponent, IApDevice> DeviceMoved;

        /// <summary>Applies the virgin component configuration.</summary>
        void ApplyVirginComponentConfiguration();

        /// <summary>Adds the device. ProductKey and SerialNumber is generated.</summary>
        /// <param name="moduleCode">The ModuleCode.</param>
        /// <param name="index">The target index. Null indicates appending to the end of the application.</param>
        IApDevice AddDevice(uint moduleCode, int? index);

        /// <summary>Adds the device using the given OrderCode. ProductKey and SerialNumber is generated.</summary>
        /// <param name="orderCode">The order code.</param>
        /// <param name="apDeviceDescription">The corresponing device description</param>
        /// <param name="index">The target index. Null indicates appending to the end of the application.</param>
        /// <exception cref="ArgumentNullException">orderCode</exception>
        IApDevice AddDevice(string orderCode, IApDeviceDescription apDeviceDescription, int? index);

        /// <summary>Adds an existing <see cref="IApDeviceDataModel"/> to the application</summary>
        /// <param name="deviceDataModel">The device data model.</param>
        /// <param name="index">The target index.</param>
        /// <returns>The device.</returns>
        /// <exception cref="ArgumentNullException">device is null.</exception>
        /// <exception cref="ArgumentOutOfRangeException">index is out of range.</exception>
        IApDevice AddDevice(IApDeviceDataModel deviceDataModel, int index);

        /// <summary>
        /// Gets the engineering component for a given device
        /// </summary>
        /// <param name="device">The device</param>
        /// <returns>The associated engineering component</returns>
        IEngineeringComponent GetEngineeringComponent(IApDevice device);

        /// <summary>
        /// Gets the device for a given engineering component
        /// </summary>
        /// <param name="engineeringComponentId">The id of the engineering component</param>
        /// <returns>The associated device</returns>
        IApDevice GetDevice(Guid engineeringComponentId);

        /// <summary>
        /// Gets the main engineering component hosting the IDeviceManager
        /// </summary>
        /// <returns>The main engineering component</returns>
        IEngineeringComponent MainEngineeringComponent { get; }
    }
}
