/*
 * Describes the handling of drive connections. It lists the Engp connections and raises
 * EngpConnectionsChanged, and its flags separate this connection's own master control and
 * powerstage state from anybody's and from any Engp connection's.
 */
using System.Collections.Generic;

namespace Zallevia.Tool.Drives.Interfaces.Logic.ConnectionHandler
{
    public interface IConnectionHandler
    {
        event System.EventHandler EngpConnectionsChanged;
        IEnumerable<IEngpConnection> EngpConnections { get; }
        IEngpConnection MasterControlEngpConnection { get; }
        uint ConnectionId { get; }
        bool HasPowerstage { get; }
        bool HasAnybodyPowerstage { get; }
        bool HasAnybodyEngpPowerstage { get; }
        bool HasMasterControl { get; }
        bool HasAnybodyMasterControl { get; }
        bool HasAnybodyEngpMasterControl { get; }

        /// <summary>
        /// Requests and returns give no return value; each one reports its result as the bool
        /// argument of its callback.
        /// </summary>
        void RequestMasterControlAsync(System.Action<bool> callback);

        void ReturnMasterControlAsync(System.Action<bool> callback);

        void RequestPowerstageOnAsync(System.Action<bool> callback);
        
        void RequestPowerstageOffAsync(System.Action<bool> callback);
    }
}
