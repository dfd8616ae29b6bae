/*
 * Browses data variables. GetRoots and GetChilds return DataInfo sequences, the latter starting
 * from a parent DataTag. Name lookups return one variable's DataInfo, TypeInfo or string capacity,
 * and Find returns DataInfo items that match a DataFilter.
 */
using System.Collections.Generic;

using Arp.Plc.Commons.Meta;
using Arp.Base.Rsc.Commons.Services;

namespace Arp.Plc.Meta.Services
{
  [RscService("Arp")]
  [Secure]
  public interface IDataBrowserService
  {
    [RscMethod(1)]
    IEnumerator<DataInfo> GetRoots();

    [RscMethod(2)]
    IEnumerator<DataInfo> GetChilds(DataTag parentTag);

    [RscMethod(3)]
    DataInfo GetDataInfo([MaxStringSize(512)] string variableName);

    [RscMethod(4)]
    TypeInfo GetTypeInfo([MaxStringSize(512)] string variableName);

    [RscMethod(5)]
    IEnumerator<DataInfo> Find(DataFilter filter);

    [RscMethod(6)]
    ushort GetStringCapacity([MaxStringSize(512)] string variableName);
  }
}
