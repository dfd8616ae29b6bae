using Zallevia.Commissioning.DataModel.Interfaces.Parameters.Parameter;
using Zallevia.Plugin.CPX_AP.Interfaces.Communication.ProcessData;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ChannelDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.VariantDefinition;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace Zallevia.Plugin.CPX_AP.Interfaces.Data
{
    /// <summary>
    /// Interface for an Ap devices.
    /// </summary>
    public interface IApDevice : INotifyPropertyChanged
    {
        /// <summary>
        /// Gets or sets the index within the application.
        /// </summary>
        int Index { get; set; }

        /// <summary>
        /// Gets arranged AP address
        /// </summary>
        new ushort? ApAddress { get; set; }

        /// <summary>
        /// Gets the name of the device.
        /// </summary>
        new string Name { get; set; }

        /// <summary>
        /// Gets the default name of the device.
        /// </summary>
        new string DefaultName { get; }

        /// <summary>Gets the display name.</summary>
        new string DisplayName { get; }

        /// <summary>
        /// Gets the description of the device.
        /// </summary>
        new string Description { get; }

        /// <summary>
        /// Gets the product family of the device.
        /// </summary>
        new string ProductFamily { get; }

        /// <summary>
        /// Gets the vendor Id of the device.
        /// </summary>
        new int VendorId { get; }

        /// <summary>
        /// Gets the orderCode of the device.
        /// </summary>
        new string OrderCode { get; }

        /// <summary>
        /// Gets the licence key of the device.
        /// </summary>
        new string ProductKey { get; }

        /// <summary>
        /// Gets the partNumber of the device.
        /// </summary>
        new uint PartNumber { get; }

        /// <summary>
        /// Gets the device image bytes
        /// </summary>
        new byte[] DeviceImageBytes { get; }

        /// <summary>
        /// Gets the ModuleCode of this device.
        /// </summary>
        uint ModuleCode { get; }

        /// <summary>
        /// Gets a value indicating whether is a ApMaster type device.
        /// </summary>
        bool IsApMasterDeviceType { get; }

        /// <summary>Is device a VacuumSensorModule?</summary>
        /// <returns><c>true</c>, if it is a VacuumSensorModule device</returns>
        bool IsVacuumDevice();

        /// <summary>Is device a IO-Link module?</summary>
        /// <returns><c>true</c>, if it is a IO-Link module device</returns>
        bool IsIolinkDevice();

        /// <summary>Is device a Analog IO module?</summary>
        /// <returns><c>true</c>, if it is a Analog IO module device</returns>
        bool IsAnalogIoDevice();

        /// <summary>Is device a Digital IO module?</summary>
        /// <returns><c>true</c>, if it is a Digital IO module device</returns>
        bool IsDigitalIoDevice();

        /// <summary>Is device a Infrastructure module?</summary>
        /// <returns><c>true</c>, if it is a Infrastructure module device</returns>
        bool IsInfrastructureDevice();

        /// <summary>Gets the device description file version (ApDD)</summary>
        string DeviceDescriptionFileVersion { get; }

        /// <summary>
        /// Determines whether this device supports firmware updates.
        /// </summary>
        /// <returns>True if the device of this instance supports firmware updates; else false.</returns>
        bool IsEPLIDevice();

        /// <summary>
        /// Gets the size of the StartupParameters.
        /// </summary>
        int StartupParameterSize { get; }

        /// <summary>
        /// Gets the current device variant in dependency of the devices variable state.
        /// </summary>
        IVariantDefinition CurrentDeviceVariant { get; }

        /// <summary>
        /// Gets variants of the device.
        /// </summary>
        IReadOnlyList<IVariantDefinition> Variants { get; }

        /// <summary>
        /// Gets VariantSwitch DeviceParameter.
        /// </summary>
        IParameter VariantSwitchParameter { get; }

        /// <summary>
        /// Gets ProductKey DeviceParameter.
        /// </summary>
        IParameter ProductKeyParameter { get; }

        /// <summary>
        /// Gets SerialNumber DeviceParameter.
        /// </summary>
        IParameter SerialNumberParameter { get; }

        /// <summary>
        /// Gets ApLibVersion DeviceParameter.
        /// </summary>
        IParameter ApLibVersionParameter { get; }

        /// <summary>
        /// Gets FirmwareVersion DeviceParameter.
        /// </summary>
        IParameter FirmwareVersionParameter { get; }

        /// <summary>
        /// Gets HardwareVersion DeviceParameter.
        /// </summary>
        IParameter HardwareVersionParameter { get; }

        /// <summary>
        /// Gets AsicHardwareVersion DeviceParameter.
        /// </summary>
        IParameter ApAsicHardwareVersionParameter { get; }

        /// <summary>
        /// Gets the device data model of this device.
        /// </summary>
        IApDeviceDataModel DeviceDataModel { get; }

        /// <summary>
        /// Gets a value indicating whether this device supports process data.
        /// </summary>
        bool SupportsProcessData { get; }

        /// <summary>
        /// Gets a value indicating whether this device supports force mode.
        /// </summary>
        bool SupportsForceMode { get; }

        /// <summary>
        /// Gets the process data channels available for force mode.
        /// </summary>
        IReadOnlyList<IProcessDataChannel> Channels { get; }

        /// <summary>
        /// Gets a list of all writable device parameters.
        /// </summary>
        /// <param name="condition">An optional filter to apply on all writable device parameters.</param>
        /// <returns>List of device parameters.</returns>
        IReadOnlyList<IParameter> GetDeviceParameters(Func<IParameter, bool> condition = null);

        /// <summary>
        /// Gets the channel of this data model with <see cref="ChannelDefinition.Direction"/> Output.
        /// </summary>
        /// <returns>List of all channel definitions of output channels.</returns>
        IReadOnlyList<IChannelDefinition> GetChannels();

        /// <summary>
        /// Determines the product definition with the highest priority on the current variant.
        /// </summary>
        /// <returns><see cref="IProductDefinition"/> that has the highest priority</returns>
        Zallevia.ProductDefinition.Interfaces.IProductDefinition GetPrioritizedInterpreter();

        /// <summary>
        /// Gets all readable device parameters.
        /// </summary>
        /// <param name="condition">An optional filter to apply on all readable device parameters.</param>
        /// <returns>All readable device parameters.</returns>
        IReadOnlyList<IParameter> GetAllReadableDeviceParameters(Func<IParameter, bool> condition = null);

        /// <summary>
        /// Gets all writable device parameters.
        /// </summary>
        /// <param name="condition">An optional filter to apply on all writable device parameters.</param>
        /// <returns>All readable device parameters.</returns>
        IReadOnlyList<IParameter> GetAllWritableDeviceParameters(Func<IParameter, bool> condition = null);

        /// <summary>
        /// Applies process data forced to this data model.
        /// </summary>
        /// <param name="forceMask">The force mask.</param>
        /// <param name="forceValue">The force value.</param>
        /// <param name="forceDataChanged">Indicates if force data has been changed.</param>
        void ApplyForceData(byte[] forceMask, byte[] forceValue, out bool forceDataChanged);

        /// <summary>
        /// Clears the applied process data forced from the data model.
        /// </summary>
        void ClearForceData();

        /// <summary>
        /// Applies process data to all channels of this data model.
        /// </summary>
        /// <param name="ioData">The process data.</param>
        void ApplyProcessData(IOData ioData);

        /// <summary>
        /// Clears process data in all channels of the data model.
        /// </summary>
        void ClearProcessData();
    }
}
