using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using JetBrains.Annotations;
using Zallevia.Engt.Contract.EngtTopology;

namespace Zallevia.Engt.LibEngtWrapper.Network
{
    /// <summary>
    /// Defines an IP network configuration consist of virtual BUS endpoints (<see cref="IPEndPoint"/>) addresses.
    /// </summary>
    public class IpNetworkConfiguration : INetworkConfiguration<IPEndPoint>
    {
        #region Fields

        /// <summary>
        /// List of registered addresses.
        /// </summary>
        protected readonly List<IPEndPoint> _registeredEndPoints;

        /// <summary>
        /// Synchronization root for list operations.
        /// </summary>
        private readonly object _syncRoot;

        #endregion

        #region Construction

        /// <summary>
        /// Initializes a new instance of the <see cref="IpNetworkConfiguration"/> class.
        /// </summary>
        public IpNetworkConfiguration()
        {
            this._syncRoot = new object();
            this._registeredEndPoints = new List<IPEndPoint>();
            this.TechnologyType = TechnologyType.Socket;
        }

        #endregion

        #region Events

        /// <summary>
        /// Is raised when one or more new addresses were registered.
        /// </summary>
        public event EventHandler<IPEndPoint[]> EndPointsRegistered;

        /// <summary>
        /// Is raised when one or more addresses were unregistered.
        /// </summary>
        public event EventHandler<IPEndPoint[]> EndPointsUnregistered;

        #endregion

        #region Properties

        /// <summary>
        /// Returns all registered addresses of this instance.
        /// </summary>
        public IReadOnlyCollection<IPEndPoint> RegisteredEndPoints
        {
            get
            {
                lock (this._syncRoot)
                {
                    // A copy, so callers can enumerate it without holding the lock while the list
                    // changes.
                    return this._registeredEndPoints.ToArray();
                }
            }
        }

        public TechnologyType TechnologyType { get; }

        #endregion

        #region Methods

        /// <summary>
        /// Registers the given addresses.
        /// </summary>
        /// <param name="endPoints">The addresses to register.</param>
        /// <returns>The addresses that were newly registered.</returns>
        public IReadOnlyCollection<IPEndPoint> RegisterEndPoint(params IPEndPoint[] endPoints)
        {
            var newRegisteredEndPoints = new List<IPEndPoint>();
            // A null argument registers nothing and raises no event.
            if (endPoints == null)
            {
                return newRegisteredEndPoints;
            }

            lock (this._syncRoot)
            {
                foreach (var endPoint in endPoints)
                {
                    // Duplicates, within the call or already registered, are skipped by IPEndPoint
                    // value equality, so each address and port pair is stored once.
                    if (this._registeredEndPoints.Contains(endPoint)) continue;

                    newRegisteredEndPoints.Add(endPoint);
                    this._registeredEndPoints.Add(endPoint);
                }
            }

            if (newRegisteredEndPoints.Count > 0)
            {
                // Raised outside the lock so handlers may call back into this instance without
                // deadlocking.
                this.OnAddressesRegistered(newRegisteredEndPoints.ToArray());
            }

            // Only the newly added endpoints are returned, so an empty result means all were
            // already known.
            return newRegisteredEndPoints;
        }

        /// <summary>
        /// Un-registers the given addresses.
        /// </summary>
        /// <param name="addresses">The addresses to unregister.</param>
        public void UnregisterEndPoint(params IPEndPoint[] addresses)
        {
            var unregisteredAddresses = new List<IPEndPoint>();

            lock (this._syncRoot)
            {
                // Unlike RegisterEndPoint, a null array throws here.
                foreach (var address in addresses)
                {
                    // Unknown endpoints are ignored, so unregistering twice is harmless.
                    if (!this._registeredEndPoints.Contains(address)) continue;

                    unregisteredAddresses.Add(address);
                    this._registeredEndPoints.Remove(address);
                }
            }

            if (unregisteredAddresses.Count > 0)
            {
                // Raised outside the lock, and only when something was actually removed.
                this.OnAddressesUnregistered(unregisteredAddresses.ToArray());
            }
        }

        /// <summary>
        /// Raises the <see cref="EndPointsRegistered"/> event. 
        /// </summary>
        /// <param name="addresses">The addresses.</param>
        protected virtual void OnAddressesRegistered([NotNull] params IPEndPoint[] addresses)
        {
            // Also guards direct calls from derived classes with an empty array.
            if (addresses.Any())
            {
                this.EndPointsRegistered?.Invoke(this, addresses);
            }
        }

        /// <summary>
        /// Raises the <see cref="EndPointsUnregistered"/> event. 
        /// </summary>
        /// <param name="addresses">The addresses.</param>
        protected virtual void OnAddressesUnregistered([NotNull, ItemNotNull] params IPEndPoint[] addresses)
        {
            if (addresses.Any())
            {
                this.EndPointsUnregistered?.Invoke(this, addresses);
            }
        }

        #endregion
    }
}
