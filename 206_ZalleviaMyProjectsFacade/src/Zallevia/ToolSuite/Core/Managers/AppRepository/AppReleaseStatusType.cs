namespace Zallevia.ToolSuite.Core.Managers.AppRepository
{
    /// <summary>
    ///     Represents the release status types of the apps. This enum describes if the app is a release app at the moment,
    ///     just a developer version or withdrawn.
    /// </summary>
    public enum AppReleaseStatusType
    {
        /// <summary>
        ///     Not initialized app release status type
        /// </summary>
        Unknown,

        /// <summary>
        ///     An app that has been already released
        /// </summary>
        Release,

        /// <summary>
        ///     An app that has just been implemented (developer version)
        /// </summary>
        Developer,

        /// <summary>
        ///     An app that has been retired
        /// </summary>
        Withdrawn
    }
}
