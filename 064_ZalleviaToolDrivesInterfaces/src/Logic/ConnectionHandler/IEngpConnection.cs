/*
 * Describes one connection entry whose id, active flag, source IP and source port come as online
 * parameter value containers. It raises property changes and must be disposed. IsOwnConnection has
 * no setter, so it is changed through SetIsOwnConnection.
 */
using System;
using System.ComponentModel;
using Zallevia.Tool.Drives.Interfaces.DataModel;

namespace Zallevia.Tool.Drives.Interfaces.Logic.ConnectionHandler
{
    /// <summary>
    /// Provides a wrapper structure for AWR connections
    /// </summary>
    public interface IEngpConnection : INotifyPropertyChanged, IDisposable
    {
        IToolParameterValueContainer ConnectionIdOnlineParameterValue { get; }
        IToolParameterValueContainer IsActiveOnlineParameterValue { get; }
        IToolParameterValueContainer SourceIpOnlineParameterValue { get; }
        IToolParameterValueContainer SourcePortOnlineParameterValue { get; }
        bool IsOwnConnection { get; }

        void SetIsOwnConnection(bool isOwnConnection);
    }
}
