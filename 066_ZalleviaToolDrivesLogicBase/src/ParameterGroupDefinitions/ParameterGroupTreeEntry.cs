/*
 * A tree node that pairs one parameter group definition with a list of child nodes. The given
 * children are copied into a new list, and null gives an empty list, so Children is never null.
 * Through the interface the children are seen read-only, while AddChild and RemoveChild change the
 * node's own list.
 */
using System.Collections.Generic;
using Zallevia.Tool.Drives.Interfaces.Logic;

namespace Zallevia.Tool.Drives.LogicBase.ParameterGroupDefinitions
{
    public class ParameterGroupTreeEntry : IParameterGroupTreeEntry
    {
        public ParameterGroupTreeEntry(IParameterGroupDefinition parameterGroupDefinition, IEnumerable<IParameterGroupTreeEntry> children)
        {
            this.ParameterGroupDefinition = parameterGroupDefinition;
            if(children != null)
            {
                this.Children = new List<IParameterGroupTreeEntry>(children);
            }
            else
            {
                this.Children = new List<IParameterGroupTreeEntry>();
            }
        }

        public IParameterGroupDefinition ParameterGroupDefinition { get; }

        /// <summary>
        /// Throws NullReferenceException if the node was built with a null definition.
        /// </summary>
        public string GroupName => this.ParameterGroupDefinition.GroupName;

        public IList<IParameterGroupTreeEntry> Children { get; }

        /// <summary>
        /// Wraps the live list, so changes made later through AddChild or RemoveChild appear in
        /// this view.
        /// </summary>
        IEnumerable<IParameterGroupTreeEntry> IParameterGroupTreeEntry.Children => new System.Collections.ObjectModel.ReadOnlyCollection<IParameterGroupTreeEntry>(this.Children);

        public void AddChild(IParameterGroupTreeEntry child)
        {
            Children.Add(child);
        }

        public void RemoveChild(IParameterGroupTreeEntry child)
        {
            Children.Remove(child);
        }
    }
}
