using Newtonsoft.Json;
using System;
using System.IO;

namespace Zallevia.ToolSuite.Rest.Models.Projects
{
    public class ProjectWithDefaultFolderSafePath
    {
        /// <summary>
        /// File extension appended to the project name.
        /// </summary>
        private const string projectEnding = ".fsp";

        /// <summary>
        /// The id of the project. 
        /// </summary>
        [JsonIgnore]
        public Guid Id { get; set; }
        
        /// <summary>
        /// The name for the project.
        /// </summary>
        public string ProjectName { get; set; }

        /// <summary>
        /// The absolute path to the project.
        /// </summary>
        [JsonIgnore]
        public Uri Location { get; set; }

        /// <summary>
        /// The description text given to the project.
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// Sets the full path where the project will be saved.
        /// </summary>
        /// <param name="projectDefaultPath">The path to the folder intended for .fsp files.</param>
        public void SetLocation(string projectDefaultPath)
        {
            // The unnormalized path becomes the Location; the normalized one is used only for the
            // containment check.
            string location = projectDefaultPath + "\\" + this.ProjectName + ProjectWithDefaultFolderSafePath.projectEnding;
            // The trailing separator keeps a sibling folder sharing the same prefix from passing
            // the check.
            string baseFolder = Path.GetFullPath(projectDefaultPath + "\\");
            string fullLocation = Path.GetFullPath(location);
            // Rejects names such as "..\x" that resolve outside the folder; the comparison ignores
            // case, as Windows paths do.
            if (!fullLocation.StartsWith(baseFolder, StringComparison.OrdinalIgnoreCase))
            {
                throw new ArgumentException("The project name must refer to a file inside the project folder.");
            }

            Location = new Uri(location);
        }
    }
}
