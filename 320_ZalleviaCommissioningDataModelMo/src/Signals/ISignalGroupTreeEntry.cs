/*
 * One node of a signal group tree: a group name, the node's signal list and its child nodes.
 */
using System.Collections.Generic;

namespace Zallevia.Commissioning.DataModel.Modules.Interfaces.Signals
{
    public interface ISignalGroupTreeEntry
    {
        ISignalGroupList SignalGroupList { get; }
        IEnumerable<ISignalGroupTreeEntry> Children { get; }
        string GroupName { get; }
    }
}
