namespace Zallevia.Tool.Drives.UIBase.Attributes
{
    /// <summary>
    /// All has the same value as Single and Group combined (1 + 2 = 3).
    /// </summary>
    public enum EssentialType
    {
        None = 0,

        Single = 1,

        Group = 2,

        All = 3,

        // The kinds the tools' pages (055, 063) give their parameters; only Single, Group and All decide what a page
        // needs before it is shown.
        A,

        NA,

        isEssential,

        Mandatory,

        Default,

        General,

        Cyclic,

        Readonly,

        View,

        Persistence,

        DriveOperation,

        ControllerGain,

        Unimportant
    }
}
