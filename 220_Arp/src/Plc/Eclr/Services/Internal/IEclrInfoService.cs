/*
 * Reports runtime figures: program, data and retain memory as uint size pairs, two CRC values, and
 * the runtime Version.
 */
using System;

using Arp.Base.Rsc.Commons.Services;

namespace Arp.Plc.Eclr.Services.Internal
{
  [RscService("Arp")]
  [Secure]
  [Wbm]
  public interface IEclrInfoService
  {
    /// <summary>
    /// Unlike the data and retain calls, the first out value here is the unused size, not the used
    /// size.
    /// </summary>
    [RscMethod((short)1)]
    void GetProgramMemoryUsage(out uint unusedSize, out uint maxSize);
    [RscMethod((short)2)]
    void GetDataMemoryUsage(out uint usedSize, out uint maxSize);
    [RscMethod((short)3)]
    void GetRetainMemoryUsage(out uint usedSize, out uint maxSize);
    [RscMethod((short)4)]
    uint GetCodeCrc();
    [RscMethod((short)5)]
    uint GetMetaCrc();
    [RscMethod((short)6)]
    Version GetRuntimeVersion();
  }
}
