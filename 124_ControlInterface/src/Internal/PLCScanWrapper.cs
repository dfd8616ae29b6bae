using System;
using System.Runtime.InteropServices;

using ControlInterface;

namespace ControlInterface.Internal
{
    /// <summary>
    /// does some calls to DLL functions.<br/>is used internally by PLCScanInterface
    /// </summary>
    internal class PLCScanWrapper
    {
        #region constants

        /// <summary>
        /// name of the DLL providing PLCScan functionality, i.e. searching for PLCs and setting/reading IP configurations.
        /// </summary>
        private const string cDllName = "NetConfig.dll";

        /// <summary>
        /// all functions of the DLL use the Cdecl calling convention
        /// </summary>
        private const CallingConvention cCallConv = CallingConvention.Cdecl;

        #endregion

        /// <summary>
        /// This function reads the IP configuration of a PLC.<br/>
        /// </summary>
        /// <param name="PLC">contains a unique PLC MAC-address formatted as "ff-ff-ff-ff-ff-ff" as an identifier</param>
        /// <param name="Name">PLC logical name</param>
        /// <param name="IP">string-formatted IP-Address</param>
        /// <param name="Subnet">string-formatted Subnet</param>
        /// <param name="Gateway">string-formatted Gateway-Address</param>
        /// <param name="Multireply">whether multireply is on or off</param>
        /// <param name="DHCP">whether DHCP is on or of</param>
        [DllImport(cDllName, CharSet = CharSet.Ansi, CallingConvention = cCallConv, EntryPoint = "GetIPConfig", ExactSpelling = true, SetLastError = true)]
        public static extern int GetIPConfig([In] string PLC, out StringBuffer Name, out StringBuffer IP, out StringBuffer Subnet, out StringBuffer Gateway, out UInt32 Multireply, out UInt32 DHCP);

        /// <summary>
        ///  This function programms a PLC's network settings.<br/>
        ///  See docs for newer clients or clients with state.
        /// </summary>
        /// <param name="PLC">contains a unique PLC MAC-address formatted as "ff-ff-ff-ff-ff-ff" as an identifier</param>
        /// <param name="Name">PLC logical name</param>
        /// <param name="IP">string-formatted IP-Address</param>
        /// <param name="Subnet">string-formatted Subnet</param>
        /// <param name="Gateway">string-formatted Gateway-Address</param>
        /// <param name="Multireply">whether multireply is on or off</param>
        /// <param name="DHCP">whether DHCP is on or of</param>
        [DllImport(cDllName, CharSet = CharSet.Ansi, CallingConvention = cCallConv, EntryPoint = "SetIPConfig", ExactSpelling = true, SetLastError = true)]
        public static extern int SetIPConfig([In] string PLC, [In] string Name, [In] string IP, [In] string Subnet, [In] string Gateway, [In] UInt32 Multireply, [In] UInt32 DHCP);

        /// <summary>
        /// This function reboots the addressed PLC after 5 seconds.
        /// </summary>
        /// <param name="PLC">contains a unique PLC MAC-address formatted as "ff-ff-ff-ff-ff-ff" as an identifier</param>
        /// <returns>zero as success, otherwise failure due to parameter faults</returns>
        [DllImport(cDllName, CharSet = CharSet.Ansi, CallingConvention = cCallConv, EntryPoint = "InitiateReboot", ExactSpelling = true, SetLastError = true)]
        public static extern int InitiateReboot([In] string PLC);

        /// <summary>
        /// This function synchronizes a PLC's time against a caller supplied value
        /// </summary>
        /// <param name="PLC">contains a unique PLC MAC-address formatted as "ff-ff-ff-ff-ff-ff" as an identifier</param>
        /// <param name="SetTime">Value containing the seconds since 01.01.1970 00:00</param>
        /// <returns>zero as success, otherwise failure due to parameter faults</returns>
        [DllImport(cDllName, CharSet = CharSet.Ansi, CallingConvention = cCallConv, EntryPoint = "TimeSync", ExactSpelling = true, SetLastError = true)]
        public static extern int TimeSync([In] string PLC, [In] UInt32 SetTime);

        /// <summary>
        /// This function searches for PLCs, assembles via a multicast request within a timeout period and provides info about the found PLCs.<br/>
        /// It is based on an asynchronous communication with its support to set and get the configuration of a multiple PLCs at the same time.
        /// </summary>
        /// <param name="FindResult">returns a structure with empty list of found PLCs, MaxSearchLength, Timeout and search key</param>
        /// <returns>zero as success, otherwise failure due to parameter faults</returns>
        [DllImport(cDllName, CharSet = CharSet.Ansi, CallingConvention = cCallConv, EntryPoint = "SearchPLC", ExactSpelling = true, SetLastError = true)]
        public static extern int SearchPLC([In, Out] ref SearchRequest FindResult);

        /// <summary>
        /// This function simply returns the version code of a DLL.
        /// </summary>
        /// <returns>the version of the DLL</returns>
        [DllImport(cDllName, CharSet = CharSet.Ansi, CallingConvention = cCallConv, EntryPoint = "GetDLLVersion", ExactSpelling = true, SetLastError = true)]
        public static extern int GetDllVersion();
    }
}
