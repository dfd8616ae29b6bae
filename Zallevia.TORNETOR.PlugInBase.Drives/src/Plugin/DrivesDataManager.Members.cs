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
        /// <summary>The formats the project data is stored in.</summary>
        public enum SaveFormats
        {
            Binary,
            Xml
        }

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

        /// <summary>Whether the plug-in's communication is online.</summary>
        public bool Online
        {
            get { return Plugin != null && Plugin.CommManager != null && Plugin.CommManager.Online; }
        }

        /// <summary>The format the project data is stored in.</summary>
        public SaveFormats SaveFormat { get; set; }

        /// <summary>The control interface of the device (set by the plug-in from its configuration).</summary>
        public bool IsCan { get; protected set; }
        public bool IsProfibus { get; protected set; }
        public bool IsDeviceNet { get; protected set; }
        public bool IsMultipol { get; protected set; }

        /// <summary>The number of devices (axes) the plug-in drives: the entries of Drives.MultiDevice and .MultiPlugin used.</summary>
        public int MultiIndexCount { get; private set; } = 1;

        protected void SetMultiIndexCount(int count)
        {
            if (count < 1) throw new ArgumentOutOfRangeException("count");
            MultiIndexCount = count;
        }

        /// <summary>Translation key of the error text while there is no error (offline or no error reported).</summary>
        protected virtual string NoErrorTranslationKey
        {
            get { return string.Empty; }
        }

        /// <summary>Translation key of the warning text while there is no warning.</summary>
        protected virtual string NoWarningTranslationKey
        {
            get { return string.Empty; }
        }

        /// <summary>
        /// Sets the error texts of the devices: the no-error text while offline or without an error, else the text of
        /// MapErrorCode (where it knows the error; otherwise the text stays as the plug-in set it).
        /// </summary>
        protected virtual void UpdateErrorText()
        {
            var vars = GlobalVariables as IDrivesVarsT;
            if (vars == null) return;
            // the single device (Drives.Device): its error's key, Errors.Nothing's without an error
            DeviceError deviceError = Online && vars.Drives.Device.Status.Error.Value ? MapErrorCode() : null;
            vars.Drives.Device.Status.ErrorDescription.Value = (deviceError ?? DrivesConstants.Errors.Nothing).TranslationKey;
            foreach (DrivesVarsT.DrivesT.MultiDeviceT.IItemT device in vars.Drives.MultiDevice)
            {
                if (!Online || !device.Status.Error.Value)
                {
                    device.Status.ErrorDescription.Value = NoErrorTranslationKey;
                }
                else
                {
                    DeviceError error = MapErrorCode();
                    if (error != null) device.Status.ErrorDescription.Value = error.TranslationKey;
                }
            }
        }

        /// <summary>Sets the warning texts of the devices as UpdateErrorText sets the error texts.</summary>
        protected virtual void UpdateWarningText()
        {
            var vars = GlobalVariables as IDrivesVarsT;
            if (vars == null) return;
            DeviceError deviceWarning = Online && vars.Drives.Device.Status.Warning.Value ? MapWarningCode() : null;
            vars.Drives.Device.Status.WarningDescription.Value = (deviceWarning ?? DrivesConstants.Warnings.Nothing).TranslationKey;
            foreach (DrivesVarsT.DrivesT.MultiDeviceT.IItemT device in vars.Drives.MultiDevice)
            {
                if (!Online || !device.Status.Warning.Value)
                {
                    device.Status.WarningDescription.Value = NoWarningTranslationKey;
                }
                else
                {
                    DeviceError warning = MapWarningCode();
                    if (warning != null) device.Status.WarningDescription.Value = warning.TranslationKey;
                }
            }
        }

        /// <summary>OnOnlineChanged runs whenever Drives.Device.Status.Online changes.</summary>
        protected override void AfterInit()
        {
            base.AfterInit();
            var vars = GlobalVariables as IDrivesVarsT;
            if (vars != null) vars.Drives.Device.Status.Online.ValueChanged += (sender, e) => OnOnlineChanged();
        }

        private IDrivesVarsT DrivesVars
        {
            get { return GlobalVariables as IDrivesVarsT; }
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
