using System;
using System.Collections.Generic;
using System.Linq;
using Zallevia.Connection.Contract.Device;
using Zallevia.DeviceServices.Properties;

namespace Zallevia.DeviceServices
{
    /// <summary>
    /// A device found behind a connection string.
    /// </summary>
    public class Device : DeviceCommon, IDevice2
    {
        private List<ConnectionString> _connectionStrings;
        
        /// <summary>
        /// The devices type.
        /// </summary>
        public string Type { get; set; }

        /// <summary>
        /// The possible connection strings.
        /// </summary>
        public ConnectionString[] ConnectionStrings
        {
            get
            {
                // Returns a copy, so callers cannot change the stored list through the array; null
                // when no strings were ever set.
                lock (SyncRoot)
                {
                    return _connectionStrings?.ToArray();
                }
            }
            set
            {
                lock (SyncRoot)
                {
                    // The given array is copied, so later changes to it do not affect this device.
                    _connectionStrings = value?.ToList();
                }
            }
        }

        /// <summary>
        /// Add a connection string to this <see cref="Device"/>.
        /// </summary>
        public void AddConnectionString(ConnectionString connectionString)
        {
            lock (SyncRoot)
            {
                // The list is created lazily, matching a getter that returns null until anything
                // is stored.
                if (_connectionStrings == null)
                {
                    _connectionStrings = new List<ConnectionString>();
                }
                _connectionStrings.Add(connectionString);
            }
        }

        /// <summary>
        /// Removes a connection string from this <see cref="Device"/>.<br />
        /// Returns false, if there are no connection strings or the connection string did not exist.<br />
        /// Returns true, if the connection string was removed successfully.<br />
        /// </summary>
        public bool RemoveConnectionString(ConnectionString connectionString)
        {
            lock (SyncRoot)
            {
                if (_connectionStrings == null)
                {
                    return false;
                }

                // Removal uses the equality of ConnectionString and removes only the first match.
                return _connectionStrings.Remove(connectionString);
            }
        }
    }
}
