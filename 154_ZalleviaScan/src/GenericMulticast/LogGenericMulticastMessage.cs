namespace Zallevia.Scan.GenericMulticast
{
    /// <summary>
    /// Ids of the plausibility messages the generic multicast scan handler logs about answers it cannot use.
    /// </summary>
    public enum LogGenericMulticastMessage
    {
        VersionPlausibility = 1,
        FirmwareVersionPlausibility,
        SuppCommandsPlausibility,
        DiagnoseOverviewPlausibility
    }
}
