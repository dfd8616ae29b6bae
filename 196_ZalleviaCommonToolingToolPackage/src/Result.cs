namespace Zallevia.Common.Tooling.ToolPackager
{
    /// <summary>
    /// Outcome of one step: where it came from, its numeric codes and collected log lines; arrays
    /// may be null when unset.
    /// </summary>
    public class Result
    {
        // ReSharper disable once UnusedAutoPropertyAccessor.Global
        public string Source { get; set; }
        // ReSharper disable once UnusedAutoPropertyAccessor.Global
        public string SourceName { get; set; }
        // ReSharper disable once UnusedAutoPropertyAccessor.Global
        public int[] Codes { get; set; }
        // ReSharper disable once UnusedAutoPropertyAccessor.Global
        public string[] Logs { get; set; }
    }
}
