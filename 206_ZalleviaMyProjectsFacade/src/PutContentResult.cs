using System;

namespace Zallevia.MyProjects.Facade
{
  /// <summary>
  /// Result for a PutContentHandler operation.
  /// </summary>
  public struct PutContentResult
  {
    /// <summary>
    /// Initializes a new instance of the <see cref="PutContentResult"/> struct.
    /// </summary>
    /// <param name="conclusion">The conclusion of the operation.</param>
    /// <param name="innerException">An exception, if any occured.</param>
    /// <param name="supportToken">In the case of an error, this token may be used to support the user.</param>
    public PutContentResult(PutContentConclusion conclusion, Exception innerException = null, string supportToken = null)
    {
      // Order of assignment does not matter. SupportToken is meant to be used only when the
      // conclusion is not Success.
      Conclusion = conclusion;
      InnerException = innerException;
      SupportToken = supportToken;
    }

    /// <summary>
    /// An exception, if any occured.
    /// </summary>
    public Exception InnerException { get; }


    /// <summary>
    /// The conclusion of the operation.
    /// </summary>
    public PutContentConclusion Conclusion { get; }


    /// <summary>
    /// In the case of an error, this token may be used to support the user.
    /// </summary>
    public string SupportToken { get; }

    /// <summary>
    /// The conclusion of the operation.
    /// </summary>
    public enum PutContentConclusion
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
