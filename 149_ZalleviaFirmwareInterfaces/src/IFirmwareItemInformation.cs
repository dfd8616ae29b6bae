namespace Zallevia.FirmwareInterfaces
{
    /// <summary>
    /// Interface to provide additional information in firmware item information GUI.
    /// </summary>
    public interface IFirmwareItemInformation
    {
        /// <summary>
        /// Gets the user control holding the firmware provided additional information.
        /// </summary>
        System.Windows.Forms.UserControl UserControl { get; }
    }
}
