using System;

using ControlInterface.Internal;

namespace ControlInterface
{
    /// <summary>
    /// internal class.<br/>used for wrapping the C-interface
    /// </summary>
    internal partial class PLCScanInterface
    {
        /// <summary>
        /// this function queries configuration data from a PLC
        /// </summary>
        /// <param name="PLCMAC">contains a unique PLC MAC-address formatted as "ff-ff-ff-ff-ff-ff" as an identifier</param>
        /// <param name="Name">takes a PLC logical name</param>
        /// <param name="IP">takes a string-formatted IP-Address</param>
        /// <param name="Subnet">takes a string-formatted Subnet</param>
        /// <param name="Gateway">takes a string-formatted Gateway-Address</param>
        /// <param name="Multireply">tells whether multireply is on or off</param>
        /// <param name="DHCP">tells whether DHCP is on or of</param>
        /// <returns>
        /// On success: PLCScanResult.OK<br/>
        /// On failure: an ErrorCode as described in the PLCScanErrorCodes enumeration
        /// </returns>
        public static PLCScanResult GetIPConfig(string PLCMAC, out string Name, out string IP, out string Subnet, out string Gateway, out uint Multireply, out uint DHCP)
        {
            // The fixed-size buffers receive the native strings and are turned into managed
            // strings below.
            StringBuffer bname, bip, bsubnet, bgateway;
            // The native int result is cast straight to PLCScanResult.
            PLCScanResult ret = (PLCScanResult)PLCScanWrapper.GetIPConfig(PLCMAC, out bname, out bip, out bsubnet, out bgateway, out Multireply, out DHCP);

            // The strings are read from the buffers on success and on failure alike.
            Name = bname.ToString();
            IP = bip.ToString();
            Subnet = bsubnet.ToString();
            Gateway = bgateway.ToString();

            return ret;
        }

        /// <summary>
        ///  This function programs a PLC's network settings.
        /// </summary>
        /// <param name="PLCMAC">contains a unique PLC MAC-address formatted as "ff-ff-ff-ff-ff-ff" as an identifier</param>
        /// <param name="Name">takes a PLC logical name</param>
        /// <param name="IP">takes a string-formatted IP-Address</param>
        /// <param name="Subnet">takes a string-formatted Subnet</param>
        /// <param name="Gateway">takes a string-formatted Gateway-Address</param>
        /// <param name="Multireply">tells whether multireply is on or off</param>
        /// <param name="DHCP">tells whether DHCP is on or of</param>
        /// <returns>
        /// On success: PLCScanResult.OK<br/>
        /// On failure: an ErrorCode as described in the PLCScanErrorCodes enumeration
        /// </returns>
        public static PLCScanResult SetIPConfig(string PLCMAC, string Name, string IP, string Subnet, string Gateway, uint Multireply, uint DHCP)
        {
            // Multireply and DHCP are passed as flags the caller has already turned into 0 or 1.
            return (PLCScanResult)PLCScanWrapper.SetIPConfig(PLCMAC, Name, IP, Subnet, Gateway, Multireply, DHCP);
        }

        /// <summary>
        /// This function synchronizes a PLC's time against a caller supplied value.
        /// </summary>
        /// <param name="PLCMAC">contains a unique PLC MAC-address formatted as "ff-ff-ff-ff-ff-ff" as an identifier</param>
        /// <param name="Time">takes the number of seconds since 01. January 1970 00:00 as an unsigned integer</param>
        /// <returns>
        /// On success: PLCScanResult.OK<br/>
        /// On failure: an ErrorCode as described in the PLCScanErrorCodes enumeration
        /// </returns>
        public static PLCScanResult SyncTime(string PLCMAC, uint Time)
        {
            // Sends the value as given, without any range check.
            return (PLCScanResult)PLCScanWrapper.TimeSync(PLCMAC, Time);
        }

        /// <summary>
        /// This function synchronizes a PLC's time against a caller supplied value.
        /// </summary>
        /// <param name="PLCMAC">contains a unique PLC MAC-address formatted as "ff-ff-ff-ff-ff-ff" as an identifier</param>
        /// <param name="Time">takes a DateTime-object, including date and time</param>
        /// <returns>
        /// On success: PLCScanResult.OK<br/>
        /// On failure: an ErrorCode as described in the PLCScanErrorCodes enumeration
        /// </returns>
        public static PLCScanResult SyncTime(string PLCMAC, DateTime Time)
        {
            // Converts a local Time to UTC, then subtracts the UTC epoch.
            // For example, 1970-01-02 00:00 UTC gives 86400.
            TimeSpan span = (Time.Kind == DateTimeKind.Local ? Time.ToUniversalTime() : Time) - Consts.cStartTime;
            // The cast to uint truncates fractions of a second. A date before 1970, or one beyond
            // the uint range, does not give a meaningful number.
            return (PLCScanResult)PLCScanWrapper.TimeSync(PLCMAC, (uint)span.TotalSeconds);
        }

        /// <summary>
        /// This function reboots the addressed PLC.
        /// </summary>
        /// <param name="PLCMAC">contains a unique PLC MAC-address formatted as "ff-ff-ff-ff-ff-ff" as an identifier</param>
        /// <returns>
        /// On success: PLCScanResult.OK<br/>
        /// On failure: an ErrorCode as described in the PLCScanErrorCodes enumeration
        /// </returns>
        public static PLCScanResult InitiateReboot(string PLCMAC)
        {
            // The MAC string is passed straight to the native call.
            return (PLCScanResult)PLCScanWrapper.InitiateReboot(PLCMAC);
        }
    }
}
