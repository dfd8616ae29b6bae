/*
 * Strips parameter data in place from parsed CPX modules whose identity is one of the CEC
 * controllers listed below, and leaves all other modules unchanged.
 */
using System.Linq;
using Zallevia.CPX.IniParser;

namespace Zallevia.DeviceEditorCPX
{
  internal static class IniHelper
  {
    public static void CleanUpParameters(CPXIniParser parser)
    {
      foreach (var module in parser.Modules)
      {
        // Fourteen identities qualify, and a module that matches any one of them is cleaned.
        if (module.HasIdentity(CPXIniModuleConstants.CPX_CEC_C1_V3)
          || module.HasIdentity(CPXIniModuleConstants.CPX_CEC_M1_V3)
          || module.HasIdentity(CPXIniModuleConstants.CPX_CEC_S1_V3)
          || module.HasIdentity(CPXIniModuleConstants.CPX_E_CEC_C1_EP)
          || module.HasIdentity(CPXIniModuleConstants.CPX_E_CEC_M1_EP)
          || module.HasIdentity(CPXIniModuleConstants.CPX_E_CEC_C1_EC)
          || module.HasIdentity(CPXIniModuleConstants.CPX_E_CEC_M1_EC)
          || module.HasIdentity(CPXIniModuleConstants.CPX_E_CEC_C1_PN)
          || module.HasIdentity(CPXIniModuleConstants.CPX_E_CEC_M1_PN)
          || module.HasIdentity(CPXIniModuleConstants.CPX_E_CEC_M1)
          || module.HasIdentity(CPXIniModuleConstants.CPX_E_CEC_C1)
          || module.HasIdentity(CPXIniModuleConstants.CPX_E_CEC_C1_EX1E)
          || module.HasIdentity(CPXIniModuleConstants.CPX_E_CEC_C1_EP_EX1E)
          || module.HasIdentity(CPXIniModuleConstants.CPX_E_CEC_C1_PN_EX1E))
        {
          module.ParamAddresses.Clear();
          // Matching system parameter entries are collected first and then removed one by one.
          // Every entry numbered 11 or 12 goes, duplicates included, and entries with other
          // numbers remain.
          module.SysParamAddresses.FindAll(x => new[] {11, 12}.Contains(x.Number)).ForEach(x => { module.SysParamAddresses.Remove(x); });
        }
      }
    }
  }
}
