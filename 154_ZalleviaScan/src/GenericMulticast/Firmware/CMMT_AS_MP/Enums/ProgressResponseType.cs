/*
 * Lists update progress states numbered 0 to 4, with UnknownState set apart at 99.
 */
namespace Zallevia.Scan.GenericMulticast.Firmware.CMMT_AS_MP.Enums
{
    public enum ProgressResponseType
    {
        Init = 0,
        Idle = 1,
        CreatingUpdateJobs = 2,
        Updating = 3,
        WaitingForReset = 4,

        UnknownState = 99
    }
}
