using System.Collections.Generic;
using System.Linq;
using Zallevia.Connection.Contract.Device;

namespace Zallevia.ToolSuite.Rest.Models.Device
{
    /// <summary>
    /// Class for user commands
    /// </summary>
    public class DeviceFunction
    {
        /// <summary>
        /// Gets or sets the name of the command
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// Gets or sets if the command can be executed or not
        /// </summary>
        public bool CanExecute { get; set; }
        /// <summary>
        /// Gets or sets additional Headers
        /// </summary>
        public Dictionary<string, string> Headers { get; set; }

        /// <summary>
        /// Constructor 
        /// </summary>
        /// <param name="deviceFunction"></param>
        public DeviceFunction(IDeviceFunction deviceFunction)
        {
            this.Name = deviceFunction.Name;
            this.CanExecute = deviceFunction.CanExecute;
            // Headers is copied into a new dictionary, so a null source gives an empty one.
            // Duplicate keys would throw.
            this.Headers = deviceFunction.Headers?.ToDictionary(kvp => kvp.Key, kvp => kvp.Value) ??
                           new Dictionary<string, string>();
        }
    }
}
