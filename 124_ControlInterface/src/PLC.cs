using System;

namespace ControlInterface
{
    /// <summary>
    /// Wraps one scanned controller and keeps its last known network settings; every call to the
    /// controller goes by its MAC address.
    /// </summary>
    public class PLC
    {
        /// <summary>
        /// stores the PLC logical name
        /// </summary>
        private string mName;

        public string Name
        {
            get { return mName; }
        }

        /// <summary>
        /// stores the PLC ip address
        /// </summary>
        private string mIP;

        public string IP
        {
            get { return mIP; }
        }

        /// <summary>
        /// stores the PLC subnet mask
        /// </summary>
        private string mSubnet;

        public string Subnet
        {
            get { return mSubnet; }
        }

        /// <summary>
        /// stores the PLC gateway ip address
        /// </summary>
        private string mGateway;

        public string Gateway
        {
            get { return mGateway; }
        }

        private string mMAC;

        public string MAC
        {
            get { return mMAC; }
        }

        private string mPackage;

        public string Package
        {
            get { return mPackage; }
        }

        private string mDevice;

        public string Device
        {
            get { return mDevice; }
        }

        private string mSerial;

        public string Serial
        {
            get { return mSerial; }
        }

        private string mState;

        public string State
        {
            get { return mState; }
        }

        private bool mMultireply;

        public bool Multireply
        {
            get { return mMultireply; }
        }

        private bool mDHCP;

        public bool DHCP
        {
            get { return mDHCP; }
        }

        #region initialization and deinitialization

        /// <summary>
        /// internal constructor using a PLCScanV1 result struct
        /// </summary>
        /// <param name="PlcInfo">struct for C interface</param>
        internal PLC(PlcInfo_v1 PlcInfo)
        {
            // The v1 struct has no state field, so State is set to the fixed text "Unknown" below.
            mName = PlcInfo.Name;
            mIP = PlcInfo.IP;
            mMAC = PlcInfo.MAC;
            mSerial = PlcInfo.Serial;
            mDevice = PlcInfo.Device;
            mPackage = PlcInfo.Package;
            // Subnet, Gateway, Multireply and DHCP stay at their defaults until GetIPConfig is
            // called, because the scan structs do not carry them.
            mState = "Unknown";
        }

        /// <summary>
        /// internal constructor using a PLCScanV2 result struct
        /// </summary>
        internal PLC(PlcInfo_v2 PlcInfo)
        {
            // The v2 struct carries a state string, so it is copied as it stands.
            mName = PlcInfo.Name;
            mIP = PlcInfo.IP;
            mMAC = PlcInfo.MAC;
            mSerial = PlcInfo.Serial;
            mDevice = PlcInfo.Device;
            mPackage = PlcInfo.Package;
            mState = PlcInfo.State;
        }

        #endregion

        #region public methods

        /// <summary>
        /// reads PLC IP configuration
        /// </summary>
        /// <returns>
        /// PLCScanResult.OK on success,
        /// an ErrorCode otherwise
        /// </returns>
        public PLCScanResult GetIPConfig()
        {
            // Placeholders for the out values. The native call reports the flags as unsigned
            // integers, not bools.
            uint multireply = 0;
            uint dhcp = 0;
            // The call writes Name, IP, Subnet and Gateway straight into the fields. The fields
            // are overwritten whatever result comes back, so on failure they may hold whatever the
            // call left there.
            PLCScanResult res = PLCScanInterface.GetIPConfig(mMAC, out mName, out mIP, out mSubnet, out mGateway, out multireply, out dhcp);
            // Any nonzero value counts as on, so 1 and 2 both give true.
            mMultireply = (multireply == 0 ? false : true);
            mDHCP = (dhcp == 0 ? false : true);

            return res;
        }

        /// <summary>
        /// sets PLC IP configuration
        /// </summary>
        /// <param name="MAC">PLC MAC address <i>not used!</i></param>
        /// <param name="IP">IP address as string, e.g. "192.168.0.1"</param>
        /// <param name="Subnet">subnet mask as string, e.g. "255.255.255.0"</param>
        /// <param name="Gateway">gateway IP address as string, e.g. "192.168.0.254"</param>
        /// <param name="Multireply">true if multireply shall be on, false otherwise</param>
        /// <param name="DHCP">true if DHCP shall be on, false otherwise</param>
        /// <returns>
        /// PLCScanResult.OK on success,
        /// an ErrorCode otherwise
        /// </returns>
        public PLCScanResult SetIPConfig(string MAC, string IP, string Subnet, string Gateway, bool Multireply, bool DHCP)
        {
            // Turns the bools into the 0 or 1 flags that the native interface expects.
            uint multireply = (Multireply) ? 1u : 0u;
            uint dhcp = (DHCP) ? 1u : 0u;

            // The device is addressed by the stored mMAC and keeps its current Name. The MAC
            // argument of this method is not passed on.
            PLCScanResult res = PLCScanInterface.SetIPConfig(mMAC, Name, IP, Subnet, Gateway, multireply, dhcp);
            // The cached fields change only when the call reports OK, so a failed write leaves the
            // old view of the device in place.
            if (res == PLCScanResult.OK)
            {
                mName = Name;
                mIP = IP;
                mSubnet = Subnet;
                mGateway = Gateway;
                mMultireply = Multireply;
                mDHCP = DHCP;
            }

            return res;
        }

        /// <summary>
        /// sets the PLCs time to the given number of seconds since 01.01.1970 00:00
        /// </summary>
        /// <returns>
        /// PLCScanResult.OK on success,
        /// an ErrorCode otherwise
        /// </returns>
        public PLCScanResult SyncTime(uint Time)
        {
            // Time is passed through unchanged as seconds since 1970-01-01.
            return PLCScanInterface.SyncTime(mMAC, Time);
        }

        /// <summary>
        /// sets the PLCs time to the given date and time
        /// </summary>
        /// <returns>
        /// PLCScanResult.OK on success,
        /// an ErrorCode otherwise
        /// </returns>
        public PLCScanResult SyncTime(DateTime Time)
        {
            // The conversion to seconds happens in PLCScanInterface.SyncTime, measured from
            // Consts.cStartTime.
            return PLCScanInterface.SyncTime(mMAC, Time);
        }

        /// <summary>
        /// Reboots the PLC after 5 seconds if a valid mMAC address is provided
        /// </summary>
        /// <returns>
        /// PLCScanResult.OK on success,
        /// an ErrorCode otherwise
        /// </returns>
        public PLCScanResult RebootPLC()
        {
            // The result only shows whether the request was accepted. The controller restarts
            // afterwards, so its settings may change when it comes back.
            return PLCScanInterface.InitiateReboot(mMAC);
        }

        #endregion
    }
}
