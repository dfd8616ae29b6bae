/*
 * Outcome codes stored as uint: None is 0, Success is 1, Refused is 2.
 */
namespace Arp.Plc.Domain.Commons
{
  public enum DcgResult : uint
  {
    None,
    Success,
    Refused
  }
}
