/*
 * One link from a source connector to a target connector, identified by a Guid, with its own
 * parameters.
 */
using System;

namespace Zallevia.ToolToTool.Contract
{
    public interface IToolConnection
    {
        Guid Id { get; }
        string SourceToolTip { get; }
        string TargetToolTip { get; }

        IToolConnector SourceConnector { get; }
        IToolConnector TargetConnector { get; }

        IParameterSet ParameterSet { get; }
    }
}
