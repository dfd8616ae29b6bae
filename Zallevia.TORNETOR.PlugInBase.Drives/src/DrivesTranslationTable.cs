// Written for this build from its callers (the drive plug-ins' translation tables derive from it): the first commit holds
// no declaration.
namespace Zallevia.TORNETOR.PlugInBase.Drives
{
    /// <summary>The translation table of a drive plug-in: the texts of its items in the plug-in's languages.</summary>
    public class DrivesTranslationTable : Zallevia.EditorSDK.Translation.TranslationTable
    {
        public DrivesTranslationTable(string[] languages)
            : base(languages)
        {
        }
    }
}
