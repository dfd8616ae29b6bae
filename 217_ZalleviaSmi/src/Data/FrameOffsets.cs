using System;
namespace Zallevia.Smi.Data;

/// <summary>
///   Contains all byte/word offsets within an SMI frame as whole
/// </summary>
public static class FrameOffsets
{
    /// <summary>
    /// Byte offsets in the whole frame: four 4-byte address levels start at 2, the port is at 18,
    /// the 2-byte service id at 19, then index and subindex.
    /// </summary>
    public const int Port = 18;

    public const int ServiceId = 19;

    public const int Index = 21;

    public const int SubIndex = 23;

    public static readonly int[] Adresses = new int[] {2, 6, 10, 14};
}
