using System;
using System.Text;
using Zallevia.RawCommunication.Connections.Udp;
using System.Threading.Tasks;
using Zallevia.RawCommunication.Interfaces;
using System.Text.RegularExpressions;
using System.IO;

namespace Zallevia.MtxClient.Udp
{
    /// <summary>
    ///     The Udp implementation of the <see cref="IBaseCommunication"/> interface 
    ///     for the MTX Client.
    /// </summary>
    public class MtxUdpCommunication : RawUdpCommunication, IBaseCommunication
    {
        /// <summary>
        /// Serializes each package ID assignment with its matching request and reply, so concurrent
        /// callers cannot receive each other's answers.
        /// </summary>
        private object transmitLock = new object();

        /// <summary>
        ///     Sends data to the device over UDP via the implementing communication method. 
        /// </summary>
        /// <param name="data">
        ///     The data to send.
        /// </param>
        public void SendStringData(string data)
        {
            // Messages sent without waiting for a reply use package ID FFFF, which keeps them out
            // of the numbered request sequence.
            data = GenerateDatagram(data, UInt16.MaxValue);
            SendRawData(Encoding.ASCII.GetBytes(data));
        }

        /// <summary>
        ///     Sends data to the device and waits for a reply for a fixed time specified via timeout.
        /// </summary>
        /// <param name="data">
        ///     The data to send to the device.
        /// </param>
        /// <param name="timeout">
        ///     The time in milliseconds to wait until the timeout is reached.
        ///     If set to -1 the timeout default of 2 seconds is used. Default is -1
        /// </param>
        /// <returns>
        ///     The answer of the device.
        /// </returns>
        public string SendAndReceiveStringData(string data, int timeout = -1)
        {
            byte[] receiveBytes;
            UdpDeviceResponse udpDeviceResponse;

            lock (transmitLock)
            {
                // The ID is assigned inside the lock, so it is unchanged when the reply ID is
                // compared against it.
                PackageId = GetNextPackageId();

                data = GenerateDatagram(data, PackageId);

                receiveBytes = SendAndReceiveRawData(Encoding.ASCII.GetBytes(data), timeout);

                udpDeviceResponse = ParseDatagram(receiveBytes);

                if (!udpDeviceResponse.IsValid)
                {
                    // A reply that cannot be parsed, or one carrying another ID, throws instead of
                    // returning data.
                    throw new InvalidDataException("The device response is invalid!");
                }

                if (udpDeviceResponse.PackageId != PackageId)
                {
                    throw new InvalidDataException("The device response contains an unexpected package ID!");
                }
            }

            return udpDeviceResponse.Data;
        }

        /// <summary>
        ///     Sends data to the device over UDP via the implementing communication method.
        ///     
        ///     This method allows for asynchronous use.
        /// </summary>
        /// <param name="data">
        ///     The data to send.
        /// </param>
        public async Task SendStringDataAsync(string data)
        {         
            data = GenerateDatagram(data, UInt16.MaxValue);
            await SendRawDataAsync(Encoding.ASCII.GetBytes(data));
        }

        private string GenerateDatagram(string data, int packageId)
        {
            // Header layout: four hex digits of ID, "MTX", five spaces, "0000", four spaces; the
            // command follows and a carriage return ends it.
            string header = string.Format(@"{0:X4}MTX     0000    ", packageId);

            return header + data + "\r";
        }

        private UdpDeviceResponse ParseDatagram(byte[] byteBuffer)
        {
            string datagramString = Encoding.ASCII.GetString(byteBuffer, 0, byteBuffer.Length);
            // The reply header allows hex digits or spaces in its eight characters after "MTX
            // ", and the data stops at the first carriage return.
            var expression = new Regex(@"(?<PackageId>[0-9a-fA-F]{4})(?<Header>MTX[ ]{5}[0-9a-fA-F ]{8})(?<Data>[^\r]*)", RegexOptions.Compiled);

            Match match = expression.Match(datagramString);

            if (match.Success && match.Groups["PackageId"].Success && match.Groups["Header"].Success && match.Groups["Data"].Success)
            {
                int packageId = int.Parse(match.Groups["PackageId"].Value, System.Globalization.NumberStyles.AllowHexSpecifier);
                string data = match.Groups["Data"].Value;

                return new UdpDeviceResponse(packageId, data, true);
            }

            // On a failed match, -1 can never equal a real ID, and the raw text is kept for
            // inspection.
            return new UdpDeviceResponse(-1, datagramString, false);
        }
    }
}
