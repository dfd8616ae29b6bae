namespace Zallevia.MyPS.HttpClient.Streaming
{
    /// <summary>
    /// Used to report results.
    /// </summary>
    /// <param name="sender">Instance of <see cref="ProgressStream"/> sending the event</param>
    /// <param name="args">Additional information</param>
    public delegate void ProgressStreamReportDelegate( object sender, ProgressStreamReportEventArgs args );
}
