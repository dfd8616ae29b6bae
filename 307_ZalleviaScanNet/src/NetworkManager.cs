using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Net;
using System.Net.NetworkInformation;

namespace Zallevia.Scan.Net
{
    /// <summary>
    /// Stores all up network interfaces and is updated whenever anything
    /// changes to the network that way the consumers of this class always
    /// have access to an up to date list of network interfaces.
    /// </summary>
    public class NetworkManager : IDisposable
    {
        /// <summary>
        /// Lazily created single instance; GetInstance has no locking, so concurrent first calls
        /// can race.
        /// </summary>
        static NetworkManager _instance;

        // Member variables
        readonly List<NetworkInterface> _inactiveNetworkInterfaces;
        /// <summary>
        /// Shares the process-wide NetworkInterfaces instance; disposing this manager disposes that
        /// instance as well.
        /// </summary>
        readonly NetworkInterfaces _networkInterfaces;

        public static NetworkManager GetInstance()
        {
            if (_instance == null)
                _instance = new NetworkManager();

            return _instance;
        }

        public event EventHandler NetworkChanged;

        private NetworkManager()
        {
            if (_instance != null)
                throw new ConstraintException("NetworkManager is a singleton");

            _networkInterfaces = NetworkInterfaces.GetInstance();
            // Forwards change notifications, so subscribers to either class see the same sender
            // and arguments.
            _networkInterfaces.NetworkChanged += (sender, args) =>
            {
                NetworkChanged?.Invoke(sender, args);
            };

            // Exclusions are held by reference in this list, unguarded by any lock, and are
            // neither cleared nor checked when adapters go down or come back.
            _inactiveNetworkInterfaces = new List<NetworkInterface>();
        }

        /// <summary>
        /// Sets the specified network interface active. This means that the
        /// NetworkManager will report all active IP Addresses except all
        /// that belong to inactive network interfaces.
        /// </summary>
        public void SetActive(NetworkInterface networkInterface)
        {
            // Removing an adapter that is not in the list does nothing.
            if (_inactiveNetworkInterfaces.Contains(networkInterface))
                _inactiveNetworkInterfaces.Remove(networkInterface);
        }

        /// <summary>
        /// Sets the specified network interface inactive. This way the
        /// IP Addresses for the network interface will no longer be reported.
        /// </summary>
        public void SetInactive(NetworkInterface networkInterface)
        {
            // Adding the same adapter again does nothing, so one SetActive call always undoes any
            // number of SetInactive calls.
            if (!_inactiveNetworkInterfaces.Contains(networkInterface))
                _inactiveNetworkInterfaces.Add(networkInterface);
        }

        /// <summary>
        /// Returns the IP addresses for the specified network interface
        /// </summary>
        public ReadOnlyCollection<IPAddress> GetIPAddresses(NetworkInterface networkInterface)
        {
            return _networkInterfaces.GetIPAddresses(networkInterface);
        }

        /// <summary>
        /// Returns the network interface for the specified IP.
        /// </summary>
        public NetworkInterface GetNetworkInterface(IPAddress ipAddress)
        {
            return _networkInterfaces.GetNetworkInterface(ipAddress);
        }

        /// <summary>
        /// Returns all up network interfaces.
        /// </summary>
        public ReadOnlyCollection<NetworkInterface> GetUpNetworkInterfaces()
        {
            return _networkInterfaces.GetUpNetworkInterfaces();
        }

        /// <summary>
        /// Return all active IP Addresses. All IP Adresses belonging to inactive
        /// network interfaces are ignored.
        /// </summary>
        public ReadOnlyCollection<IPAddress> GetActiveIPAddresses()
        {
            List<IPAddress> activeAddresses = new List<IPAddress>();
            
            ReadOnlyCollection<IPAddress> upIPAddresses = _networkInterfaces.GetUpIPAddresses();

            foreach (IPAddress ipAddress in upIPAddresses)
            {
                // Matching relies on NetworkInterface equality; a refresh replaces the stored
                // adapter objects, so an exclusion made with an older object may stop matching.
                if (!_inactiveNetworkInterfaces.Contains(_networkInterfaces.GetNetworkInterface(ipAddress)))
                {
                    activeAddresses.Add(ipAddress);
                }
            }

            return activeAddresses.AsReadOnly();
        }

        public bool IsIPAddressActive(IPAddress ipAddress)
        {
            // Rebuilds the whole active list on each call, taking the shared lock once per up
            // address.
            return GetActiveIPAddresses().Contains(ipAddress);
        }

        public void Dispose()
        {
            // Also clears the shared NetworkInterfaces instance, so any other holder of it loses
            // it too.
            _networkInterfaces.Dispose();
            _instance = null;
        }
    }
}
