using System;
using System.Collections.Generic;

namespace Zallevia.Connection.Contract.Device.DeviceFunctions
{
    /// <summary>
    /// Application information
    /// </summary>
    [Serializable]
    public struct AppInfo
    {
        /// <summary>
        /// Creates a new struct <see cref="AppInfo"/>.
        /// </summary>
        /// <param name="name">Name of the application</param>
        /// <param name="identifier">Unique identifier of the application</param>
        /// <param name="version">Version of the application</param>
        /// <param name="manufacturer">Manufacturer of the application</param>
        /// <param name="additionalInfo">Container with additional informations</param>
        public AppInfo(string name, string identifier, string version, string manufacturer,
            Dictionary<string, string> additionalInfo = null)
        {
            // additionalInfo defaults to null, so AdditionalInfo is null unless a dictionary is
            // supplied. Callers must null-check it before reading keys.
            Name = name;
            Identifier = identifier;
            Version = version;
            Manufacturer = manufacturer;
            // The dictionary is stored by reference and stays mutable, so the getter-only property
            // does not stop its entries from changing after construction.
            AdditionalInfo = additionalInfo;
        }

        /// <summary>Name of the application</summary>
        public string Name { get; }

        /// <summary>Unique identifier of the application</summary>
        public string Identifier { get; }

        /// <summary>Version of the application</summary>
        public string Version { get; }

        /// <summary>Manufacturer of the application</summary>
        public string Manufacturer { get; }

        /// <summary>Container with additional informations</summary>
        public Dictionary<string, string> AdditionalInfo { get; }
    }
}
