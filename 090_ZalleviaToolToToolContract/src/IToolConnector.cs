/*
 * Identity, display state, role, connection type, limit and actions of one connector, with
 * property changes through INotifyPropertyChanged and string notifications through Notify.
 */
using System;
using System.ComponentModel;

namespace Zallevia.ToolToTool.Contract
{
    public interface IToolConnector : INotifyPropertyChanged
    {
        Guid InstanceId { get; }
        Guid Id { get; }
        string Name { get; }
        string ToolTip { get; }
        IParameterSet ParameterSet { get; }

        ConnectorRole Role { get; }
        Guid ConnectionType { get; }
        int MaxConnections { get; }
        ConnectorActions Actions { get; }

        bool Visible { get; }
        bool Enabled { get; }
        string EnabledReason { get; }

        /// <summary>
        /// The string array payload has the same type as the argument of Notify.
        /// </summary>
        void RaiseNotify(params string[] args);
        event EventHandler<string[]> Notify;
    }
}
