namespace Zallevia.Tool.Drives.UIBase.Attributes
{
    /// <summary>
    /// All has the same value as Single and Group combined (1 + 2 = 3).
    /// </summary>
    public enum EssentialType
    {
        /// <summary>
        /// None is 0, so this is the default value of the enum.
        /// </summary>
        None = 0,

        Single = 1,

        Group = 2,

        All = 3
    }
}
