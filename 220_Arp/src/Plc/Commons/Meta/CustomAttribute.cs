/*
 * Pairs a name string with a value of any type, held as object.
 */
using Arp.Base.Rsc.Commons.Services;

namespace Arp.Plc.Commons.Meta
{
  [Ignore]
  public struct CustomAttribute
  {
    [MaxStringSize(256)]
    public string Name;
    [MaxStringSize(256)]
    public object Value;
  }
}
