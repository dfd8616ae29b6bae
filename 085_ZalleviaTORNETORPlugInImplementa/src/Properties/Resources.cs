// Written for this build from its caller (the enum strings of CMMXBaseVarsT name it as their resource type): the first
// commit holds neither this class nor its .resx.
namespace Zallevia.TORNETOR.PlugInImplementation.CMMXBase.Properties
{
    /// <summary>The resources the enum strings of the variables are looked up in.</summary>
    internal class Resources
    {
    }
}
