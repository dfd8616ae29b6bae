/*
 * Pairs a project with one item of generic type; both are stored unchecked by the constructor and
 * exposed through get-only properties.
 */
namespace Zallevia.ToolSuite.Core.Managers.Component
{
    using Zallevia.ToolSuite.Core.Data;

    public class ComponentManagerEventArgs<T>
    {
        public ComponentManagerEventArgs(ToolSuiteProject project, T item)
        {
            this.Project = project;
            this.Item = item;
        }

        public ToolSuiteProject Project { get; }

        public T Item { get; }
    }
}
