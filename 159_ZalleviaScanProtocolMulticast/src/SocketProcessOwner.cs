/*
 * Lists the local IPv4 TCP and UDP endpoints of the machine with their owning processes, read from
 * the Windows extended TCP and UDP tables in iphlpapi.dll. The private GetConnections queries one
 * table and walks its rows with BufferToIPEndPoint and BufferToInt, which share an offset that
 * each read advances. It keeps the rows whose local port matches, or every row when the port is
 * -1. The public getters wrap it and turn a failed query into an empty result. Each kept row gets
 * a ProcessProperties whose process name and window title are looked up on first use.
 */
namespace Zallevia.Scan.Protocol.Multicast
{
    using System;
    using System.Collections;
    using System.Globalization;
    using System.Net;
    using System.Runtime.InteropServices;

    using Diag = System.Diagnostics;

    /// <summary>
    /// Allows finding the owner of TCP and UDP connections given a specific port
    /// </summary>
    public class SocketProcessOwner
    {
        /// <summary>
        /// None has no table behind it: GetConnections returns null for it, so the loop in
        /// GetConnection passes over it.
        /// </summary>
        public enum Protocol
        {
            TCP,
            UDP,
            None
        }

        /// <summary>
        /// The numeric position of each value is what the API receives, so the order must match the
        /// Windows TCP_TABLE_CLASS enumeration; only TCP_TABLE_OWNER_PID_ALL is used here.
        /// </summary>
        private enum TCP_TABLE_CLASS
        {
            TCP_TABLE_BASIC_LISTENER,
            TCP_TABLE_BASIC_CONNECTIONS,
            TCP_TABLE_BASIC_ALL,
            TCP_TABLE_OWNER_PID_LISTENER,
            TCP_TABLE_OWNER_PID_CONNECTIONS,
            TCP_TABLE_OWNER_PID_ALL,
            TCP_TABLE_OWNER_MODULE_LISTENER,
            TCP_TABLE_OWNER_MODULE_CONNECTIONS,
            TCP_TABLE_OWNER_MODULE_ALL
        }

        /// <summary>
        /// As with TCP, the order must match the Windows enumeration; only UDP_TABLE_OWNER_PID is
        /// used here.
        /// </summary>
        public enum UDP_TABLE_CLASS
        {
            UDP_TABLE_BASIC,
            UDP_TABLE_OWNER_PID,
            UDP_TABLE_OWNER_MODULE
        }

        public class ProcessProperties
        {
            private int pid;
            private Diag.Process process;
            private string name;
            private string mainWindowTitle;

            public string Name
            {
                // The name is computed on first read and then kept in the field.
                get { return name ?? (name = GetName()); }
            }

            public string MainWindowTitle
            {
                get { return mainWindowTitle ?? (mainWindowTitle = GetMainWindowTitle()); }
            }

            public int PID
            {
                get { return pid; }
                // Setting the PID looks the process up at once. If that lookup throws, process
                // stays null, and Name and MainWindowTitle later return "Unknown".
                set
                {
                    pid = value;
                    try
                    {
                        process = Diag.Process.GetProcessById(pid);
                    }
                    catch (Exception)
                    {
                        process = null;
                    }
                }
            }

            public ProcessProperties(int pid)
            {
                PID = pid;
            }

            /// <summary>
            /// Catching every exception also covers a null process and a process that has exited,
            /// and both give "Unknown".
            /// </summary>
            private string GetName()
            {
                try
                {
                    return process.ProcessName;
                }
                catch (Exception)
                {
                    return "Unknown";
                }
            }

            private string GetMainWindowTitle()
            {
                try
                {
                    return process.MainWindowTitle;
                }
                catch (Exception)
                {
                    return "Unknown";
                }
            }
        }

        public class TCPUDPConnection
        {
            private string localAddress = string.Empty;
            private ProcessProperties processProperties;

            public Protocol Protocol { get; set; }

            /// <summary>
            /// Port reads LocalEndPoint, so LocalEndPoint must be set first; GetConnections sets it
            /// before it compares ports.
            /// </summary>
            public int Port
            {
                get { return LocalEndPoint.Port; }
            }

