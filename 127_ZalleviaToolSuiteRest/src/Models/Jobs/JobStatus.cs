namespace Zallevia.ToolSuite.Rest.Models.Jobs
{
    /// <summary>
    /// The life of a job: scheduled, running, then succeeded or failed.
    /// </summary>
    public enum JobStatus
    {
        Pending,
        Running,
        Succeeded,
        Failed
    }
}
