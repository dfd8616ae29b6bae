namespace Zallevia.Commissioning.Modules.Drives.Configuration.Interfaces
{
    public interface IDeveloperModeRepository
    {
        /// <summary>
        /// Gets the controller pattern.
        /// </summary>
        string ControllerPattern { get; }
    }
}
