/*
 * Event data naming a parameter and whether it was added, removed or changed.
 */
using System;

namespace Zallevia.ToolToTool.Contract
{
    public class ParameterChangedEventArgs : EventArgs
    {
        public virtual string Name { get; set; }
        public virtual ParameterChangeType ChangeType { get; set; }
    }
}
