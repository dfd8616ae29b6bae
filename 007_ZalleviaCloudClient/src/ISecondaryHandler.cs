/*
 * Declares a write-only HttpClient slot for handlers and the callback signature for stream
 * progress reports.
 */
namespace Zallevia.Cloud.Client
{
    internal interface ISecondaryHandler
    {
        System.Net.Http.HttpClient SecondaryClient {set;}
    }

   public delegate void ProgressStreamReportDelegate(object sender, ProgressStreamReportEventArgs args);
}
