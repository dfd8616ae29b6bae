using Zallevia.Firmware.CPX.Devices.Profinet.NativeWrappers;

namespace Zallevia.Firmware.CPX_FB4x.Base
{
    /// <summary>
    /// Common firmware manager of the CPX-FB4x bus nodes (CPX-FB43/44/45): the PROFINET firmware
    /// download of the CPX bus nodes (native FMT_FB33 library), with the FB4x firmware file, which
    /// must be made for the node type the manager is created for.
    /// </summary>
    public abstract class FirmwareManager : Zallevia.Firmware.CPX.Devices.Profinet.FirmwareManager,
        Zallevia.FirmwareInterfaces.CPX.IFirmwareManager
    {
        /// <summary>
        /// The device type all nodes of the family report.
        /// </summary>
        public const string ConstDeviceType = "CPX-FB4x";

        private readonly FirmwareFileManager _fileManager;

        protected FirmwareManager(string nodeType, FirmwareFileManager firmwareFileManager)
            : base(new CPXProfinetFirmwareWrapper(CPXProfinetFirmwareWrapper.ProfinetDeviceType.CPX_FBx), firmwareFileManager)
        {
            NodeType = nodeType;
            _fileManager = firmwareFileManager;
            // The nodes report their module code, which the file's whitelist is checked against.
            IsModuleCodeSupported = true;
        }

        /// <summary>
        /// The node type this manager updates, e.g. "CPX-FB45".
        /// </summary>
        public string NodeType { get; }

        /// <summary>
        /// The loaded file must be made for this manager's node type, besides the protocol,
        /// hardware revision and module code checks of the PROFINET download.
        /// </summary>
        public new bool CheckFirmware()
        {
            return FirmwareIsLoaded && _fileManager.DeviceType == NodeType && base.CheckFirmware();
        }
    }
}
