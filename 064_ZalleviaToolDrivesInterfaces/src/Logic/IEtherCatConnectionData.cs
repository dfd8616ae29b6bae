/*
 * Settable record of an EtherCAT connection: device type, identifier and version, connection
 * state, master name, a Softmotion switch and the contract version.
 */
using System;

namespace Zallevia.Tool.Drives.Interfaces.Logic
{
    public interface IEtherCatConnectionData
    {
        #region Properties
      
        string DeviceType { get; set; }
        
        string DeviceIdentifier { get; set; }
        
        string DeviceVersion { get; set; }
        
        /// <summary>
        /// Connected and Operational share the value of ConnectionOpenMasterOffline, so a test with
        /// any of these names matches the same state.
        /// </summary>
        EtherCatConnectionState ConnectionState { get; set; }
        
        string ConnectedMasterName { get; set; }
        
        bool SoftmotionEnabled { get; set; }

        Version ConnectionContractVersion { get; set; }

        #endregion Properties
    }
}
