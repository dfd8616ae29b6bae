// The enum strings of CMMXBaseVarsT name it as their resource type.
namespace Zallevia.TORNETOR.PlugInImplementation.CMMXBase.Properties
{
    /// <summary>The resources the enum strings of the variables are looked up in.</summary>
    internal class Resources
    {
    }
}
