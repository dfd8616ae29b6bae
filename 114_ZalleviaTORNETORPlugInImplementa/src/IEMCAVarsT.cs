/*
 * Extends IDrivesVarsT with a CmmoBase variable group and access to the full EMCAVarsT.
 */
using Zallevia.TORNETOR.PlugInBase.Drives;

namespace Zallevia.TORNETOR.PlugInImplementation.Emca
{
    public interface IEMCAVarsT : IDrivesVarsT
    {
        EMCAVarsT.ICmmoBaseT CmmoBase { get; }

        EMCAVarsT GetVariables();
    }
}
