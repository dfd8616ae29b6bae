/*
 * Registers PLC components and condition providers by name, with each name marked
 * MaxStringSize(512).
 */
using Arp.Base.Rsc.Commons.Services;

namespace Arp.Plc.Commons.Services.Internal
{
  [RscService("Arp")]
  public interface IPlcDomainService
  {
    [RscMethod((short)1)]
    void RegisterPlcComponent([MaxStringSize(512)] string componentName);
    [RscMethod((short)2)]
    void RegisterPlcConditionProvider([MaxStringSize(512)] string providerName);
  }
}
