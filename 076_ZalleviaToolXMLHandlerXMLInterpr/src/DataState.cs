namespace Zallevia.Tool.XMLHandler.XMLInterpreter
{
    /// <summary>
    /// Numeric values are explicit, so keep them stable if they are stored or compared as numbers.
    /// </summary>
    public enum DataState
    {
        ProjectData = 0,
        OnlineData = 1,
        SavedData = 2,
        // The names the drives parts (062 and up) give the same trees; written for this build.
        Project = ProjectData,
        RamData = ProjectData,
        Online = OnlineData,
        Saved = SavedData
    }
}
