/*
 * Holds an EtherCAT device's identity, version and connection state as plain settable properties.
 * Only DeviceIdentifier changes its input: each assignment removes every caret character.
 */
using System;
using Zallevia.Tool.Drives.Interfaces.Logic;

namespace Zallevia.Tool.Drives.LogicBase.ToolConnectionHandler
{
    public class EtherCatConnectionData : IEtherCatConnectionData
    {
        private string _deviceIdentifier;

        public EtherCatConnectionData()
        {
        }

        public string DeviceType { get; set; }

        public string DeviceIdentifier
        {
            get => _deviceIdentifier;
            // For example, "A^B^" is stored as "AB". A null value passes through the conditional
            // operator and is stored as null.
            set => _deviceIdentifier = value?.Replace("^", "");
        }

        public string DeviceVersion { get; set; }

        public EtherCatConnectionState ConnectionState { get; set; }

        public string ConnectedMasterName { get; set; }

        public bool SoftmotionEnabled { get; set; }
        public Version ConnectionContractVersion { get; set; }
    }
}
