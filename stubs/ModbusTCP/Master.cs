// Stand-in for the ModbusTCP class library (Master): a Modbus/TCP client with the members 154 (PGVA/VEMD firmware updaters) calls.
// Requests are sent synchronously: MBAP header (transaction id, protocol 0, length, unit) + PDU; the answer PDU's data is returned.
using System;
using System.IO;
using System.Net.Sockets;

namespace ModbusTCP
{
    public class Master : IDisposable
    {
        public delegate void ExceptionData(ushort id, byte unit, byte function, byte exception);

        private const byte FctReadHoldingRegister = 3;
        private const byte FctReadInputRegister = 4;
        private const byte FctWriteSingleRegister = 6;
        private const byte FctWriteMultipleRegister = 16;

        private TcpClient client;
        private NetworkStream stream;

        public event ExceptionData OnException;

        public int Timeout { get; set; } = 2000;

        public bool connected
        {
            get { return client != null && client.Connected; }
        }

        public void connect(string ip, ushort port, bool noSyncConnection)
        {
            disconnect();
            client = new TcpClient();
            var result = client.BeginConnect(ip, port, null, null);
            if (!result.AsyncWaitHandle.WaitOne(Timeout))
            {
                client.Close();
                client = null;
                throw new TimeoutException(string.Format("Modbus connect to {0}:{1} timed out", ip, port));
            }
            client.EndConnect(result);
            stream = client.GetStream();
            stream.ReadTimeout = Timeout;
            stream.WriteTimeout = Timeout;
        }

        public void disconnect()
        {
            stream?.Dispose();
            client?.Close();
            stream = null;
            client = null;
        }

        public void Dispose()
        {
            disconnect();
        }

        public void ReadHoldingRegister(ushort id, byte unit, ushort startAddress, ushort numInputs, ref byte[] values)
        {
            values = Request(id, unit, FctReadHoldingRegister, Words(startAddress, numInputs), true);
        }

        public void ReadInputRegister(ushort id, byte unit, ushort startAddress, ushort numInputs, ref byte[] values)
        {
            values = Request(id, unit, FctReadInputRegister, Words(startAddress, numInputs), true);
        }

        /// <summary>
        /// values: the register value, two bytes high byte first.
        /// </summary>
        public void WriteSingleRegister(ushort id, byte unit, ushort startAddress, byte[] values, ref byte[] result)
        {
            var pdu = new byte[4];
            pdu[0] = (byte)(startAddress >> 8);
            pdu[1] = (byte)startAddress;
            pdu[2] = values[0];
            pdu[3] = values[1];
            result = Request(id, unit, FctWriteSingleRegister, pdu, false);
        }

        /// <summary>
        /// values: the register values, two bytes each, high byte first (an odd length is padded with a zero byte).
        /// </summary>
        public void WriteMultipleRegister(ushort id, byte unit, ushort startAddress, byte[] values, ref byte[] result)
        {
            var count = (ushort)((values.Length + 1) / 2);
            var pdu = new byte[5 + count * 2];
            pdu[0] = (byte)(startAddress >> 8);
            pdu[1] = (byte)startAddress;
            pdu[2] = (byte)(count >> 8);
            pdu[3] = (byte)count;
            pdu[4] = (byte)(count * 2);
            Array.Copy(values, 0, pdu, 5, values.Length);
            result = Request(id, unit, FctWriteMultipleRegister, pdu, false);
        }

        private static byte[] Words(ushort a, ushort b)
        {
            return new[] { (byte)(a >> 8), (byte)a, (byte)(b >> 8), (byte)b };
        }

        /// <summary>
        /// Sends one request; an exception answer raises OnException and returns null. For reads the register bytes are returned.
        /// </summary>
        private byte[] Request(ushort id, byte unit, byte function, byte[] data, bool read)
        {
            if (!connected)
                throw new InvalidOperationException("Not connected");
            var frame = new byte[8 + data.Length];
            frame[0] = (byte)(id >> 8);
            frame[1] = (byte)id;
            var length = (ushort)(2 + data.Length);
            frame[4] = (byte)(length >> 8);
            frame[5] = (byte)length;
            frame[6] = unit;
            frame[7] = function;
            Array.Copy(data, 0, frame, 8, data.Length);
            stream.Write(frame, 0, frame.Length);

            var header = ReadExactly(7);
            var answerLength = (header[4] << 8) | header[5];
            var pdu = ReadExactly(answerLength - 1);
            if ((pdu[0] & 0x80) != 0)
            {
                OnException?.Invoke(id, unit, function, pdu.Length > 1 ? pdu[1] : (byte)0);
                return null;
            }
            if (read)
            {
                var result = new byte[pdu[1]];
                Array.Copy(pdu, 2, result, 0, result.Length);
                return result;
            }
            var echo = new byte[pdu.Length - 1];
            Array.Copy(pdu, 1, echo, 0, echo.Length);
            return echo;
        }

        private byte[] ReadExactly(int count)
        {
            var buffer = new byte[count];
            var read = 0;
            while (read < count)
            {
                var n = stream.Read(buffer, read, count - read);
                if (n <= 0)
                    throw new IOException("Modbus connection closed");
                read += n;
            }
            return buffer;
        }
    }
}
