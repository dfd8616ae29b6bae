using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using Zallevia.Connection.Contract.Device;

namespace Zallevia.DeviceServices.Model
{
    /// <summary>
    ///     Möglichkeit einen <see cref="ConnectionString" /> zu erstellen
    /// </summary>
    public sealed class ConnectionStringBuilder
    {
        /// <summary>
        ///     Initialisiert den eine Instanze der <see cref="ConnectionStringBuilder" /> klasse
        /// </summary>
        public ConnectionStringBuilder()
            : this("eth0", "IPv4")
        {
        }

        /// <summary>
        ///     Initialisiert den eine Instanze der <see cref="ConnectionStringBuilder" /> klasse
        /// </summary>
        public ConnectionStringBuilder(string name, string type)
        {
            ParametersAsDictionary = new Dictionary<string, string>();
            Name = name;
            Type = type;
        }

        /// <summary>
        ///     Der Port Name, an dem das Gerät konfiguriert ist. (z.B. eth0)
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        ///     Ob es sich um DHCP oder um IPv4 handelt "DHCP" | "IPv4"
        /// </summary>
        public string Type { get; set; }

        /// <summary>
        ///     Die IPAdresse, sofern eine gefasst wurde
        /// </summary>
        public IPAddress IpAddress { get; private set; }

        /// <summary>
        ///     Zusätzliche Parameter für dieses String. (z.B. : Dhcp => True, Gateway => 192.168.1.1 etc.)
        /// </summary>
        public Dictionary<string, string> ParametersAsDictionary { get; private set; }

        /// <summary>
        ///     Ersetzt die aktuellen Parameter im ConnectionString. Es wird ein vollständig neues Objekt erzeugt.
        /// </summary>
        /// <param name="parameters">Die neuen Parameter für den ConnectionString</param>
        public void ReplaceParameters(KeyValuePair<string, string>[] parameters)
        {
            // A fresh dictionary is assigned rather than cleared, so a dictionary obtained earlier
            // from ParametersAsDictionary keeps its old contents. Duplicate keys in the input
            // throw ArgumentException and leave the new dictionary partly filled.
            ParametersAsDictionary = new Dictionary<string, string>();
            foreach (var item in parameters)
            {
                ParametersAsDictionary.Add(item.Key, item.Value);
            }
        }

        /// <summary>
        ///     Fügt eine IPv4 Adresse als <see cref="IPAddress" /> hinzu
        /// </summary>
        /// <param name="ipAddress">Die IPAdresse</param>
        public void AddIpAddress(IPAddress ipAddress)
        {
            // Only stored here; the IPv4 requirement is checked later in ToConnectionString, so an
            // IPv6 address is accepted now and fails there.
            IpAddress = ipAddress;
        }

        /// <summary>
        ///     Fügt eine Subnetmask als <see cref="string" /> hinzu
        /// </summary>
        /// <param name="subnetMask">Die Subnetmask</param>
        public void AddSubnetMask(string subnetMask)
        {
            RemoveAndAddParameter("Subnetmask", subnetMask);
        }

        /// <summary>
        ///     Fügt eine Subnetmask als <see cref="IPAddress" /> hinzu
        /// </summary>
        /// <param name="subnetMask">Die Subnetmask</param>
        public void AddSubnetMask(IPAddress subnetMask)
        {
            // Stored as text under the same key as the string overload, so a later call of either
            // overload replaces the earlier value. A null address throws NullReferenceException.
            AddSubnetMask(subnetMask.ToString());
        }

        /// <summary>
        ///     Fügt den DNS Server als <see cref="string" /> hinzu
        /// </summary>
        /// <param name="dns">DNS Server</param>
        public void AddDns(string dns)
        {
            RemoveAndAddParameter("DNS", dns);
        }

        /// <summary>
        ///     Fügt den DNS Server als <see cref="IPAddress" /> hinzu
        /// </summary>
        /// <param name="dns">DNS Server</param>
        public void AddDns(IPAddress dns)
        {
            AddDns(dns.ToString());
        }

        /// <summary>
        ///     Fügt das Gateway hinzu
        /// </summary>
        /// <param name="gateway">Gateway</param>
        public void AddGateway(string gateway)
        {
            RemoveAndAddParameter("Gateway", gateway);
        }

        /// <summary>
        ///     Fügt das Gateway hinzu
        /// </summary>
        /// <param name="gateway">Gateway</param>
        public void AddGateway(IPAddress gateway)
        {
            AddGateway(gateway.ToString());
        }

        /// <summary>
        ///     Fügt den Dhcp Status hinzu.
        /// </summary>
        /// <param name="dhcp">True um Dhcp zu nutzen, False wenn die Static IP Einstellungen genutzt werden sollen.</param>
        public void AddDhcp(bool dhcp)
        {
            // bool.ToString yields "True" or "False"; readers comparing against these exact
            // strings depend on that casing.
            RemoveAndAddParameter("DHCP", dhcp.ToString());
        }

        /// <summary>
        ///     Fügt den Devicenamen hinzu.
        /// </summary>
        public void AddName(string deviceName)
        {
            RemoveAndAddParameter("DeviceName", deviceName);
        }

        /// <summary>
        ///     Fügt den Feldbustypen hinzu.
        /// </summary>
        public void AddFieldBusType(string fieldbusType)
        {
            RemoveAndAddParameter("FieldbusType", fieldbusType);
        }

        /// <summary>
        ///     Gibt den erstellten <see cref="ConnectionString" /> als ereignis zurück
        /// </summary>
        public ConnectionString ToConnectionString()
        {
            // Throws NotSupportedException for IPv6 addresses. IpAddress must have been set with
            // AddIpAddress first, because the property starts out null.
            if (!IpAddress.IsIPv4())
            {
                throw new NotSupportedException("Currently only IPv4 IPAddresses are supported by ConnectionString");
            }
            // The parameters are copied into an array, so the returned ConnectionString does not
            // change when the builder is modified later.
            return new ConnectionString(Name, Type, IpAddress.ToString(), ParametersAsDictionary.ToArray());
        }

        /// <summary>
        /// Replaces an existing value instead of throwing on a duplicate key, so each Add method
        /// can be called repeatedly and the last value wins.
        /// </summary>
        private void RemoveAndAddParameter(string key, string value)
        {
            if (ParametersAsDictionary.ContainsKey(key))
            {
                ParametersAsDictionary.Remove(key);
            }

            ParametersAsDictionary.Add(key, value);
        }
    }
}
