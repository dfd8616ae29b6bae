using System;
using System.Runtime.InteropServices;

using ControlInterface;

namespace ControlInterface
{
    /// <summary>
    /// internal helper struct.<br/>for <i>experts only</i>
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    internal struct StringBuffer
    {
        /// <summary>
        /// internal string for interop. string marshalling can act unusual, so we use a buffer instead
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = Consts.cMaxStrLen)]
        private string Buffer;

        /// <summary>
        /// Returns the text the marshaller copied out of the fixed-size buffer. It is at most
        /// cMaxStrLen characters including the terminator.
        /// </summary>
        public override string ToString()
        {
            return Buffer;
        }
    }

    /// <summary>
    /// internal helper struct for V1-PLCs.<br/>for <i>experts only</i>
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    internal struct PlcInfo_v1
    {
        /// <summary>
        /// stores the PLC logical name
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = Consts.cMaxStrLen)]
        private string mName;

        public string Name
        {
            get { return mName; }
        }

        /// <summary>
        /// stores the PLC ip address
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = Consts.cMaxStrLen)]
        private string mIP;

        public string IP
        {
            get { return mIP; }
        }

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = Consts.cMaxStrLen)]
        private string mDevice;

        public string Device
        {
            get { return mDevice; }
        }

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = Consts.cMaxStrLen)]
        private string mMAC;

        public string MAC
        {
            get { return mMAC; }
        }

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = Consts.cMaxStrLen)]
        private string mPackage;

        public string Package
        {
            get { return mPackage; }
        }

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = Consts.cMaxStrLen)]
        private string mSerial;

        public string Serial
        {
            get { return mSerial; }
        }
    }

    /// <summary>
    /// internal helper struct for V2-PLCs.<br/>for <i>experts only</i>
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    internal struct PlcInfo_v2
    {
        /// <summary>
        /// stores the PLC logical name
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = Consts.cMaxStrLen)]
        private string mName;

        public string Name
        {
            get { return mName; }
        }

        /// <summary>
        /// stores the PLC ip address
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = Consts.cMaxStrLen)]
        private string mIP;

        public string IP
        {
            get { return mIP; }
        }

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = Consts.cMaxStrLen)]
        private string mDevice;

        public string Device
        {
            get { return mDevice; }
        }

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = Consts.cMaxStrLen)]
        private string mMAC;

        public string MAC
        {
            get { return mMAC; }
        }

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = Consts.cMaxStrLen)]
        private string mPackage;

        public string Package
        {
            get { return mPackage; }
        }

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = Consts.cMaxStrLen)]
        private string mSerial;

        public string Serial
        {
            get { return mSerial; }
        }

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = Consts.cMaxStrLen)]
        private string mState;

        public string State
        {
            get { return mState; }
        }
    }

    /// <summary>
    /// internal helper struct used for searching.<br/>internal class, thus public but undocumented!
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    internal struct SearchRequest
    {
        /// <summary>
        /// internal member for storing a struct's unique identifier.<br/>can be used to distinguish between (for example) SearchRequestV1 and SearchRequestV2
        /// </summary>
        private uint mStructId;

        public uint StructId
        {
            get { return mStructId; }
        }

        /// <summary>
        /// exposed member for progress output.<br/>shows how long the current search has been running (in seconds)
        /// </summary>
        private uint mProgress;

        public uint Progress
        {
            get { return mProgress; }
        }

        /// <summary>
        /// exposed member for storing the amount of PLCs found.<br/>use this private member together with the currect SearchRequestV1/2 type to iterate over mPLCsV1/2
        /// </summary>
        private uint mFound;

        public uint Found
        {
            get { return mFound; }
        }

        /// <summary>
        /// exposed member for mMaxPLCs.<br/>sets the number of search results to find in a scan.<br/>256 is the highest accepted value.<br/>an attmpt to set this to a higher value will set it to 256
        /// </summary>
        private uint mMaxPLCs;

        public uint MaxPLCs
        {
            get { return mMaxPLCs; }
            // Values above cMaxPLCs are clamped. For example, 1000 is stored as 256, because the
            // result arrays hold only cMaxPLCs entries.
            set { mMaxPLCs = ((value > Consts.cMaxPLCs) ? Consts.cMaxPLCs : value); }
        }

        /// <summary>
        /// exposed member for setting the timeout for a search
        /// </summary>
        private uint mTimeout;

        public uint Timeout
        {
            get { return mTimeout; }
            // Unlike the constructor, this setter stores 0 as it is and does not replace it with
            // the default.
            set { mTimeout = value; }
        }

        /// <summary>
        /// interop member for storing the search key.<br/>can be used to search for specific PLCs.<br/>
        /// reducing the number of found PLCs with this filter will <i>not</i> increase the actual search time
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = Consts.cMaxSearchKey)]
        private string mSearchKey;

        public string SearchKey
        {
            get { return mSearchKey; }
            // Keys longer than cMaxSearchKey are cut to that length. For example, a 70-character
            // key keeps its first 64 characters. A null value throws here because Length is read.
            set { mSearchKey = ((value.Length > Consts.cMaxSearchKey) ? value.Substring(0, Consts.cMaxSearchKey) : value); }
        }

        /// <summary>
        /// The entries start just after the key buffer, at 20 + 64 = 84, in one native region read as v1 or
        /// v2 entries (StructId says which layout is valid). It is kept as bytes the size of cMaxPLCs v2
        /// entries, as array fields overlaid at offset 84 are not pointer-aligned in a 64-bit process.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = Consts.cMaxPLCs * 7 * Consts.cMaxStrLen)]
        private byte[] mPLCs;

        /// <summary>
        /// The entry at the index of the region read in the layout T.
        /// </summary>
        private T Entry<T>(int index)
        {
            GCHandle pin = GCHandle.Alloc(mPLCs, GCHandleType.Pinned);
            try
            {
                IntPtr entry = new IntPtr(pin.AddrOfPinnedObject().ToInt64() + (long)index * Marshal.SizeOf(typeof(T)));
                return (T)Marshal.PtrToStructure(entry, typeof(T));
            }
            finally
            {
                pin.Free();
            }
        }

        /// <summary>
        /// exposed member mPLCsV1.<br/>resizes the internal array to save up some space.<br/>this action does not change the contents of the array
        /// </summary>
        public PlcInfo_v1[] PLCsV1
        {
            get
            {
                // Copies only the first mFound entries, so callers never see unused slots. If
                // mFound is 0, the result is an empty array.
                PlcInfo_v1[] ret = new PlcInfo_v1[mFound];
                for (int i = 0; i < mFound; ++i)
                {
                    ret[i] = Entry<PlcInfo_v1>(i);
                }
                return ret;
            }
        }

        /// <summary>
        /// exposed member mPLCsV2.<br/>resizes the internal array to save up some space.<br/>this action does not change the contents of the array
        /// </summary>
        public PlcInfo_v2[] PLCsV2
        {
            get
            {
                // Same copy as for PLCsV1, but it reads the region as v2 entries.
                PlcInfo_v2[] ret = new PlcInfo_v2[mFound];
                for (int i = 0; i < mFound; ++i)
                {
                    ret[i] = Entry<PlcInfo_v2>(i);
                }
                return ret;
            }
        }

        /// <summary>
        /// contructor
        /// </summary>
        /// <param name="SearchKey">reduces the results to all PLCs, whose name or IP address start without case-sensitivity with the given key</param>
        /// <param name="Timeout">sets the maximum duration a search can take by discarding late replies</param>
        public SearchRequest(string SearchKey, uint Timeout)
        {
            // Timeout is unsigned, so this catches only 0, which is replaced by the 180-second
            // default.
            if (Timeout <= 0)
            {
                Timeout = Consts.cDefaultTimeout;
            }

            // Asks for the v2 layout. The DLL may answer with the v1 id, which SearchResultToPLCs
            // checks.
            mStructId = Consts.cStructIdv2;
            mProgress = 0;
            mFound = 0;
            mTimeout = Timeout;
            mMaxPLCs = Consts.cMaxPLCs;
            mSearchKey = SearchKey;
            // The region is filled to full size so that the marshaller has all its bytes to copy
            // into the fixed-size native region.
            mPLCs = new byte[Consts.cMaxPLCs * 7 * Consts.cMaxStrLen];
        }
    }
}
