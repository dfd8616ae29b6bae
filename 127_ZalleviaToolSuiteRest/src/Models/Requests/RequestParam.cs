namespace Zallevia.ToolSuite.Rest.Models.Requests
{
    /// <summary>
    /// Names of the query parameters the requests read.
    /// </summary>
    public static class RequestParam
    {
        // The name is chosen because no file names it.
        public const string ConflictResolutionStrategy = "conflictResolutionStrategy";
    }
}
