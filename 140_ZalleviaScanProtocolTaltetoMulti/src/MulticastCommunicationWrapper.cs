// The datagrams are plain text, "TALTETO/1 <COMMAND> key=value;..." requests and answers over UDP; this form is chosen
// because no file names the protocol.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace Zallevia.Scan.Protocol.Talteto.Multicast
{
    /// <summary>
    /// Scans for Talteto controllers (a SCAN datagram to ScanAddress:Port, every PLC answer collected until the timeout ends),
    /// reads and writes a controller's IP configuration and reboots it (datagrams to the controller's address).
    /// </summary>
    public class MulticastCommunicationWrapper
    {
        public const string Prefix = "TALTETO/1 ";

        private readonly ArrayList messages = new ArrayList();
        private volatile bool stopRequested;
        private Thread scanThread;

        /// <summary>Where a scan is sent (a multicast group, broadcast or, for tests, 127.0.0.1).</summary>
        public static string ScanAddress { get; set; } = "239.255.84.77";

        public static int Port { get; set; } = 18400;

        /// <summary>Time to wait for the answer of a single controller (ms).</summary>
        public static int AnswerTimeout { get; set; } = 2000;

        public class DeviceScannedEventArgs : EventArgs
        {
            public DeviceScannedEventArgs(List<PLCInfoVersion2> foundDevices, bool scanFinished, bool scanCanceled)
            {
                FoundDevices = foundDevices;
                ScanFinished = scanFinished;
                ScanCanceled = scanCanceled;
            }

            public List<PLCInfoVersion2> FoundDevices { get; private set; }
            public bool ScanFinished { get; private set; }
            public bool ScanCanceled { get; private set; }
        }

        public event EventHandler<DeviceScannedEventArgs> DeviceScanFinished;

        public ArrayList Messages => messages;

        public bool Scanning => scanThread != null && scanThread.IsAlive;

        public void Scan(uint timeoutMs)
        {
            if (Scanning)
                return;
            stopRequested = false;
            messages.Clear();
            scanThread = new Thread(() => ScanWorker(timeoutMs)) { IsBackground = true };
            scanThread.Start();
        }

        public void StopScan()
        {
            stopRequested = true;
            // returns once the scan has given its last device and its finish, so the next Scan is not refused as still running
            if (scanThread != null && scanThread != Thread.CurrentThread)
                scanThread.Join();
        }

        private void ScanWorker(uint timeoutMs)
        {
            List<PLCInfoVersion2> found = new List<PLCInfoVersion2>();
            try
            {
                using (UdpClient client = OpenClient())
                {
                    byte[] request = Encoding.ASCII.GetBytes(Prefix + "SCAN");
                    client.Send(request, request.Length, new IPEndPoint(IPAddress.Parse(ScanAddress), Port));
                    DateTime end = DateTime.Now.AddMilliseconds(timeoutMs);
                    while (!stopRequested && DateTime.Now < end)
                    {
                        client.Client.ReceiveTimeout = Math.Max(1, Math.Min(200, (int)(end - DateTime.Now).TotalMilliseconds));
                        IPEndPoint from = new IPEndPoint(IPAddress.Any, 0);
                        byte[] answer;
                        try
                        {
                            answer = client.Receive(ref from);
                        }
                        catch (SocketException)
                        {
                            continue;
                        }
                        Dictionary<string, string> values;
                        if (TryParse(answer, "PLC", out values))
                        {
                            PLCInfoVersion2 info = new PLCInfoVersion2
                            {
                                CPU = Get(values, "cpu"),
                                Device = Get(values, "device"),
                                Package = Get(values, "package"),
                                Serial = Get(values, "serial"),
                                MAC = Get(values, "mac"),
                                IP = string.IsNullOrEmpty(Get(values, "ip")) ? from.Address.ToString() : Get(values, "ip"),
                                State = Get(values, "state")
                            };
                            if (!found.Exists(f => f.MAC == info.MAC && f.IP == info.IP))
                                found.Add(info);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                messages.Add("Talteto multicast scan failed: " + e.Message);
            }
            EventHandler<DeviceScannedEventArgs> handler = DeviceScanFinished;
            if (handler != null)
                handler(this, new DeviceScannedEventArgs(found, true, stopRequested));
        }

        /// <summary>Reads the controller's network settings; when it does not answer, the known address with no further settings.</summary>
        public static IPConfiguration GetIPConfiguration(string name, string address, string ip)
        {
            Dictionary<string, string> values;
            if (Request(address, "GETIP", "IP", out values))
                return new IPConfiguration(address, new StringBuilder(Get(values, "name")), new StringBuilder(Get(values, "ip")), new StringBuilder(Get(values, "subnet")),
                    new StringBuilder(Get(values, "gateway")), 1U, Get(values, "dhcp") == "1" ? 1U : 0U);
            return new IPConfiguration(address, new StringBuilder(name), new StringBuilder(ip), new StringBuilder(), new StringBuilder(), 1U, 0U);
        }

        public bool SetIPConfiguration(string address, IPConfiguration configuration)
        {
            string command = string.Format(CultureInfo.InvariantCulture, "SETIP name={0};ip={1};subnet={2};gateway={3};dhcp={4}",
                configuration.Name, configuration.IP, configuration.Subnet, configuration.Gateway, configuration.Dhcp ? 1 : 0);
            Dictionary<string, string> values;
            bool ok = Request(address, command, "OK", out values);
            if (!ok)
                messages.Add("Setting the IP configuration of " + address + " failed.");
            return ok;
        }

        public bool Reboot(string address)
        {
            Dictionary<string, string> values;
            bool ok = Request(address, "REBOOT", "OK", out values);
            if (!ok)
                messages.Add("Rebooting " + address + " failed.");
            return ok;
        }

        private static bool Request(string address, string command, string expectedAnswer, out Dictionary<string, string> values)
        {
            values = null;
            IPAddress ipAddress;
            if (!IPAddress.TryParse(address, out ipAddress))
                return false;
            try
            {
                using (UdpClient client = OpenClient())
                {
                    client.Client.ReceiveTimeout = AnswerTimeout;
                    byte[] request = Encoding.ASCII.GetBytes(Prefix + command);
                    client.Send(request, request.Length, new IPEndPoint(ipAddress, Port));
                    IPEndPoint from = new IPEndPoint(IPAddress.Any, 0);
                    return TryParse(client.Receive(ref from), expectedAnswer, out values);
                }
            }
            catch (SocketException)
            {
                return false;
            }
        }

        /// <summary>
        /// A client on a port of its own: without SO_REUSEADDR (Mono sets it on every socket), a port 0 bind may be given the port
        /// of another socket bound with it, which then takes the answers sent to this client.
        /// </summary>
        private static UdpClient OpenClient()
        {
            UdpClient client = new UdpClient(AddressFamily.InterNetwork);
            client.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, false);
            client.Client.Bind(new IPEndPoint(IPAddress.Any, 0));
            return client;
        }

        private static bool TryParse(byte[] datagram, string answer, out Dictionary<string, string> values)
        {
            values = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            string datagramText = Encoding.ASCII.GetString(datagram);
            if (!datagramText.StartsWith(Prefix + answer, StringComparison.Ordinal))
                return false;
            foreach (string pair in datagramText.Substring(Prefix.Length + answer.Length).Trim().Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
            {
                int equals = pair.IndexOf('=');
                if (equals > 0)
                    values[pair.Substring(0, equals).Trim()] = pair.Substring(equals + 1).Trim();
            }
            return true;
        }

        private static string Get(Dictionary<string, string> values, string key)
        {
            string value;
            return values.TryGetValue(key, out value) ? value : string.Empty;
        }
    }
}
