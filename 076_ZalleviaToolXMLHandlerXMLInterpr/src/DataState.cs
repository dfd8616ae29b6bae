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
        // The names the drives parts (062 and up) give the same trees.
        Project = ProjectData,
        RamData = ProjectData,
        Online = OnlineData,
        Saved = SavedData,
        // The drives parts (066 and up) keep the state of their data tree in the same enum: User is the saved tree; the others are the states of a tree with no, offline, loaded or online data
        User = SavedData,
        NoData = 10,
        Offline = 11,
        OfflineWithData = 12,
        ProjectWithOnline = 13,
        Loaded = 14,
        Unassigned = 15,
    }
}
