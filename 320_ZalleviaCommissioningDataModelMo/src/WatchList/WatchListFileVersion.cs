using System.Diagnostics.CodeAnalysis;

namespace Zallevia.Commissioning.DataModel.Modules.Interfaces.WatchList
{
    /// <summary>
    /// The values are stored in files, so existing members must keep their order.
    /// </summary>
    [SuppressMessage("Style", "IDE1006:Naming.Styles", Justification = "OrgModelManager must stay as it is for compatability reasons")]
    public enum WatchListFileVersion
    {
        V1_0,
        V2_0,

        // The names the watch list serializer uses for the same versions.
        V1 = V1_0,
        V2 = V2_0,
    }
}
