using System.Collections.Generic;
using System.IO.Ports;

namespace Zallevia.Scan.Communication
{
    /// <summary>
    /// USB: a device with a USB port shows up as a virtual COM port, so the local interfaces are the serial ports of the
    /// computer, each as a USBSerialInterface.
    /// </summary>
    public class USBSerialInterfaceType : InterfaceType
    {
        public static readonly USBSerialInterfaceType Instance = new USBSerialInterfaceType();

        private USBSerialInterfaceType() : base("USB Port")
        {
        }

        public override bool IsNetwork
        {
            get { return false; }
        }

        public override IList<Interface> LocalInterfaces
        {
            get
            {
                List<Interface> result = new List<Interface>();
                foreach (string portName in SerialPort.GetPortNames())
                    result.Add(new USBSerialInterface(portName, this));
                return result;
            }
        }
    }
}
