using Zallevia.Commissioning.Common.Interfaces;
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.Commissioning.DataModel.Interfaces.DataModel;
using Zallevia.Commissioning.DataModel.Interfaces.Parameters.Parameter;
using Zallevia.ProductDefinition.Interfaces;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ChannelDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.VariantDefinition;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace Zallevia.Plugin.CPX_AP.Interfaces.Data
{
    /// <summary>
    /// Interface for an AP device data model.
    /// </summary>
    public interface IApDeviceDataModel : IDataModel, IDisposable, INeedMessenger, IHaveDataModelId, INeedInitialization, INotifyPropertyChanged
    {
        /// <summary>
        /// Gets the variant definition that describes the device configuration.
        /// </summary>
        IVariantDefinition CurrentVariantDefinition { get; }

        /// <summary>
        /// Gets the description from _productDefinition.
        /// </summary>
        string Description { get; }

        /// <summary>
        /// Gets the product family from _productDefinition.
        /// </summary>
        string ProductFamily { get; }

        /// <summary>
        /// Gets the product category from _productDefinition.
        /// </summary>
        ushort ProductCategory { get; }

        /// <summary>
        /// Gets the vendor id from _productDefinition.
        /// </summary>
        int VendorId { get; }

        /// <summary>
        /// Gets the StartupParameterSize from _productDefinition.
        /// </summary>
        int StartupParameterSize { get; }

        /// <summary>
        /// Gets the device description file version (ApDD)
        /// </summary>
        string DeviceDescriptionFileVersion { get; }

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
        /// Gets a list of all writable device parameters.
        /// </summary>
        /// <param name="filter">An optional filter to apply on the device parameters.</param>
        /// <returns>List of device parameters.</returns>
        IReadOnlyList<IParameter> GetDeviceParameters(Func<IParameter, bool> filter = null);

        /// <summary>
        /// Determines the product definition with the highest priority on the current variant.
        /// </summary>
        /// <returns><see cref="IProductDefinition"/> that has the highest priority</returns>
        IProductDefinition GetPrioritizedInterpreter();

        /// <summary>
        /// Gets the prioritized channel definitions from the applied product definitions.
        /// For all duplicated channel definitions the one defined in the current product definition has higher priority.
        /// </summary>
        /// <param name="deviceVariantDefinition">The device variant definition used for getting the channel definitions.</param>
        /// <returns>List of channel definitions of the current define state sorted by channel definition id.</returns>
        IReadOnlyList<IChannelDefinition> GetPrioritizedChannelDefinitions(IVariantDefinition deviceVariantDefinition);

        /// <summary>
        /// Gets the device definition file (ApDD) raw data
        /// </summary>
        byte[] GetApddRawData();
    }
}
