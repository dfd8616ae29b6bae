namespace Zallevia.TORNETOR.PlugInImplementation.CMAX
{
    public partial class CMAXVarsT
    { 


    }
}
