/*
 * Device type for the EMCA group, identified by a fixed GUID and hardware type id, with all other
 * behavior taken from DeviceBase.
 */
using System;
using Zallevia.Scan.GenericMulticast.Devices;
using Zallevia.Scan.Net.Data;

namespace Zallevia.Scan.NFSNetscan.Devices
{
    public class DeviceEMCA : DeviceBase
    {
        public const string ID = "3E7BDBD1-2FDF-4c42-AD4B-914420029E40";
        public const string ProductGroup = "EMCA";

        /// <summary>
        /// Returns the GUID string and the product group separated by one space.
        /// </summary>
        public static string BlackListItem()
        {
            return ID + " " + ProductGroup;
        }

        public DeviceEMCA(IScanHandler scanHandler, ICommandManager commandManager) :
            base(commandManager, Convert.ToString(34079233), new Guid(ID), ProductGroup, scanHandler)
        {
        }
    }
}
