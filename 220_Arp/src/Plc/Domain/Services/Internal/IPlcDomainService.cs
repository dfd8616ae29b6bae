/*
 * Returns a project's name, Guid id and Version through three out parameters.
 */
using System;

using Arp.Base.Rsc.Commons.Services;

namespace Arp.Plc.Domain.Services.Internal
{
  [RscService("Arp")]
  [Secure]
  [Wbm]
  public interface IPlcDomainService
  {
    [RscMethod((short)1)]
    void GetProjectInfo([MaxStringSize(256)] out string name, out Guid id, out Version version);
  }
}
