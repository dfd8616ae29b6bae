/*
 * Variable set contract that combines drive and plug-in variables and exposes a CmmoBase view and
 * the full CMMOSTVarsT.
 */
using Zallevia.TORNETOR.PlugInBase;
using Zallevia.TORNETOR.PlugInBase.Drives;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoSt
{
    public interface ICMMOSTVarsT : IDrivesVarsT, IPlugInVars
    {
        CMMOSTVarsT.ICmmoBaseT CmmoBase { get; }
        CMMOSTVarsT GetVariables();
    }
}
