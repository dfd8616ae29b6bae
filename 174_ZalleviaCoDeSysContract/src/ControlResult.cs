namespace Zallevia.CoDeSys.Contract
{
    /// <summary>
    /// Outcome codes for control operations; Ok is 0.
    /// </summary>
    public enum ControlResult
    {
        Ok,

        CoDeSysNotFound,

        NeedRestart,

        InvalidProfile,

        Error,

        Recall,

        Reinstall,
        // Written for this build: values the suite core (171) uses.
        NothingDone,
        UpdateRequired,
        DotNetComponentManagerIsNotRegistered,
    }
}
