using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Net.NetworkInformation;
using System.Threading;

namespace Zallevia.Scan.Protocol.NFSNetscan
{
    /// <summary>
    /// Runs one Scanner per IPv4 address on every active Ethernet, wireless or PPP adapter, and
    /// forwards their results through a single event.
    /// </summary>
    public class MultiScanner
    {
        private readonly AutoResetEvent _wait;
        private Thread _multiScanThread = null;

        /// <summary>
        /// Event is fired when a device is scanned.
        /// </summary>
        public event Scanner.DeviceScannedHandler DeviceScanned;

        /// <summary>
        /// Event is fired when the scanning process is finished.
        /// </summary>
        public event EventHandler ScanFinished;

        /// <summary>
        /// Create a new instance of the IAC Scanner.
        /// </summary>
        public MultiScanner()
        {
            _wait = new AutoResetEvent(false);
        }

        /// <summary>
        /// Gets a value that indicates whether this instance is scanning.
        /// </summary>
        public bool Scanning
        {
            get
            {
                // True from Scan until the worker thread ends or Cancel joins it; a second Scan
                // call while this is true is ignored.
                return _multiScanThread != null;
            }
        }

        public short TimeToLive { get; private set; }

        /// <summary>
        /// Scan for scannable devices using UDP broadcast on all active network adapters.
        /// </summary>
        /// <param name="timeout"></param>
        /// <param name="ttl"></param>
        public void Scan(int timeout, short ttl)
        {
            if (_multiScanThread != null)
            {
                return;
            }
            
            TimeToLive = ttl;
            // Clears a Cancel signal left from an earlier run, which would otherwise end this
            // scan at once.
            _wait.Reset();
            _multiScanThread = new Thread(Scan);
            _multiScanThread.Start(timeout);
        }

        /// <summary>
        /// Cancel the multiscan.
        /// </summary>
        public void Cancel()
        {
            // Setting the event first wakes the worker's wait, so the Join below returns without
            // waiting out the full timeout.
            _wait.Set();
            Thread thread = _multiScanThread;
            if(thread != null)
            {
                thread.Join();
                _multiScanThread = null;
            }
        }

        /// <summary>
        /// Scan for scannable devices using UDP broadcast on all active network adapters.
        /// </summary>
        /// <param name="parameter"></param>
        private void Scan(object parameter)
        {
            try
            {
                int timeout = (int)parameter;

                List<Scanner> scanners = new List<Scanner>();

                // Create a UDP client for each network interface
                // This is required to get around the WinXp and Vista Multicast problem (http://support.microsoft.com/?id=321191)
                foreach (NetworkInterface networkInterface in NetworkInterface.GetAllNetworkInterfaces())
                {
                    if ((networkInterface.NetworkInterfaceType == NetworkInterfaceType.Wireless80211 ||
                        networkInterface.NetworkInterfaceType == NetworkInterfaceType.Ethernet ||
                        networkInterface.NetworkInterfaceType == NetworkInterfaceType.Ppp) &&
                        networkInterface.OperationalStatus == OperationalStatus.Up)
                    {
                        foreach (UnicastIPAddressInformation unicast in networkInterface.GetIPProperties().UnicastAddresses)
                        {

                            try
                            {
                                // Port 0 lets the system pick a free local port for each scanner's
                                // socket.
                                IPEndPoint endpoint = new IPEndPoint(unicast.Address, 0);
                                if (endpoint.AddressFamily == AddressFamily.InterNetwork && !networkInterface.Name.ToUpperInvariant().Contains("BLUETOOTH"))   // Temporary hack to avoid bluetooth adapters.
                                {
                                    Scanner scanner = new Scanner(endpoint, TimeToLive, timeout);
                                    scanner.DeviceScanned += OnScannedDevice;
                                    scanners.Add(scanner);
                                    scanner.Thread.Start();
                                }
                            }
                            catch (SocketException)
                            {
                            }
                        }
                    }
                }

                // Wait for the scan to complete, or for the cancel event.
                _wait.WaitOne(timeout, false);

                // Cancel all scanners
                foreach (Scanner scanner in scanners)
                {
                    // Each scanner is signalled and joined before unhooking, so no device event
                    // arrives after ScanFinished from a scanner still running.
                    scanner.Cancel();
                    scanner.Thread.Join();
                    scanner.DeviceScanned -= OnScannedDevice;
                }
            }
            finally
            {
                // Raised on every exit, even after an exception, so callers waiting for the end
                // are always released.
                if (ScanFinished != null)
                    ScanFinished(this, EventArgs.Empty);

                _multiScanThread = null;
            }
        }

        private void OnScannedDevice(NfsNetscanDevice scannedDevice)
        {
            if (DeviceScanned != null)
            {
                DeviceScanned(scannedDevice);
            }
        }
    }
}
