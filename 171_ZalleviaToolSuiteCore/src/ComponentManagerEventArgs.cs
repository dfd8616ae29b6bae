/*
 * Carries a project together with one item of any type, both read-only after construction.
 */
using Zallevia.ToolSuite.Core.Data;

namespace Zallevia.ToolSuite.Core
{
    public class ComponentManagerEventArgs<T>
    {
        public ComponentManagerEventArgs(ToolSuiteProject project, T item)
        {
            Project = project;
            Item = item;
        }

        public ToolSuiteProject Project { get; }
        public T Item { get; }

    }
}
