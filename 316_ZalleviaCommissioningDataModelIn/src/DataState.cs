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

        // The names the data model's parameters use for the three copies.
        Project = ProjectData,
        Online = OnlineData,
        Saved = SavedData,
        ProjectOnly = ProjectData,

        // States of an applied text passed to ApplyBindableValueTextToValue: with Ok a text
        // that can't be parsed is reset from the value, otherwise it is kept for the user to correct; MvvmBound is the
        // state of a value bound to a view, User that of a value the user typed (the IO-Link process data page, 044).
        Ok,
        MvvmBound,
        User,
    }
}
