/*
 * Device type for the CMXH group, identified by a fixed GUID and hardware type id, with all other
 * behavior taken from DeviceBase.
 */
using System;
using Zallevia.Scan.Net.Data;

namespace Zallevia.Scan.NFSNetscan.Devices
{
    public class DeviceCMXH : DeviceBase
    {
        private const string ID = "FF16FE01-9815-44A0-8A02-0BD4DDE93C6D";
        private const String ProductGroup = "CMXH";

        /// <summary>
        /// Returns the GUID string and the product group separated by one space.
        /// </summary>
        public static string BlackListItem()
        {
            return ID + " " + ProductGroup;
        }

        public DeviceCMXH(IScanHandler scanHandler, ICommandManager commandManager) :
            base(commandManager, Convert.ToString(117703432), new Guid(ID), ProductGroup, scanHandler)
        {
        }
    }
}