            public string LocalAddress
            {
                get
                {
                    if (localAddress == string.Empty)
                    {
                        // The first read does a blocking reverse DNS lookup and caches
                        // "host:port", for example "myhost:8080"; a failed lookup throws from Dns
                        // and nothing is cached.
                        localAddress = Dns.GetHostByAddress(LocalEndPoint.Address).HostName + ":" + LocalEndPoint.Port.ToString(CultureInfo.InvariantCulture);
                    }
                    return localAddress;
                }
            }

            public IPEndPoint LocalEndPoint { get; set; }

            /// <summary>
            /// The property has only a setter. The first set creates ProcessProperties, and later
            /// sets reuse it and run the process lookup again.
            /// </summary>
            public int PID
            {
                set
                {
                    if (processProperties == null)
                        processProperties = new ProcessProperties(value);
                    else
                        processProperties.PID = value;
                }
            }

            public ProcessProperties ProcessProperties
            {
                get { return processProperties; }
            }
        }

        /// <summary>
        /// This is the Win32 code returned when the buffer is too small for the table.
        /// </summary>
        private const int ERROR_INSUFFICIENT_BUFFER = 122;

        [DllImport("iphlpapi.dll", EntryPoint = "GetExtendedUdpTable", SetLastError = true)]
        private static extern int GetExtendedUdpTable(byte[] pUdpTable, out int dwOutBufLen, bool sort, int ipVersion, UDP_TABLE_CLASS tblClass, int reserved);

        [DllImport("iphlpapi.dll", EntryPoint = "GetExtendedTcpTable", SetLastError = true)]
        private static extern int GetExtendedTcpTable(byte[] pTcpTable, out int dwOutBufLen, bool sort, int ipVersion, TCP_TABLE_CLASS tblClass, int reserved);

        private static IPEndPoint BufferToIPEndPoint(byte[] buffer, ref int offset, bool isRemote)
        {
            long address = ((buffer[offset + 3] << 24 | buffer[offset + 2] << 16 | buffer[offset + 1] << 8 | buffer[offset]) & 0xffffffffL);
            offset += 4;

            // A remote endpoint with address 0 gets port 0, but the offset still moves past the
            // port field.
            int port = (isRemote && address == 0) ? 0 : ((buffer[offset]) << 8) + (buffer[offset + 1]) + (buffer[offset + 2] << 24) + (buffer[offset + 3] << 16);
            offset += 4;

            return new IPEndPoint(address, port);
        }

        /// <summary>
        /// This is a little-endian 32-bit read: bytes 39 30 00 00 give 0x3039 = 12345.
        /// </summary>
        private static int BufferToInt(byte[] buffer, ref int offset)
        {
            int value = buffer[offset] + (buffer[offset + 1] << 8) + (buffer[offset + 2] << 16) + (buffer[offset + 3] << 24);
            offset += 4;
            return value;
        }

        private static ArrayList GetConnections(Protocol protocol, int port)
        {
            return GetConnections(protocol, port, false);
        }

