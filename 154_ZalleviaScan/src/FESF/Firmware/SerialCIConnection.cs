using System;
using System.IO.Ports;

namespace Zallevia.Scan.FESF.Firmware
{
    /// <summary>
    /// CI text link over a serial port owned by the caller (the firmware handler opens and closes it): commands end
    /// with a line feed, an answer ends with byte 17 (Ctrl-Q). The same link as Zallevia.Firmware.CPX's serial CI
    /// connection, on this folder's CIConnection.
    /// </summary>
    public class SerialCIConnection : CIConnection
    {
        private readonly SerialPort serialPort;

        public SerialCIConnection(SerialPort serialPort)
        {
            this.serialPort = serialPort;
        }

        /// <summary>
        /// Opening and closing are left to whoever owns the SerialPort.
        /// </summary>
        public override void Open()
        {
        }

        public override void Close()
        {
        }

        public override string PrepareSendCommand(string command)
        {
            return command + "\n";
        }

        protected override bool DoSend(Byte[] command, Int32 commandLen)
        {
            serialPort.Write(command, 0, commandLen);
            return true;
        }

        protected override bool DoSend(string command)
        {
            serialPort.Write(command);
            return true;
        }

        /// <summary>
        /// Reads byte by byte until Ctrl-Q (not counted); 500 ms of silence between bytes or a full buffer fails.
        /// </summary>
        protected override bool DoReceive(Byte[] receiveData, out Int32 recLen)
        {
            recLen = 0;
            serialPort.ReadTimeout = 500;
            while (true)
            {
                if (recLen >= receiveData.Length)
                {
                    LastError = "Receive buffer full!";
                    return false;
                }

                int bytesRead;
                try
                {
                    bytesRead = serialPort.Read(receiveData, recLen, 1);
                }
                catch (TimeoutException)
                {
                    LastError = "Timeout on receive!";
                    return false;
                }
                if (bytesRead > 0)
                {
                    if (receiveData[recLen] == 17)
                        break;
                    recLen += bytesRead;
                }
            }
            return true;
        }
    }
}
