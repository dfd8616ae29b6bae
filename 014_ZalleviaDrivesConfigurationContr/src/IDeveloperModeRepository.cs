namespace Zallevia.Drives.Configuration.Contract
{
    /// <summary>
    /// Provides read-only methods for accessing developer mode information in database.
    /// </summary>
    public interface IDeveloperModeRepository
    {
        string ControllerPattern { get; }

        bool IsDeveloperModeKeyValid(string key);
    }
}
