using System;

namespace Zallevia.FirmwareInterfaces
{
    /// <summary>
    /// Interface to provide additional information in the device information GUI.
    /// </summary>
    public interface IFirmwareDeviceInformation : IDisposable
    {
        /// <summary>
        /// Gets the user control holding the firmware provided additional device information.
        /// </summary>
        System.Windows.Forms.UserControl UserControl { get; }
    }
}
