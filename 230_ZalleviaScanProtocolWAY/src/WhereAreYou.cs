// The public face of the WAY protocol assembly that 154 (WhereAreYou/ScanHandler, devices) uses: WhereAreYou,
// WAYInfoV7, ScannedDeviceEventArgs, ScanFinishedEventArgs.
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Threading;
using Zallevia.Scan.Protocol.WAY.Native;

namespace Zallevia.Scan.Protocol.WAY
{
    /// <summary>
    /// One "where are you" record as the native search library fills it (version 7 layout).
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public class WAYInfoV7
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 18)]
        public string MACAddress = string.Empty;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        public string IPAddress = string.Empty;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        public string IPMask = string.Empty;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string Driver = string.Empty;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string Kernel = string.Empty;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string Project = string.Empty;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string CPU = string.Empty;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string Hardware = string.Empty;

        public int Alive;
    }

    public class ScannedDeviceEventArgs : EventArgs
    {
        public ScannedDeviceEventArgs(WAYInfoV7 device)
        {
            Device = device;
        }

        public WAYInfoV7 Device { get; private set; }
    }

    public class ScanFinishedEventArgs : EventArgs
    {
        public ScanFinishedEventArgs(bool cancelled)
        {
            Cancelled = cancelled;
        }

        public bool Cancelled { get; private set; }
    }

    /// <summary>
    /// Runs a timed WAY search over the native library and reports every device once per scan.
    /// </summary>
    public class WhereAreYou
    {
        private readonly IWhereAreYouWrapper wrapper;
        private readonly object syncRoot = new object();
        private Timer scanTimer;
        private bool scanning;

        public WhereAreYou(bool disableWinPCap)
            : this(disableWinPCap, new WhereAreYouWrapper())
        {
        }

        internal WhereAreYou(bool disableWinPCap, IWhereAreYouWrapper wrapper)
        {
            this.wrapper = wrapper;
            wrapper.DeviceScanned += (s, e) => DeviceScanned?.Invoke(this, e);
            // The search goes through the native library's own sockets; packet capture is not used here.
            WinPCapInstalled = false;
            WinPCapInitializationErrorReason = disableWinPCap ? "WinPcap disabled by setting" : "WinPcap not available";
            WinPCapImage = new Bitmap(16, 16);
        }

        public event EventHandler<ScannedDeviceEventArgs> DeviceScanned;

        public event EventHandler<ScanFinishedEventArgs> ScanFinished;

        /// <summary>Read under the lock: while a search is being ended, it answers once its ScanFinished has been raised.</summary>
        public bool Scanning { get { lock (syncRoot) return scanning; } private set { scanning = value; } }

        public bool WinPCapInstalled { get; private set; }

        public Image WinPCapImage { get; private set; }

        public string WinPCapInitializationErrorReason { get; private set; }

        /// <summary>
        /// Starts a search that ends by itself after scanTime milliseconds (ScanFinished is raised then).
        /// A search that cannot start (no native library) finishes at once.
        /// </summary>
        public void Scan(int scanTime)
        {
            lock (syncRoot)
            {
                if (Scanning)
                    return;
                try
                {
                    wrapper.Clear();
                    wrapper.Start(scanTime);
                }
                catch (Exception ex) when (ex is DllNotFoundException || ex is EntryPointNotFoundException || ex is BadImageFormatException)
                {
                    System.Diagnostics.Debug.WriteLine(ex);
                    ScanFinished?.Invoke(this, new ScanFinishedEventArgs(true));
                    return;
                }
                Scanning = true;
                scanTimer = new Timer(_ => Finish(false), null, Math.Max(0, scanTime), Timeout.Infinite);
            }
        }

        public void StopScan()
        {
            Finish(true);
        }

        private void Finish(bool cancelled)
        {
            lock (syncRoot)
            {
                if (!Scanning)
                    return;
                Scanning = false;
                scanTimer?.Dispose();
                scanTimer = null;
                wrapper.Stop();
                // raised under the lock, so Scanning and StopScan wait for a finish the timer has begun
                ScanFinished?.Invoke(this, new ScanFinishedEventArgs(cancelled));
            }
        }

        public void SetDeviceIPAddress(string macAddress, string ipAddress, string netMask)
        {
            wrapper.SetIP(macAddress, ipAddress, netMask);
        }
    }
}
