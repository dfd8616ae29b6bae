/*
 * Variable-set interface that combines the drive and plug-in variable interfaces and exposes both
 * the CmmoBase group and the full CMMOBaseVarsT object.
 */
namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase 
{
    public interface ICMMOBaseVarsT : Zallevia.TORNETOR.PlugInBase.Drives.IDrivesVarsT , Zallevia.TORNETOR.PlugInBase.IPlugInVars
    {
        CMMOBaseVarsT.ICmmoBaseT CmmoBase
        {
            get;
        }

        CMMOBaseVarsT GetVariables();
    }

}//namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase
