/*
 * TriggerRpnItem pairs an RpnItemType with an object payload. TriggerConditionOperation lists
 * byte-coded comparison, change, edge and logic operations, from 0x01 to 0x0c.
 */
using System;

using Arp.Base.Rsc.Commons.Services;
using Arp.Plc.Commons;

namespace Arp.Plc.Gds.Services.Internal
{
  public struct TriggerRpnItem
  {
    public RpnItemType Type;
    [MaxStringSize(512)]
    public object Item;
  }

  public enum TriggerConditionOperation : byte
  {
    None = 0x00,
    Equals = 0x01,
    NotEqual = 0x02,
    GreaterThan = 0x03,
    GreaterEqual = 0x04,
    LessThan = 0x05,
    LessEqual = 0x06,
    Modified = 0x07,
    RisingEdge = 0x08,
    FallingEdge = 0x09,
    And = 0x0a,
    Or = 0x0b,
    Not = 0x0c,
  }
}
