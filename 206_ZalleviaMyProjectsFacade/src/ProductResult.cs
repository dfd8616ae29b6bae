using System;
using System.Collections.Generic;

namespace Zallevia.MyProjects.Facade
{
  /// <summary>
  /// A result from searching for products.
  /// </summary>
  public struct ProductResult
  {
    /// <summary>
    /// Initializes a new instance of the <see cref="ProductResult"/> struct.
    /// </summary>
    /// <param name="conclusion">Whether the operation was successful, or if it had to be aborted.</param>
    /// <param name="products">The raw data of the returned reponse (if there was one).</param>
    /// <param name="innerException">The error of this operation (if there was one).</param>
    public ProductResult(ProductConclusion conclusion, IEnumerable<Cloud.Interfaces.Product> products, Exception innerException)
    {
      // Products may be null on every conclusion except Success, and the local listing supplies a
      // lazily evaluated sequence.
      Conclusion = conclusion;
      InnerException = innerException;
      Products = products;
    }

    /// <summary>
    /// The products found on that service.
    /// </summary>
    public IEnumerable<Cloud.Interfaces.Product> Products { get; }


    /// <summary>
    /// The error of an unsuccessful operation.
    /// </summary>
    public Exception InnerException { get; }


    /// <summary>
    /// The conclusion of an operation.
    /// </summary>
    public ProductConclusion Conclusion { get; }

    /// <summary>
    /// How this operation ended up eventually.
    /// </summary>
    public enum ProductConclusion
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
      /// The search terms returned with a set of products and the search was completed hitely.
      /// </summary>
      Success = 0,


      /// <summary>
      /// The operation didn't end in time.
      /// </summary>
      ClientTimeout = 1
    };
  }
}
