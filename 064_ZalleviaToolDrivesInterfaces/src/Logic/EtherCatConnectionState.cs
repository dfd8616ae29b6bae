namespace Zallevia.Tool.Drives.Interfaces.Logic
{
    /// <summary>
    /// Connection state together with the state of the EtherCAT master.
    /// </summary>
    public enum EtherCatConnectionState
    {
        ConnectionOpenMasterOffline,
        ConnectionClosedMasterOnline
    }
}
