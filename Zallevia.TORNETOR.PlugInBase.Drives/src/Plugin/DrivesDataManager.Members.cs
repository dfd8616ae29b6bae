// Written for this build from its callers (the drive plug-ins' data managers and the firmware dialogs use these members
// of the drive data manager): the first commit holds no declaration.
using System;
using System.IO;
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
    }
}
