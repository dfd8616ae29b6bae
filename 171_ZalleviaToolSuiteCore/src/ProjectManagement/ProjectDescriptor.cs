/*
 * Immutable pairing of a project's location and name; both are set once in the constructor and are
 * read-only afterwards.
 */
using System;

namespace Zallevia.ToolSuite.Core.ProjectManagement
{
    public class ProjectDescriptor
    {
        public ProjectDescriptor(Uri location, string name)
        {
            this.Location = location;
            this.Name = name;
        }

        public Uri Location { get; }
        
        public string Name { get; }
    }
}
