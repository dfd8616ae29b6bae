/*
 * Device type for the EXCM group, identified by a fixed GUID and hardware type id, with all other
 * behavior taken from DeviceBase.
 */
using System;
using Zallevia.Scan.Net.Data;

namespace Zallevia.Scan.NFSNetscan.Devices
{
    public class DeviceEXCM : DeviceBase
    {
        public const string ID = "8DD10676-073B-4B87-92D0-2F813D46CC57";
        public const string ProductGroup = "EXCM";

        /// <summary>
        /// Returns the GUID string and the product group separated by one space.
        /// </summary>
        public static string BlackListItem()
        {
            return ID + " " + ProductGroup;
        }

        public DeviceEXCM(IScanHandler scanHandler, ICommandManager commandManager) :
            base(commandManager, Convert.ToString(34144525), new Guid(ID), ProductGroup, scanHandler)
        {
        }
    }
}
