using System;

namespace Zallevia.ToolSuite.Rest.Models.Projects
{
    /// <summary>
    /// Project summary with id, location and description.
    /// </summary>
    public class Project
    {
        /// <summary>
        /// The id of the project. 
        /// </summary>
        public Guid Id { get; set; }

        /// <summary>
        /// The absolute path to the project.
        /// </summary>
        public Uri Location { get; set; }

        /// <summary>
        /// The description text given to the project.
        /// </summary>
        public string Description { get; set; }
    }
}
