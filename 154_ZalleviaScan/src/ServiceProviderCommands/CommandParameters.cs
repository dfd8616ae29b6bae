using System.Collections.Generic;
using Zallevia.Scan.Communication;

namespace Zallevia.Scan.ServiceProviderCommands
{
    /// <summary>
    /// Parameter of a scan command sent through the service provider (CommandEventArgs.Parameter).
    /// </summary>
    public abstract class CommandParametersBase
    {
    }

    /// <summary>
    /// The devices a command acts on and whether the firmware check is off for a download.
    /// </summary>
    public class CommandParameterScanInfoVariableList : CommandParametersBase
    {
        public CommandParameterScanInfoVariableList(IList<ScanInformationVar> scanInformationVariables, bool disableFirmwareCheckOnDownload)
        {
            ScanInformationVariables = new List<ScanInformationVar>(scanInformationVariables ?? new ScanInformationVar[0]);
            DisableFirmwareCheckOnDownload = disableFirmwareCheckOnDownload;
        }

        public List<ScanInformationVar> ScanInformationVariables { get; private set; }

        public bool DisableFirmwareCheckOnDownload { get; private set; }

        /// <summary>
        /// The first device, or null when the list is empty.
        /// </summary>
        public ScanInformationVar GetFirstScanInformationVar()
        {
            return ScanInformationVariables.Count > 0 ? ScanInformationVariables[0] : null;
        }
    }

    /// <summary>
    /// The device types a scan looks for.
    /// </summary>
    public class CommandParameterDeviceTypes : CommandParametersBase
    {
        public CommandParameterDeviceTypes(IList<IDeviceType> deviceTypes)
        {
            DeviceTypes = new List<IDeviceType>(deviceTypes ?? new IDeviceType[0]);
        }

        public List<IDeviceType> DeviceTypes { get; private set; }
    }

    /// <summary>
    /// A firmware download to a device type (chosen in the wizard), over the given interface.
    /// </summary>
    public class CommandParameterFirmwareDownloadWithDeviceType : CommandParametersBase
    {
        public CommandParameterFirmwareDownloadWithDeviceType(IDeviceType deviceType, Interface selectedInterface, InterfaceType interfaceType,
            bool disableFirmwareCheckOnDownload)
        {
            DeviceType = deviceType;
            Interface = selectedInterface;
            InterfaceType = interfaceType;
            DisableFirmwareCheckOnDownload = disableFirmwareCheckOnDownload;
        }

        public IDeviceType DeviceType { get; private set; }

        public Interface Interface { get; private set; }

        public InterfaceType InterfaceType { get; private set; }

        public bool DisableFirmwareCheckOnDownload { get; private set; }
    }
}
