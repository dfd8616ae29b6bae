/*
 * Reports the firmware version, host name and MAC address from a ZalleviaConfig0 block held in the
 * inherited deviceDataBlocks collection. All three properties use the same lookup, keyed by the
 * enum member's name, and return "?" while no blocks are loaded or the entry is not that type.
 */
using System;
using Zallevia.Firmware.Base;
using Zallevia.Firmware.Base.Packets;

namespace Zallevia.Firmware.CPXCEC
{
    public class FirmwareCommunicator : Zallevia.Firmware.Base.FirmwareCommunicator
    {
        public override string FirmwareVersion
        {
            get
            {
                // Checking for null or no entries first means a communicator with nothing loaded
                // yet answers "?" instead of attempting the keyed lookup.
                if (deviceDataBlocks == null || deviceDataBlocks.Count ==0)
                    return "?";
                // The key is the enum member's name as text, so the collection must store the
                // block under exactly that spelling.
                ZalleviaConfig0 zalleviaConfig0 = deviceDataBlocks[Enum.GetName(typeof (FlashTableList.FlashBlocks), FlashTableList.FlashBlocks.ZALLEVIA_CONFIG_0)] as ZalleviaConfig0;
                // The "as" cast yields null when the stored block is not an ZalleviaConfig0, which
                // falls back to "?" instead of throwing.
                return zalleviaConfig0 != null ? zalleviaConfig0.FirmwareVersion : "?";
            }
        }

        public override string DeviceName
        {
            get
            {
                if (deviceDataBlocks == null || deviceDataBlocks.Count == 0)
                    return "?";
                ZalleviaConfig0 zalleviaConfig0 = deviceDataBlocks[Enum.GetName(typeof (FlashTableList.FlashBlocks), FlashTableList.FlashBlocks.ZALLEVIA_CONFIG_0)] as ZalleviaConfig0;
                return zalleviaConfig0 != null ? zalleviaConfig0.HostName : "?";
            }
        }

        public override string MAC
        {
            get
            {
                if (deviceDataBlocks == null || deviceDataBlocks.Count == 0)
                    return "?";
                ZalleviaConfig0 zalleviaConfig0 = deviceDataBlocks[Enum.GetName(typeof (FlashTableList.FlashBlocks), FlashTableList.FlashBlocks.ZALLEVIA_CONFIG_0)] as ZalleviaConfig0;
                return zalleviaConfig0 != null ? zalleviaConfig0.MACAddress : "?";
            }
        }

        #region Construction        
        /// <summary>
        /// Passes the raw device identifier bytes to the base class unchanged.
        /// </summary>
        public FirmwareCommunicator(byte[] deviceId)
            : base(deviceId)
        {
        }

        /// <summary>
        /// Implicitly calls the base class's parameterless constructor.
        /// </summary>
        public FirmwareCommunicator()
        {
        }
        #endregion
    }
}
