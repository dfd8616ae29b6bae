// Written for this build from its callers (the drive plug-ins' data managers and the firmware dialogs use these members
// of the drive data manager): the first commit holds no declaration.
using System.IO;
using Zallevia.TORNETOR.PlugInBase.Drives.FirmwareManagement;

namespace Zallevia.TORNETOR.PlugInBase.Drives
{
    public abstract partial class DrivesDataManager
    {
        /// <summary>The folder of the plug-in's firmware files (Firmware_files\&lt;family&gt;_1 in the device family folder).</summary>
        public string FirmwareFilesPath
        {
            get { return Path.Combine(Path.Combine(Plugin.DeviceFamilyPath, "Firmware_files"), Plugin.DeviceFamilyShortName + "_1"); }
        }

        /// <summary>Reads the headers of the plug-in's firmware files; null where the plug-in has no firmware download.</summary>
        protected virtual FirmwareHeaderTemplate FirmwareHeaderTemplate
        {
            get { return null; }
        }

        internal FirmwareHeaderTemplate GetFirmwareHeaderTemplate()
        {
            return FirmwareHeaderTemplate;
        }

        /// <summary>Whether the plug-in talks to its device over Ethernet.</summary>
        public bool UsesEthernet { get; set; }

        /// <summary>Whether the plug-in talks to its device over a serial line.</summary>
        public bool UsesRS232 { get; set; }

        /// <summary>Whether the plug-in is online with its device.</summary>
        protected bool Online
        {
            get { return Plugin != null && Plugin.CommManager != null && Plugin.CommManager.Online; }
        }
    }
}