        private static ArrayList GetConnections(Protocol protocol, int port, bool onlyOne)
        {
            // The query starts with 20000 bytes; if the API reports ERROR_INSUFFICIENT_BUFFER, the
            // buffer is reallocated to the size it reported and the query is tried once more.
            int bufferLen = 20000;
            int ret;
            byte[] buffer = new byte[bufferLen];
            switch (protocol)
            {
                case Protocol.UDP:
                    // Passing 2 selects AF_INET, so only IPv4 rows come back, and true asks for
                    // them sorted.
                    ret = GetExtendedUdpTable(buffer, out bufferLen, true, 2, UDP_TABLE_CLASS.UDP_TABLE_OWNER_PID, 0);
                    if (ret == ERROR_INSUFFICIENT_BUFFER)
                    {
                        buffer = new byte[bufferLen];
                        // Get the UDP Table
                        ret = GetExtendedUdpTable(buffer, out bufferLen, true, 2, UDP_TABLE_CLASS.UDP_TABLE_OWNER_PID, 0);
                    }
                    // Any remaining error returns null, which the public getters treat as no
                    // connections.
                    if (ret != 0)
                        return null;
                    break;

                case Protocol.TCP:
                    // Get the buffer size needed
                    ret = GetExtendedTcpTable(buffer, out bufferLen, true, 2, TCP_TABLE_CLASS.TCP_TABLE_OWNER_PID_ALL, 0);
                    if (ret == ERROR_INSUFFICIENT_BUFFER)
                    {
                        buffer = new byte[bufferLen];
                        // Get the TCP table
                        ret = GetExtendedTcpTable(buffer, out bufferLen, true, 2, TCP_TABLE_CLASS.TCP_TABLE_OWNER_PID_ALL, 0);
                    }
                    if (ret != 0)
                        return null;
                    break;

                default:
                    return null;
            }

            ArrayList arrList = new ArrayList();

            int offset = 0;
            // The table begins with a 32-bit row count, followed by the rows.
            int numRows = BitConverter.ToInt32(buffer, offset);
            offset += 4;

            // With onlyOne set, the loop stops right after the first row it keeps.
            for (int i = 0; i < numRows && (!onlyOne || arrList.Count == 0); i++)
            {
                TCPUDPConnection info = new TCPUDPConnection { Protocol = protocol };
                int processId = 0;

                // A UDP row is 12 bytes (local endpoint, process id) and a TCP row is 24 bytes
                // (state, local endpoint, remote endpoint, process id). Every field is read even
                // when the row is not kept, so offset always lands on the start of the next row.
                switch (protocol)
                {
                    case Protocol.UDP:
                        info.LocalEndPoint = BufferToIPEndPoint(buffer, ref offset, false);
                        processId = BufferToInt(buffer, ref offset);
                        break;

                    case Protocol.TCP:
                        offset += 4; // dwState
                        info.LocalEndPoint = BufferToIPEndPoint(buffer, ref offset, false);
                        BufferToIPEndPoint(buffer, ref offset, true); //RemoteEndPoint
                        processId = BufferToInt(buffer, ref offset);
                        break;
                }
                // PID is assigned only for kept rows, so the process lookup runs only for
                // endpoints that are returned.
                if (port == -1)
                {
                    info.PID = processId;
                    arrList.Add(info);
                }
                else
                {
                    if (port == info.Port)
                    {
                        info.PID = processId;
                        arrList.Add(info);
                    }
                }
            }
            return arrList;
        }

        public static TCPUDPConnection GetUdpConnection(int port)
        {
            // Returns the first UDP row bound to the port, or null when there is none or the query
            // failed.
            TCPUDPConnection[] connections = (TCPUDPConnection[])(GetConnections(Protocol.UDP, port) ?? new ArrayList()).ToArray(typeof(TCPUDPConnection));
            if (connections.Length > 0)
                return connections[0];
            else
                return null;
        }

        public static TCPUDPConnection[] GetUdpConnections()
        {
            return (TCPUDPConnection[])(GetConnections(Protocol.UDP, -1) ?? new ArrayList()).ToArray(typeof(TCPUDPConnection));
        }

        public static TCPUDPConnection GetTcpConnection(int port)
        {
            TCPUDPConnection[] connections = (TCPUDPConnection[])(GetConnections(Protocol.TCP, port) ?? new ArrayList()).ToArray(typeof(TCPUDPConnection));
            if (connections.Length > 0)
                return connections[0];
            else
                return null;
        }

        public static TCPUDPConnection[] GetTcpConnections()
        {
            return (TCPUDPConnection[])(GetConnections(Protocol.TCP, -1) ?? new ArrayList()).ToArray(typeof(TCPUDPConnection));
        }

        public static TCPUDPConnection GetConnection(int port)
        {
            // Tries TCP first and then UDP, in enum order, and returns the first row found on the
            // port, or null.
            foreach (Protocol protocol in Enum.GetValues(typeof(Protocol)))
            {
                ArrayList connections = GetConnections(protocol, port, true);
                if (connections != null && connections.Count > 0)
                    return connections[0] as TCPUDPConnection;
            }
            return null;
        }

        public static TCPUDPConnection[] GetConnections()
        {
            // The result lists the TCP rows first and the UDP rows after them.
            ArrayList tcp = GetConnections(Protocol.TCP, -1) ?? new ArrayList();
            ArrayList udp = GetConnections(Protocol.UDP, -1) ?? new ArrayList();

            // Each table query may return null on an API error, which is treated as an empty list.
            TCPUDPConnection[] all = new TCPUDPConnection[tcp.Count + udp.Count];

            tcp.CopyTo(all, 0);
            udp.CopyTo(all, tcp.Count);

            return all;
        }
    }
}
