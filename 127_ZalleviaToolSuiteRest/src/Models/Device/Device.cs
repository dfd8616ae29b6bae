using Zallevia.ComponentData;
using Zallevia.ToolSuite.Core.Data;
using System;
using System.Linq;
using Newtonsoft.Json;

namespace Zallevia.ToolSuite.Rest.Models.Device
{
    /// <summary>
    /// Class for device wich contains all the engineeringcomponents and the following settings from a entry in the device tree.
    /// </summary>
    public class Device
    {
        /// <summary>
        /// Constructor 
        /// </summary>
        /// <param name="component"></param>
        public Device(SuiteComponent component)
        {
            // Throws on a null component. EngineeringComponents is read through the component each
            // time, so it is not a snapshot.
            this.Component = component;
            this.Id = component.Id;
            this.Name = component.Name;
        }

        /// <summary>
        /// Gets or sets the guid for the device
        /// </summary>
        public Guid Id { get; set; }
        /// <summary>
        /// Gets or sets the full name of the device
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// Gets or sets an array of engineeringcomponents which the device contains
        /// </summary>
        public ComponentData.EngineeringComponent[] EngineeringComponents => Component.EngineeringComponents.ToArray();

        /// <summary>
        /// Kept out of the JSON. Only Id, Name and EngineeringComponents are serialized.
        /// </summary>
        [JsonIgnore]
        public SuiteComponent Component { get; set; }
    }
}
