/*
 * Reads two device parameters from either item model, contract ItemData or ItemBase, by name. Each
 * public pair of methods shares a private generic lookup that returns default(T) when the value
 * cannot be found.
 */
using System;
using System.Linq;
using Zallevia.ComponentData;
using Zallevia.ComponentData.Contract;
using Zallevia.Tool.ToolToToolContractAgreements;

namespace Zallevia.ToolSuite.Core.Data
{
  public static class ParameterExtensions
  {
    /// <summary>
    /// Takes the first parameter whose name matches exactly. A missing set or name gives
    /// default(T), which is Guid.Empty or null.
    /// </summary>
    private static T GetParameterValue<T>(this ItemData item, string parameterName)
    {
      var par = item.ParameterSet?.FirstOrDefault(p => p.Name == parameterName);
      return par == null ? default(T) : par.GetValue<T>();
    }
    /// <summary>
    /// The parameter set's own GetValue does the name lookup; this method handles only a null set.
    /// </summary>
    private static T GetParameterValue<T>(this ItemBase item, string parameterName)
    {
      return item.ParameterSet == null ? default(T) : item.ParameterSet.GetValue<T>(parameterName);
    }
    public static Guid GetCodesysDeviceObjectGuid(this Zallevia.ComponentData.Contract.ItemData item)
    {
      return item.GetParameterValue<Guid>(ParameterName.CodesysDeviceObjectId);
    }

    public static Guid GetCodesysDeviceObjectGuid(this ItemBase item)
    {
      return item.GetParameterValue<Guid>(ParameterName.CodesysDeviceObjectId);
    }

    public static string GetCodesysDeviceIdentification(this Zallevia.ComponentData.Contract.ItemData item)
    {
      return item.GetParameterValue<string>(ParameterName.CodesysDeviceIdentification);
    }
    public static string GetCodesysDeviceIdentification(this ItemBase item)
    {
      return item.GetParameterValue<string>(ParameterName.CodesysDeviceIdentification);
    }
  }
}
