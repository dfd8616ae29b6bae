namespace Zallevia.Commissioning.Modules.Trace.MetaInfos;

using Zallevia.Commissioning.Modules.Trace.Interfaces.Enumerations;
using Zallevia.Commissioning.Modules.Trace.Interfaces.MetaInfos;

/// <summary>
/// Meta Information on offset computation.
/// </summary>
public class OffsetComputationMetaInfo : IComputationMetaInfo
{
    /// <summary>
    /// Initializes a new instance of the <see cref="OffsetComputationMetaInfo"/> class.
    /// </summary>
    /// <param name="offset">The offset.</param>
    public OffsetComputationMetaInfo(int offset)
    {
        // The offset is accepted as an int but stored and exposed as a double.
        Offset = offset;
    }

    /// <summary>
    /// Gets the offset.
    /// </summary>
    public double Offset { get; }

    /// <summary>
    /// Gets the type of the computation.
    /// </summary>
    public Computation Computation => Computation.Offset;
}
