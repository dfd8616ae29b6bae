using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Net;
using System.Net.NetworkInformation;
using System.Threading;
using Zallevia.Scan.Interfaces;

namespace Zallevia.Scan.Net.Utils
{
    /// <summary>
    /// A device whose reachability the connection checker follows.
    /// </summary>
    public interface IConnectionCheckerInfo
    {
        IPAddress IPAddress { get; }

        string DeviceName { get; }

        /// <summary>
        /// Receives the state found; current is the address that answered, scanned the address the device was found under.
        /// </summary>
        void SetConnectionState(ConnectionChecker.DeviceState state, IPAddress current, IPAddress scanned);
    }

    /// <summary>
    /// Result of a single check of one device.
    /// </summary>
    public class ConnectionEventArgs : EventArgs
    {
        public ConnectionEventArgs(IConnectionCheckerInfo connectionCheckerInfo, ConnectionChecker.DeviceState connected)
        {
            ConnectionCheckerInfo = connectionCheckerInfo;
            Connected = connected;
        }

        public IConnectionCheckerInfo ConnectionCheckerInfo { get; private set; }

        public ConnectionChecker.DeviceState Connected { get; private set; }
    }

    /// <summary>
    /// Pings the devices handed to StartCheck in a cycle (while enabled and not suspended) and reports each result
    /// to the device on the thread of the given control or dispatcher; SingleShot checks one device once and raises
    /// SingleShotResult. With a LifeSpan (seconds) greater than 0 the cyclic checks stop after that time and
    /// LifeSpanExpired is raised.
    /// </summary>
    public class ConnectionChecker : IDisposable
    {
        public enum DeviceState
        {
            /// <summary>No answer (yet).</summary>
            Unknown = 0,

            /// <summary>The device answers and can be connected to.</summary>
            Idle = 1
        }

        private const int CycleMilliseconds = 1000;

        private readonly ISynchronizeInvoke invoker;
        private readonly IDispatcher dispatcher;
        private readonly Dictionary<IConnectionCheckerInfo, int> devices = new Dictionary<IConnectionCheckerInfo, int>();
        private readonly object sync = new object();
        private Timer timer;
        private int suspendCount;
        private DateTime started;
        private bool checking;

        public ConnectionChecker(ISynchronizeInvoke invoker)
        {
            this.invoker = invoker;
            Ttl = 128;
            Enable = true;
        }

        public ConnectionChecker(IDispatcher dispatcher, int ttl)
        {
            this.dispatcher = dispatcher;
            Ttl = ttl > 0 ? ttl : 128;
            Enable = true;
        }

        public event EventHandler<ConnectionEventArgs> SingleShotResult;

        public event EventHandler LifeSpanExpired;

        public bool Enable { get; set; }

        /// <summary>
        /// Seconds the cyclic check runs after Start; 0 means without end.
        /// </summary>
        public int LifeSpan { get; set; }

        public int Ttl { get; set; }

        public IPAddress SelectedDeviceIPAddress { get; set; }

        /// <summary>
        /// Adds the device to the cyclic check (timeout in milliseconds per ping) and starts the cycle.
        /// </summary>
        public void StartCheck(IConnectionCheckerInfo device, int timeout)
        {
            lock (sync)
                devices[device] = timeout > 0 ? timeout : 1000;
            Start();
        }

        /// <summary>The form the scan handler container calls: adds the device and starts the cycle.</summary>
        public void Start(IConnectionCheckerInfo device, int timeout)
        {
            StartCheck(device, timeout);
        }

        /// <summary>Takes one device out of the cycle.</summary>
        public void Stop(IConnectionCheckerInfo device)
        {
            lock (sync)
                devices.Remove(device);
        }

        public void Start()
        {
            lock (sync)
            {
                started = DateTime.Now;
                if (timer == null)
                    timer = new Timer(OnCycle, null, 0, CycleMilliseconds);
            }
        }

        public void Stop()
        {
            lock (sync)
            {
                if (timer != null)
                {
                    timer.Dispose();
                    timer = null;
                }
            }
        }

        public void Clear()
        {
            lock (sync)
                devices.Clear();
        }

        public void Suspend()
        {
            Interlocked.Increment(ref suspendCount);
        }

        public void Resume()
        {
            if (Interlocked.Decrement(ref suspendCount) < 0)
                Interlocked.Exchange(ref suspendCount, 0);
        }

        public void SuspendChecks()
        {
            Suspend();
        }

        public void ResumeChecks()
        {
            Resume();
        }

        /// <summary>
        /// Pings the device once in the background and raises SingleShotResult with the state found.
        /// </summary>
        public void SingleShot(IConnectionCheckerInfo device)
        {
            ThreadPool.QueueUserWorkItem(delegate
            {
                DeviceState state = Check(device, 1000);
                Report(device, state);
                Invoke(delegate
                {
                    EventHandler<ConnectionEventArgs> handler = SingleShotResult;
                    if (handler != null)
                        handler(this, new ConnectionEventArgs(device, state));
                });
            });
        }

        public void Dispose()
        {
            Stop();
        }

        private void OnCycle(object state)
        {
            if (!Enable || suspendCount > 0 || checking)
                return;
            if (LifeSpan > 0 && (DateTime.Now - started).TotalSeconds > LifeSpan)
            {
                Stop();
                Invoke(delegate
                {
                    EventHandler handler = LifeSpanExpired;
                    if (handler != null)
                        handler(this, EventArgs.Empty);
                });
                return;
            }
            checking = true;
            try
            {
                List<KeyValuePair<IConnectionCheckerInfo, int>> snapshot;
                lock (sync)
                    snapshot = new List<KeyValuePair<IConnectionCheckerInfo, int>>(devices);
                foreach (KeyValuePair<IConnectionCheckerInfo, int> device in snapshot)
                {
                    if (!Enable || suspendCount > 0)
                        break;
                    Report(device.Key, Check(device.Key, device.Value));
                }
            }
            finally
            {
                checking = false;
            }
        }

        private DeviceState Check(IConnectionCheckerInfo device, int timeout)
        {
            IPAddress address = device.IPAddress;
            if (address == null || address.Equals(IPAddress.Any))
                return DeviceState.Unknown;
            try
            {
                using (Ping ping = new Ping())
                {
                    PingReply reply = ping.Send(address, timeout, new byte[32], new PingOptions(Ttl, true));
                    return reply != null && reply.Status == IPStatus.Success ? DeviceState.Idle : DeviceState.Unknown;
                }
            }
            catch (PingException)
            {
                return DeviceState.Unknown;
            }
            catch (InvalidOperationException)
            {
                return DeviceState.Unknown;
            }
        }

        private void Report(IConnectionCheckerInfo device, DeviceState state)
        {
            IPAddress address = device.IPAddress;
            Invoke(delegate { device.SetConnectionState(state, address, address); });
        }

        private void Invoke(Action action)
        {
            if (dispatcher != null)
                dispatcher.Invoke(action, true);
            else if (invoker != null && invoker.InvokeRequired)
                invoker.BeginInvoke(action, null);
            else
                action();
        }
    }
}
