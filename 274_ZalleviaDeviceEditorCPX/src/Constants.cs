/*
 * Holds the two device category type ids and decides whether a parsed CPX module is an IO-Link
 * master and how many ports it has.
 */
using Zallevia.CPX.IniParser;

namespace Zallevia.DeviceEditorCPX
{
  public static class Constants
  {
    /// <summary>
    /// CpxSystemConfigManager compares updated devices against this id to decide when to rebuild a
    /// system's child modules.
    /// </summary>
    public static readonly int MODULE_TYPE_MASTER = 33201; // CPX System Category type id
    public static readonly int MODULE_TYPE_DEVICE = 33202; // CPX Module Category type id

    public static bool isIoLinkMaster(CPXIniModule m)
    {
      return m.HasIdentity(CPXIniModuleConstants.CPX_E_4IOL)
        || m.HasIdentity(CPXIniModuleConstants.CPX_E_4IOL_EX1E)
        || m.HasIdentity(CPXIniModuleConstants.CPX_E_2IOL)
        || m.HasIdentity(CPXIniModuleConstants.CPX_E_2IOL_EX1E)
        || m.HasIdentity(CPXIniModuleConstants.CPX_E_1IOL)
        || m.HasIdentity(CPXIniModuleConstants.CPX_E_1IOL_EX1E)
        || m.HasIdentity(CPXIniModuleConstants.CPX_CTEL_2_LK);
    }

    /// <summary>
    /// Every identity that isIoLinkMaster accepts yields 1, 2 or 4 here, so 0 means the module is
    /// not one of them. The checks run from 4 down, so the first matching group wins.
    /// </summary>
    public static int numberOfPorts(CPXIniModule m)
    {
      if (m.HasIdentity(CPXIniModuleConstants.CPX_E_4IOL) || m.HasIdentity(CPXIniModuleConstants.CPX_E_4IOL_EX1E))
        return 4;
      if (m.HasIdentity(CPXIniModuleConstants.CPX_E_2IOL) || m.HasIdentity(CPXIniModuleConstants.CPX_E_2IOL_EX1E)
          || m.HasIdentity(CPXIniModuleConstants.CPX_CTEL_2_LK))
        return 2;
      if (m.HasIdentity(CPXIniModuleConstants.CPX_E_1IOL) || m.HasIdentity(CPXIniModuleConstants.CPX_E_1IOL_EX1E))
        return 1;
      return 0;
    }
  }
}
