// The drive plug-ins' firmware lists add these columns, their text a translation key.
namespace Zallevia.TORNETOR.PlugInBase.Drives.UI
{
    /// <summary>A list view column whose header text is a translation key, translated with the given table.</summary>
    public class ColumnHeader : Zallevia.EditorSDK.Forms.ListView.ColumnHeader
    {
    }
}
