using System;
using Zallevia.ComponentData.Contract;
using Zallevia.EngineeringData.Contract;
using System.Windows;

namespace Zallevia.ProjectConverter.Export.SuiteData
{
    /// <summary>
    /// Suite-side component record: engineering data plus the tool, image, identity, position and
    /// import parameters the suite needs.
    /// </summary>
    public class SuiteComponentData : Zallevia.ComponentData.Contract.ComponentData
    {
        /// <summary>
        /// Parameterless constructor kept so serializers can create instances.
        /// </summary>
        public SuiteComponentData() { }

        /// <summary>
        /// Passes the id to the base so the component keeps a caller-chosen identity.
        /// </summary>
        public SuiteComponentData(Guid id) : base(id) { }

        /// <summary>
        /// The unique Guid that identifies a tool.
        /// </summary>
        public Guid ToolGuid { get; set; }

        /// <summary>
        /// Is this a virgin component, or does it have a history. Has impact on the annotation attached. Default value = false.
        /// </summary>
        public bool Virgin { get; set; }

        /// <summary>
        /// The identifier that relates to the structured image that is in the engineering
        /// </summary>
        public string ImageKey { get; set; }

        /// <summary>
        /// The Connection String that represents the identity of the device, including scanner settings
        /// </summary>
        public ConnectionString ConnectionString { get; set; }

        /// <summary>
        /// Position of the associated graphical representation
        /// </summary>
        public Point Position { get; set; }
        /// <summary>
        /// the collection of parameters for the import
        /// </summary>
        public ParameterSetData ImportParameters { get; set; }
    }
}
