namespace Zallevia.ProjectModel.Core.DataAccess
{
    /// <summary>
    /// The state of a location a project is to be saved to.
    /// </summary>
    public enum ProjectDestinationStatus
    {
        ExistEmpty,
        ExistNotEmpty,
        DoesNotExist,
        DestinationPathTooLong,
        RootNotPresent
    }
}
