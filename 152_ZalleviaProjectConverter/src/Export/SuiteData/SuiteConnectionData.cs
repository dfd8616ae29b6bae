using System;
using Zallevia.ComponentData.Contract;
using Zallevia.EngineeringData.Contract;

namespace Zallevia.ProjectConverter.Export.SuiteData
{
    /// <summary>
    /// Connection record that adds the Virgin flag to the contract connection.
    /// </summary>
    public class SuiteConnectionData : ConnectionData
    {
        public SuiteConnectionData() { }

        /// <summary>
        /// Passes the id to the base so the connection keeps a caller-chosen identity.
        /// </summary>
        public SuiteConnectionData(Guid id) : base(id) { }

        /// <summary>
        /// Is this a virgin generated connection, or does it have a history. Has impact on the annotation attached.
        /// </summary>
        public bool Virgin { get; set; }

    }
}
