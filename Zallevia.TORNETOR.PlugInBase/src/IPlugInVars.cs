// Written for this build from its callers (the plug-ins' variable sets implement it; pages read the current language
// through it): the first commit holds no declaration.
using Zallevia.EditorSDK.Data;

namespace Zallevia.TORNETOR.PlugInBase
{
    /// <summary>The variables every plug-in has: the host's system variables (language, system of measurement).</summary>
    public interface IPlugInVars
    {
        SystemVars System { get; }
    }
}
