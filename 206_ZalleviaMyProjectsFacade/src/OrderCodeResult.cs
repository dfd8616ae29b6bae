using System;

using Zallevia.ToolSuite.SDK.Data;

namespace Zallevia.MyProjects.Facade
{
  /// <summary>
  /// A result from an operation to get a project topology from order codes.
  /// </summary>
  // Note: This is named OrderCodeResult rather than TopologyResult to avoid name clashes with the online service data model.
  public struct OrderCodeResult
  {
    /// <summary>
    /// Initializes a new instance of the <see cref="OrderCodeResult"/> struct.
    /// </summary>
    /// <param name="conclusion">Whether the operation was successful, or if it had to be aborted.</param>
    /// <param name="topologyBuffer">The raw data of the returned reponse (if there was one).</param>
    /// <param name="innerException">The error of this operation (if there was one).</param>
    public OrderCodeResult(OrderCodeConclusion conclusion, IBuffer topologyBuffer, Exception innerException)
    {
      // The order of assignment does not matter; every field is set once, and Success results
      // carry a null InnerException.
      Conclusion = conclusion;
      InnerException = innerException;
      // Non-null only on Success; for every other conclusion the handler passes null.
      TopologyBuffer = topologyBuffer;
    }

    /// <summary>
    /// The raw data of the returned reponse (if there was one).
    /// </summary>
    public IBuffer TopologyBuffer { get; }

    /// <summary>
    /// The error of this operation (if there was one).
    /// </summary>
    public Exception InnerException { get; }

    /// <summary>
    /// Whether the operation was successful, or if it had to be aborted.
    /// </summary>
    public OrderCodeConclusion Conclusion { get; }

    /// <summary>
    /// How this operation ended up eventually.
    /// </summary>
    public enum OrderCodeConclusion
    {
      /// <summary>
      /// For some reason the service wans't reachable.
      /// </summary>
      NotReachable = -2,


      /// <summary>
      /// Something else went wrong.
      /// </summary>
      Error = -1,


      /// <summary>
      /// The requested order codes produced a project topology and are besicly valid in PIM.
      /// </summary>
      Success = 0,


      /// <summary>
      /// The operation didn't end in time.
      /// </summary>
      ClientTimeout = 1
    };
  }
}
