using System;
using System.IO;
using System.IO.Ports;
using System.Text;
using System.Threading.Tasks;
using Zallevia.Interfaces.DeviceCommunication;
using Zallevia.RawCommunication.Exceptions;

namespace Zallevia.RawCommunication.Connections.Usb
{
    /// <summary>
    /// Body of RawUsbCommunication: the USB device shows up as a virtual
    /// serial port "COM&lt;Port&gt;". String commands end with a carriage return, as in the UDP
    /// datagrams, and the reply is read up to its carriage return.
    /// </summary>
    public partial class RawUsbCommunication
    {
        private SerialPort port;

        public bool Connected
        {
            get { return this.port != null && this.port.IsOpen; }
        }

        public void Connect(IConnectionParameters connectionParameters)
        {
            if (!(connectionParameters is RawUsbConnectionParameters))
                throw new InvalidOperationException($"Invalid Connection Parameters:  {connectionParameters.GetType()}");
            if (this.Connected)
                throw new AlreadyConnectedException(connectionParameters);

            this.port = new SerialPort("COM" + ((RawUsbConnectionParameters)connectionParameters).Port);
            this.port.NewLine = "\r";
            this.port.Open();
        }

        public void Disconnect()
        {
            if (this.Connected)
                this.port.Close();
            this.port = null;
        }

        public void SendRawData(byte[] byteBuffer)
        {
            if (!this.Connected)
                throw new NotConnectedException();
            this.port.Write(byteBuffer, 0, byteBuffer.Length);
        }

        public byte[] SendAndReceiveRawData(byte[] byteBuffer, int timeout = -1)
        {
            this.SendRawData(byteBuffer);
            this.port.ReadTimeout = timeout > 0 ? timeout : SerialPort.InfiniteTimeout;
            try
            {
                byte[] buffer = new byte[4096];
                int count = this.port.Read(buffer, 0, buffer.Length);
                Array.Resize(ref buffer, count);
                return buffer;
            }
            catch (TimeoutException ex)
            {
                throw new TimeoutException("The device did not respond (Timeout)!", ex);
            }
        }

        public Task SendRawDataAsync(byte[] byteBuffer)
        {
            return Task.Run(() => this.SendRawData(byteBuffer));
        }

        public Task<byte[]> SendAndReceiveRawDataAsync(byte[] byteBuffer, int timeout = -1)
        {
            return Task.Run(() => this.SendAndReceiveRawData(byteBuffer, timeout));
        }

        public void SendStringData(string data)
        {
            this.SendRawData(Encoding.ASCII.GetBytes(data + "\r"));
        }

        public string SendAndReceiveStringData(string data, int timeout = -1)
        {
            this.SendStringData(data);
            this.port.ReadTimeout = timeout > 0 ? timeout : SerialPort.InfiniteTimeout;
            try
            {
                return this.port.ReadLine();
            }
            catch (TimeoutException ex)
            {
                throw new TimeoutException("The device did not respond (Timeout)!", ex);
            }
        }

        public Task SendStringDataAsync(string data)
        {
            return Task.Run(() => this.SendStringData(data));
        }
    }
}
