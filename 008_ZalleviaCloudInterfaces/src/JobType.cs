/*
 * Distinguishes availability, update and firmware jobs, numbered 0, 1 and 2.
 */
namespace Zallevia.Cloud.Interfaces
{
    public enum JobType
    {
        AvailabilityJob = 0,
        UpdateJob,
        FirmwareJob
    }
}
