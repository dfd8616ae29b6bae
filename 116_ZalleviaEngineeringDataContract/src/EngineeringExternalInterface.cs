using System;

namespace Zallevia.EngineeringData.Contract
{
    /// <summary>
    /// Describes an externally declared interface defined at this level.
    /// </summary>
    /// <remarks>
    /// Methods using this as an argument or return type must also use 
    /// the <see cref="System.Runtime.Serialization.DataContractAttribute"/>
    /// and the <see cref="System.Runtime.Serialization.DataMemberAttribute"/>.
    /// Use the <see cref="Zallevia.IoT.Contract.Serialization.EngineeringDataSerializer"/>
    /// to serialize/deserialize this structure to/from XML.
    /// </remarks>
    [Serializable]
    public struct EngineeringExternalInterface
    {
        /// <summary>
        /// Creates a new instance.
        /// </summary>
        /// <param name="name">The name.</param>
        /// <param name="referencePath">The reference path.</param>
        public EngineeringExternalInterface(string name, string referencePath)
        {
            // Name and ReferencePath are stored as given with no validation. ReferencePath is a
            // slash-separated path to the declaring item, for example "DeviceA/Interfaces/XYZ".
            Name = name;
            ReferencePath = referencePath;
        }

        /// <summary>
        /// Gets or sets the name of the interface.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the path to the externally provided interface.
        /// </summary>
        /// <example>DeviceA/Interfaces/XYZ</example>
        public string ReferencePath { get; set; }
    }
}
