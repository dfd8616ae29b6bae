/*
 * Connection identified by a Guid, with a state query and an event source for state changes.
 */
using System;

namespace Zallevia.Common.Contract.Net
{
    public interface IConnection
    {
        Guid Id { get; }

        ConnectionState GetState();

        IEventSource<IConnection, ConnectionStateChangedEventArgs> StateChanged { get; }
    }
}
