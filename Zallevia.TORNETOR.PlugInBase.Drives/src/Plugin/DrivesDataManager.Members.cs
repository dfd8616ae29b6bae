// Written for this build from its callers (the drive plug-ins' data managers and the firmware dialogs use these members
// of the drive data manager: the device state, the texts of its error and warning, the interfaces the plug-in uses, its
// folder in the user's application data): the first commit holds no declaration.
using System;
using System.IO;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInBase.Drives.FirmwareManagement;
using Zallevia.TORNETOR.PlugInBase.Drives.Manager;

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

        private IDrivesVarsT DrivesVars
        {
            get { return GlobalVariables as IDrivesVarsT; }
        }

        /// <summary>Whether the device is online.</summary>
        public bool Online
        {
            get { return DrivesVars != null && DrivesVars.Drives.Device.Status.Online.Value; }
        }

        /// <summary>Whether the plug-in has control of the device (TORNETOR control).</summary>
        public bool TORNETORControl
        {
            get { return DrivesVars != null && DrivesVars.Drives.Device.Status.TORNETORControl.Value; }
        }

        /// <summary>Whether the plug-in talks to the device over a serial line.</summary>
        public bool UsesRS232
        {
            get { return DrivesVars.Drives.Plugin.Configuration.UsesRS232.Value; }
            set { DrivesVars.Drives.Plugin.Configuration.UsesRS232.Value = value; }
        }

        /// <summary>Whether the plug-in talks to the device over Ethernet.</summary>
        public bool UsesEthernet
        {
            get { return DrivesVars.Drives.Plugin.Configuration.UsesEthernet.Value; }
            set { DrivesVars.Drives.Plugin.Configuration.UsesEthernet.Value = value; }
        }

        /// <summary>Sets the device's error text (ErrorDescription, a translation key) from its error code (MapErrorCode).</summary>
        protected void UpdateErrorText()
        {
            IDrivesVarsT vars = DrivesVars;
            if (vars == null) return;
            DeviceError error = vars.Drives.Device.Data.ErrorCode.Value != 0 || vars.Drives.Device.Status.Error.Value ? MapErrorCode() : DeviceError.Nothing;
            vars.Drives.Device.Status.ErrorDescription.Value = (error ?? DeviceError.Nothing).TranslationKey;
        }

        /// <summary>Sets the device's warning text (WarningDescription) from its warning code (MapWarningCode).</summary>
        protected void UpdateWarningText()
        {
            IDrivesVarsT vars = DrivesVars;
            if (vars == null) return;
            DeviceError warning = vars.Drives.Device.Data.WarningCode.Value != 0 || vars.Drives.Device.Status.Warning.Value ? MapWarningCode() : null;
            vars.Drives.Device.Status.WarningDescription.Value = (warning ?? DrivesConstants.Warnings.Nothing).TranslationKey;
        }

        /// <summary>Takes or gives back TORNETOR control as the user asked it.</summary>
        public void SetTORNETORControlInDevice(bool enable)
        {
            SetTORNETORControlInDevice(enable, true);
        }

        /// <summary>Enables or disables the device's operation (its controller) through the comm manager.</summary>
        public void SetEnableOperationInDevice(bool enable)
        {
            if (enable) Plugin.DrivesCommManager.EnableOperationInDevice();
            else Plugin.DrivesCommManager.DisableOperationInDevice();
        }

        /// <summary>Creates the copy of the variables that uploads fill (again).</summary>
        protected void CloneGlobalVariables()
        {
            GlobalVariablesClone = CreateGlobalVariableClone(GlobalVariables);
        }

        /// <summary>The plug-in's folder in the user's application data (created when missing).</summary>
        protected string GetPluginApplicationDataDirectory()
        {
            string folder = Path.Combine(Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Zallevia"),
                                                      "TORNETOR"), Plugin.DeviceFamilyShortName ?? Plugin.GetType().Name);
            Directory.CreateDirectory(folder);
            return folder;
        }
    }
}
