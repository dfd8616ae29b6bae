// The CMMO plug-ins' data managers, pages and device state controls take TORNETOR control and switch the drive's enable
// through these; the comm managers write the device through the channel file's methods WriteTORNETORControlEnable/-Disable
// and ReadTORNETORControl.


namespace Zallevia.TORNETOR.PlugInBase.Drives
{
    public abstract partial class DrivesDataManager
    {
        /// <summary>The plug-in's communication.</summary>
        public DrivesCommManager DrivesCommManager
        {
            get { return Plugin.DrivesCommManager; }
        }

        private IDrivesVarsT DrivesParams
        {
            get { return GlobalVariables as IDrivesVarsT; }
        }

        /// <summary>The plug-in talks to its device over Ethernet.</summary>
        public bool UsesEthernet
        {
            get { return DrivesParams.Drives.Plugin.Configuration.UsesEthernet.Value; }
            set { DrivesParams.Drives.Plugin.Configuration.UsesEthernet.Value = value; }
        }

        /// <summary>The plug-in talks to its device over a serial port.</summary>
        public bool UsesRS232
        {
            get { return DrivesParams.Drives.Plugin.Configuration.UsesRS232.Value; }
            set { DrivesParams.Drives.Plugin.Configuration.UsesRS232.Value = value; }
        }

        /// <summary>The device's code of its mode of operation (the motion it runs), as the status read gives it.</summary>
        protected int ModeOfOperationCode
        {
            get { return DrivesParams.Drives.Device.Data.ModeOfOperation.Value; }
        }

        /// <summary>Takes (or gives up) TORNETOR control of the device; not initiated by the user.</summary>
        public void SetTORNETORControlInDevice(bool enable)
        {
            SetTORNETORControlInDevice(enable, false);
        }

        /// <summary>
        /// Takes (enable) or gives up TORNETOR control of the device and reads the state back; a failed take is shown.
        /// Offline nothing is written.
        /// </summary>
        public virtual void SetTORNETORControlInDevice(bool enable, bool userInitiated)
        {
            DrivesCommManager comm = Plugin.DrivesCommManager;
            if (comm == null || !comm.Online) return;
            string method = enable ? "WriteTORNETORControlEnable" : "WriteTORNETORControlDisable";
            if (comm.MethodList[method] != null) comm.ExecuteSyncMethod(method);
            if (comm.MethodList["ReadTORNETORControl"] != null) comm.ExecuteSyncMethod("ReadTORNETORControl");
            if (enable && !DrivesParams.Drives.Device.Status.TORNETORControl.Value && userInitiated && Plugin.DrivesGuiManager != null)
            {
                Plugin.DrivesGuiManager.ShowMessageBoxEnableTornetorControlFailed();
            }
        }

        /// <summary>Enables or disables the drive's operation (the comm manager switches the device); the wish is kept.</summary>
        public void SetEnableOperationInDevice(bool enable)
        {
            DrivesParams.Drives.Plugin.Configuration.EnableOperationDesired.Value = enable;
            DrivesCommManager comm = Plugin.DrivesCommManager;
            if (comm == null || !comm.Online) return;
            comm.SwitchOperationInDevice(enable);
        }
    }

    public abstract partial class DrivesCommManager
    {
        internal void SwitchOperationInDevice(bool enable)
        {
            if (enable) EnableOperationInDevice();
            else DisableOperationInDevice();
        }
    }
}
