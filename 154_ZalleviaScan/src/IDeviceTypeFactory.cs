using System;
using System.Collections.Generic;
using Zallevia.EditorSDK;


namespace Zallevia.Scan
{
    /// <summary>
    /// Maps a runtime type or a scanned device to its IDeviceType and lists the known types.
    /// </summary>
    public interface IDeviceTypeFactory
    {
        IDeviceType GetDeviceType(Type type);
        IDeviceType GetDeviceType(ScanInformationVar scanInformationVar);

        /// <summary>
        /// With the flag, only types that support internet update are listed.
        /// </summary>
        List<IDeviceType> GetDeviceTypes(bool supportsInternetUpdate);
        List<IDeviceType> GetDeviceTypes();
        List<IDeviceType> GetDeviceTypesWithVariants(bool supportsInternetUpdate);

        /// <summary>
        /// Returns the scanable devices for the given filter.
        /// </summary>
        /// <param name="deviceTypeFilter"></param>
        /// <returns></returns>
        List<IDeviceType> GetScanableDevices(IDeviceTypeFilter deviceTypeFilter);

        /// <summary>
        /// Returns all device types with recovery support.
        /// </summary>
        /// <returns></returns>
        List<IDeviceType> GetRecoverableDevices();

        /// <summary>
        /// Builds the firmware wizard and recovery menu entries for the types the filter lets
        /// through.
        /// </summary>
        string[] GetFirmwareWizardMenus(IEditorServiceProvider serviceProvider, IDeviceTypeFilter deviceTypeFilter);

        string[] GetRecoveryMenus(IEditorServiceProvider serviceProvider, IDeviceTypeFilter deviceTypeFilter);
    }
}
