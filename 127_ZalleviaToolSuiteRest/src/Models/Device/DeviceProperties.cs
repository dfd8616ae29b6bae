using System.Collections.Generic;
using System.Linq;
using Zallevia.Connection.Contract.Device;

namespace Zallevia.ToolSuite.Rest.Models.Device
{
    /// <summary>
    /// Class for device properties
    /// </summary>
    public class DeviceProperties
    {
        /// <summary>
        /// Contructor 
        /// </summary>
        /// <param name="connectionString"></param>
        /// <param name="debug"></param>
        public DeviceProperties(ConnectionString connectionString, bool debug)
        {
            // A null Parameters source gives an empty dictionary.
            this.Name = connectionString.Name;
            this.Type = connectionString.Type;
            this.Value = connectionString.Value;
            this.Parameters = connectionString.Parameters?.ToDictionary(kvp => kvp.Key, kvp => kvp.Value) ??
                             new Dictionary<string, string>();
            // Without debug, any parameter whose key contains "Debug" is dropped. The match is
            // case-sensitive, so "debug" stays.
            if (!debug)
            {
                Parameters = Parameters.Where(kvp => !kvp.Key.Contains("Debug")).ToDictionary(i => i.Key, i => i.Value);
            }
        }

        /// <summary>
        /// Parameterless constructor, usable by serializers. It leaves Parameters null.
        /// </summary>
        public DeviceProperties(){}

        /// <summary>
        /// Gets or sets the name of the device property
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// Gets or sets the type of the device property
        /// </summary>
        public string Type { get; set; }
        /// <summary>
        /// Gets or sets the value of the device properties
        /// </summary>
        public string Value { get; set; }
        /// <summary>
        /// Gets or sets additional parameters for the device property
        /// </summary>
        public Dictionary<string, string> Parameters { get; set; }
    }
}
