using System;

namespace Zallevia.ToolSuite.Rest.Models.Backstage
{
    /// <summary>
    /// Model class for import a project
    /// </summary>
    public class ImportPathModel
    {
        /// <summary>
        /// Path of the project to import.
        /// </summary>
        public string ImportPah { get; set; }

        /// <summary>
        /// The guid of the project.
        /// </summary>
        public Guid ProjectId { get; set; }
    }
}
