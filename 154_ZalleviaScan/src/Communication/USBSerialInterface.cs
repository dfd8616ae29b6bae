namespace Zallevia.Scan.Communication
{
    /// <summary>
    /// The virtual COM port of a device attached over USB, as USBSerialInterfaceType lists them.
    /// </summary>
    public class USBSerialInterface : Interface
    {
        public USBSerialInterface(string portName, InterfaceType type)
            : base(portName, type)
        {
        }
    }
}
