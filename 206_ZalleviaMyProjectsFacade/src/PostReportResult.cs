using System;

namespace Zallevia.MyProjects.Facade
{
  /// <summary>
  /// Result for a PostReport operation.
  /// </summary>
  public struct PostReportResult
  {
    /// <summary>
    /// Initializes a new instance of the <see cref="PostReportResult"/> struct.
    /// </summary>
    /// <param name="conclusion">The conclusion of the operation.</param>
    /// <param name="uri">The URI to the file on Blob storage.</param>
    /// <param name="innerException">An exception, if any occured.</param>
    public PostReportResult(PostReportConclusion conclusion, Uri uri, Exception innerException)
    {
      // On Error the handler passes null for both the URI and the exception, so callers cannot
      // rely on InnerException to explain a failure.
      Conclusion = conclusion;
      // Set only on Success, from the ResourceUrl of the service response.
      Uri = uri;
      InnerException = innerException;
    }

    /// <summary>
    /// An exception, if any occured.
    /// </summary>
    public Exception InnerException { get; }


    /// <summary>
    /// The URI to the file on Blob storage.
    /// </summary>
    public Uri Uri { get; }


    /// <summary>
    /// The conclusion of the operation.
    /// </summary>
    public PostReportConclusion Conclusion { get; }

    /// <summary>
    /// The conclusion of the operation.
    /// </summary>
    public enum PostReportConclusion
    {
      /// <summary>
      /// Something went wrong.
      /// </summary>
      Error = -1,

      /// <summary>
      /// Everything went fine.
      /// </summary>
      Success = 0,

      /// <summary>
      /// The operation was canceled.
      /// </summary>
      Canceled = 1,
    }

  }
}
