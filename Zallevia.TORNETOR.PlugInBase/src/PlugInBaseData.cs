// Written for this build from its callers (the CMMP-AS's trace and cam pages ask their service provider for the plug-in's
// data to name their files after the device family): the first commit holds no declaration.
namespace Zallevia.TORNETOR.PlugInBase
{
    /// <summary>The data of the plug-in that its pages read through their service provider (GetService).</summary>
    public interface IPlugInBaseData
    {
        /// <summary>The short name of the device family (its files are named after it).</summary>
        string DeviceFamilyShortName { get; }
    }

    public abstract partial class PlugIn : IPlugInBaseData
    {
    }
}
