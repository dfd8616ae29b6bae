namespace Zallevia.Scan.WhereAreYou
{
    /// <summary>
    /// Bits of ScanInformationVar.DeviceState a "where are you" answer sets: bit 0 the device answers (connectable,
    /// as ConnectionChecker.DeviceState.Idle), bit 1 its address is the selected one (as SetConnectionState adds 2).
    /// </summary>
    public enum ScanStatus
    {
        Alive = 1,
        Selected = 2
    }
}
