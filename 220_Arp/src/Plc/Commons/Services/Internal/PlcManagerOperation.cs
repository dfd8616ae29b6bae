/*
 * Enumerates the PLC manager operations, numbered 0 to 7, with None as zero.
 */
using Arp.Base.Rsc.Commons.Services;

namespace Arp.Plc.Commons.Services.Internal
{
  [Ignore]
  public enum PlcManagerOperation
  {
    None = 0,
    Load = 1,
    Start = 2,
    Stop = 3,
    Reset = 4,
    Restart = 5,
    Change = 6,
    GetPlcState = 7,
  }
}
