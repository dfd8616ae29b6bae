/*
 * Strips parameter addresses from every parsed module that matches one of seven controller
 * identities. It clears all of the module's parameter addresses and drops its system parameter
 * addresses numbered 11 and 12; other modules are left unchanged.
 */
using Zallevia.CPX.IniParser;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Zallevia.DeviceEditorCPX
{
    internal static class IniHelper
    {
        public static void CleanUpParameters(CPXIniParser parser)
        {
            foreach (var module in parser.Modules)
            {
                if (module.HasIdentity(CPXIniModuleConstants.CPX_CEC_C1_V3) || module.HasIdentity(CPXIniModuleConstants.CPX_CEC_M1_V3) || module.HasIdentity(CPXIniModuleConstants.CPX_CEC_S1_V3) || module.HasIdentity(CPXIniModuleConstants.CPX_E_CEC_C1_EP) || module.HasIdentity(CPXIniModuleConstants.CPX_E_CEC_M1_EP) || module.HasIdentity(CPXIniModuleConstants.CPX_E_CEC_C1_PN) || module.HasIdentity(CPXIniModuleConstants.CPX_E_CEC_M1_PN))
                {
                    module.ParamAddresses.Clear();
                    // FindAll builds a separate list first, so removing from SysParamAddresses
                    // never modifies the list being enumerated.
                    module.SysParamAddresses.FindAll(x => (new int[] { 11, 12 }).Contains(x.Number)).ForEach(x => module.SysParamAddresses.Remove(x));
                }
            }
        }
    }
}
