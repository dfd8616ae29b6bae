/*
 * Talks to a device over a serial port opened at 57600 baud, 8 data bits, no parity and one stop
 * bit. Send writes one command line and reads until byte 0x11, trims the echoed command and the
 * endofReply suffix, then raises CommandSent. Open must succeed before Send.
 */
using System;
using System.IO.Ports;
using System.Text;

namespace Zallevia.CPX.CI {
    /// <summary>
    /// CI connection over serial port
    /// </summary>
    public class SerialCIConnection:ICIConnection {
        public event CommandSentEventHandler CommandSent;
        SerialPort port;
        readonly byte[] buf;
        readonly String endofReply;

        public SerialCIConnection() {
            buf = new byte[2048];
            // The last byte, 0x11, is the byte the read loop in Send stops on.
            endofReply = Encoding.ASCII.GetString(new byte[] { 13, 10, 62, 17 }, 0, 4);
        }

        public bool Open(String portName) {
            return Open(portName, 100);
        }
        public bool Open(String portName, int timeout) {
            // Closing first releases any earlier port on reopen, and any failure to open returns
            // false instead of throwing.
            Close();
            try {
                port = new SerialPort(portName) {
                    ReadTimeout = timeout,
                    BaudRate=57600,
                    Parity=Parity.None,
                    StopBits=StopBits.One,
                    DataBits=8
                    };
                port.Open();
                return true;
            } catch (Exception) {
            }
            return false;

        }

        public void Close() {
            if (port != null) {
                port.Dispose();
                port = null;
            }
        }

        public bool Send(String command, out string result) {
            try {
                while (port.BytesToRead > 0) port.Read(buf, 0, (port.BytesToRead <= 2048) ? port.BytesToRead : 2048);
                port.WriteLine(command);
                int count = 0;
                int c;
                do {
                    // Reading one byte at a time stops exactly at 0x11, and a read timeout throws
                    // so the catch returns false with an empty result.
                    c = port.Read(buf, count, 1); if (c > 0) count += c;
                } while (buf[count - 1] != 0x11);
                string cmd = command + "=";
                result = Encoding.ASCII.GetString(buf, 0, count);
                // For command PC and a raw reply of PC=12 followed by endofReply, the two trims
                // leave 12.
                if (result.StartsWith(cmd)) result = result.Substring(cmd.Length, result.Length - cmd.Length);
                if (result.EndsWith(endofReply)) result = result.Substring(0, result.Length - endofReply.Length);
                OnCommandSent(command, result);
                return true;
            } catch (Exception) {
            }
            result = String.Empty;
            return false;
        }


        public string PortName {
            get { return port.PortName; }
        }

        protected virtual void OnCommandSent(String command, String answer) {
            if (CommandSent != null) {
                CommandSent(this, new ComandSentEventArgs() {
                    Command = command,
                    Answer = answer,
                });
            }
        }
    }
}
