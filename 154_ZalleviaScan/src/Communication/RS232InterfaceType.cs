using System.Collections.Generic;
using System.IO.Ports;

namespace Zallevia.Scan.Communication
{
    /// <summary>
    /// RS232: the local interfaces are the serial ports of the computer.
    /// </summary>
    public class RS232InterfaceType : InterfaceType
    {
        public static readonly RS232InterfaceType Instance = new RS232InterfaceType();

        private RS232InterfaceType() : base("RS232 Port")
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
                    result.Add(new RS232Interface(portName, this));
                return result;
            }
        }
    }
}
