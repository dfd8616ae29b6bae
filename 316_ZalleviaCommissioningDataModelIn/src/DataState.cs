namespace Zallevia.Commissioning.DataModel.Interfaces
{
    /// <summary>
    /// Which copy of the data a value belongs to.
    /// </summary>
    public enum DataState
    {
        ProjectData,
        OnlineData,
        SavedData,
    }
}
