using System;
using Zallevia.FirmwareInterfaces;

namespace Zallevia.Firmware.Base.Forms
{
    /// <summary>
    /// Base of a device's information panel: Update refills the fields on the panel's own thread,
    /// the device specific panel reads its blocks in InternalUpdate.
    /// </summary>
    public abstract class DeviceInformationBase : Zallevia.EditorSDK.Forms.UserControl, IFirmwareDeviceInformation
    {
        public System.Windows.Forms.UserControl UserControl
        {
            get { return this; }
        }

        public void Update(bool clear)
        {
            if (InvokeRequired)
                Invoke(new Action<bool>(InternalUpdate), clear);
            else
                InternalUpdate(clear);
        }

        protected abstract void InternalUpdate(bool clear);
    }
}
