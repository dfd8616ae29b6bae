namespace Zallevia.ToolData.Contract
{
    /// <summary>
    /// Represents a vx tool data service.
    /// </summary>
    public interface IToolDataService1 : IToolDataService
    {
        /// <summary>
        /// Sets the project name for the calibrations if a new one was created.
        /// (i.e. without -i when using the command line interface).
        /// </summary>
        /// <param name="projectName">The project name.</param>
        void SetProjectName(string projectName);
    }
}
