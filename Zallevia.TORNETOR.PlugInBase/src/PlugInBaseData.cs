// The plug-in's data a page asks its service provider for (the trace and cam pages name their files after the device
// family).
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
