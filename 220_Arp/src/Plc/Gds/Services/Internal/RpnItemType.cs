/*
 * Byte-sized kind code used as TriggerRpnItem.Type: none, variable, constant or operation.
 */
using Arp.Plc.Commons;
using Arp.Plc.Commons.Meta;

namespace Arp.Plc.Gds.Services.Internal
{
  public enum RpnItemType : byte
  {
    None,
    Variable,
    Constant,
    Operation,
  }
}
