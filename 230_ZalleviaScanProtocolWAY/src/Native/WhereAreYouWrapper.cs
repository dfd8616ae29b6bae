/*
 * Wraps a native device-search library and turns its results into DeviceScanned events. Start
 * resets the stop flag, starts the native search and launches a background thread. That thread
 * repeatedly copies up to 100 records from native memory into managed objects, and raises the
 * event once for each MAC address not yet seen. Stop halts the native search, sets the flag and
 * waits for the thread. Clear empties both the seen set and the native results, so devices seen
 * before are reported again on later polls.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;

// ReSharper disable InconsistentNaming
// ReSharper disable LocalisableElement
// ReSharper disable StringLiteralTypo

namespace Zallevia.Scan.Protocol.WAY.Native
{
    internal class WhereAreYouWrapper : IWhereAreYouWrapper
    {
        /// <summary>
        /// Capacity of the buffer handed to the native copy call, so at most this many records are
        /// read per poll.
        /// </summary>
        private const int MaxWAYInfo = 100;

        /// <summary>
        /// Keyed by MAC address, so a device reported again by later polls is not raised twice;
        /// accessed only under a lock on itself.
        /// </summary>
        private readonly Dictionary<string, WAYInfoV7> foundDevices = new Dictionary<string, WAYInfoV7>();
        /// <summary>
        /// Set by Stop and checked by the worker between records and before each sleep, so the loop
        /// ends after the record it is handling.
        /// </summary>
        private bool stopThread;
        private Thread worker;

        [DllImport("ZalleviaWAY.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern ushort SearchInfoCopyV7(IntPtr foundDevices, ushort cnt, ref ushort modification);

        [DllImport("ZalleviaWAY.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern int SetIPAddress(string mac, string ipAddress, string netMask);

        [DllImport("ZalleviaWAY.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern void SearchStart();

        [DllImport("ZalleviaWAY.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern void SearchStop();

        [DllImport("ZalleviaWAY.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern void SearchClear();

        public event EventHandler<ScannedDeviceEventArgs> DeviceScanned;

        public void Clear()
        {
            // The managed set is emptied under its lock, so a worker adding a device cannot
            // interleave with the clear.
            lock (foundDevices)
            {
                foundDevices.Clear();
            }
            SearchClear();
        }

        public void Start(int scanTime)
        {
            // Reset before the thread starts so a prior Stop does not end the new loop at once.
            stopThread = false;
            SearchStart();
            worker = new Thread(WorkerFunction) { IsBackground = true };
            worker.Start();
        }

        public void Stop()
        {
            SearchStop();
            stopThread = true;
            // Join blocks until the worker exits, so Stop must not be called from a DeviceScanned
            // handler, which runs on that same worker thread; the null check lets Stop before any
            // Start only stop the native search.
            worker?.Join();
            worker = null;
        }

        public void SetIP(string mac, string ipAddress, string netMask)
        {
            SetIPAddress(mac, ipAddress, netMask);
        }

        private void WorkerFunction()
        {
            while (!stopThread)
            {
                foreach (var result in GetDevices())
                {
                    if (stopThread)
                        break;

                    bool added;
                    // The check and add share one lock, and the event is raised after it is
                    // released so handlers never run while holding it.
                    lock (foundDevices)
                    {
                        added = !foundDevices.ContainsKey(result.MACAddress);
                        if (added)
                            foundDevices.Add(result.MACAddress, result);
                    }
                    if (added)
                        OnDeviceScanned(result);
                }

                if (!stopThread) Thread.Sleep(10);
            }
        }

        private IEnumerable<WAYInfoV7> GetDevices()
        {
            var scannedDevices = new List<WAYInfoV7>();

            var cnt = (ushort)0;

            // A new array per poll means every element starts null, so each returned record is a
            // fresh object.
            var devices = new WAYInfoV7[MaxWAYInfo];

            var ndevIndicesSize = (ushort)devices.GetLength(0);

            var size = Marshal.SizeOf(typeof(WAYInfoV7));

            var pDevices = Marshal.AllocCoTaskMem(size * ndevIndicesSize);

            // With nFound of 3, records are read at offsets 0, size and 2 × size from the buffer
            // start.
            var nFound = SearchInfoCopyV7(pDevices, ndevIndicesSize, ref cnt);

            for (var i = 0; i < nFound; i++)
            {
                // The record address is computed in 64 bits so this also holds in a 64-bit process.
                var pData = new IntPtr(pDevices.ToInt64() + (i * size));
                if (devices[i] == null)
                    devices[i] = new WAYInfoV7();
                Marshal.PtrToStructure(pData, devices[i]);

                scannedDevices.Add(devices[i]);
            }

            // Freed only after every record is copied into managed objects, so the returned list
            // does not point into this buffer.
            Marshal.FreeCoTaskMem(pDevices);

            return scannedDevices;
        }

        protected void OnDeviceScanned(WAYInfoV7 device)
        {
            if (DeviceScanned != null)
            {
                // A handler exception is written to debug output instead of escaping, so the
                // worker loop keeps polling.
                try
                {
                    DeviceScanned(this, new ScannedDeviceEventArgs(device));
                }
                catch (Exception exception)
                {
                    Debug.WriteLine(exception);
                }
            }
        }
    }
}
