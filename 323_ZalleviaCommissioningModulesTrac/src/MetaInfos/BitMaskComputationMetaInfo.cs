namespace Zallevia.Commissioning.Modules.Trace.MetaInfos;

using Zallevia.Commissioning.Modules.Trace.Interfaces.Enumerations;
using Zallevia.Commissioning.Modules.Trace.Interfaces.MetaInfos;

/// <summary>
/// Meta Information on bit mask computation.
/// </summary>
public class BitMaskComputationMetaInfo : IComputationMetaInfo
{
    /// <summary>
    /// Initializes a new instance of the <see cref="BitMaskComputationMetaInfo"/> class.
    /// </summary>
    /// <param name="bit">The bit in question.</param>
    public BitMaskComputationMetaInfo(int bit)
    {
        // The bit is stored without a range check.
        Bit = bit;
    }

    /// <summary>
    /// Gets the bit.
    /// </summary>
    public int Bit { get; }

    /// <summary>
    /// Gets the type of the computation.
    /// </summary>
    public Computation Computation => Computation.BitMask;
}
