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
        // Values the suite core (171) uses; their numbers are chosen because no file names them.
        NothingDone,
        UpdateRequired,
        DotNetComponentManagerIsNotRegistered,
    }
}
