using System;
using System.IO;
using System.Windows;
using Zallevia.Installer.Model;

namespace Zallevia.Installer.Helper
{
    /// <summary>
    /// How the setup judges the chosen install folder.
    /// </summary>
    public enum PathState
    {
        Valid,
        InvalidPath,
        PathDoesNotExists,
        AlreadyExists
    }

    /// <summary>
    /// Checks the install folder the user or the command line chose and gives the message for a rejected one (the
    /// suite's install helper derives from it).
    /// </summary>
    public class InstallHelper
    {
        private const string ProgramFilesVariable = "ProgramFiles64Folder";

        public InstallHelper(BootstrapperApplicationModel model, ResourceDictionary resourceDictionary)
        {
            Model = model;
            Resources = resourceDictionary;
        }

        protected BootstrapperApplicationModel Model { get; }

        protected ResourceDictionary Resources { get; }

        /// <summary>
        /// Valid for a rooted path on an existing drive where neither a file nor a folder of that name stands yet (the setup
        /// creates the folder). A file of that name: AlreadyExists. A folder already on disk: PathDoesNotExists (the setup
        /// creates the folder itself and does not take over one; a derived helper may accept an empty one).
        /// </summary>
        public virtual PathState CheckInstallEnabled()
        {
            var path = Model.InstallDirectory;
            try
            {
                if (string.IsNullOrWhiteSpace(path) || !Path.IsPathRooted(path) || path.IndexOfAny(Path.GetInvalidPathChars()) >= 0)
                    return PathState.InvalidPath;
                var root = Path.GetPathRoot(Path.GetFullPath(path));
                if (!Directory.Exists(root))
                    return PathState.InvalidPath;
            }
            catch (Exception)
            {
                return PathState.InvalidPath;
            }

            if (File.Exists(path))
                return PathState.AlreadyExists;
            return Directory.Exists(path) ? PathState.PathDoesNotExists : PathState.Valid;
        }

        public virtual string GetMessageByWrongPathStates(PathState pathState)
        {
            var key = "Path" + pathState;
            return Resources?[key] as string ?? key;
        }

        /// <summary>
        /// Without a folder from the command line, the suite goes below the 64-bit program files folder the engine names.
        /// </summary>
        public void SetCorrectProgramFilesPath()
        {
            var variables = Model.BootstrapperApplication.Engine.StringVariables;
            if (!string.IsNullOrEmpty(Model.InstallDirectory) || !variables.Contains(ProgramFilesVariable))
                return;
            Model.InstallDirectory = Path.Combine(variables[ProgramFilesVariable], "Zallevia", "Zallevia Automation Suite");
        }
    }
}
