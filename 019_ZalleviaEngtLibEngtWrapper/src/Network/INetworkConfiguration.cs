/*
 * Declares a registry of endpoints for one technology type: the register and unregister methods
 * take any number of endpoints at once, and two events carry endpoint arrays for registration and
 * unregistration.
 */
using System;
using System.Collections.Generic;
using Zallevia.Engt.Contract.EngtTopology;

namespace Zallevia.Engt.LibEngtWrapper.Network
{
    /// <summary>
    /// Represents a configurable (remotely manageable) technology connection.
    /// </summary>
    public interface INetworkConfiguration<TEndPoint>
    {
        IReadOnlyCollection<TEndPoint> RegisteredEndPoints { get; }

        TechnologyType TechnologyType { get; }

        event EventHandler<TEndPoint[]> EndPointsRegistered;
        event EventHandler<TEndPoint[]> EndPointsUnregistered;

        IReadOnlyCollection<TEndPoint> RegisterEndPoint(params TEndPoint[] endPoints);

        void UnregisterEndPoint(params TEndPoint[] addresses);
    }
}
