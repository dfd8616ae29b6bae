namespace Zallevia.Tool.Drives.Interfaces.Logic
{
    /// <summary>
    /// Connection state together with the state of the EtherCAT master.
    /// </summary>
    public enum EtherCatConnectionState
    {
        ConnectionOpenMasterOffline,
        ConnectionClosedMasterOnline,
        // The logic (066) names the open connection Connected and the closed one Offline
        Connected = ConnectionOpenMasterOffline,
        Offline = ConnectionClosedMasterOnline,
        // The EtherCAT page of the UI (067) names the state of a running connection Operational
        Operational = ConnectionOpenMasterOffline,
    }
}
