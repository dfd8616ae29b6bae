namespace Zallevia.Tool.XMLHandler.XMLInterpreter
{
    /// <summary>
    /// Numeric values are explicit, so keep them stable if they are stored or compared as numbers.
    /// </summary>
    public enum DataState
    {
        ProjectData = 0,
        OnlineData = 1,
        SavedData = 2
    }
}
