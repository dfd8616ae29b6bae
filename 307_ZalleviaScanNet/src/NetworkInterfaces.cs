/*
 * Keeps one process-wide snapshot of the up and down Ethernet, Wi-Fi and PPP interfaces, and of
 * the IPv4 addresses of the up ones, in static dictionaries keyed by interface Id. The single
 * instance, made by GetInstance, subscribes to the system network change events and fills the
 * snapshot once when it is built. Each change event reruns Update, which refreshes availability
 * and, when that reports a change, rebuilds the address lists before NetworkChanged is raised.
 * Every query and every update takes the same lock, and queries hand back read-only collections
 * rather than the dictionaries themselves.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Net;
using System.Net.NetworkInformation;

namespace Zallevia.Scan.Net
{
    public class NetworkInterfaces : IDisposable
    {
        // Member variables
        private static readonly Dictionary<string, NetworkInterface> UpNetworkInterfaces =
            new Dictionary<string, NetworkInterface>();
        /// <summary>
        /// Down interfaces keyed by Id; an entry is removed when the interface reports Up again,
        /// and the dictionary is used only to decide whether a down state is new and should be
        /// logged.
        /// </summary>
        private static readonly Dictionary<string, NetworkInterface> DownNetworkInterfaces =
            new Dictionary<string, NetworkInterface>();
        /// <summary>
        /// IPv4 addresses per up interface Id, rebuilt from scratch by UpdateUpIPAddresses, which
        /// gives every up interface a list even when that list stays empty.
        /// </summary>
        private static readonly Dictionary<string, List<IPAddress>> UpIPAddresses =
            new Dictionary<string, List<IPAddress>>();

        /// <summary>
        /// Created by the constructor and set to null again by Dispose; every read and update of
        /// the three dictionaries runs under it.
        /// </summary>
        static object _lockObject;
        static NetworkInterfaces _instance;


        /// <summary>
        /// Raised with the system callback's own sender and arguments, and only after Update has
        /// reported a change.
        /// </summary>
        public event EventHandler NetworkChanged;


        private NetworkInterfaces()
        {
            // The guard trips only if _instance is already set while the constructor runs;
            // GetInstance assigns _instance after the constructor returns.
            if (_instance != null)
                throw new ConstraintException("NetworkInterfaces is a singleton");

            // The lock must exist before the handlers are subscribed and before Update runs,
            // because Update and any early change callback lock on it.
            _lockObject = new object();

            NetworkChange.NetworkAvailabilityChanged += OnNetworkChanged;
            NetworkChange.NetworkAddressChanged += OnNetworkChanged;

            // Fills the snapshot once, so queries return data right after construction.
            Update();
        }

        internal static NetworkInterfaces GetInstance()
        {
            // Creates the instance on first call and returns that same one until Dispose clears
            // it.
            if (_instance == null)
                _instance = new NetworkInterfaces();

            return _instance;
        }

        /// <summary>
        /// Returns the IP addresses for the given network interface.
        /// </summary>
        internal ReadOnlyCollection<IPAddress> GetIPAddresses
            (NetworkInterface networkInterface)
        {
            // Throws KeyNotFoundException when the interface's Id is not among the up interfaces;
            // the wrapper views the stored list, which a later rebuild replaces with a new list
            // instead of changing it.
            lock (_lockObject)
            {
                return UpIPAddresses[networkInterface.Id].AsReadOnly();
            }
        }

        /// <summary>
        /// Returns the network interface for the given IP address.
        /// </summary>
        internal NetworkInterface GetNetworkInterface(IPAddress ipAddress)
        {
            lock (_lockObject)
            {
                // Searches in dictionary order and returns the first interface whose list holds
                // the address, or null when none does; each address sits under at most one Id
                // after a rebuild.
                foreach(KeyValuePair<string, List<IPAddress>> kvp in UpIPAddresses)
                {
                    if (kvp.Value.Contains(ipAddress))
                    {
                        NetworkInterface networkInterface = UpNetworkInterfaces[kvp.Key];
                        return networkInterface;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Returns a read only copy of the list with all available active
        /// network interfaces.
        /// </summary>
        internal ReadOnlyCollection<NetworkInterface> GetUpNetworkInterfaces()
        {
            lock (_lockObject)
            {
                // Copies the values into a new list, so later updates do not change what the
                // caller holds.
                return new List<NetworkInterface>(UpNetworkInterfaces.Values).AsReadOnly();
            }
        }

        /// <summary>
        /// Returns a read only copy of the list with all up IP addresses.
        /// </summary>
        internal ReadOnlyCollection<IPAddress> GetUpIPAddresses()
        {
            List<IPAddress> ipAddresses = new List<IPAddress>();

            lock (_lockObject)
            {
                // Flattens every per-interface list into one; since a rebuild stores each address
                // once, the result has no duplicates.
                foreach (List<IPAddress> ipAddress in UpIPAddresses.Values)
                {
                    ipAddresses.AddRange(ipAddress);
                }
            }

            return ipAddresses.AsReadOnly();
        }

        /// <summary>
        /// Updates the currently known available network interfaces.
        /// </summary>
        /// <returns>TRUE if anything changed, false otherwise</returns>
        private static bool UpdateNetworkInterfaceAvailability()
        {
            bool hasChanged = false;
            NetworkInterface[] networkInterfaces = NetworkInterface.GetAllNetworkInterfaces();
            HashSet<string> seenIds = new HashSet<string>();

            foreach (NetworkInterface networkInterface in networkInterfaces)
            {
                // Only Wi-Fi, Ethernet and PPP interfaces are tracked; skipped ones are also left
                // out of seenIds.
                if (networkInterface.NetworkInterfaceType != NetworkInterfaceType.Wireless80211 &&
                    networkInterface.NetworkInterfaceType != NetworkInterfaceType.Ethernet &&
                    networkInterface.NetworkInterfaceType != NetworkInterfaceType.Ppp)
                    continue;

                // Recording the Id lets the final loop drop up entries whose interface was not
                // found in this enumeration.
                seenIds.Add(networkInterface.Id);

                string logString = networkInterface.Name + " (" + networkInterface.Description + "), type: " +
                                   Enum.GetName(typeof(NetworkInterfaceType), networkInterface.NetworkInterfaceType) + " is ";

                switch (networkInterface.OperationalStatus)
                {
                    case OperationalStatus.Up:
                        if (!UpNetworkInterfaces.ContainsKey(networkInterface.Id))
                        {
                            hasChanged = true;
                            UpNetworkInterfaces.Add(networkInterface.Id, networkInterface);
                            NetworkLogger.Log(Zallevia.Data.MessageType.Info, "NetworkInterfaces",
                                "UpdateNetworkInterfaceAvailability", logString + " UP and newly added.");
                        }
                        else
                        {
                            // Stores the freshly enumerated object and still counts as a change,
                            // so Update reports a change and rebuilds the addresses whenever any
                            // tracked interface is up.
                            UpNetworkInterfaces[networkInterface.Id] = networkInterface;
                            hasChanged = true;
                            NetworkLogger.Log(Zallevia.Data.MessageType.Info, "NetworkInterfaces",
                                "UpdateNetworkInterfaceAvailability", logString + " UP and just updated.");
                        }

                        // Keeps an interface in at most one of the two dictionaries.
                        if (DownNetworkInterfaces.ContainsKey(networkInterface.Id))
                            DownNetworkInterfaces.Remove(networkInterface.Id);

                        break;
                    // Any status other than Up, such as Down or Dormant, is treated as down.
                    default:
                        if (!DownNetworkInterfaces.ContainsKey(networkInterface.Id))
                        {
                            hasChanged = true;
                            DownNetworkInterfaces.Add(networkInterface.Id, networkInterface);
                            NetworkLogger.Log(Zallevia.Data.MessageType.Info, "NetworkInterfaces",
                                "UpdateNetworkInterfaceAvailability", logString + " DOWN");
                        }

                        if (UpNetworkInterfaces.ContainsKey(networkInterface.Id))
                            UpNetworkInterfaces.Remove(networkInterface.Id);
                        break;
                }
            }

            // Iterates over a copy of the keys, because removing from a Dictionary while
            // enumerating it throws InvalidOperationException.
            foreach (string id in new List<string>(UpNetworkInterfaces.Keys))
            {
                if (!seenIds.Contains(id))
                {
                    UpNetworkInterfaces.Remove(id);
                    hasChanged = true;
                }
            }

            return hasChanged;
        }

        /// <summary>
        /// Does not lock by itself and relies on Update holding the lock while it clears and
        /// refills UpIPAddresses.
        /// </summary>
        private static void UpdateUpIPAddresses()
        {
            // Records each accepted address string, so an address already taken by an earlier
            // interface in this pass is rejected on later ones.
            Dictionary <string, IPAddress> logList = new Dictionary<string, IPAddress>();
            UpIPAddresses.Clear();
            foreach (NetworkInterface networkInterface in UpNetworkInterfaces.Values)
            {
                UpIPAddresses.Add(networkInterface.Id, new List<IPAddress>());
                foreach (UnicastIPAddressInformation ipAddressInfo in
                    networkInterface.GetIPProperties().UnicastAddresses)
                {
                    string ipAsString = ipAddressInfo.Address.ToString();
                    if (ipAddressInfo.Address.AddressFamily ==
                        System.Net.Sockets.AddressFamily.InterNetwork &&
                        !ipAddressInfo.Address.Equals(IPAddress.Any) &&
                        !logList.ContainsKey(ipAsString) && !networkInterface.Name.ToUpperInvariant().Contains("BLUETOOTH"))
                    {
                        NetworkLogger.Log(Zallevia.Data.MessageType.Info, "NetworkInterfaces",
                            "UpdateUpIPAddresses",
                            "Added Interface: " + networkInterface.Name + " with IP: " + ipAsString);

                        logList.Add(ipAsString, ipAddressInfo.Address);
                        UpIPAddresses[networkInterface.Id].Add(ipAddressInfo.Address);
                    }
                    else
                    {
                        NetworkLogger.Log(Zallevia.Data.MessageType.Info, "NetworkInterfaces",
                            "UpdateUpIPAddresses",
                            "Did NOT add Interface: " + networkInterface.Name + " with IP: " + ipAsString);
                    }
                }
            }
        }

        /// <summary>
        /// Runs both steps under one lock, so readers never see new availability paired with old
        /// addresses; the addresses are rebuilt only when availability reports a change.
        /// </summary>
        private static bool Update()
        {
            lock (_lockObject)
            {
                bool hasChanged = UpdateNetworkInterfaceAvailability();

                if (hasChanged)
                    UpdateUpIPAddresses();

                return hasChanged;
            }
        }

        /// <summary>
        /// Is called whenever there was a change to the network.
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Arguments</param>
        static void OnNetworkChanged(object sender, EventArgs e)
        {
            // Runs on the thread that raises the system event; the null-conditional skips raising
            // when no instance is set.
            if (Update())
                _instance?.NetworkChanged?.Invoke(sender, e);
        }


        public void Dispose()
        {
            // Unsubscribing stops further updates; the static dictionaries keep their contents,
            // and a later GetInstance builds a new instance with a new lock that refreshes them.
            NetworkChange.NetworkAvailabilityChanged -= OnNetworkChanged;
            NetworkChange.NetworkAddressChanged -= OnNetworkChanged;

            _lockObject = null;
            _instance = null;
        }
    }
}
