/*
 * Wraps a native chip-control object and its device list so managed code can scan for devices and
 * read them. ChipFind keeps the single native control pointer in a static field: Init creates it
 * and Deinit drops it. Every scan, query and list call checks that field first and returns -1,
 * false or null while it is unset. GetDeviceList wraps the native list pointer in a DDL, which can
 * pick a sort key, sort, and copy each native record into a managed DD.
 */
using System;
using System.Collections.Generic;

namespace Galdavel.Common.ChipTool
{
    public class DD
    {
        /// <summary>
        /// Stored unsigned, but Snr exposes it as int; the casts keep the bits, so 4294967295 reads
        /// back as -1.
        /// </summary>
        private UInt32 snr;
        private string name;
        private bool dhcp;
        private string ip;
        private string netmask;
        private string gateway;

        public int Snr
        {
            set
            {
                snr = (UInt32)value;
            }
            get
            {
                return (int)snr;
            } 
        }

        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        public bool Dhcp
        {
            get { return dhcp; }
            set { dhcp = value; }
        }

        public string IP
        {
            get { return ip; }
            set { ip = value; }
        }

        public string Gateway
        {
            get { return gateway; }
            set { gateway = value; }
        }

        public string Netmask
        {
            get { return netmask; }
            set { netmask = value; }
        }
    }

    public unsafe class DDL
    {
        /// <summary>
        /// Only stores the pointer it is given; nothing in DDL creates it.
        /// </summary>
        private unsafe CDevDataList* innerDDL;

        public unsafe DDL(CDevDataList* nativeDDL)
        {
            this.innerDDL = nativeDDL;
        }

        public unsafe void SetSortItem(DDLSortItem sortItem)
        {
            // The enum's numeric value is what is passed, so renumbering DDLSortItem changes what
            // the native call receives.
            Module.qq(innerDDL, (int)sortItem);
        }

        public unsafe void Sort()
        {
            Module.mk(innerDDL);
        }

        /// <summary>
        /// The devices of the list in its current order.
        /// </summary>
        public unsafe DD[] GetItems()
        {
            var count = Module.DevDataListCount(innerDDL);
            var items = new List<DD>(count);
            // The loop ends at count or at the first record the getter reports as 0, so the array
            // can be shorter than count.
            for (var i = 0; i < count && Module.DevDataListGet(innerDDL, i, out var record) != 0; i++)
            {
                items.Add(new DD
                {
                    Snr = (int)record.Snr,
                    Name = record.Name,
                    Dhcp = record.Dhcp != 0,
                    IP = record.IP,
                    Netmask = record.Netmask,
                    Gateway = record.Gateway
                });
            }

            return items.ToArray();
        }

        /// <summary>
        /// Lets code in the same assembly hand the raw list pointer back to native calls.
        /// </summary>
        internal unsafe CDevDataList* InnerDDL
        {
            get
            {
                return innerDDL;
            }
        }
    }

    /// <summary>
    /// Values are numbered explicitly from 0 to 18; only the first six have matching fields in DD.
    /// </summary>
    public enum DDLSortItem
    {
        DDLS_SNR = 0,
        DDLS_NAME = 1,
        DDLS_DHCP = 2,
        DDLS_IP = 3,
        DDLS_NETMASK = 4,
        DDLS_GATEWAY = 5,
        DDLS_TARGETNAME = 6,
        DDLS_ID = 7,
        DDLS_DEVINDEX = 8,
        DDLS_RTOSVER = 9,
        DDLS_RTOSM = 10,
        DDLS_BOOTLVER = 11,
        DDLS_HWREV = 12,
        DDLS_DEVTYPE = 13,
        DDLS_PHADDR = 14,
        DDLS_BECKNAME = 15,
        DDLS_BECKSNR = 16,
        DDLS_BECKHWREV = 17,
        DDLS_DATAFLAGS = 18,
    }

    public class ChipFind
    {
        ///<summary>
        /// Singleton
        ///</summary>
        private static ChipFind instance;

        /// <summary>
        /// Singleton
        /// </summary>
        public static ChipFind Instance
        {
            get
            {
                if (instance == null)
                    instance = new ChipFind();
                return instance;
            }
        }

        /// <summary>
        /// Static, so it is shared no matter how ChipFind is reached; null means no control exists.
        /// </summary>
        private static unsafe CChipControl* theInstance = null;

        private ChipFind()
        {
        }

        /// <summary>
        /// Creates the native control the scan calls go to; true when it is there.
        /// </summary>
        public unsafe bool Init()
        {
            // A repeated Init reuses the existing control instead of creating a second one.
            if (theInstance == null)
                theInstance = Module.ChipControlCreate();
            return theInstance != null;
        }

        /// <summary>
        /// The devices the scan found, kept by the native control; null before Init.
        /// </summary>
        public unsafe DDL GetDeviceList()
        {
            if (theInstance == null)
                return null;
            // Each call builds a new DDL around the pointer the native call returns.
            return new DDL(Module.ChipControlDeviceList(theInstance));
        }

        /// <summary>
        /// Clean up all allocated recources
        /// </summary>
        public unsafe bool Deinit()
        {
            if (theInstance != null)
                Module.kq(theInstance, 1u);
            // Cleared even when it was already null, so Deinit always returns true and Init can
            // create a fresh control afterwards.
            theInstance = null;
            return true;
        }

        public unsafe int StartScan()
        {
            // -1 is the result when Init has not succeeded.
            if (theInstance == null)
                return -1;
            return Module.pw(theInstance);
        }

        public unsafe int StopScan()
        {
            if (theInstance == null)
                return -1;
            return Module.px(theInstance);
        }

        public unsafe bool ScanActive()
        {
            if (theInstance == null)
                return false;
            return Module.py(theInstance);
        }

        public unsafe bool ModifiedDevice()
        {
            if (theInstance == null)
                return false;
            return Module.qd(theInstance);
        }
    } // class ChipFind
} // namespace Galdavel.Common.ChipTool
