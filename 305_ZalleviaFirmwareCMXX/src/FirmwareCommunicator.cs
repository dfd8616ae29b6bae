/*
 * Reports the firmware version, device name and MAC of a CMXX device from its ZALLEVIA_CONFIG_0
 * data block instead of from base values, and answers "?" for each until that block is loaded as a
 * ZalleviaConfig0.
 */
using System;
using Zallevia.Firmware.Base.Packets;

namespace Zallevia.Firmware.CMXX
{
    public class FirmwareCommunicator : Zallevia.Firmware.Base.FirmwareCommunicator
    {
        public FirmwareCommunicator(byte[] deviceId) : base(deviceId) { }

        public FirmwareCommunicator() : base() { }

        /// <summary>
        /// the following fields are override as they need to pull the data from other blocks
        /// </summary>

        public override string FirmwareVersion =>
            Config0 is ZalleviaConfig0 zalleviaConfig0 ?
            zalleviaConfig0.FirmwareVersion : "?";

        /// <summary>
        /// The device name is the block's HostName.
        /// </summary>
        public override string DeviceName =>
            Config0 is ZalleviaConfig0 zalleviaConfig0 ?
            zalleviaConfig0.HostName : "?";

        public override string MAC =>
            Config0 is ZalleviaConfig0 zalleviaConfig0 ?
            zalleviaConfig0.MACAddress : "?";

        /// <summary>
        /// The key is the enum member's name as a string; a null or empty block collection gives
        /// null, and so does a stored block of another type, through the as cast.
        /// </summary>
        private ZalleviaConfig0 Config0 =>
            deviceDataBlocks == null || deviceDataBlocks.Count == 0 ? null :
            deviceDataBlocks[Enum.GetName(typeof(Zallevia.Firmware.Base.FlashTableList.FlashBlocks),
                Zallevia.Firmware.Base.FlashTableList.FlashBlocks.ZALLEVIA_CONFIG_0)] as ZalleviaConfig0;
    }
}
