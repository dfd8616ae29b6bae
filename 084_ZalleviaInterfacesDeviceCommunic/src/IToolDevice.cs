namespace Zallevia.Interfaces.DeviceCommunication
{
    /// <summary>
    /// Methods for managed device with tool.
    /// </summary>
    public interface IToolDevice
    {
        /// <summary>
        /// Method to connect the tool with the controller.
        /// </summary>
        /// <param name="ipAdress">The IP address of managed controller. If the IP adress is null the USB connection will be used.</param>
        void Connect(string ipAdress);

        /// <summary>
        /// Method to disconnect the tool from the controller.
        /// </summary>
        void Disconnect();
    }
}
