using System;

namespace CodesysAccess
{
    /// <summary>
    /// Codesys Access Interface
    /// </summary>
    public interface ICodesys : IDisposable
    {
        /// <summary>
        /// Creates an new Project and opens it in Codesys
        /// </summary>
        /// <returns>IProject object</returns>
        IProject CreateProject();

        /// <summary>
        /// Opens the Codesys project at <paramref name="projectPath"/>
        /// </summary>
        /// <param name="projectPath">Path to the project</param>
        /// <returns>IProject object</returns>
        IProject OpenProject(string projectPath);
    }
}
