namespace Zallevia.Commissioning.Modules.Trace.MetaInfos;

using Zallevia.Commissioning.Modules.Trace.Interfaces.Enumerations;
using Zallevia.Commissioning.Modules.Trace.Interfaces.MetaInfos;

/// <summary>
/// Meta Information on multiplication computation.
/// </summary>
public class MultiplicationComputationMetaInfo : IComputationMetaInfo
{
    /// <summary>
    /// Initializes a new instance of the <see cref="MultiplicationComputationMetaInfo"/> class.
    /// </summary>
    /// <param name="factor">The factor.</param>
    public MultiplicationComputationMetaInfo(double factor)
    {
        // The factor is stored as it is; zero and negative values are not rejected.
        Factor = factor;
    }

    /// <summary>
    /// Gets the factor.
    /// </summary>
    public double Factor { get; }

    /// <summary>
    /// Gets the type of the computation.
    /// </summary>
    public Computation Computation => Computation.Multiplication;
}
