using Zallevia.EditorSDK.Data;

namespace Zallevia.TORNETOR.PlugInBase
{
    /// <summary>The variables every plug-in has: the host's system variables (language, system of measurement).</summary>
    public interface IPlugInVars
    {
        SystemVars System { get; }
    }
}
