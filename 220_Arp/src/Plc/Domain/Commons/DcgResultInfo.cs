/*
 * Pairs a DcgResult code with a message string marked MaxStringSize(512).
 */
using Arp.Base.Rsc.Commons.Services;
using Arp.Plc.Domain.Commons.Services.Internal;

namespace Arp.Plc.Domain.Commons
{
  [Ignore]
  public struct DcgResultInfo
  {
    public DcgResult Result;
    [MaxStringSize(512)]
    public string Message;
  }
}
